/*
 * Draws one flat-colored triangle with Managed DirectX and reads and writes it as one
 * comma-separated text record. Set or Load fill the three corner points and the color index.
 * CreateBuffer then copies them into a three-vertex buffer and a three-entry index buffer, and
 * Render draws from those buffers. The vertex buffer is filled only by verBuf_Created, so later
 * point edits reach the screen only after CreateBuffer runs again, and Render needs CreateBuffer
 * to have run first.
 */
using System;
using DX = Microsoft.DirectX;
using DXD3D = Microsoft.DirectX.Direct3D;
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;

namespace ObvoZo.Cls3D
{
    public class ClsTriAngle3D2
    {
        /// <summary>
        /// Both buffers are in Pool.Default and owned here: CreateBuffer unhooks and disposes any
        /// previous pair before making new ones.
        /// </summary>
        private DXD3D.VertexBuffer verBuf = null;
        private DXD3D.IndexBuffer indBuf = null;

        public ClsXYZ Pa = new ClsXYZ();
        public ClsXYZ Pb = new ClsXYZ();
        public ClsXYZ Pc = new ClsXYZ();
        /// <summary>
        /// Index into ClsColor.DefColor; all three vertices get this one color, so the triangle is
        /// drawn flat.
        /// </summary>
        public int Col = 9;

        public bool SwCrtOn = true;
        private int nCubeVertices = 3;
        private int nCubeTriangles = 1;

        public ClsTriAngle3D2()
        {
        }

        public void CreateBuffer(DXD3D.Device dev)
        {
            if (verBuf != null) { verBuf.Created -= new EventHandler(this.verBuf_Created); verBuf.Dispose(); }
            if (indBuf != null) { indBuf.Created -= new EventHandler(this.indBuf_Created); indBuf.Dispose(); }
            verBuf = new DXD3D.VertexBuffer(typeof(DXD3D.CustomVertex.PositionColored), nCubeVertices, dev,
                0,
                DXD3D.CustomVertex.PositionColored.Format, DXD3D.Pool.Default);
            // Hooking Created lets the handler refill the buffer whenever Direct3D raises that
            // event for it; the direct call right after fills it the first time.
            verBuf.Created += new EventHandler(this.verBuf_Created);
            verBuf_Created(verBuf, null);

            indBuf = new DXD3D.IndexBuffer(typeof(Int16), nCubeTriangles * 3, dev,
                0,
                DXD3D.Pool.Default);
            indBuf.Created += new EventHandler(this.indBuf_Created);
            indBuf_Created(indBuf, null);
        }

        private void verBuf_Created(object sender, EventArgs e)
        {
            ClsXYZ xyz = new ClsXYZ();
            ClsXYZ A = new ClsXYZ();
            ClsXYZ B = new ClsXYZ();
            ClsXYZ C = new ClsXYZ();

            B = Pa.GetCenter(xyz);
            C = Pb.GetCenter(xyz);
            A = Pc.GetCenter(xyz);
            DXD3D.VertexBuffer vb = (DXD3D.VertexBuffer)sender;
            // Lock(0, 0) locks the whole buffer as a typed array of three vertices; vertex 0 comes
            // from Pa, 1 from Pb and 2 from Pc, whatever the local names say.
            DXD3D.CustomVertex.PositionColored[] verts = (DXD3D.CustomVertex.PositionColored[])vb.Lock(0, 0);

            verts[0].X = (float)B.x;
            verts[0].Y = (float)B.y;
            verts[0].Z = (float)B.z;
            verts[0].Color = ClsColor.DefColor[Col].ToArgb();

            verts[1].X = (float)C.x;
            verts[1].Y = (float)C.y;
            verts[1].Z = (float)C.z;
            verts[1].Color = ClsColor.DefColor[Col].ToArgb();

            verts[2].X = (float)A.x;
            verts[2].Y = (float)A.y;
            verts[2].Z = (float)A.z;
            verts[2].Color = ClsColor.DefColor[Col].ToArgb();

            vb.Unlock();
        }

        private void indBuf_Created(object sender, EventArgs e)
        {
            DXD3D.IndexBuffer indb = (DXD3D.IndexBuffer)sender;
            Int16[] indices = (Int16[])indb.Lock(0, 0);
            // Indices 0, 1, 2 take the vertices in buffer order, so the winding follows Pa, Pb,
            // Pc.
            indices[0] = (Int16)(0);
            indices[1] = (Int16)(1);
            indices[2] = (Int16)(2);

            indb.Unlock();
        }

        public string Save()
        {
            // The color is written as comma field 1, which Load reads back with
            // GetIntCommaPos(str, 1); the three points follow it.
            string sw = "TriAngle,"  + Col.ToString() + ",";
            sw = sw + Pa.toString() + ",";
            sw = sw + Pb.toString() + ",";
            sw += Pc.toString();
            return sw;
        }

        public ClsTriAngle3D2 Load(string str)
        {
            // A record not starting with "TriAngle" gives null and leaves this object unchanged;
            // on success the same instance is returned.
            if (str.StartsWith("TriAngle"))
            {
                Pa.Load(0, str);
                Pb.Load(1, str);
                Pc.Load(2, str);
                Col = ClsValue.GetIntCommaPos(str, 1);
            }
            else
            {
                return null;
            }
            return this;
        }

        public void Set(ClsXYZ p1,ClsXYZ p2,ClsXYZ p3 , int col)
        {
            // Only the stored points and color change; the buffers keep the old triangle until
            // CreateBuffer fills them again.
            Pa.Set(p1);
            Pb.Set(p2);
            Pc.Set(p3);
            Col = col;
        }

        public void Render (DXD3D.Device device)
        {
            // Draws one triangle-list primitive from three vertices starting at index 0.
            device.SetStreamSource(0, verBuf, 0);
            device.VertexFormat = DXD3D.CustomVertex.PositionColored.Format;
            device.Indices = indBuf;
            device.DrawIndexedPrimitives(DXD3D.PrimitiveType.TriangleList, 0, 0, nCubeVertices, 0, nCubeTriangles);
        }
    }
}
