/*
 * Builds the cross-section outline of an H-shaped steel section from its outer height Va, outer
 * width Vb, web thickness T1, flange thickness T2 and fillet radius Rr. Set fills these values
 * from a comma-separated record. GetFigList turns them into a closed figure of twelve lines and
 * four fillet arcs, with flanges along the bottom and top and a vertical web centred on x = Vb/2.
 * The figure is rebuilt from the current field values on every call.
 */
namespace ObvoZo.ClsSW
{
    using ObvoZo;
    using ObvoZo.Cls2D;
    using ObvoZo.ClsVector;
    using System;

    public class ClsSteelH
    {
        public double Ll;
        public double Rr;
        public double T1;
        public double T2;
        public double Va;
        public double Vb;

        public void Init()
        {
            this.Va = 0.0;
            this.Vb = 0.0;
            this.T1 = 0.0;
            this.T2 = 0.0;
            this.Rr = 0.0;
            this.Ll = 0.0;
        }

        public ClsVectorFig GetFigList()
        {
            ClsVectorFig fig = new ClsVectorFig();
            ClsXYZ xyz = new ClsXYZ();
            // Sixteen corner and tangent points, each copied from the origin xyz. They are
            // numbered in order around the outline, starting at the bottom-left corner and going
            // up the left side first.
            ClsXYZ[] pts = new ClsXYZ[0x10];
            for (int i = 0; i < 0x10; i++)
            {
                pts[i] = new ClsXYZ(xyz);
            }
            pts[1].y += this.T2;
            pts[2].Set(pts[1]);
            // Worked example with Va=200, Vb=100, T1=5.5, T2=8, Rr=8: 50 - 8 - 2.75 = 39.25, so
            // pts[2] is (39.25, 8) and pts[3] is (47.25, 16), on the left web edge at Vb/2 - T1/2.
            pts[2].x = (pts[1].x + (this.Vb / 2.0)) - (this.Rr + (this.T1 / 2.0));
            pts[3].Set(pts[2]);
            pts[3].x += this.Rr;
            pts[3].y += this.Rr;
            pts[4].x = pts[3].x;
            // Top end of the left web edge, one radius below the underside of the top flange: 200
            // - 8 - 8 = 184 in the example.
            pts[4].y = ((xyz.y + this.Va) - this.T2) - this.Rr;
            pts[5].x = pts[4].x - this.Rr;
            pts[5].y = pts[4].y + this.Rr;
            pts[6].x = xyz.x;
            pts[6].y = (xyz.y + this.Va) - this.T2;
            pts[7].x = xyz.x;
            pts[7].y = xyz.y + this.Va;
            pts[8].x = xyz.x + this.Vb;
            pts[8].y = pts[7].y;
            pts[9].x = pts[8].x;
            pts[9].y = pts[8].y - this.T2;
            // Mirror of pts[2] about x = Vb/2, giving the right web edge plus one radius: 50 +
            // 2.75 + 8 = 60.75 in the example.
            pts[10].x = ((pts[9].x - (this.Vb / 2.0)) + (this.T1 / 2.0)) + this.Rr;
            pts[10].y = pts[9].y;
            pts[11].x = pts[10].x - this.Rr;
            pts[11].y = pts[10].y - this.Rr;
            pts[12].x = pts[11].x;
            pts[12].y = (xyz.y + this.T2) + this.Rr;
            pts[13].x = pts[12].x + this.Rr;
            pts[13].y = pts[12].y - this.Rr;
            pts[14].x = xyz.x + this.Vb;
            pts[14].y = xyz.y + this.T2;
            pts[15].x = pts[14].x;
            pts[15].y = xyz.y;
            // Each arc centre lies one radius from both the web edge and the flange face. It takes
            // x from one fillet end point and y from the other, e.g. centres[0] = (39.25, 16).
            ClsXYZ[] centers = new ClsXYZ[4];
            for (int j = 0; j < 4; j++)
            {
                centers[j] = new ClsXYZ(xyz);
            }
            centers[0].x = pts[2].x;
            centers[0].y = pts[3].y;
            centers[1].x = pts[5].x;
            centers[1].y = pts[4].y;
            centers[2].x = pts[10].x;
            centers[2].y = pts[11].y;
            centers[3].x = pts[13].x;
            centers[3].y = pts[12].y;
            ClsArc[] arcArray = new ClsArc[5];
            ClsLine[] lineArray = new ClsLine[14];
            // Segments are added in point order, so each element starts where the previous one
            // ends and the last line returns to pts[0], closing the outline.
            lineArray[0] = new ClsLine(pts[0], pts[1]);
            fig.Add(lineArray[0]);
            lineArray[1] = new ClsLine(pts[1], pts[2]);
            fig.Add(lineArray[1]);
            arcArray[0] = new ClsArc(centers[0], pts[2], pts[3]);
            fig.Add(arcArray[0]);
            lineArray[2] = new ClsLine(pts[3], pts[4]);
            fig.Add(lineArray[2]);
            arcArray[1] = new ClsArc(centers[1], pts[4], pts[5]);
            fig.Add(arcArray[1]);
            lineArray[3] = new ClsLine(pts[5], pts[6]);
            fig.Add(lineArray[3]);
            lineArray[4] = new ClsLine(pts[6], pts[7]);
            fig.Add(lineArray[4]);
            lineArray[5] = new ClsLine(pts[7], pts[8]);
            fig.Add(lineArray[5]);
            lineArray[6] = new ClsLine(pts[8], pts[9]);
            fig.Add(lineArray[6]);
            lineArray[7] = new ClsLine(pts[9], pts[10]);
            fig.Add(lineArray[7]);
            arcArray[2] = new ClsArc(centers[2], pts[10], pts[11]);
            fig.Add(arcArray[2]);
            lineArray[8] = new ClsLine(pts[11], pts[12]);
            fig.Add(lineArray[8]);
            arcArray[3] = new ClsArc(centers[3], pts[12], pts[13]);
            fig.Add(arcArray[3]);
            lineArray[9] = new ClsLine(pts[13], pts[14]);
            fig.Add(lineArray[9]);
            lineArray[10] = new ClsLine(pts[14], pts[15]);
            fig.Add(lineArray[10]);
            lineArray[11] = new ClsLine(pts[15], pts[0]);
            fig.Add(lineArray[11]);
            return fig;
        }

        /// <summary>
        /// Reads fields 2 to 7 of the record into Va, Vb, T1, T2, Rr and Ll; fields 0 and 1 are not
        /// read. A record with fewer than eight fields throws IndexOutOfRangeException.
        /// </summary>
        public void Set(string str)
        {
            char[] separator = new char[] { ',' };
            string[] strArray = str.Split(separator);
            this.Va = ClsValue.StrToDouble(strArray[2]);
            this.Vb = ClsValue.StrToDouble(strArray[3]);
            this.T1 = ClsValue.StrToDouble(strArray[4]);
            this.T2 = ClsValue.StrToDouble(strArray[5]);
            this.Rr = ClsValue.StrToDouble(strArray[6]);
            this.Ll = ClsValue.StrToDouble(strArray[7]);
        }
    }
}
