/*
 * Holds wire-taper settings: two tolerances, two layer numbers, a UV increment switch, and two
 * colour numbers and a line count, with defaults set by Init. The settings are stored as a fixed
 * sequence of eight strings. Save and toString produce that sequence, Load reads it back by
 * position, and Set copies the fields from another instance.
 */
using System.Windows.Forms;
using System.Collections;

namespace ObvoZo.NC
{
    public class ClsWireTaper
    {
        public double inTorl;
        public double otTorl;
        public int bLayer;
        public int aLayer;

        public int ChkUvInc;
        public int UvColor;
        public int UvLinCol;

        public int UvLinCt;

        public ClsWireTaper()
        {
            Init();
        }
        public void Init()
        {
            // The defaults also apply to any instance whose Load is given a list of the wrong
            // length, because Load leaves the fields unchanged in that case.
            inTorl = 0.002;
            otTorl = 0.002;
            bLayer = 0;
            aLayer = 0;

            ChkUvInc = 0;
            UvColor = 12;
            UvLinCol = 7;
            UvLinCt = 5;
        }

        public void Set(ClsWireTaper dat)
        {
            inTorl = dat.inTorl;
            otTorl = dat.otTorl;
            bLayer = dat.bLayer;
            aLayer = dat.aLayer;

            ChkUvInc = dat.ChkUvInc;
            UvColor = dat.UvColor;
            UvLinCol = dat.UvLinCol;

            UvLinCt = dat.UvLinCt;
        }

        /// <summary>
        /// Produces the same eight strings, in the same order, as Save.
        /// </summary>
        public ArrayList toString()
        {
            ArrayList wkDat = new ArrayList();
            wkDat.Add(inTorl.ToString());
            wkDat.Add(otTorl.ToString());

            wkDat.Add(bLayer.ToString());
            wkDat.Add(aLayer.ToString());

            wkDat.Add(ChkUvInc.ToString());

            wkDat.Add(UvColor.ToString());
            wkDat.Add(UvLinCol.ToString());
            wkDat.Add(UvLinCt.ToString());

            return wkDat;
        }
        /// <summary>
        /// The order of these eight lines is the only format: inTorl, otTorl, bLayer, aLayer,
        /// ChkUvInc, UvColor, UvLinCol, UvLinCt. Load reads them back in this order, so any change
        /// here must be matched there.
        /// </summary>
        public ArrayList Save()
        {
            ArrayList wkDat = new ArrayList();
            wkDat.Add(inTorl.ToString());
            wkDat.Add(otTorl.ToString());

            wkDat.Add(bLayer.ToString());
            wkDat.Add(aLayer.ToString());

            wkDat.Add(ChkUvInc.ToString());

            wkDat.Add(UvColor.ToString());
            wkDat.Add(UvLinCol.ToString());
            wkDat.Add(UvLinCt.ToString());

            return wkDat;
        }
        public ClsWireTaper Load(ArrayList strList)
        {
            int x = strList.Count;
            // Only a list of exactly eight lines is accepted. Any other count shows a message and
            // keeps the current values. Either way the same instance is returned, so calls can be
            // chained.
            if (x == 8)
            {
                for (int i = 0; i < x; i++)
                {
                    string str = (string)strList[i];
                    switch (i)
                    {
                        case 0:
                            inTorl = ClsValue.StrToDouble(str);
                            break;
                        case 1:
                            otTorl = ClsValue.StrToDouble(str);
                            break;
                        case 2:
                            bLayer = ClsValue.StrToInt(str);
                            break;
                        case 3:
                            aLayer = ClsValue.StrToInt(str);
                            break;

                        case 4:
                            ChkUvInc = ClsValue.StrToInt(str);
                            break;
                        case 5:
                            UvColor = ClsValue.StrToInt(str);
                            break;
                        case 6:
                            UvLinCol = ClsValue.StrToInt(str);
                            break;

                        case 7:
                            UvLinCt = ClsValue.StrToInt(str);
                            break;
                    }
                }
            }
            else
            {
                MessageBox.Show(" Error WireTaper Data ");
            }
            return this;
        }
    }
}
