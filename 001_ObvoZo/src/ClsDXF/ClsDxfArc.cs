/*
 * Collects one DXF ARC entity from group-code/value pairs and converts it to a ClsArc. DxfSet
 * stores the centre, radius and extrusion direction, and it turns the start and end angles
 * straight into points on the circle, so those points depend on the centre and radius already
 * received. GetArc builds the drawing arc and mirrors it when the extrusion z is -1. Affine moves
 * the collected points and recomputes the radius.
 */
using System;
using ObvoZo.Cls2D;

namespace ObvoZo.ClsDXF
{
    public class ClsDxfArc
    {
        public ClsElm Em = new ClsElm();
        public ClsXYZ Cp = new ClsXYZ();
        public ClsXYZ Sp = new ClsXYZ();
        public ClsXYZ Ep = new ClsXYZ();
        public double rr;

        /// <summary>
        /// Holds the extrusion direction from codes 210, 220 and 230; only its z is read, by
        /// GetArc.
        /// </summary>
        private ClsXYZ pp = new ClsXYZ();

        public ClsDxfArc()
        {
            this.Init();
        }

        public void Init()
        {
            Em.Init();
            Em.FigType = ClsElmType.Fig_ARC;
            Cp.Init();  //中心点
            Sp.Init();  //開始角
            Ep.Init();  //終了角
            rr = 0; //半径
        }

        public void Set(ClsDxfArc obj)
        {
            Em.Set(obj.Em);
            Cp.Set(obj.Cp);  //中心点
            Sp.Set (obj.Sp);  //開始角
            Ep.Set (obj.Ep);  //終了角
            rr = obj.rr; //半径
        }

        /// <summary>
        /// Handle, subclass, owner and extended-data codes return before any numeric parse. Codes
        /// 50 and 51 are degrees and are converted at once using the current Cp and rr, so they
        /// must arrive after codes 10 to 40, as DXF ARC entities normally list them.
        /// </summary>
        public void DxfSet(int no, string str)
        {
            int chk = 0;
            double data;
            switch (no)
            {
                case 5:
                    {
                        chk = 1;
                        break;
                    }
                case 100:
                    {
                        chk = 1;
                        break;
                    }
                case 330:
                    {
                        chk = 1;
                        break;
                    }
                case 1000:
                    {
                        chk = 1;
                        break;
                    }
                case 1001:
                    {
                        chk = 1;
                        break;
                    }
                case 1002:
                    {
                        chk = 1;
                        break;
                    }
                case 1005:
                    {
                        chk = 1;
                        break;
                    }
            }
            if (chk > 0)
            {
                return;
            }
            data = ClsValue.StrToDouble(str);

            switch (no)
            {
                case 10:
                    {
                        Cp.x = data;
                        break;
                    }
                case 20:
                    {
                        Cp.y = data;
                        break;
                    }
                case 30:
                    {
                        Cp.z = data;
                        break;
                    }
                case 40:
                    {
                        this.rr = data;
                        break;
                    }
                case 50:
                    {
                        this.Sp = this.SetAngle(data * Math.PI / 180.0);
                        break;
                    }
                case 51:
                    {
                        this.Ep = this.SetAngle(data * Math.PI / 180.0);
                        break;
                    }
                case 210:
                    {
                        pp.x = data;
                        break;
                    }
                case 220:
                    {
                        this.pp.y = data;
                        break;
                    }
                case 230:
                    {
                        this.pp.z = data;
                        break;
                    }
            }
        }
        /// <summary>
        /// Returns the point at angle th, in radians, on the circle; only x and y are set. Example:
        /// with Cp (2,0) and rr 3, th 0 gives (5, 0).
        /// </summary>
        public ClsXYZ SetAngle(double th)
        {
            ClsXYZ xyz = new ClsXYZ
            {
                x = Cp.x + this.rr * Math.Cos(th),
                y = Cp.y + rr * Math.Sin(th)
            };
            return xyz;
        }

        public ClsArc GetArc()
        {
            // A radius of zero or less, for example when no code 40 was received, yields null.
            if (rr > 0)
            {
                ClsArc ac = new ClsArc();
                ac.Em = this.Em;
                ac.Cp = this.Cp;
                ac.Sp = this.Sp;
                ac.Ep = this.Ep;
                ac.rr = rr;
                // An extrusion z of exactly -1 reflects every x through zero: with Cp.x 5 and Sp.x
                // 8, w9 is 3 and Sp.x becomes -8, and Cp.x becomes -5. Start and end then swap,
                // because the reflection reverses the arc's direction. This rewrites this object's
                // Cp, Sp and Ep, so a second call reflects them back.
                if (pp.z == (-1.0))
                {
                    double w9;
                    w9 = Sp.x - Cp.x;
                    Sp.x = -Cp.x - w9;
                    w9 = Ep.x - Cp.x;
                    Ep.x = -Cp.x - w9;
                    Cp.x = -Cp.x;
                    ac.Cp = Cp;
                    ac.Sp = Ep;
                    ac.Ep = Sp;
                }
                return ac;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// After the three points are transformed, the radius is recomputed as the 3D distance from
        /// centre to start, so a uniform scale of 2 doubles rr. Under unequal X and Y scales, only
        /// the start point decides the radius.
        /// </summary>
        public void Affine(ClsAffine dat)
        {
            this.Sp = this.Sp.Affine(dat);
            this.Ep = this.Ep.Affine(dat);
            this.Cp = this.Cp.Affine(dat);
            this.rr =Cp.Distance3D (Sp);
        }

    }
}
