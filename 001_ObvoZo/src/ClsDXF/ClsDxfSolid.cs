/*
 * Holds one four-corner solid read from DXF group codes and turns it into outline lines. DxfSet
 * receives one group code and its text at a time and fills the corner points Sp, Ep, Lp and Mp.
 * GetSolid then builds a ClsVectorFig of three or four ClsLine edges, and every edge uses the
 * solid's element Em. Set copies another solid after resetting this one, and Affine replaces all
 * four corners with their transformed points.
 */
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;
using ObvoZo.ClsSET;

namespace ObvoZo.ClsDXF
{
    /// <summary>
    /// 図形のソリッドクラス
    /// </summary>
    public class ClsDxfSolid
    {
        /// <summary>
        /// Element settings given to every line GetSolid returns. Init marks it as a line figure,
        /// so the outline edges carry the line kind.
        /// </summary>
        public ClsElm Em = new ClsElm(); // エレメント

        public ClsXYZ Sp = new ClsXYZ();
        public ClsXYZ Ep = new ClsXYZ();
        public ClsXYZ Lp = new ClsXYZ();
        public ClsXYZ Mp = new ClsXYZ();
        //-------------------------------
        public ClsDxfSolid()
        {
            Init();
        }
        public void Init()
        {
            Em.Init();
            Em.FigType = ClsElmType.Fig_LINE;
            Sp.Init();
            Ep.Init();
            Lp.Init();
            Mp.Init();
        }
        public void Set(ClsDxfSolid obj)
        {
            // Init runs first so Em and the corners start from their defaults. Every field is then
            // overwritten from obj.
            Init();
            Em.Set(obj.Em);
            Sp.Set(obj.Sp);
            Ep.Set(obj.Ep);
            Lp.Set(obj.Lp);
            Mp.Set(obj.Mp);
        }

        public ClsVectorFig GetSolid()
        {
            ClsVectorFig ret = new ClsVectorFig();
            ClsLine obj1 = new ClsLine();
            obj1.Em = Em;
            obj1.Sp = Sp;
            obj1.Ep = Ep;
            ret.Add(obj1);

            ClsLine obj2 = new ClsLine();
            obj2.Em = Em;
            // The edges follow the exchange file corner order, where the third and fourth corners
            // are swapped: Sp-Ep, Ep-Mp, Sp-Lp and Lp-Mp (Lp is corner 12, Mp corner 13).
            obj2.Sp = Mp;
            obj2.Ep = Ep;
            ret.Add(obj2);

            ClsLine obj3 = new ClsLine();
            obj3.Em = Em;
            obj3.Sp = Sp;
            obj3.Ep = Lp;
            ret.Add(obj3);

            // The fourth edge is added only when the third and fourth corners differ. A triangle
            // stored with corner 13 equal to corner 12, for example both (5,5,0), gives distance 0
            // and so only three edges.
            if (Lp.Distance3D(Mp) > 0)
            {
                ClsLine obj4 = new ClsLine();
                obj4.Em = Em;
                obj4.Sp = Lp;
                obj4.Ep = Mp;
                ret.Add(obj4);
            }
            return ret;
        }
        //***********************************************

        public void DxfSet(int no, string str)
        {
            switch (no)
            {
                // Handle, subclass, owner and extended-data codes carry text that is not a
                // coordinate, so they are skipped before any numeric parse.
                case 5:
                case 100:
                case 330:
                case 1000:
                case 1001:
                case 1002:
                case 1005:
                    break;
                default:
                    // Every other code is parsed as a number, including codes that no branch below
                    // uses, whose value is then dropped.
                    double dVal = ClsValue.StrToDouble(str);

                    switch (no)
                    {
                        // Codes 10/20/30 are the x/y/z of the first corner, and 11, 12 and 13 with
                        // their matching 20s and 30s fill the next three corners. For example,
                        // code 10 with text "2.5" sets Sp.x to 2.5.
                        case 10:
                            this.Sp.x = dVal;
                            break;
                        case 20:
                            this.Sp.y = dVal;
                            break;
                        case 30:
                            this.Sp.z = dVal;
                            break;
                        case 11:
                            this.Ep.x = dVal;
                            break;
                        case 21:
                            this.Ep.y = dVal;
                            break;
                        case 31:
                            this.Ep.z = dVal;
                            break;
                        case 12:
                            this.Lp.x = dVal;
                            break;
                        case 22:
                            this.Lp.y = dVal;
                            break;
                        case 32:
                            this.Lp.z = dVal;
                            break;
                        case 13:
                            this.Mp.x = dVal;
                            break;
                        case 23:
                            this.Mp.y = dVal;
                            break;
                        case 33:
                            this.Mp.z = dVal;
                            break;
                    }
                    break;
            }
        }

		public void Affine( ClsAffine dat ) {

			// All four corners are replaced in the same call, so the solid keeps its shape
			// relative to the transform.
			Sp = Sp.Affine(dat);
			Ep = Ep.Affine(dat);
			Lp = Lp.Affine(dat);
			Mp = Mp.Affine(dat);
		}
    }
}
