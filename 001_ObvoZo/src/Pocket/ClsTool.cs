/*
 * Holds three tool values that Set fills in the order Tr, Rr, Pt and Init zeroes; note that
 * GetOffsetR returns Rr, GetOffsetT returns Tr and GetPit returns Pt.
 */
namespace ObvoZo.Pocket
{
    public class ClsTool
    {
        public double Tr = 0.0;		//("Tr")			/* 工具径オフセット値          */
        public double Rr = 0.0;		//("Rr")			/* R角補正オフセット値         */
        public double Pt = 0.0;		//("Pt")			/* 工具至近時水平距離          */

        public void Init()
        {
            this.Tr = 0.0;
            this.Rr = 0.0;
            this.Pt = 0.0;
        }

        public void Set(double Trd, double Rrd, double Pit)
        {
            this.Tr = Trd;
            this.Rr = Rrd;
            this.Pt = Pit;
        }

        public double GetOffsetR()
        {
            return this.Rr;
        }

        public double GetOffsetT()
        {
            return this.Tr;
        }

        public double GetPit()
        {
            return this.Pt;
        }
    }
}
