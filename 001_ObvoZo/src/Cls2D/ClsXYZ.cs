/*
 * A mutable point or vector of three doubles, used both for 2D drawing positions and for 3D vector
 * math. Two styles run side by side. Methods such as plus, minus, normal, Multiple, Set, move and
 * chkMax change this instance and return it for chaining. The operators, Divide, Middle and most
 * Get methods build a new instance and leave the operands alone. Text parsers (Set(string), SetNo,
 * SetSpace, Load) and writers (toString variants, Save, Hpgl2, GetNoListViewItem) handle input and
 * output, and Save(BinaryWriter) and Load(BinaryReader) share one field order. PosToDisp and
 * DispToPos map between model and display coordinates through ClsSetData, and ClsCrossPoint
 * tolerances decide near-zero and sameness tests.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using System.IO;
using ObvoZo;
using ObvoZo.Cls2D;

namespace ObvoZo.Cls2D
{
    /// <summary>
    /// No == operator, Equals or GetHashCode override is declared, so == between two ClsXYZ
    /// compares references; use IsSame, IsSameEps6 or Same for coordinate comparison with a
    /// tolerance.
    /// </summary>
    public class ClsXYZ
    {
        /// <summary>
        /// Public and mutable: instances are passed by reference, so an in-place method such as
        /// normal or plus changes the point for every holder of that reference.
        /// </summary>
        public double x, y, z;

        public ClsXYZ()
        {
            // The default constructor yields the origin (0,0,0).
            this.Init();
        }
        public ClsXYZ(ClsXYZ p)
        {
            // Copies the three values, so later changes to either point do not affect the other.
            x = p.x; y = p.y; z = p.z;
        }

        public ClsXYZ(double x, double y, double z)
        {
            this.Init(x, y, z);
        }

        // +
        public static ClsXYZ operator +(ClsXYZ a, ClsXYZ b)
        {
            // Each operator returns a fresh instance and leaves both operands untouched, e.g.
            // (1,2,3)+(4,5,6) gives a new (5,7,9).
            return new ClsXYZ((a.x + b.x), (a.y + b.y), (a.z + b.z));
        }

        // +
        public static ClsXYZ operator +(ClsXYZ a, double dd)
        {
            // The scalar is added to all three components, e.g. (1,2,3)+0.5 gives (1.5,2.5,3.5);
            // Hpgl2 uses this to offset a marker diagonally.
            return new ClsXYZ((a.x + dd), (a.y + dd), (a.z + dd));
        }

        // -
        public static ClsXYZ operator -(ClsXYZ a, double b)
        {
            return new ClsXYZ((a.x - b), (a.y - b), (a.z - b));
        }

        // -
        public static ClsXYZ operator -(ClsXYZ a, ClsXYZ b)
        {
            return new ClsXYZ((a.x - b.x), (a.y - b.y), (a.z - b.z));
        }

        // *
        public static ClsXYZ operator *(ClsXYZ a, double b)
        {
            return new ClsXYZ((a.x * b), (a.y * b), (a.z * b));
        }
        // *
        public static ClsXYZ operator *(ClsXYZ a, ClsXYZ b)
        {
            // This is a componentwise product, not a dot or cross product: (1,2,3)*(4,5,6) gives
            // (4,10,18). GetAngle sums these components to get the dot product.
            return new ClsXYZ((a.x * b.x), (a.y * b.y), (a.z * b.z));
        }
        // /
        public static ClsXYZ operator /(ClsXYZ a, double b)
        {
            // Double division does not throw, so a zero divisor gives infinities, or NaN for a
            // zero component, instead of an exception.
            return new ClsXYZ((a.x / b), (a.y / b), (a.z / b));
        }
        // /
        public static ClsXYZ operator /(ClsXYZ a, ClsXYZ b)
        {
            // Componentwise quotient, e.g. (4,9,8)/(2,3,4) gives (2,3,2); any zero component of b
            // gives an infinity or NaN in that slot.
            return new ClsXYZ((a.x / b.x), (a.y / b.y), (a.z / b.z));
        }

        public void Init()
        {
            // Does the same as Set(0,0,0) but returns nothing.
            x = 0.0; y = 0.0; z = 0.0;
        }
        public void Init(double x, double y, double z)
        {
            this.x = x; this.y = y; this.z = z;
        }

        /// <summary>
        /// Copies p's values into this instance and returns this, so calls can chain, as in new
        /// ClsXYZ().Set(p).minus(q).
        /// </summary>
        public ClsXYZ Set(ClsXYZ p)
        {
            x = p.x; y = p.y; z = p.z;
            return this;
        }
        public ClsXYZ Set(double x, double y, double z)
        {
            this.x = x; this.y = y; this.z = z;
            return this;
        }

        public ClsXYZ Middle(ClsXYZ pp)
        {
            // Sums into a new point and Divide returns yet another new point, so neither this nor
            // pp changes. For example, (0,0,0) and (2,4,6) give (1,2,3).
            ClsXYZ p3 = new ClsXYZ();
            p3.x = x + pp.x;
            p3.y = y + pp.y;
            p3.z = z + pp.z;
            p3 = p3.Divide(2.0);
            return p3;
        }
        // str="888,2048,64"
        public ClsXYZ Set(string str)
        {
            // Parentheses are stripped first, so "(888,2048,64)" and "888,2048,64" both work. The
            // string must have at least two commas, otherwise nothing is assigned and the old
            // values stay.
            str = str.Replace("(", "");
            str = str.Replace(")", "");
            int ll = str.Length;
            int num = 0;
            for (int i = 0; i < ll; i++)
            {
                if (str[i] == ',')
                {
                    num++;
                }
            }

            // With exactly one comma the split would give only two parts, so the guard keeps S[2]
            // within range. Extra commas are allowed and only the first three fields are read.
            if (num > 1)
            {
                string[] S = str.Split(',');
                this.x = ClsValue.StrToDouble(S[0]);
                this.y = ClsValue.StrToDouble(S[1]);
                this.z = ClsValue.StrToDouble(S[2]);
            }
            return this;
        }

        /// <summary>
        /// Like Set(string) but skips the first comma-separated field and takes x, y and z from the
        /// next three; "5,1,2,3" gives (1,2,3). Parentheses are not stripped here.
        /// </summary>
        public ClsXYZ SetNo(string str)
        {
            int ll = str.Length;
            int num = 0;
            for (int i = 0; i < ll; i++)
            {
                if (str[i] == ',')
                {
                    num++;
                }
            }

            // At least three commas are needed so that S[3] exists; with fewer, the point is left
            // unchanged.
            if (num > 2)
            {
                string[] S = str.Split(',');
                {
                    this.x = ClsValue.StrToDouble(S[1]);
                    this.y = ClsValue.StrToDouble(S[2]);
                    this.z = ClsValue.StrToDouble(S[3]);
                }
            }
            return this;
        }
        // 座標を文字列よりセットする
        // 空白文字が入っていても取得出来る
        public ClsXYZ SetSpace(string str)
        {
            int j = str.Length;
            int num = 0;
            // ss accumulates the characters of the current number, and num counts how many numbers
            // have already been stored.
            string ss = "";
            for (int i = 0; i < j; i++)
            {
                char cc = str[i];

                // Characters for which ClsStr.ClsString.IsNum returns 1 extend the current token;
                // any other character, such as a space or a comma, ends it.
                int p = ClsStr.ClsString.IsNum(cc);
                if (p == 1)
                {
                    ss += cc;
                    continue;
                }

                // Runs of separators produce no empty tokens, because a token is stored only when
                // it has characters. Tokens after the third are counted but dropped by the default
                // case.
                if (ss.Length > 0)
                {
                    switch (num)
                    {
                        case 0:
                            x = ClsValue.StrToDouble(ss);
                            break;
                        case 1:
                            y = ClsValue.StrToDouble(ss);
                            break;
                        case 2:
                            z = ClsValue.StrToDouble(ss);
                            break;
                        default:
                            break;
                    }
                    ss = "";
                    num++;
                }
            }

            // Stores a final token that runs to the end of the string, which the loop alone would
            // miss. Fields with no token keep their previous values, so "3 4" changes x and y but
            // leaves z.
            if (ss.Length > 0)
            {
                switch (num)
                {
                    case 0:
                        x = ClsValue.StrToDouble(ss);
                        break;
                    case 1:
                        y = ClsValue.StrToDouble(ss);
                        break;
                    case 2:
                        z = ClsValue.StrToDouble(ss);
                        break;
                    default:
                        break;
                }
                ss = "";
            }
            return this;
        }

        /// <summary>
        /// Convert from position information to display information
        /// </summary>
        //==============================================================
        #region //==================================== PosToDisp ======
        /// <summary>
        /// 位置情報から表示情報に変換する
        /// </summary>
        public ClsXYZ PosToDisp(ObvoZo.ClsSET.ClsSetData Csd)
        {
            // Works on a copy so this point is not changed. When Csd.SwScale is 1, x and y are
            // first divided by Csd.Scale and shifted by −Op; the later step adds Op back, so in
            // that mode the two Op terms cancel.
            ClsXYZ p1 = new ClsXYZ();
            p1.Set(this);
            if (Csd.SwScale == 1)
            {
                p1.x = p1.x / Csd.Scale;
                p1.y = p1.y / Csd.Scale;
                p1.x = p1.x - Csd.Op.x;
                p1.y = p1.y - Csd.Op.y;
            }

            // Set the drawing scale

            double scale = Csd.GetScale();
            ClsXYZ p2 = new ClsXYZ();
            // Display x is Dp.x + (Mp.x + x + Op.x − Zp.x) × scale. For example, with
            // Dp=(100,100), Mp, Op and Zp zero, scale 2 and the point (10,5), x becomes 120.
            p2.x = Csd.Dp.x + (Csd.Mp.x + p1.x + Csd.Op.x - Csd.Zp.x) * scale;
            // The y terms are negated so that a larger model y gives a smaller display y, matching
            // GDI+ where y grows downward; with the same numbers y becomes 100 − 10 = 90. z of the
            // result stays 0.
            p2.y = Csd.Dp.y + (-Csd.Mp.y - p1.y - Csd.Op.y + Csd.Zp.y) * scale;

            return p2;
        }
        #endregion

        /// <summary>
        /// Convert from display information to position information
        /// </summary>
        //==============================================================
        #region //==================================== DispToPos ======
        /// <summary>
        /// 表示情報から位置情報に変換する
        /// </summary>
        public ClsXYZ DispToPos(ObvoZo.ClsSET.ClsSetData Csd)
        {
            // Solves the display formula back for the model position without the Mp term. With
            // Dp=(100,100), scale 2 and Op and Zp zero, the display point (120,90) maps to (10,5).
            double scale = Csd.GetScale();

            ClsXYZ p2 = new ClsXYZ();
            p2.x = -Csd.Op.x + Csd.Zp.x + (this.x - Csd.Dp.x) / scale;
            p2.y = -Csd.Op.y + Csd.Zp.y + (-this.y + Csd.Dp.y) / scale;
            // z is carried over unchanged because display space has no depth.
            p2.z = z;

            return p2;
        }
        #endregion

        /// <summary>
        /// Calculates the distance between two 3D points.
        /// </summary>
        //==============================================================
        #region //==================================== Distance3D =====
        /// <summary>
        /// ３次元の２点間の距離を求める
        /// </summary>
        public double Distance3D(ClsXYZ p)
        {
            // Subtracts on a copy so that neither this nor p is modified, then measures the length
            // of the difference.
            ClsXYZ pp3d = new ClsXYZ();
            pp3d.Set(this);
            pp3d.minus(p);
            return pp3d.Distance3D();
        }
        #endregion

        //==============================================================
        #region //==================================== Distance3D =====
        /// <summary>
        /// ３次元の２点間の距離を求める 原点からの距離
        /// </summary>
        public double Distance3D()
        {
            double dd = (x * x) + (y * y) + (z * z);
            return Math.Sqrt(dd);
        }
        #endregion

        /// <summary>
        /// Find the distance between two points in 2D.
        /// </summary>
        //==============================================================
        #region //==================================== Distance2D =====
        /// <summary>
        /// Ｚを計算しないで２点間の距離を求める
        /// </summary>
        public double Distance2D()
        {
            // Length of the x,y projection only; z is ignored, so (3,4,100) gives 5.
            double dd = (x * x) + (y * y);
            return Math.Sqrt(dd);
        }
        #endregion

        //==============================================================
        /// <summary>
        /// 対象の点より Ｚを計算しないでの距離を求める
        /// </summary>
        #region //==================================== Distance2D =====
        public double Distance2D(ClsXYZ p)
        {
            double dd, xx, yy;
            // If an exception occurs, for example when p is null, the method returns 0 instead of
            // throwing, so a 0 result does not by itself prove the points coincide.
            try
            {
                dd = 0;
                xx = x - p.x;
                yy = y - p.y;
                dd = (xx * xx) + (yy * yy);
                dd = Math.Sqrt(dd);
                return dd;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion

        public ClsXYZ Divide(double xx)
        {
            // Returns a new scaled point, unlike Multiple, which scales this instance in place.
            ClsXYZ p = new ClsXYZ();
            p.x = x / xx;
            p.y = y / xx;
            p.z = z / xx;
            return p;
        }

        public ClsXYZ Multiple(double val)
        {
            // Scales this instance in place and returns it; use the * operator for a new point.
            x *= val; y *= val; z *= val;
            return this;
        }

        public string toString()
        {
            // Fixed seven decimals, e.g. (1.5,2,0) gives "(1.5000000,2.0000000,0.0000000)".
            // toString3 and toString6 differ only in decimal count.
            string fmt = "#0.0000000";
            string str = "(" + x.ToString(fmt);
            str += ("," + y.ToString(fmt));
            str += ("," + z.ToString(fmt) + ")");
            return str;
        }

        public string toString3()
        {
            string fmt = "#0.000";
            string str = "(" + x.ToString(fmt);
            str += ("," + y.ToString(fmt));
            str += ("," + z.ToString(fmt) + ")");
            return str;
        }

        public string toString6()
        {
            string fmt = "#0.000000";
            string str = "(" + x.ToString(fmt);
            str += ("," + y.ToString(fmt));
            str += ("," + z.ToString(fmt) + ")");
            return str;
        }

        public string toStringFmt(string fmt)
        {
            // fmt is any numeric format string accepted by double.ToString; each component is
            // formatted with it and wrapped as "(x,y,z)".
            string str = "(" + x.ToString(fmt);
            str += ("," + y.ToString(fmt));
            str += ("," + z.ToString(fmt) + ")");
            return str;
        }

        public string toStringFmtXYZ(string fmt)
        {
            // Prefixes each value with its axis letter and no separator, e.g. fmt "0.0" on (1,2,3)
            // gives "X1.0Y2.0Z3.0".
            string str = "X" + x.ToString(fmt);
            str += ("Y" + y.ToString(fmt));
            str += ("Z" + z.ToString(fmt));
            return str;
        }

        public string toStringSpace()
        {
            // Each value is preceded by a space and the string ends with a space, e.g. " 1 2 3 ",
            // using the default double formatting.
            string str = "";
            str += (" " + x.ToString());
            str += (" " + y.ToString());
            str += (" " + z.ToString() + " ");
            return str;
        }

        public string Save()
        {
            string str;
            // Uses default double-to-string conversion, so the decimal count follows the value
            // rather than a fixed format.
            str = "(" + x + "," + y + "," + z + ")";
            return str;
        }

        public void Save(BinaryWriter obj)
        {
            // The order x, y, z must match Load(BinaryReader), which reads three doubles in the
            // same order.
            obj.Write(x);
            obj.Write(y);
            obj.Write(z);
        }

        /// <summary>
        /// Set the data from the string.
        /// </summary>
        /// <param name="str">
        /// A string created by Save()
        /// </param>
        //=================================
        #region //==================== Load ====

        public ClsXYZ Load(string str)
        {
            ArrayList Al = new ArrayList();
            // Al is used as the character positions of the first two separators in str. The
            // ArrayList created just above is replaced by the returned list.
            Al = ClsValue.GetCtComma(str);
            // x is the text before Al[0], y the text between the two positions, and z the rest. If
            // Al holds 1 and 3, "1,2,3" gives "1", "2" and "3". Fewer than two entries in Al make
            // the indexing throw.
            x = ClsValue.StrToDouble(str.Substring(0, (int)Al[0]));
            y = ClsValue.StrToDouble(str.Substring(( (int)Al[0] + 1), (int)Al[1] - (int)Al[0] - 1));
            z = ClsValue.StrToDouble(str.Substring(((int)Al[1] + 1)));
            return this;
        }
        #endregion

        public int Load(BinaryReader obj)
        {
            // Returns 0 on success and −1 after showing a message box on read failure. Components
            // read before the failure keep their new values, so the point can be partly updated.
            try
            {
                x = obj.ReadDouble();
                y = obj.ReadDouble();
                z = obj.ReadDouble();
            }
            catch (EndOfStreamException e)
            {
                // EndOfStreamException derives from IOException, so its catch must come first; the
                // C# compiler rejects the reverse order. Both branches act the same way.
                MessageBox.Show(e.Message, "Check");
                return -1;
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, "Check");
                return -1;
            }
            return 0;
        }

        //==============================================================
        #region Load ====
        public ClsXYZ Load(int no, string str)
        {
            // ClsValue.GetKakkoData selects a substring of str using no; that substring is then
            // parsed by Load(string).
            string S = ClsValue.GetKakkoData(no, str);
            // An empty result leaves the point unchanged instead of passing "" to Load(string).
            if(S.Length>0)
             Load(S);
            return this;
        }
        #endregion
        
        /// <summary>
        /// Calculate the angle of Ｚand point
        /// </summary>
        //===============================================================
        #region //============================= atan3 ======
        public double aTan3()
        {
            // Angle of the x,y projection. Components within ClsCrossPoint.EPS6 of zero count as
            // zero, so near-axis vectors snap to exact axis angles.
            double th;
            // A vector whose x and y are both near zero has no direction; 0 is returned instead of
            // an arbitrary value.
            if (Math.Abs(y) < ClsCrossPoint.EPS6 && Math.Abs(x) < ClsCrossPoint.EPS6)
            {
                th = 0;
            }
            else if (Math.Abs(y) < ClsCrossPoint.EPS6)
            {
                if (x < 0)
                {
                    th = Math.PI;
                }
                else
                {
                    th = 0;
                }
            }
            else if (Math.Abs(x) < ClsCrossPoint.EPS6)
            {
                if (y < 0)
                {
                    // The near-axis branch returns 3π/2 for a downward vector, while the
                    // Math.Atan2 branch returns values from −π to π. So (0,−1) gives 3π/2 but
                    // (1,−1) gives −π/4; callers comparing angles must allow for both ranges.
                    th = (3.0 / 2 * Math.PI);
                }
                else
                {
                    th = (Math.PI / 2);
                }
            }
            else
            {
                th = Math.Atan2(y, x);
            }
            return th;
        }

        // Calculate the angle with the target point as 0.0
        public double aTan3(ClsXYZ Pp)
        {
            ClsXYZ pp = new ClsXYZ();

            // Direction from this point toward Pp: with this at (1,1) and Pp at (1,3), the
            // difference is (0,2) and the result is π/2. z is ignored.
            pp.x = Pp.x - x;
            pp.y = Pp.y - y;

            return pp.aTan3();
        }

        public static double aTan3(double y, double x)
        {
            // The arguments are (y, x), the same order as Math.Atan2, so aTan3(1,0) gives π/2.
            ClsXYZ pp = new ClsXYZ();
            pp.Set(x, y, 0);
            return pp.aTan3();
        }
        #endregion

        // Check whether the point is within the range
        //==============================================================
        #region //===================== chkInArea =========
        public int chkInArea(ClsXYZ sp, ClsXYZ ep)
        {
            // A ClsMaxMin is built from Set(sp) followed by ChkMaxMin(ep), and the point is tested
            // against that box.
            ObvoZo.ClsSET.ClsMaxMin Ck = new ObvoZo.ClsSET.ClsMaxMin();

            Ck.Set(sp);
            Ck.ChkMaxMin(ep);
            int j = chkInArea(Ck);
            return j;
        }

        public int chkInArea(ObvoZo.ClsSET.ClsMaxMin MaxMin)
        {
            // Returns 1 when x and y lie inside the box and 0 otherwise. The tests are strict, so
            // points exactly on an edge count as inside; z is not checked.
            int j = 1;
            if (x < MaxMin.Min.x)
            {
                j = 0;
            }
            else if (MaxMin.Max.x < x)
            {
                j = 0;
            }

            if (y < MaxMin.Min.y)
            {
                j = 0;
            }
            else if (MaxMin.Max.y < y)
            {
                j = 0;
            }
            return j;
        }

        #endregion

        /// <summary>
        /// 対象の点表示
        /// </summary>
        //==============================================================
        #region //================== draw ====
        public void draw(Graphics Gp, ObvoZo.ClsSET.ClsSetData cp, int col, int wid)
        {
            // A null Graphics returns silently, so callers may draw before a surface exists.
            if (Gp == null)
            {
                return;
            }

            // i is the half-size of the marker in display units; the two lines form an X of 10 by
            // 10 centred on the converted position.
            int i = 5;
            Pen pp = new Pen(ObvoZo.ClsSET.ClsColor.DefColor[col], wid);
            ClsXYZ p = new ClsXYZ();

            p = this.PosToDisp(cp);

            Gp.DrawLine(pp, (float)(p.x - i), (float)(p.y + i), (float)(p.x + i), (float)(p.y - i));
            Gp.DrawLine(pp, (float)(p.x - i), (float)(p.y - i), (float)(p.x + i), (float)(p.y + i));
            // The Pen is created for each call and disposed here; later callers cannot reuse it.
            pp.Dispose();
        }

        public void draw(Graphics Gp, ObvoZo.ClsSET.ClsSetData cp)
        {
            // Default marker: magenta, one unit wide.
            draw(Gp, cp, ObvoZo.ClsSET.ClsColor.LColor_MAGENTA, 1);
        }
        #endregion


        /// <summary>
        /// 移動
        /// </summary>
        /// <param name="mv">移動量</param>
        //==============================================================
        #region //================== move ====
        public void move(ClsXYZ mv)
        {
            // Same effect as plus(mv) but returns nothing.
            x += mv.x;
            y += mv.y;
            z += mv.z;
        }
        #endregion

        /// <summary>
        /// 原点より指定角度、距離の座標を求める 
        /// </summary>
        //==============================================================
        #region //================== 極座標変換 ====
        /// <param name="rr">半径</param>
        /// <param name="ang">角度 -π ～ +π</param>
        /// <returns>Hit Point</returns>
        public ClsXYZ polarToRect(double rr, double ang)
        {
            ClsXYZ pp = new ClsXYZ();
            // Point at distance rr and angle ang from this point; z is kept. With this at (1,1),
            // rr=2 and ang=π/2 the result is (1,3).
            pp.x = (x + (rr * Math.Cos(ang)));
            pp.y = (y + (rr * Math.Sin(ang)));
            pp.z = z;

            return pp;
        }
        #endregion

        /// <summary>
        /// Calculate the angle of pb as seen from pa.
        /// Calculated at the angle of th seen from the point on the calculated radius.
        /// </summary>
        //==============================================================
        #region //================== 極座標変換 ====
        /// <param name="pa">極座標中心</param>
        /// <param name="rr">半径</param>
        /// <param name="th">角度</param>
        /// <returns>Hit Point</returns>
        public ClsXYZ polarToRect(ClsXYZ pa, double rr, double th)
        {
            ClsXYZ pp = new ClsXYZ();
            pp.Set(this);
            // The base angle is the direction from pa to this point, measured on a copy so this
            // stays unchanged.
            pp.minus(pa);
            double ang = pp.aTan3();
            ang = ang + th;
            ClsXYZ pb = new ClsXYZ();
            // The offset is taken from this point, not from pa. With pa=(0,0), this=(1,0), rr=1
            // and th=π/2 the angle is 0+π/2 and the result is (1,1).
            pb.x = (x + (rr * Math.Cos(ang)));
            pb.y = (y + (rr * Math.Sin(ang)));
            pb.z = z;

            return pb;
        }
        #endregion

        /// <summary>
        /// 判定処理
        /// </summary>
        //==============================================================
        #region //==============================  判定処理 ====
        /// <summary>
        /// The maximum is taken out from the target point and the original one
        /// </summary>
        /// <param name="pp">Comparison target point</param>
        public void chkMax(ClsXYZ pp)
        {
            // Raises each component of this point separately to pp's value where pp is larger.
            // Repeated calls over a set of points accumulate the componentwise upper bound, which
            // need not be one of the points.
            if (x < pp.x)
            {
                x = pp.x;
            }

            if (y < pp.y)
            {
                y = pp.y;
            }

            if (z < pp.z)
            {
                z = pp.z;
            }
        }

        /// <summary>
        /// Comparison of minima
        /// </summary>
        /// <param name="pp">Comparison target point</param>
        public void chkMin(ClsXYZ pp)
        {
            // Lowers each component of this point to pp's value where pp is smaller. Paired with
            // chkMax, it builds a bounding box.
            if (x > pp.x)
            {
                x = pp.x;
            }
            if (y > pp.y)
            {
                y = pp.y;
            }
            if (z > pp.z)
            {
                z = pp.z;
            }
        }

        #endregion


        /// <summary>
        /// 四則演算処理
        /// </summary>
        //==============================================================
        #region //==============================  四則演算処理 ====

        public ClsXYZ average(ClsXYZ pa, ClsXYZ pb)
        {
            // Overwrites this point with the midpoint of pa and pb; this point's own previous
            // value is not used.
            x = 0.5 * (pa.x + pb.x);
            y = 0.5 * (pa.y + pb.y);
            z = 0.5 * (pa.z + pb.z);

            return this;
        }

        public ClsXYZ plus(ClsXYZ p)
        {
            // In place; returns this for chaining.
            x += p.x;
            y += p.y;
            z += p.z;
            return this;
        }

        public ClsXYZ plus(double dd)
        {
            x += dd;
            y += dd;
            z += dd;
            return this;
        }

        public ClsXYZ plusXY(double dd)
        {
            // Adds to x and y only; z is left unchanged, unlike plus(double).
            x += dd;
            y += dd;
            return this;
        }

        public ClsXYZ minus(ClsXYZ pp)
        {
            // In place, unlike the − operator, which returns a new point.
            x -= pp.x;
            y -= pp.y;
            z -= pp.z;
            return this;
        }

        public ClsXYZ minus(double dd)
        {
            x -= dd;
            y -= dd;
            z -= dd;
            return this;
        }

        public ClsXYZ minusXY(double dd)
        {
            // Subtracts from x and y only; z is left unchanged.
            x -= dd;
            y -= dd;
            return this;
        }

        #endregion

        public ClsXYZ normal()
        {
            // Rescales this instance in place to length 1 and returns this. A zero vector divides
            // 0 by 0 and gives NaN components.
            double dd = Distance3D();
            x /= dd;
            y /= dd;
            z /= dd;
            return this;
        }

        public ClsXYZ Abs()
        {
            // In place; every component becomes non-negative.
            x = Math.Abs(x);
            y = Math.Abs(y);
            z = Math.Abs(z);
            return this;
        }
        // 座標のスケールを変える
        public ClsXYZ meterToMM()
        {
            ClsXYZ data = new ClsXYZ();
            // Returns a new point with each component converted by ClsScale.meterToMM; this point
            // is unchanged. mmToMeter below works the same way in reverse.
            data.x = ObvoZo.ClsSET.ClsScale.meterToMM(x);
            data.y = ObvoZo.ClsSET.ClsScale.meterToMM(y);
            data.z = ObvoZo.ClsSET.ClsScale.meterToMM(z);
            return data;
        }

        //==============================================================
        #region //==================================  mm To Meter ====
        public ClsXYZ mmToMeter()
        {
            ClsXYZ data = new ClsXYZ();
            data.x = ObvoZo.ClsSET.ClsScale.mmToMeter(x);
            data.y = ObvoZo.ClsSET.ClsScale.mmToMeter(y);
            data.z = ObvoZo.ClsSET.ClsScale.mmToMeter(z);
            return data;
        }
        #endregion

        /// <summary>
        /// 二点を対角線の頂点とする四角形の左上の座標を求める
        /// This is the upper left vertex of two vertices.
        /// Take the X coordinate with the minimum value and
        /// The Y coordinate is taken out of the maximum value and taken out
        /// </summary>
        //==============================================================
        #region //===============================  GetLeftUp ====
        public ClsXYZ GetLeftUp(ClsXYZ ap, ClsXYZ bp)
        {
            // Takes the smaller x and the larger y of the two corners, so ap=(1,5) and bp=(3,2)
            // give (1,5). Only x and y of this point are overwritten; z stays.
            x = ap.x;
            if (ap.x > bp.x)
            {
                x = bp.x;
            }

            y = ap.y;
            if (ap.y < bp.y)
            {
                y = bp.y;
            }
            return this;
        }
        #endregion

        /// <summary>
        /// 二点を対角線の頂点とする四角形の右下の座標を求める
        /// This is the lower right vertex of the two vertices.
        /// Take the X coordinate with the maximum value.
        /// Take out the Y coordinate at the minimum value.
        /// Take out
        /// </summary>
        //==============================================================
        #region //===============================  GetRightBottom ====
        public ClsXYZ GetRightBottom(ClsXYZ ap, ClsXYZ bp)
        {
            // Takes the larger x and the smaller y; with the same ap and bp the result is (3,2). z
            // of this point is left unchanged.
            x = ap.x;
            if (ap.x < bp.x)
            {
                x = bp.x;
            }

            y = ap.y;
            if (ap.y > bp.y)
            {
                y = bp.y;
            }
            return this;
        }
        #endregion

       //==============================================================
        #region //============================ GetMiddlePoint ====
        public ClsXYZ GetMiddlePoint(ClsXYZ pp)
        {
            // Same result as Middle, built on a copy so neither point changes.
            ClsXYZ pa = new ClsXYZ();
            pa.Set(this);
            pa.plus(pp);
            pa = pa.Divide(2.0);
            return pa;
        }
        #endregion
          //==============================================================
        #region //============================ GetMirror ====
        public ClsXYZ GetMirror(ClsXYZ pp)
        {
            ClsXYZ pa = new ClsXYZ();

            // Reflects pp through this point: the result is 2·this − pp. With this at (1,1,0) and
            // pp at (0,0,0) it is (2,2,0).
            pa.x = 2.0 * x - pp.x;
            pa.y = 2.0 * y - pp.y;
            pa.z = 2.0 * z - pp.z;

            return pa;
        }
        #endregion

        /// <summary>
        /// ベクトルの回転角を説出する
        /// </summary>
        //==============================================================
        #region //============================ GetVectorRotate ====
        public ClsXYZ GetVectorRotate()
        {
            ClsXYZ pa = new ClsXYZ();
            ClsXYZ pb = new ClsXYZ();
            ClsXYZ pn = new ClsXYZ();
            // normal() rescales this instance and returns it, so pn refers to the same object and
            // this point has unit length afterwards.
            pn = this.normal();

            // When x is within ClsCrossPoint.EPSS of zero, only pa.x is set, from the angle of (z,
            // y) passed as x and y to aTan3.
            if (Math.Abs(pn.x) < ClsCrossPoint.EPSS)
            {
                ClsXYZ p2;
                p2 = new ClsXYZ();
                p2.x = pn.z;
                p2.y = pn.y;
                pa.x = p2.aTan3();
            }
            else
            {
                // Otherwise the x,y angle is stored in pa.z, the vector is turned by
                // SetRotateZ(−th), and the angle of (z, x) of the result goes into pa.y; pa.x is
                // 0.
                ClsAffine affine = new ClsAffine();
                double th;
                ClsXYZ p2;
                th = pn.aTan3();
                pa.z = th;
                affine.Init();
                affine.SetRotateZ(-th);
                pb = affine.Cvt(pn);
                p2 = new ClsXYZ();
                p2.x = pb.z;
                p2.y = pb.x;
                th = p2.aTan3();
                pa.y = th;
                pa.x = 0;
            }

            return pa;
        }
        #endregion
        /// <summary>
        /// ベクトルにアフィン変換を行う
        /// </summary>
        /// <param name="Affine">位置情報</param>
        /// <returns>変換後ベクトル</returns>
        //==============================================================
        #region //============================ Affine ====
        public ClsXYZ Affine(ClsAffine Affine)
        {
            ClsXYZ p = new ClsXYZ();
            p.Set(this);
            // The result is whatever Affine.Cvt returns for this point; the copy set just above is
            // replaced.
            p = Affine.Cvt(this);
            return p;
        }
        #endregion
        /// <summary>
        /// 楕円角度を与え楕円上の座標を返す
        /// 回転は行わない
        /// </summary>
        //==============================================================
        #region //============================ GetElips ====
        public ClsXYZ GetElips(double ang)
        {
            ClsXYZ p = new ClsXYZ();
            // this.x and this.y act as the two semi-axes and ang as the parameter angle; the
            // result's z stays 0. With (4,2) and ang=π/2 the result is about (0,2).
            p.x = this.x * Math.Cos(ang);
            p.y = this.y * Math.Sin(ang);
            return p;
        }
        #endregion
        /// <summary>
        /// 各軸の角度を取得 yz平面
        /// </summary>
        //==============================================================
        #region //============================ GetAngleX ====
        public double GetAngleX()
        {
            double dd;
            // Angle of the y,z projection measured from the z axis: (0,0,1) gives 0 and (0,1,0)
            // gives π/2.
            dd = (Math.PI / 2) - Math.Atan2(z, y);
            return dd;
        }
        #endregion
        /// <summary>
        /// Angle of each axis Get Angle Y xz plane
        /// </summary>
        //==============================================================
        #region //============================ GetAngleY ====
        public double GetAngleY()
        {
            double dd;
            // Same as GetAngleX but in the x,z plane: (0,0,1) gives 0 and (1,0,0) gives π/2.
            dd = (Math.PI / 2) - Math.Atan2(z, x);
            return dd;
        }
        #endregion
        /// <summary>
        /// Get the angle of each axis xy plane 
        /// </summary>
        //==============================================================
        #region //============================ GetAngleZ ====
        public double GetAngleZ()
        {
            double dd;
            dd = Math.Atan2(y, x);
            return dd;
        }
        #endregion

        public double iprod(ClsXYZ pp)
        {
            double dd;
            // Dot product; Scalar computes the same value.
            dd = (x * pp.x) + (y * pp.y) + (z * pp.z);
            return dd;
        }
        public ClsXYZ oprod(ClsXYZ pp)
        {
            ClsXYZ p1 = new ClsXYZ();
            // Cross product this × pp, returned as a new point: (1,0,0)×(0,1,0) gives (0,0,1).
            // Swapping the operands flips the sign.
            p1.x = (y * pp.z) - (z * pp.y);
            p1.y = (z * pp.x) - (x * pp.z);
            p1.z = (x * pp.y) - (y * pp.x);
            return p1;
        }
        /// <summary>
        /// 座標を求める
        /// </summary>
        //==============================================================
        #region //====== Vector ====
        /// <param name="vec">Direction vector</param>
        /// <param name="ll">distance</param>
        /// <returns>The coordinates after calculation</returns>
        public ClsXYZ Vector(ClsXYZ vec, double ll)
        {
            ClsXYZ pp = new ClsXYZ();
            // Moves from this point along vec by ll times its length; ll is a true distance only
            // when vec has unit length.
            pp.x = x + vec.x * ll;
            pp.y = y + vec.y * ll;
            pp.z = z + vec.z * ll;

            return pp;
        }
        #endregion

        public ClsXYZ Rotate()
        {
            // wv.x stays 0. For example, (1,1,√2) gives azimuth π/4 and elevation
            // atan2(√2,√2)=π/4.
            ClsXYZ wv = new ClsXYZ();
            // z is the azimuth in the XY plane. y is the elevation, the Atan2 of z against the XY
            // length.
            wv.z = Math.Atan2(y, x);
            double ddTemp;
            ddTemp = Math.Sqrt((x * x) + (y * y));
            wv.y = Math.Atan2(z, ddTemp);
            return wv;
        }

        /// <summary>
        /// Rotate the target coordinate to align with the coordinate axis, and output the rotation angle at that time.
        /// </summary>
        //===================================================================
        #region //========================== Rotate ====
        public ClsXYZ Rotate2()
        {
            ClsXYZ wv = new ClsXYZ();
            ClsXYZ wvv = new ClsXYZ();
            // Works on a normalized copy, so this point is not changed. The result holds the z
            // rotation in z and the y rotation in y, with x left 0.
            wv.Set(this);
            wv.normal();
            // First guess at the z rotation: the x,y angle of the unit vector.
            wvv.z = Math.Atan2(wv.y, wv.x);
            ClsAffine affine = new ClsAffine();
            affine.Init();
            affine.SetRotateZ(-wvv.z);
            ClsXYZ wvTemp = new ClsXYZ();
            wvTemp.Set(wv);
            wv = wv.Affine(affine);
            // If rotating by −angle does not bring y to within ClsCrossPoint.EPSS of zero, the
            // opposite sign is tried and kept when it does. This picks whichever sign zeroes y for
            // the rotation direction ClsAffine uses.
            if (Math.Abs(wv.y) >= ClsCrossPoint.EPSS)
            {
                ClsAffine affine2 = new ClsAffine();
                affine2.SetRotateZ(wvv.z);
                wvTemp = wvTemp.Affine(affine2);
                if (Math.Abs(wvTemp.y) < ClsCrossPoint.EPSS)
                {
                    wvv.z *= -1;
                }
            }

            // The vector is normalized again from this point and turned by the chosen z angle, so
            // the y rotation is measured in the plane the vector now lies in.
            wv.Set(this);
            wv.normal();
            wvTemp.Set(wv);
            affine.Init();
            affine.SetRotateZ(-wvv.z);
            wvTemp = wvTemp.Affine(affine);
            // Second angle: −z against x after the z rotation, so the y rotation brings the vector
            // onto the x axis.
            wvv.y = Math.Atan2(-wvTemp.z, wvTemp.x);
            wv.normal();
            wvTemp.Set(wv);
            affine.Init();
            affine.SetRotateZ(-wvv.z);
            affine.SetRotateY(-wvv.y);
            wv = wv.Affine(affine);

            // As with the z angle, if z is not brought to within EPSS of zero after both
            // rotations, the opposite sign of the y angle is tried and kept when it works.
            if (Math.Abs(wv.z) >= ClsCrossPoint.EPSS)
            {
                ClsAffine affine2 = new ClsAffine();
                affine2.SetRotateZ(-wvv.z);
                affine2.SetRotateY(wvv.y);
                wvTemp = wvTemp.Affine(affine2);
                if (Math.Abs(wvTemp.z) < ClsCrossPoint.EPSS)
                {
                    wvv.y *= -1;
                }
            }
            return wvv;
        }

        #endregion

        /// <summary>
        /// Sort from the one closest to the starting point
        /// </summary>
        /// <param name="pList">Sorting target list</param>
        /// <returns>List after sorting</returns>
        //===================================================================
        #region //==================== Sort ====
        public ClsXYZList Sort(ClsXYZList pList)
        {
            // Each point is paired with its 3D distance from this point in a ClsXYZL, the pairs
            // are ordered by SortL, and the points are then unwrapped into a new list in that
            // order. pList itself is not reordered.
            ClsXYZLList sList = new ClsXYZLList();
            foreach (ClsXYZ pp in pList)
            {
                ClsXYZL pl = new ClsXYZL();
                double dd = Distance3D(pp);
                pl.Set(pp, dd);
                sList.Add(pl);
            }
            sList = sList.SortL();

            ClsXYZList pList2 = new ClsXYZList();
            foreach (ClsXYZL pl in sList)
            {
                pList2.Add(pl.getXYZ());
            }
            return pList2;
        }
        #endregion

        /// <summary>
        /// Find the maximum value between the two points.
        /// </summary>
        //===================================================================
        #region //==================== GetMax ====
        public ClsXYZ GetMax(ClsXYZ pp)
        {
            // Builds a new point with the larger of each component pair; neither operand is
            // changed. (1,5,2) and (3,2,2) give (3,5,2).
            ClsXYZ p3 = new ClsXYZ();
            p3.Set(pp);
            if (p3.x < x)
            {
                p3.x = x;
            }

            if (p3.y < y)
            {
                p3.y = y;
            }

            if (p3.z < z)
            {
                p3.z = z;
            }
            return p3;
        }
        #endregion

        /// <summary>
        /// Find the Minimum value between the two points.
        /// </summary>
        //===================================================================
        #region //==================== GetMin ====
        public ClsXYZ GetMin(ClsXYZ pp)
        {
            // New point with the smaller of each component pair: (1,5,2) and (3,2,2) give (1,2,2).
            ClsXYZ p3 = new ClsXYZ();
            p3.Set(pp);
            if (p3.x > x)
            {
                p3.x = x;
            }

            if (p3.y > y)
            {
                p3.y = y;
            }

            if (p3.z > z)
            {
                p3.z = z;
            }
            return p3;
        }
        #endregion

        //==============================================================
        #region //==================================  最大位置を求める ====
        public ClsXYZ GetMaxLengthPos(ObvoZo.ClsSET.ClsMaxMin pp)
        {
            // Tests the four x,y corners of the box: Min, (Min.x,Max.y), Max and (Max.x,Min.y).
            // The strict < keeps the earlier corner on ties. Distances ignore z; the returned
            // corner's z is copied from Min or Max.
            ClsXYZ pA = new ClsXYZ();
            ClsXYZ pMin = new ClsXYZ();
            ClsXYZ pMax = new ClsXYZ();
            ClsXYZ pR = new ClsXYZ();
            pA.Set(pp.Min);
            pMin.Set(pp.Min);
            pMax.Set(pp.Max);
            pR.Set(pp.Max);
            // pMin becomes the (Min.x, Max.y) corner and pR the (Max.x, Min.y) corner, so all four
            // corners are covered.
            pMin.y = pMax.y;
            pR.y = pA.y;
            double maxrange = Distance2D(pA);
            double rr; // Distance calculation results
            rr = Distance2D(pMin);
            // Example: this at (0,0) with the box from (1,1) to (3,4). The distances are √2, √17,
            // 5 and √10, so (3,4) is returned.
            if (maxrange < rr)
            {
                maxrange = rr;
                pA.Set(pMin);
            }

            rr = Distance2D(pMax);
            if (maxrange < rr)
            {
                maxrange = rr;
                pA.Set(pMax);
            }

            rr = Distance2D(pR);
            if (maxrange < rr)
            {
                maxrange = rr;
                pA.Set(pR);
            }
            // Set the maximum value between two points
            return pA;
        }
        #endregion
       
        //==============================================================
        #region //==================================  最小位置を求める ====
        public ClsXYZ GetMinLengthPos(ObvoZo.ClsSET.ClsMaxMin pp)
        {
            // Same four corners as GetMaxLengthPos, but keeps the nearest; with the example box
            // from (1,1) to (3,4) and this at (0,0), (1,1) is returned.
            ClsXYZ pA = new ClsXYZ();
            ClsXYZ pMin = new ClsXYZ();
            ClsXYZ pMax = new ClsXYZ();
            ClsXYZ pR = new ClsXYZ();
            pA.Set(pp.Min);
            pMin.Set(pp.Min);
            pMax.Set(pp.Max);
            pR.Set(pp.Max);
            pMin.y = pMax.y;
            pR.y = pA.y;
            double minrange = Distance2D(pA);
            double rr; // Distance calculation results
            rr = Distance2D(pMin);
            if (minrange > rr)
            {
                minrange = rr;
                pA.Set(pMin);
            }

            rr = Distance2D(pMax);
            if (minrange > rr)
            {
                minrange = rr;
                pA.Set(pMax);
            }

            rr = Distance2D(pR);
            if (minrange > rr)
            {
                minrange = rr;
                pA.Set(pR);
            }
            // Set the minimum value between two points

            return pA;
        }
        #endregion
        
         //==============================================================
        #region //==================================  最大位置を求める ====
        public double GetMaxLength(ObvoZo.ClsSET.ClsMaxMin pp)
        {
            // Same scan as GetMaxLengthPos but returns only the distance; the example box gives 5.
            ClsXYZ pA = new ClsXYZ();
            ClsXYZ pMin = new ClsXYZ();
            ClsXYZ pMax = new ClsXYZ();
            ClsXYZ pR = new ClsXYZ();
            pA.Set(pp.Min);
            pMin.Set(pp.Min);
            pMax.Set(pp.Max);
            pR.Set(pp.Max);
            pMin.y = pMax.y;
            pR.y = pA.y;
            double maxrange = Distance2D(pA);
            double rr; // Distance calculation results
            rr = Distance2D(pMin);
            if (maxrange < rr)
            {
                maxrange = rr;
            }

            rr = Distance2D(pMax);
            if (maxrange < rr)
            {
                maxrange = rr;
            }

            rr = Distance2D(pR);
            if (maxrange < rr)
            {
                maxrange = rr;
            }
            // Set the maximum value between two points

            return maxrange;
        }
        #endregion
        //==============================================================
        #region //==================================  最小位置を求める ====
        public double GetMinLength(ObvoZo.ClsSET.ClsMaxMin pp)
        {
            // Returns only the smallest corner distance; the example box gives √2.
            ClsXYZ pA = new ClsXYZ();
            ClsXYZ pMin = new ClsXYZ();
            ClsXYZ pMax = new ClsXYZ();
            ClsXYZ pR = new ClsXYZ();
            pA.Set(pp.Min);
            pMin.Set(pp.Min);
            pMax.Set(pp.Max);
            pR.Set(pp.Max);
            pMin.y = pMax.y;
            pR.y = pA.y;
            double minrange = Distance2D(pA);
            double rr; // Distance calculation results
            rr = Distance2D(pMin);
            if (minrange > rr)
            {
                minrange = rr;
            }

            rr = Distance2D(pMax);
            if (minrange > rr)
            {
                minrange = rr;
            }

            rr = Distance2D(pR);
            if (minrange > rr)
            {
                minrange = rr;
            }
            // Set the minimum value between two points

            return minrange;
        }
        #endregion

        /// <summary>
        /// 対象の座標とＸＹＺの値が同一か判定する
        /// </summary>
        //===================================================================
        #region //==================== IsSame ====
        public bool IsSame(ClsXYZ pp)
        {
            // Tolerance test: points closer than ClsCrossPoint.EPS5 in 3D count as the same. The
            // bound is strict, so a distance exactly equal to EPS5 is not the same.
            double dd = Distance3D(pp);
            bool stRunVal = false;
            if (dd < ClsCrossPoint.EPS5)
            {
                stRunVal = true;
            }
            return stRunVal;
        }
        #endregion

        public bool IsSameEps6(ClsXYZ pp)
        {
            // Like IsSame but with the ClsCrossPoint.EPS6 tolerance.
            double dd = Distance3D(pp);
            bool stRunVal = false;
            if (dd < ClsCrossPoint.EPS6)
            {
                stRunVal = true;
            }
            return stRunVal;
        }

        /// <summary>
        /// Returns a unit vector.
        /// The length of the vector is 1.
        /// </summary>
        //===================================================================
        #region //==================== GetNormalVector ====
        public ClsXYZ GetNormalVector()
        {
            // Normalizes a copy, so this point keeps its length; a zero vector gives NaN
            // components.
            ClsXYZ pp = new ClsXYZ();
            pp.Set(this);
            pp = pp.normal();
            return pp;
        }
        #endregion

        public ClsXYZ GetNormalVector(ClsXYZ pp)
        {
            // Unit vector pointing from pp toward this point; coincident points give NaN
            // components.
            ClsXYZ Pp = new ClsXYZ();
            Pp.Set(this);
            Pp.minus(pp);
            Pp = Pp.GetNormalVector();
            return Pp;
        }

        public ClsXYZ GetNormalVector(ClsXYZ p1, ClsXYZ p2, ClsXYZ p3)
        {
            // Normal of the plane through p1, p2 and p3, built from the values passed in; this
            // point's own values are not used.
            ClsXYZ pp = new ClsXYZ();
            ClsXYZ Pa = new ClsXYZ(p2);
            ClsXYZ Pb = new ClsXYZ(p3);
            Pa.minus(p1);
            Pb.minus(p1);
            // Cross product (p2−p1)×(p3−p1). With p1=(0,0,0), p2=(1,0,0) and p3=(0,1,0) it is
            // (0,0,1). Swapping p2 and p3 reverses it, and collinear points give a zero vector,
            // which normalizes to NaN.
            pp.x = (Pa.y * Pb.z) - (Pa.z * Pb.y);
            pp.y = (Pa.z * Pb.x) - (Pa.x * Pb.z);
            pp.z = (Pa.x * Pb.y) - (Pa.y * Pb.x);
            ClsXYZ p4 = new ClsXYZ();
            p4 = pp.normal();
            return p4;
        }

        /// <summary>
        /// Determine whether the two points are the same and return True if they are the same
        /// </summary>
        //===================================================================
        #region //==================== Same ====
        public bool Same(ClsXYZ pp)
        {
            // Inclusive fixed tolerance of 1e-06, unlike IsSame and IsSameEps6, which use strict
            // ClsCrossPoint constants.
            bool stRunWVal = false;
            double dd = Distance3D(pp);
            if (dd <= 1e-06)
            {
                stRunWVal = true;
            }
            return stRunWVal;
        }
        #endregion

        /// <summary>
        /// 中心軸を求める
        /// axis(X,Y,Z) + Vector(X,Y,Z)
        /// </summary>
        //===================================================================
        #region //==================== GetCenter ====
        public ClsXYZ GetCenter(ClsXYZ Cp)
        {
            ClsXYZ pp = new ClsXYZ();

            // Componentwise sum of Cp and this point, returned as a new point.
            pp.x = Cp.x + x;
            pp.y = Cp.y + y;
            pp.z = Cp.z + z;
            return pp;
        }
        #endregion

        //==============================================================
        #region //==================================  GetVector ====
        // 指定位置へのベクトルを作る
        public ClsXYZ GetVector(ClsXYZ pp)
        {
            ClsXYZ pa = new ClsXYZ();

            // Unit vector from this point toward pp, the opposite direction to
            // GetNormalVector(pp). Coincident points give NaN components.
            pa = pp - this;
            pa = pa.normal();
            return pa;
        }
        #endregion

        // Dot product of two vectors ab・cd
        //==============================================================
        #region //==================================  内積を求める ====
        public double Scalar(ClsXYZ pp)
        {
            // Dot product, the same value as iprod.
            double dd = x * pp.x + y * pp.y + z * pp.z;
            return dd;
        }
        #endregion

        // Distance between a point and a triangle
        //==============================================================
        #region //==================================  三角との距離を求める ====
        public double GetDistancePlane(ObvoZo.Cls3D.ClsTriAngle3D triObj)
        {
            // Returns |n·(this − Pa)| / |n|, the distance to the plane through Pa with normal n.
            // Dividing by |n| keeps the result right even if the normal is not unit length. The
            // projection is not tested against the triangle's edges.
            double ddRet = 0.0;
            // Normal vector calculation
            ClsXYZ pp = new ClsXYZ();
            pp = triObj.GetNormalVector();
            ClsXYZ p0 = new ClsXYZ(this);
            ClsXYZ p2 = new ClsXYZ(p0);
            p2.minus(triObj.Pa);
            double p1Len = pp.Distance3D();

            // The result of taking the product of the normal vector of the triangle and the point passing through the plane and the point and dividing it by the scalar of the normal vector Distance
            ddRet = pp.Scalar(p2);
            // Example: Pa at the origin, n=(0,0,2) and this point at (5,5,3) give 6/2 = 3.
            double ddRet2 = Math.Abs(ddRet) / p1Len;
            ddRet = Math.Abs(ddRet2);
            return ddRet;
        }
        #endregion

        //========================================================
        #region //=================== getangle ====
        public double GetAngle(ClsXYZ obj)
        {
            // normal() rescales this and obj themselves to unit length and returns them, so c1 and
            // c2 are those same instances.
            ClsXYZ c1 = normal();
            ClsXYZ c2 = obj.normal();
            ClsXYZ masc = c1 * c2;

            // Summing the componentwise product gives the dot product of the two unit vectors, the
            // cosine of the angle.
            double w = masc.x + masc.y + masc.z;
            double EPS = Math.Abs(w) - 1;
            EPS = Math.Abs(EPS);
            double th = 0;
            // When |w| is within 2e-08 of 1 the angle is taken as 0 and Acos is not called, which
            // also avoids NaN from rounding just past 1. Because the test uses |w|, w near −1 also
            // yields 0.
            if (EPS < 2e-08) th = 0;
            else
                th = Math.Acos(w);
            return th;
        }
        #endregion

        //====================================================================
        #region //=================== HPGL を作成する ====
        /// <summary>
        /// 点の印を描く
        /// </summary>
        //========================================================
        //第２引数必須　原点座標
        public string Hpgl2(double Scl, ClsXYZ Org)
        {
            // size is the half-width of the marker in the scaled output units.
            double size = 0.15;
            ClsXYZ pp = new ClsXYZ();
            // The point is scaled by Scl and then shifted by Org. With Scl=10, Org=(100,0) and the
            // point (1,2), pp is (110,20).
            pp = this * Scl;

            pp += Org;

            ClsXYZ p1 = pp + size;
            ClsXYZ p2 = pp - size;
            // HPGL commands: PA for absolute coordinates, PU moves with the pen up, PD draws. The
            // first stroke runs from (+size,+size) to (−size,−size) around pp, e.g.
            // (110.150,20.150) to (109.850,19.850).
            string strPa = "PA;PU" + p1.x.ToString("0.000") + "," + p1.y.ToString("0.000") + ",PD";
            strPa = strPa + p2.x.ToString("0.000") + "," + p2.y.ToString("0.000") + ";\n";

            ClsXYZ p3, p4;
            p3 = new ClsXYZ(pp);
            p4 = new ClsXYZ(pp);
            p3.x -= size;
            p3.y += size;
            p4.x += size;
            p4.y -= size;

            // The second stroke crosses the first, from upper-left to lower-right, completing the
            // X.
            string strPa2 = "PA;PU" + p3.x.ToString("0.000") + "," + p3.y.ToString("0.000") + ",PD";
            strPa2 = strPa2 + p4.x.ToString("0.000") + "," + p4.y.ToString("0.000") + ";\n";

            return strPa + strPa2;
        }

        #endregion

        public ListViewItem GetNoListViewItem(int no)
        {
            // Four columns: the given number, then x, y and z with three decimals.
            string[] Ss = new string[4];
            Ss[0] = no.ToString();

            Ss[1] = x.ToString("0.000");
            Ss[2] = y.ToString("0.000");
            Ss[3] = z.ToString("0.000");

            return new ListViewItem(Ss);

        }

    }
}
