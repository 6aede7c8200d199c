/*
 * Represents one NC path segment with a G-code number and a colour index, and draws it in Direct3D
 * as a single two-vertex line. CreateBuffer must run before Render. It fills the buffer through
 * verBuf_Created, which is also attached to the buffer's Created event so the vertices are written
 * again whenever the buffer is recreated.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using ObvoZo;
using ObvoZo.ClsSET;
using ObvoZo.Cls2D;
namespace ObvoZo.ClsNC
{
	/// <summary>
	/// ClsGLine の概要の説明です。
	/// </summary>
	public class ClsGLine
	{
		public ClsXYZ Sp=new ClsXYZ();
		public ClsXYZ Ep=new ClsXYZ();
		public int GCode;
		public int Col;
		private VertexBuffer verBuf;
		public ClsGLine()
		{
		}
		public void Init()
		{
			Sp.Init();
			Ep.Init();
		}
		public void Set(ClsXYZ sp,ClsXYZ ep,int col)
		{
			// This overload keeps the caller's point objects themselves, so later changes to those
			// points move this line too.
			Sp=sp;
			Ep=ep;
			Col=col;
		}
		public void Set(ClsGLine obj)
		{
			GCode=obj.GCode;
			Sp.Set(obj.Sp);
			Ep.Set(obj.Ep);
			Col=	obj.Col;
		}
		public double Length()
		{
			double len=Sp.Distance3D(Ep);
			return len;
		}
		/// <summary>
		/// バッファからの描画
		/// </summary>
		/// <param name="device"></param>
		public void Render(Device device)
		{
			// One line is drawn from the two stored vertices, in the colour Col had when the
			// buffer was filled.
			device.SetStreamSource(0, verBuf, 0);
			device.VertexFormat = CustomVertex.PositionColored.Format;	//FVF
			device.DrawPrimitives(PrimitiveType.LineList, 0, 1);
		}
		public void Render(Device device,int col)
		{
			device.SetStreamSource(0, verBuf, 0);
			device.VertexFormat = CustomVertex.PositionColored.Format;	//FVF
			device.DrawPrimitives(PrimitiveType.LineList, 0, 1);
		}
		public void Dispose()
		{
			if(verBuf!=null)
				verBuf.Dispose();
		}
		/// <summary>
		/// vertex形式で描画バッファを作成
		/// </summary>
		/// <param name="dev"></param>
		public void CreateBuffer(Device dev)
		{
			// A zero-length segment gets no new buffer.
			if(Sp.Distance3D(Ep)>0)
			{
				// The old buffer is detached from the handler and released before it is replaced,
				// so it no longer triggers refills.
				if(verBuf!=null) { verBuf.Created-=new EventHandler(verBuf_Created); verBuf.Dispose(); }
				verBuf=new VertexBuffer(typeof(CustomVertex.PositionColored),
					2, dev, 0, CustomVertex.PositionColored.Format, Pool.Default);
				verBuf.Created+=new EventHandler(verBuf_Created);
				// The handler is called once directly because the event only covers later
				// recreation, not this first fill.
				verBuf_Created(verBuf,null);
			}
		}
		private void verBuf_Created(object sender, EventArgs e)
		{
			VertexBuffer buff =(VertexBuffer) sender;
			// Lock(0,0) locks the whole buffer; both vertices take DefColor[Col], so Col must be a
			// valid index into that table.
			CustomVertex.PositionColored[] verts = (CustomVertex.PositionColored[])buff.Lock(0, 0);
			verts[0].X=(float)Sp.x;
			verts[0].Y=(float)Sp.y;
			verts[0].Z=(float)Sp.z;
			verts[0].Color=ClsSET.ClsColor.DefColor[Col].ToArgb();
			verts[1].X=(float)Ep.x;
			verts[1].Y=(float)Ep.y;
			verts[1].Z=(float)Ep.z;
			verts[1].Color=ClsSET.ClsColor.DefColor[Col].ToArgb();
			buff.Unlock();
		}
	}
}
