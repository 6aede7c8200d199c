/*
 * Develops a strip between an upper and a lower 3D outline into a flat pattern. The Set methods
 * load the outlines and set SwFLisSame when a repeated closing point is removed. GetWeightCenter,
 * Move and MakeMatrix build a normalised matrix of point-pair data from centred copies, and Search
 * walks it into lMat, where 1 advances along the upper outline and 0 along the lower. MakeDevelop
 * follows lMat, placing each triangle in the plane so its 3D edge lengths are kept, and returns
 * solid outline lines plus dotted fold lines. SetLMat and ChgLmat1 can load or edit lMat before
 * MakeDevelop.
 */
using System;
using System.Collections;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsDpDevelop
{
  /// <summary>
  /// ClsDevelopNoLoop の概要の説明です。
  /// </summary>
  public class ClsDevelopNoLoop
  {
    public ClsXYZList pList=new ClsXYZList();
    public ClsXYZList qList=new ClsXYZList();
    public ClsXYZList p2List=new ClsXYZList();
    public ClsXYZList q2List=new ClsXYZList();
    public double ParLen=0.1;
    public double ParVec=0.9;
    public ClsXYZ pW=new ClsXYZ();
    public ClsXYZ qW=new ClsXYZ();
    /// <summary>
    /// Holds one 0/1 step per strip triangle, so its length starts at twice Max, one slot for each
    /// upper and each lower point; Search enlarges it for longer outlines.
    /// </summary>
    public int[] lMat=new int[Max+Max];
    /// <summary>
    /// Cell [i,j] pairs upper point i with lower point j. Max is static, so it already holds 200
    /// when this initializer and lMat's run.
    /// </summary>
    public ClsPpLen[,] pLenMat=new ClsPpLen[Max,Max];
		public ClsPairList PairList=new ClsPairList();
    //
    private static int Max=200;
    //
    public double LenMax;
    public double LenMin;
    public double LenMid;
    //
    private int Swppp=1;
    /// <summary>
    /// Becomes 1, and is never reset, when either outline lost a repeated closing point. It then
    /// adds a wrap-around row and column in MakeMatrix and SetLen, and one more step per outline in
    /// Search, MakeDevelop, Check and GetLmax.
    /// </summary>
    private int SwFLisSame;
    //簡易版
    public void SetUpper(ArrayList  strList)
    {
      // Loads through ClsXYZList.Set instead of AddList; otherwise it matches the ClsXYZList
      // overload.
      pList.Clear();
      pList.Set(strList);
      if(pList.ChkSame1Last()==true)
      {
        SwFLisSame=1;
        int k=pList.Count;
        pList.RemoveAt(k-1);
      }
    }
    public void SetUpper(ClsXYZList ppList)
    {
      pList.Clear();
      pList.AddList(ppList);
      if(pList.ChkSame1Last()==true)
      {
        SwFLisSame=1;
        int k=pList.Count;
        pList.RemoveAt(k-1);
      }
    }
    public void SetLower(ArrayList  strList)
    {
      qList.Clear();
      qList.Set(strList);
      if(qList.ChkSame1Last()==true)
      {
        SwFLisSame=1;
        int k=qList.Count;
        qList.RemoveAt(k-1);
      }
    }
    public void SetLower(ClsXYZList ppList)
    {
      qList.Clear();
      qList.AddList(ppList);
      if(qList.ChkSame1Last()==true)
      {
        SwFLisSame=1;
        int k=qList.Count;
        qList.RemoveAt(k-1);
      }
    }
    public void GetWeightCenter()
    {
      // The weight positions are kept so that MoveReturn can undo Move.
      pW= pList.GetWeightPos();
      qW= qList.GetWeightPos();
    }
    public void ChkFirstLastData()
    {
      if(pList.ChkSame1Last()==true)
      {
        SwFLisSame=1;
        int k=pList.Count;
        pList.RemoveAt(k-1);
      }
      if(qList.ChkSame1Last()==true)
      {
        SwFLisSame=1;
        int k=qList.Count;
        qList.RemoveAt(k-1);
      }
    }
    public void Move()
    {
      // Only x and y are shifted: with pW at (10,5,3), every upper point loses (10,5,0), so
      // heights stay as they were.
      ClsXYZ p=new ClsXYZ();
      p.Set(pW); p.z=0;
      ClsXYZ q=new ClsXYZ();
      q.Set(qW); q.z=0;
      p2List=pList.Minus(p);
      q2List=qList.Minus(q);
    }
    public void MoveReturn()
    {
      // Rebuilds pList and qList from the shifted lists, so any renumbering of p2List and q2List
      // carries over to them.
      ClsXYZ p=new ClsXYZ();
      p.Set(pW); p.z=0;
      ClsXYZ q=new ClsXYZ();
      q.Set(qW); q.z=0;
      pList=p2List.Plus(p);
      qList=q2List.Plus(q);
    }
    public ClsPpLen SetMinimumPoint()
    {
      // The shortest pair found by ClsPpLenList supplies the indices passed to Renum on all four
      // lists, which keeps the original and shifted lists aligned index by index.
      ClsPpLenList PList=new ClsPpLenList();
      PList.pList.AddList(this.pList);
      PList.qList.AddList(this.qList);
      PList.GetMinMax();
      ClsPpLen PpLen=PList.PtMin;
      pList=pList.Renum(PpLen.pN);
      p2List=p2List.Renum(PpLen.pN);
      qList=qList.Renum(PpLen.qN);
      q2List=q2List.Renum(PpLen.qN);
      return(PpLen);
    }
    public void MakeMatrix()
    {
      // Each cell holds upper point i and lower point j together with the previous and next
      // neighbour of each, wrapping cyclically.
      int pmax=p2List.Count;
      int qmax=q2List.Count;
      int tpmax=pmax;
      int tqmax=qmax;
      if(SwFLisSame==1) tpmax++;// 1行多い
      if(SwFLisSame==1) tqmax++;// 列数が多い
      // The matrix only grows, and never below Max in either dimension.
      if(pLenMat.GetLength(0)<tpmax || pLenMat.GetLength(1)<tqmax)
        pLenMat=new ClsPpLen[Math.Max(tpmax,Max),Math.Max(tqmax,Max)];
      for(int i=0;i<tpmax;i++)
      {
        // With pmax=4, row 0 uses neighbours 3 and 1, and the extra row 4 of a closed outline maps
        // back to point 0 with the same neighbours.
        int n=i;
        if(n>=pmax) n=n-pmax;
        int n0=n-1;
        if(n0<0) n0=pmax-1;
        int n2=n+1;
        if(n2>=pmax) n2=n2-pmax;
        ClsXYZ x0=(ClsXYZ)p2List[n0];
        ClsXYZ x1=(ClsXYZ)p2List[n];
        ClsXYZ x2=(ClsXYZ)p2List[n2];
        for(int j=0;j<tqmax;j++)
        {
          int i0=j;
          if(i0>=qmax) i0=i0-qmax;
          int i1=i0-1;
          if(i1<0) i1=qmax-1;
          int i2=i0+1;
          if(i2>=qmax) i2=i2-qmax;
          ClsXYZ y0=(ClsXYZ)q2List[i1];
          ClsXYZ y1=(ClsXYZ)q2List[i0];
          ClsXYZ y2=(ClsXYZ)q2List[i2];
          pLenMat[i,j]=new ClsPpLen();
          pLenMat[i,j].Set(i,j,x0,x1,x2,y0,y1,y2);
        }
      }
      GetLenMaxMin();
    }
    //
    public void GetLenMaxMin()
    {
      // Max and min come from the pmax by qmax block only, without the extra row and column.
      int pmax=p2List.Count;
      int qmax=q2List.Count;
      ClsPpLen P=pLenMat[0,0];
      LenMax=P.Len;
      LenMin=P.Len;
      for(int i=0;i<pmax;i++)
      {
        for(int j=0;j<qmax;j++)
        {
          ClsPpLen p=pLenMat[i,j];
          if(LenMax<p.Len) LenMax=p.Len;
          if(LenMin>p.Len) LenMin=p.Len;
        }
      }
      // Lengths from 2 to 6 give LenMid 4, and SetLen then scales them to 0.5 through 1.5.
      LenMid=(LenMax+LenMin)/2;
      SetLen(LenMid);
    }
    public void SetLen(double mLen)
    {
      // Divides in place over the full block, including the extra row and column, so every further
      // call scales again.
      int pmax=p2List.Count;
      int qmax=q2List.Count;
      int tpmax=pmax;
      int tqmax=qmax;
      if(SwFLisSame==1) tpmax++;// 1行多い
      if(SwFLisSame==1) tqmax++;// 列数が多い
      for(int i=0;i<tpmax;i++)
      {
        for(int j=0;j<tqmax;j++)
        {
          ClsPpLen p=pLenMat[i,j];
          p.Len=p.Len/mLen;
        }
      }
    }
    public string Search()
    {
      // An open strip with p and q points has p-1 plus q-1 steps; a closed one has p+q.
      int pmax=p2List.Count;
      int qmax=q2List.Count;
      int tpmax=pmax;
      int tqmax=qmax;
      if(SwFLisSame==0) tpmax--;
      if(SwFLisSame==0) tqmax--;
      if(lMat.Length<tpmax+tqmax) lMat=new int[tpmax+tqmax];
      //
      int i=0;
      int j=0;
      // Starting at [0,0], vector types 0 and 2 move to the next upper point and record 1. Types 1
      // and 3 move to the next lower point and record 0. Any other type records 0 without moving.
      // Three points on each open outline give 4 steps.
      for(int m=0;m<tpmax+tqmax;m++)
      { 
        if(i>=pmax) i=i-pmax;
        if(j>=qmax) j=j-qmax;
        ClsPpLen p=pLenMat[i,j];
        int No=0;
        int Sw=p.PpVector.GetVtype();
        switch(Sw)
        {
          case 0: i++; No=1; break;
          case 1: j++; break;
          case 2: i++; No=1; break;
          case 3: j++; break;
        }
        lMat[m]=No;
      }
      string str="";
      for(int m=0;m<tpmax+tqmax;m++)
      {
        str+=lMat[m].ToString();
      }
      return(str);
    }
    //
    public ClsVectorFig MakeDevelop(int Sw,int SwMove)
    {
      // VectorFig collects the solid outline and VectorFigHyou the dotted fold lines; both are
      // returned inside one figure, outline first.
      ClsVectorFig VectorFig=new ClsVectorFig();
      ClsVectorFig VectorFigHyou=new ClsVectorFig();
      //
      if(SwMove==1) MoveReturn();
      // Pt0 *1
      //    /  \
      //Pt1*1--*2 Pt2
      //    PList
      //
      // St0 *1
      //    /  \
      //St1*1--*2 St2
      //    SList
      ClsXYZ p0= new ClsXYZ((ClsXYZ)(pList[0]));
      ClsXYZ s0= new ClsXYZ((ClsXYZ)(qList[0]));
      ClsXYZ p1= new ClsXYZ((ClsXYZ)(pList[1]));
      ClsXYZ s1= new ClsXYZ((ClsXYZ)(qList[1]));
      // a1 and s1a1 are the current upper and lower points in the plane: the first pair is a1 at
      // the origin and s1a1 straight below it at their 3D distance.
      double d00= p0.Distance3D(s0);
      ClsXYZ a1=new ClsXYZ();
      ClsXYZ s1a1=new ClsXYZ();
      s1a1.y=a1.y-d00;
      ClsXYZ a0p=new ClsXYZ();
      ClsXYZ a0s=new ClsXYZ();
      ClsXYZ a1p=new ClsXYZ();
      ClsXYZ a1s=new ClsXYZ();
      // After each step on its side, a1p takes the old a0p and a0p takes the current point, so a1p
      // trails that point by two steps once that many exist.
      a0p.Set(a1);// da0=a1 にアークの開始点・終了点を設定する
      a0s.Set(s1a1);
      a1p.Set(a1);
      a1s.Set(s1a1);
      // 最初のライン描画
      ClsElm ElmA=new ClsElm();
      ElmA.FigType=ClsElmType.Fig_LINE;
      ElmA.LineWidth=2;
      ElmA.LineType=ClsSET.ClsLineType.LT_SolidLine;
      //
      ClsElm ElmB=new ClsElm();
      ElmB.FigType=ClsElmType.Fig_LINE;
      ElmB.LineWidth=1;
      ElmB.LineType=ClsSET.ClsLineType.LT_DotLine;
      //
      ClsLine li_a=new ClsLine(ElmA,a1,s1a1);
      VectorFig.Add(li_a);
      //
      int npmax=pList.Count;
      int nqmax=qList.Count;
      int tnpmax=npmax;
      int tnqmax=nqmax;
      if(SwFLisSame==0) tnpmax--;// 最後の点が同じ時判定から外す
      if(SwFLisSame==0) tnqmax--;// 同じ理由で
      int np=0;
      int nq=0;
      // These starting angles make the first guess point lie at angle 0 on both sides.
      double p1theta=-Math.PI/2/4;
      double q1theta= Math.PI/2/4;
      for(int ii=0;ii<tnpmax+tnqmax;ii++)
      {
        int n=lMat[ii];
				//npmaxに全ての点が対応しているので、最後になったら交互に切り替える。
				if(n==1 && np>=tnpmax) n=0;
				// Once one side has used all its steps, the remaining steps go to the other side
				// whatever lMat holds.
				if(n==0 && nq>=tnqmax) n=1;
        // On an upper step, the new upper point P1 is found from two ClsArc objects on a1 and s1a1
        // with lengths |p0p1| and |s0p1|, so triangle s0,p0,p1 keeps its 3D edge lengths.
        if(n==1)
        {
          p0=pList.Get(np); p1=pList.Get(np+1);
          s0=qList.Get(nq); s1=qList.Get(nq+1);
          np++;
          double d01=p0.Distance3D(p1);
          ClsArc Arc1=new ClsArc(a1,d01);
          double d11=s0.Distance3D(p1);
          ClsArc Arc2=new ClsArc(s1a1,d11);
          // 交点
          ClsXYZ P0=a1.polarToRect(d01,p1theta+(Math.PI/2)/4);
          ClsXYZ P1;
          if(Swppp==1)
          {
            P1=Arc1.CrsRRNearPoint(Arc2,P0,a1p);
          }
          else
          {
            P1=Arc1.CrsLeftSidePoint(Arc2,p1theta);
          }
          p1theta=a1.aTan3(P1);
          ClsLine li_p=new ClsLine(ElmA,a1,P1);
          VectorFig.Add(li_p);
          // The last step closes the strip with a solid edge between the two current points
          // instead of a fold line.
          if(ii==tnpmax+tnqmax-1)
          {
            ClsLine li=new ClsLine(ElmA,s1a1,P1);
            VectorFig.Add(li);
          }
          else
          {
            // Tri1 is the triangle just placed and Tri2 the next one, chosen by the next lMat
            // entry. When Sw is not 1, the shared edge is drawn dotted only if their angle exceeds
            // 1e-6, so neighbours in one plane get no fold line.
            ClsTriAngle Tri1=new ClsTriAngle();
            Tri1.Set(s0,p1,p0);
            ClsTriAngle Tri2=new ClsTriAngle();
            if(lMat[ii+1]==0)
            {
              Tri2.Set(p1,s0,s1);
            }
            else
            {
              // Reads np+1 after np has already been advanced, so it takes the point one position
              // past the current one.
              ClsXYZ p2s0b=pList.Get(np+1);
              Tri2.Set(p2s0b,p1,s0);
            }
            if(Sw==1)
            {
              ClsLine li=new ClsLine(ElmB,s1a1,P1);
              VectorFigHyou.Add(li);
            }
            else
            {
              double sVec=Tri1.GetAngle(Tri2);
              if(Math.Abs(sVec)>0.000001)
              {
                ClsLine li=new ClsLine(ElmB,s1a1,P1);
                VectorFigHyou.Add(li);
              }
            }
          }
          a1p.Set(a0p);//- 最後のアークの中心を次のアーク計算に備えて !            
          a0p.Set(a1);
          a1.Set(P1);//a1=P1
        }
        else
        {
          // A lower step mirrors the upper one: P1 becomes the new lower point, at |p0s1| from a1
          // and |s0s1| from s1a1.
          p0=pList.Get(np); p1=pList.Get(np+1);
          s0=qList.Get(nq); s1=qList.Get(nq+1);
          nq++;
          double d01=p0.Distance3D(s1);
          ClsArc Arc1=new ClsArc(a1,d01);
          double d11=s0.Distance3D(s1);
          ClsArc Arc2=new ClsArc(s1a1,d11);
          ClsXYZ P0=s1a1.polarToRect(d11,q1theta-Math.PI/2/4);
          ClsXYZ P1;
          if(Swppp==1)
          {
            P1=Arc1.CrsRRNearPoint(Arc2,P0,a1s);
          }
          else
          {
            P1=Arc1.CrsLeftSidePoint(Arc2,q1theta);
          }
          q1theta=s1a1.aTan3(P1);
          ClsLine li_p=new ClsLine(ElmA,s1a1,P1);
          VectorFig.Add(li_p);
            //
          if(ii==tnpmax+tnqmax-1)
          {
            ClsLine li=new ClsLine(ElmA,a1,P1);
            VectorFig.Add(li);
          }
          else
          {
            ClsTriAngle Tri1=new ClsTriAngle();
            Tri1.Set(s0,s1,p0);
            ClsTriAngle Tri2=new ClsTriAngle();
            if(lMat[ii+1]==1)
            {
              Tri2.Set(p1,p0,s1);
            }
            else
            {
              ClsXYZ s2p0b=qList.Get(nq+1);
              Tri2.Set(s1,s2p0b,p0);
            }
            if(Sw==1)
            {
              ClsLine li=new ClsLine(ElmB,a1,P1);
              VectorFigHyou.Add(li);
            }
            else
            {
              double sVec=Tri1.GetAngle(Tri2);
              if(Math.Abs(sVec)>0.000001)
              {
                ClsLine li=new ClsLine(ElmB,a1,P1);
                VectorFigHyou.Add(li);
              }
            }
          }
          a1s.Set(a0s);//- 最後のアークの中心を次のアーク計算に備えて !
          a0s.Set(s1a1);
          s1a1 .Set(P1);//s1a1=P1
        }
      }// Next
      ClsVectorFig vFigt=new ClsVectorFig();
      vFigt.Add(VectorFig);
      vFigt.Add(VectorFigHyou);
      return(vFigt);
    }
    //
    private void lMatOut(int No)
    {
      // Writes to Test.DAT a header of digits cycling 1 to 9 then 0, the first No entries of lMat,
      // and the counts of zeros and ones.
      string  str="";
      int Msg=0;
      for(int i=0;i<No;i++)
      {
        Msg++;
        if(Msg>9) Msg=0;
        str+=Msg.ToString();
      }
      ArrayList strList=new ArrayList();
      strList.Add(str);
      //
      int nj0=0;
      int nj1=0;
      str="";
      for(int i=0;i<No;i++)
      {
        int j0=lMat[i];
        if(j0==1) nj1++;
        else      nj0++;
        str+=j0.ToString();
      }
      strList.Add(str);
      str=" 0 = "+nj0.ToString();strList.Add(str);
      str=" 1 = "+nj1.ToString();strList.Add(str);

      //
      string outFlnm="Test.DAT";
      ClsSystem.PutStringData(outFlnm,strList);
    }
    //
    public int Check()
    {
      // With tnpmax 3 and four 1 entries the result is 1; a result of 0 means lMat advances the
      // upper side exactly once per step it has.
      int npmax=pList.Count;
      int nqmax=qList.Count;
      int tnpmax=npmax;
      int tnqmax=nqmax;
      if(SwFLisSame==0) tnpmax--;// 最後の点が同じ時判定から外す
      if(SwFLisSame==0) tnqmax--;// 同じ理由で
      int Sw1=0;
      for(int ii=0;ii<tnpmax+tnqmax;ii++)
      {
        int n=lMat[ii];
        if(n==1) Sw1++;
      }
      int Left=Sw1-tnpmax;
      return(Left);
    }
    public string GetLmax()
    {
      int npmax=pList.Count;
      int nqmax=qList.Count;
      int tnpmax=npmax;
      int tnqmax=nqmax;
      if(SwFLisSame==0) tnpmax--;// 最後の点が同じ時判定から外す
      if(SwFLisSame==0) tnqmax--;// 同じ理由で
      string str="";
      for(int ii=0;ii<tnpmax+tnqmax;ii++)
      {
        int n=lMat[ii];
        str+=n.ToString() ;
      }  
      return(str);
    }
    // 強制的に1のものを0に変更する
    // * 残っているものは、使う
		public void ChgLmat1(string str)
    {
      //
      int Max=str.Length;
      // Each '1' in str clears the lMat entry at that position, and other characters leave the
      // entry as it is. The local Max hides the static one.
      for(int i=0;i<Max;i++)
      {
        char chr=str[i];
        if(chr=='1')
        {
          if(lMat[i]==1) lMat[i]=0;
        }
      }
    }
    /// <summary>
    /// Writes a comma-separated table of vector types for the pList by qList block, with rows and
    /// columns labelled by digits cycling 1 to 9 then 0.
    /// </summary>
    public void PrintOutPlenMat(string strFlnm)
    {        
      int npmax=pList.Count;
      int nqmax=qList.Count;
      ArrayList list=new ArrayList();
      string str=" ,";
      int Msg=0;
      for(int j=0;j<nqmax;j++)
      {
        Msg++;
        if(Msg>9) Msg=0;
        str+=Msg.ToString()+",";  
      }
      list.Add(str);
      Msg=0;
      for(int i=0;i<npmax;i++)
      {
        Msg++;
        if(Msg>9) Msg=0;
        str =Msg.ToString()+",";
        for(int j=0;j<nqmax;j++)
        {
          ClsPpLen r=this.pLenMat[i,j];
          str+=r.PpVector.GetVtype().ToString()+",";  
        }
        list.Add(str);
      }
      ClsSystem.PutStringData(strFlnm,list);
    }
    //
    public void SetLMat(ArrayList list)
    {
      // Strings are joined into lMat from index 0, and subtracting 48 turns '0' and '1' into 0 and
      // 1. lMat is not enlarged here.
      int i=0;
      foreach(string str in list)
      {
        int max=str.Length;
        for(int j=0;j<max;j++)
        {
          char ch=str[j];
          int n=(int)ch-48;
          lMat[i]=n;
          i++;
        }
      }
    }
  }
}
