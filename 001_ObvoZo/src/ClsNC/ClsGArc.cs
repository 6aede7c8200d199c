/*
 * Models one arc by its centre, start point, end point, radius and colour, and turns it into a
 * list of points or into a Direct3D line-list vertex buffer. The angles of Sp and Ep around Cp
 * come from Cp.aTan3. They are shifted by ClsMath.TPI so that the end angle is always greater than
 * the start angle, and the arc is always walked in the direction of increasing angle. CreateBuffer
 * must run before Render: it sets the shared field ct, allocates verBuf and fills it through
 * verBuf_Created, and Render then draws ct segments from that buffer.
 */
using System;
using System.Collections;
using System.Threading;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;

namespace ObvoZo.ClsNC
{
    //円弧
   public class ClsGArc
   {
       //G-code
       public int GCode;
       //円弧始点
       public ClsXYZ Sp = new ClsXYZ();
       //円弧終点
       public ClsXYZ Ep = new ClsXYZ();
       //円弧中心
       public ClsXYZ Cp = new ClsXYZ();
       //円弧半径
       public double Rr;
       //色番号
       public int Col;
       //開始角度(3時方向からの角度:ラジアン)
       public double StAng;
       //終了角度(3時方向からの角度:ラジアン)
       public double EdAng;
       //分割数
       int ct;
       //VertexBuffer
       VertexBuffer verBuf;

       /// <summary>
       /// Clears the three points and the radius; GCode, Col and the stored angles keep their
       /// values.
       /// </summary>
       public void Init()
       {
           Sp.Init();
           Ep.Init();
           Cp.Init();
           Rr = 0;
       }
       public void Set(ClsXYZ cp, ClsXYZ sp, ClsXYZ ep,int col)
       {
           Cp = cp;
           Sp = sp;
           Ep = ep;
           // The radius is measured from the centre to the start point only, so Ep is expected to
           // lie on the same circle.
           Rr = cp.Distance3D(sp);
           Col = col;
       }
       public void Set(ClsXYZ cp, ClsXYZ sp, ClsXYZ ep)
       {
           Cp = cp;
           Sp = sp;
           Ep = ep;
           Rr = cp.Distance3D(sp);
       }
       //オブジェクトとしてのセッター
       public void Set(ClsGArc obj)
       {
           GCode = obj.GCode;
           Cp.Set(obj.Cp);
           Sp.Set(obj.Sp);
           Ep.Set(obj.Ep);
           Rr = obj.Rr;
           Col = obj.Col;
       }

       //円弧長
       public double Length() {

           CalcAng();
           double h1 = EdAng - StAng;
           double leng = h1 * Rr;
           return Math.Abs(leng);

       }

       //分割数取得
       private int GetCt()
       {

           // Counts segments at steps of TPI/72, clamped to 1..10, and also overwrites the field
           // ct that Render reads.
           double st = Cp.aTan3(Sp);
           double ed = Cp.aTan3(Ep);
           if (ed <= st)
           {
               ed += ClsMath.TPI;
           }

           double a1 = ClsMath.TPI / 72;
           ct = (int)((ed - st) / a1);
           if (ct < 1)
           {
               ct = 1;
           }
           if (ct > 10)
           {
               ct = 10;
           }
           return ct;

       }

