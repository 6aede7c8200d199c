/*
 * Writes NC taper codes and remembers the plane, the on/off state and the last angle, so each word
 * is written only when needed. TaperCancel resets that state so the next TaperOut starts again.
 */
namespace ObvoZo.NC
{
    //NCテーパー用 G50,G51,G52
    public class ClsNcTaper
    {
        public ClsNcTaper()
        {
            Init();
        }
        public void Init()
        {
            this.SwTaperCode = -1;
            this.SwGCode = 0;
            this.TpAng = 0.0;
        }
        //TaperOut(テーパー指令)--------------------------
        public string TaperOut(double th)
        {
            string tt = "";
            // The G code is added only on the first call after Init or TaperCancel; xy (0) has no
            // start code, and SwGCode becomes 1 even when SwTaperCode is -1.
            if (this.SwGCode == 0)
            {
                this.SwGCode = 1;
                switch (this.SwTaperCode)
                {
                    case 1: //yz
                        tt = "G51";
                        break;
                    case 2: //zx
                        tt = "G52";
                        break;
                }
            }
            double t1;
            // Example with SwTaperCode 1 after Init: TaperOut(1.5) builds "G51T-1.500", with the
            // yz angle negated, before TrimRight0. A second TaperOut(1.5) builds an empty string
            // because the angle is unchanged. Since TpAng starts at 0, a first angle of 0 adds no
            // angle word.
            if (this.TpAng != th)
            {
                this.TpAng = th;
                t1 = -1.0 * th;
                switch (this.SwTaperCode)
                {
                    case 0: //xy
                        tt = tt + "A" + th.ToString("0.000");
                        break;
                    case 1: //yz
                        tt = tt + "T" + t1.ToString("0.000");
                        break;
                    case 2: //zx
                        tt = tt + "T" + th.ToString("0.000");
                        break;
                }
            }
            tt = NcStr.TrimRight0(tt);
            return tt;
        }
        //テーパーキャンセル
        public string TaperCancel()
        {
            string type = "";
            // Returns an empty string when no taper is active; otherwise it returns the plane's
            // cancel code and zeroes the state.
            if (this.SwGCode > 0)
            {
                switch (this.SwTaperCode)
                {
                    case 0: //xyキャンセル
                        type = "A0";
                        break;
                    case 1: //yzキャンセル
                        type = "G50T0";
                        break;
                    case 2: //zxキャンセル
                        type = "G50T0";
                        break;
                }
                this.SwGCode = 0;
                this.TpAng = 0.0;
            }
            return type;
        }
        //性質
        public int SwGCode = 0;     //0off 1on
        public int SwTaperCode = -1;    //-1,0,1,2 =なし,xy,yz,zx
        public double TpAng = 0;
        //メンバ
        ClsNcStr NcStr = new ClsNcStr();
    }
}
