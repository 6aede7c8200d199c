/*
 * Treats an arc as a G02 move. It can copy the move back into a plain ClsArc, or sample points
 * along it at a fixed pitch.
 */
using ObvoZo.Cls2D;
namespace ObvoZo.Pocket
{
    public class ClsG02 : ClsArc
    {
		/// <summary>
		/// コンストラクタ
		/// </summary>
        public ClsG02()
            : base()
        {
        }

        public ClsArc G02ToArc()
        {
            ClsArc a = new ClsArc();
			a.Em.Set(this.Em);
            a.Set(Cp, rr, Sp, Ep);
            return a;
        }
        public void SetG02(ClsArc obj)
        {
            this.Set(obj);
        }
        /// <summary>
        /// 指定したピッチの座標リストを作成する
        /// </summary>
        /// <param name="Ps">始点</param>
        /// <param name="pit">ピッチ</param>
        /// <returns></returns>
        public ClsXYZList MakePointZ(ClsXYZ Ps, double pit)
        {
            ClsXYZList r = new ClsXYZList();
            // The angle step is pit divided by the radius. With rr 10 and pit 5 the step is 0.5,
            // so going from angle 0 to 1.2 gives points at 0.5 and 1.0, then Ep. pit must be
            // positive, or the loop never ends.
            double pit1 = pit / rr;
            ClsXYZ ang1 = this.getAngle();
            double yy1 = ang1.x;
            double yy2 = ang1.y;
            // If Ps matches Sp, the walk goes forward from the start angle. Any other Ps walks
            // backward from the end angle and finishes at Sp. The exact end point is always added
            // last, so the final step can be shorter than pit.
            if (Sp.IsSame(Ps))
            {
                ClsXYZ xy1 = new ClsXYZ();
                ClsXYZ xy2 = new ClsXYZ();
                yy1 += pit1;
                while (yy1 < yy2)
                {
                    xy1 = Cp.polarToRect(rr, yy1);
                    // The arc's x and y are stored as x and z, with y set to 0.
                    xy2 = new ClsXYZ(xy1.x, 0, xy1.y);
                    r.Add(xy2);
                    yy1 += pit1;
                }
                xy2 = new ClsXYZ(Ep.x, 0, Ep.y);
                r.Add(xy2);
            }
            else
            {
                ClsXYZ xy1 = new ClsXYZ();
                ClsXYZ xy2 = new ClsXYZ();
                yy2 -= pit1;
                while (yy2 > yy1)
                {
                    xy1 = Cp.polarToRect(rr, yy2);
                    xy2 = new ClsXYZ(xy1.x, 0, xy1.y);
                    r.Add(xy2);
                    yy2 -= pit1;
                }
                xy2 = new ClsXYZ(Sp.x, 0, Sp.y);
                r.Add(xy2);
            }
            return r;
        }
    }
}