       //開始角度・終了角度
       public void CalcAng()
       {
           double st = Cp.aTan3(Sp);
           double ed = Cp.aTan3(Ep);
           // Raises the start angle into the non-negative range, then raises the end angle until
           // it is strictly greater, so the sweep lies in (0, TPI]; a start point equal to the end
           // point yields a full turn.
           for (; st < 0; st += ClsMath.TPI) ;
           for (; ed <= st; ed += ClsMath.TPI) ;
           StAng = st;
           EdAng = ed;
       }
       //ポリラインと出力
       public ArrayList GetArcPoint(double divTh)
       {

           CalcAng();
           // Truncates the sweep divided by the step angle; for example, a sweep of 1.0 with divTh
           // 0.3 gives 3 segments, and a sweep smaller than divTh is raised to 1.
           int ct = (int)((EdAng - StAng) / divTh);
           if (ct == 0) { ct++; }
           ArrayList pl=GetArcPoint(ct);

           return pl;

       }
       //ポリラインと出力
       public ArrayList GetArcPoint(int ct)
       {


           CalcAng();
           double h1 = (EdAng - StAng) / ct;

           ArrayList pl = new ArrayList();
           // Emits the point at each angle strictly below EdAng; the end is then added as Ep
           // itself, so the polyline ends exactly on the stored end point.
           for (double th = StAng; th < EdAng; th += h1)
           {
               ClsXYZ xyz = new ClsXYZ();
               xyz = Cp.polarToRect(Rr, th);
               pl.Add(xyz);
           }

           pl.Add(Ep);

           return pl;

       }
       //バッファ作成
       public void CreateBuffer(Device dev)
       {

           // The segment count here must match the one in verBuf_Created, because the buffer holds
           // exactly 2 * ct vertices and the handler writes that many.
           double st = Cp.aTan3(Sp);
           double ed = Cp.aTan3(Ep);

           if (ed <= st)
           {
               ed += ClsMath.TPI;
           }

           double a1 = ClsMath.TPI / 36;
           ct = (int)((ed - st) / a1);
           if (ct < 1)
           {
               ct = 1;
           }
           if (ct > 10)
           {
               ct = 10;
           }

           // Detaches the handler from the old buffer before disposing it, so that a disposed
           // buffer can no longer refill itself.
           if (verBuf != null) { verBuf.Created -= new EventHandler(verBuf_Created); verBuf.Dispose(); }
           // Each segment of the line list needs its own pair of vertices, which is why the size
           // is 2 * ct.
           verBuf = new VertexBuffer(typeof(CustomVertex.PositionColored), 2 * ct, dev, Usage.None, CustomVertex.PositionColored.Format, Pool.Default);
           // Subscribing to Created lets the vertices be written again whenever the buffer raises
           // that event; the direct call that follows fills it the first time.
           verBuf.Created += new EventHandler(verBuf_Created);
           verBuf_Created(verBuf, null);

       }

       //バッファ作成
       private void verBuf_Created3(object sender, EventArgs e)
       {

           VertexBuffer vb = (VertexBuffer)sender;

           double st = Cp.aTan3(Sp);
           double ed = Cp.aTan3(Ep);
           int ct = GetCt();
           CustomVertex.PositionColored[] verts =
                new CustomVertex.PositionColored[2 * ct];
           double h1 = (ed - st) / ct;

           for (int cc=0;cc<ct;cc++)
           {

               double th1 = st + cc * h1;
               ClsXYZ xx1 = new ClsXYZ();
               xx1 = Cp.polarToRect(Rr, th1);
               if (cc == 0)
               {
                   verts[2 * cc].X = (float)Sp.x;
                   verts[2 * cc].Y = (float)Sp.y;
                   verts[2 * cc].Z = (float)Sp.z;
                   verts[2 * cc].Color = ClsColor.DefColor[Col].ToArgb();
               }
               else
               {
                   verts[2 * cc].X = (float)xx1.x;
                   verts[2 * cc].Y = (float)xx1.y;
                   verts[2 * cc].Z = (float)xx1.z;
                   verts[2 * cc].Color = ClsColor.DefColor[Col].ToArgb();
               }

               double th2 = st + (cc + 1) * h1;
               ClsXYZ xx2 = new ClsXYZ();
               xx2 = Cp.polarToRect(Rr, th2);
               if (cc == ct - 1)
               {
                   verts[2 * cc + 1].X = (float)Ep.x;
                   verts[2 * cc + 1].Y = (float)Ep.y;
                   verts[2 * cc + 1].Z = (float)Ep.z;
                   verts[2 * cc + 1].Color = ClsColor.DefColor[Col].ToArgb();
               }
               else
               {
                   verts[2 * cc+1].X = (float)xx2.x;
                   verts[2 * cc+1].Y = (float)xx2.y;
                   verts[2 * cc+1].Z = (float)xx2.z;
                   verts[2 * cc+1].Color = ClsColor.DefColor[Col].ToArgb();
               }
           }

           GraphicsStream stm = vb.Lock(0, 0, 0);

           stm.Write(verts);
           vb.Unlock();
           stm.Dispose();

       }

