/*
 * Describes an axis-aligned box by a point Op, edge lengths Lp and a colour index into
 * ClsColor.DefColor, and renders it with Managed DirectX as 12 coloured triangles. CreateBuffer
 * must run before Render: it allocates default-pool vertex and index buffers and fills them by
 * calling their Created handlers directly. Those same handlers refill the buffers whenever the
 * buffers raise Created. Text Save and Load use a "Cube" tag line, and the unit conversions return
 * new cubes, leaving this one unchanged.
 */
namespace ObvoZo.Cls3D {
    using ObvoZo.Cls2D;
    using ObvoZo.ClsSET;
    using Microsoft.DirectX;
    using Microsoft.DirectX.Direct3D;
    using System;

    public class ClsCube {
        public ClsXYZ Op = new ClsXYZ();
        public ClsXYZ Lp = new ClsXYZ();
        /// <summary>
        /// Index into ClsColor.DefColor used for every vertex colour; 9 unless set.
        /// </summary>
        public int Col = 9;
        public bool SwCrtOn = true;

        private VertexBuffer verBuf;
        private IndexBuffer indBuf;
        private int nCubeVertices = 8;      // 8 頂点
        private int nCubeTriangles = 12;     // 12 三角

        public ClsCube() {
        }

        public void Set(ClsXYZ cp, Double lx, Double ly, Double lz, int col) {
            this.Op.Set(cp);
            this.Lp.x = lx;
            this.Lp.y = ly;
            this.Lp.z = lz;
            this.Col = col;
        }

        public void Set(ClsCube obj) {
            this.Op.Set(obj.Op);
            this.Lp.Set(obj.Lp);
            this.Col = obj.Col;
        }

        public void Set(ClsXYZ cp, ClsXYZ lp, int col) {
            this.Op.Set(cp);
            this.Lp.x = lp.x;
            this.Lp.y = lp.y;
            this.Lp.z = lp.z;
            this.Col = col;
        }

        /// <summary>
        /// Produces "Cube ," then the colour, then the two points; Load reads the colour back as
        /// comma field 1 and the points as point groups 0 and 1.
        /// </summary>
        public string Save() {
            string str = "Cube ," + Col.ToString() + ",";
            str += this.Op.toString() + ",";
            str += this.Lp.toString() + ",";
            return str;
        }

        /// <summary>
        /// A line without the leading Cube tag yields null and leaves the cube unchanged.
        /// </summary>
        public ClsCube Load(string str) {
            if (str.StartsWith("Cube")) {
                Op.Load(0, str);
                Lp.Load(1, str);
                this.Col = ClsValue.GetIntCommaPos(str, 1);
            } else {
                return null;
            }
            return this;
        }

        //*** DirectX Draw *******************************************************
        // CreateBuffer() / Render() / Dispose() / 

        public void CreateBuffer(Device dev) {
            ClsXYZ Q = new ClsXYZ();
            Q = Lp.Divide(2.0);

            ClsXYZ P = new ClsXYZ();
            ClsXYZ O = new ClsXYZ();
            O = Op.GetCenter(P);

            // Old buffers are unhooked and released before replacement, so repeated calls neither
            // hold device memory nor leave handlers attached to discarded buffers.
            if (verBuf != null) { verBuf.Created -= new System.EventHandler(verBuf_Created); verBuf.Dispose(); }
            if (indBuf != null) { indBuf.Created -= new System.EventHandler(indBuf_Created); indBuf.Dispose(); }
            verBuf = new VertexBuffer(typeof(CustomVertex.PositionColored),
                        this.nCubeVertices, dev, 0, CustomVertex.PositionColored.Format, Pool.Default);
            verBuf.Created += new System.EventHandler(verBuf_Created);
            // Filled once here by direct call; the subscription above repeats the fill whenever
            // the buffer raises Created.
            verBuf_Created(verBuf, null);

            indBuf = new IndexBuffer(typeof(Int16),
                        nCubeTriangles * 3, dev, 0, Pool.Default);
            indBuf.Created += new System.EventHandler(indBuf_Created);
            indBuf_Created(indBuf, null);
        }