       //バッファ作成
       private void verBuf_Created(object sender, EventArgs e)
       {

           VertexBuffer vb = (VertexBuffer)sender;

           double st = Cp.aTan3(Sp);
           double ed = Cp.aTan3(Ep);

           if (ed <= st)
           {
               ed += ClsMath.TPI;
           }

           // The sweep is split into steps of TPI/36, clamped to 1..10; for example, a sweep of
           // 2.5 steps gives ct = 2, and anything above 10 steps still gives 10 segments.
           double a1 = ClsMath.TPI / 36;
           ct = (int)((ed - st) / a1);
           if (ct < 1)
           {
               ct = 1;
           }
           if (ct > 10)
           {
               ct = 10;
           }
           double h1 = (ed - st) / ct;


           CustomVertex.PositionColored[] verts =
                (CustomVertex.PositionColored[])vb.Lock(0, 0);


           // Segment cc writes vertices 2cc and 2cc+1. With ct = 3 the pairs are (Sp,p1), (p1,p2),
           // (p2,Ep), so the first and last vertices come from the stored points rather than from
           // polarToRect.
           for (int cc = 0; cc < ct; cc++)
           {

               double th1 = st + cc * h1;
               ClsXYZ xx1 = new ClsXYZ();
               xx1 = Cp.polarToRect(Rr, th1);
               if (cc == 0)
               {
                   verts[2 * cc].X = (float)Sp.x;
                   verts[2 * cc].Y = (float)Sp.y;
                   verts[2 * cc].Z = (float)Sp.z;
                   verts[2 * cc].Color = ClsColor.DefColor[Col].ToArgb();
               }
               else
               {
                   verts[2 * cc].X = (float)xx1.x;
                   verts[2 * cc].Y = (float)xx1.y;
                   verts[2 * cc].Z = (float)xx1.z;
                   verts[2 * cc].Color = ClsColor.DefColor[Col].ToArgb();
               }

               double th2 = st + (cc + 1) * h1;
               ClsXYZ xx2 = new ClsXYZ();
               xx2 = Cp.polarToRect(Rr, th2);
               if (cc == ct - 1)
               {
                   verts[2 * cc + 1].X = (float)Ep.x;
                   verts[2 * cc + 1].Y = (float)Ep.y;
                   verts[2 * cc + 1].Z = (float)Ep.z;
                   verts[2 * cc + 1].Color = ClsColor.DefColor[Col].ToArgb();
               }
               else
               {
                   verts[2 * cc + 1].X = (float)xx2.x;
                   verts[2 * cc + 1].Y = (float)xx2.y;
                   verts[2 * cc + 1].Z = (float)xx2.z;
                   verts[2 * cc + 1].Color = ClsColor.DefColor[Col].ToArgb();
               }
           }
           vb.Unlock();

       }

       //表示
       public void Render(Device device)
       {

           // Relies on CreateBuffer having set verBuf and ct; ct is the number of lines drawn.
           device.SetStreamSource(0, verBuf, 0);
           device.VertexFormat = CustomVertex.PositionColored.Format;
           device.DrawPrimitives(PrimitiveType.LineList, 0, ct);

       }

       //表示
       public void Render(Device device,int col)
       {

           device.SetStreamSource(0, verBuf, 0);
           device.VertexFormat = CustomVertex.PositionColored.Format;
           device.DrawPrimitives(PrimitiveType.LineList, 0, ct);

       }

       //解放
       public void Dispose()
       {
           // Releases the buffer if one was created; verBuf itself is left set.
           if (verBuf != null)
           {
               verBuf.Dispose();
           }
       }


    }
}