        /// <summary>
        /// Writes the eight corners O ± Q, Q being half of Lp, so the box spans Lp centred on O.
        /// For example, lx = 2 gives x = O.x - 1 and O.x + 1. v0 to v3 lie on the -z face and v4 to
        /// v7 on the +z face. Every vertex takes the same DefColor entry, so Col must be a valid
        /// index.
        /// </summary>
        private void verBuf_Created(object sender, System.EventArgs e) {
            ClsXYZ Q = new ClsXYZ();
            Q = Lp.Divide(2.0);

            ClsXYZ P = new ClsXYZ();
            ClsXYZ O = new ClsXYZ();
            O = Op.GetCenter(P);

            VertexBuffer vb = (VertexBuffer)sender;
            // Lock(0, 0) locks the whole buffer; the Unlock below must follow before the buffer is
            // drawn.
            CustomVertex.PositionColored[] v = (CustomVertex.PositionColored[])vb.Lock(0, 0);

            v[0].X = (float)(O.x - Q.x);
            v[0].Y = (float)(O.y - Q.y);
            v[0].Z = (float)(O.z - Q.z);
            v[0].Color = ClsColor.DefColor[Col].ToArgb();

            v[1].X = (float)(O.x - Q.x);
            v[1].Y = (float)(O.y + Q.y);
            v[1].Z = (float)(O.z - Q.z);
            v[1].Color = ClsColor.DefColor[Col].ToArgb();

            v[2].X = (float)(O.x + Q.x);
            v[2].Y = (float)(O.y - Q.y);
            v[2].Z = (float)(O.z - Q.z);
            v[2].Color = ClsColor.DefColor[Col].ToArgb();

            v[3].X = (float)(O.x + Q.x);
            v[3].Y = (float)(O.y + Q.y);
            v[3].Z = (float)(O.z - Q.z);
            v[3].Color = ClsColor.DefColor[Col].ToArgb();

            v[4].X = (float)(O.x + Q.x);
            v[4].Y = (float)(O.y - Q.y);
            v[4].Z = (float)(O.z + Q.z);
            v[4].Color = ClsColor.DefColor[Col].ToArgb();

            v[5].X = (float)(O.x + Q.x);
            v[5].Y = (float)(O.y + Q.y);
            v[5].Z = (float)(O.z + Q.z);
            v[5].Color = ClsColor.DefColor[Col].ToArgb();

            v[6].X = (float)(O.x - Q.x);
            v[6].Y = (float)(O.y - Q.y);
            v[6].Z = (float)(O.z + Q.z);
            v[6].Color = ClsColor.DefColor[Col].ToArgb();

            v[7].X = (float)(O.x - Q.x);
            v[7].Y = (float)(O.y + Q.y);
            v[7].Z = (float)(O.z + Q.z);
            v[7].Color = ClsColor.DefColor[Col].ToArgb();

            vb.Unlock();
        }

        /// <summary>
        /// Lists 12 triangles over the corners from verBuf_Created. The first eight wind around the
        /// side faces -z, +x, +z and -x in turn. Then 1-7-3 and 3-7-5 close the +y face, and 6-0-4
        /// and 4-0-2 close the -y face.
        /// </summary>
        private void indBuf_Created(object sender, System.EventArgs e) {
            IndexBuffer ib = (IndexBuffer)sender;
            Int16[] i = (Int16[])(ib.Lock(0, 0));

            // 3角形の組み合わせで、線は結線できない
            // 0-1-2 2-1-3 2-3-4 4-3-5
            i[0] = 0;
            i[1] = 1;
            i[2] = 2;
            i[3] = 2;
            i[4] = 1;
            i[5] = 3;
            i[6] = 2;
            i[7] = 3;
            i[8] = 4;
            i[9] = 4;
            i[10] = 3;
            i[11] = 5;
            i[12] = 4;
            i[13] = 5;
            i[14] = 6;
            i[15] = 6;
            i[16] = 5;
            i[17] = 7;
            i[18] = 6;
            i[19] = 7;
            i[20] = 1;
            i[21] = 6;
            i[22] = 1;
            i[23] = 0;

            i[24] = 1;
            i[25] = 7;
            i[26] = 3;
            i[27] = 3;
            i[28] = 7;
            i[29] = 5;
            i[30] = 6;
            i[31] = 0;
            i[32] = 4;
            i[33] = 4;
            i[34] = 0;
            i[35] = 2;
            ib.Unlock();
        }

        /// <summary>
        /// Requires CreateBuffer to have run for this device; draws all 12 triangles from the 8
        /// vertices in one call.
        /// </summary>
        public void Render(Device device) {
            device.SetStreamSource(0, verBuf, 0);        // 使用したい頂点バッファ
            device.VertexFormat = CustomVertex.PositionColored.Format;
            device.Indices = indBuf;
            device.DrawIndexedPrimitives(PrimitiveType.TriangleList,
                                         0, 0, nCubeVertices, 0, nCubeTriangles);
        }

        public void Dispose() {
            if (this.verBuf != null) {
                verBuf.Dispose();
            }
            if (this.indBuf != null) {
                indBuf.Dispose();
            }
        }

        /// <summary>
        /// Returns a converted copy: Set copies Col, and Op and Lp are then replaced by converted
        /// points.
        /// </summary>
        public ClsCube meterToMM() {
            ClsCube cube = new ClsCube();
            cube.Set(this);
            cube.Op = Op.meterToMM();
            cube.Lp = Lp.meterToMM();
            return cube;
        }

        public ClsCube mmToMeter() {
            ClsCube cube = new ClsCube();
            cube.Set(this);
            cube.Op = Op.mmToMeter();
            cube.Lp = Lp.mmToMeter();
            return cube;
        }
    }

}
