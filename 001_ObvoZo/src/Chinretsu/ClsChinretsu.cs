/*
 * Holds a display stand's placement (position, width, depth, angle in degrees), its name label and
 * its shelf list, and keeps a ClsSquare outline in step with them for drawing, hit tests and
 * bounds. The outline is neither written by SaveStr nor by Save, so each path that sets geometry
 * rebuilds it from the fields, converting the angle to radians, or copies it from another stand.
 * Text saving emits one header line followed by the shelf lines. The binary form writes fields in
 * a fixed order that Load reads back in the same order.
 */
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ObvoZo.Chinretsu {
    /// <summary>
    /// A display stand: its outline rectangle, name label and shelf list. FigType is forced to
    /// Fig_Tana on every load and copy path.
    /// </summary>
    public class ClsChinretsu {
        /// <summary>
        /// Outline built from Pos, Width, Depth and the angle in radians; it is private and never
        /// serialized, so each loader must rebuild it after the fields are read.
        /// </summary>
        private ClsSquare Square = new ClsSquare();

        public ClsElm Em = new ClsElm();
        public ClsXYZ Pos = new ClsXYZ();
        public double Depth;
        public double Width;
        public double Angle;
        public ClsText2 Name = new ClsText2();
        public ClsTanaList TanaList = new ClsTanaList();

        public void Init() {
            Em.Init();
            Em.FigType = ClsElmType.Fig_Tana;

            Depth = 0.0;
            Width = 0.0;
            Angle = 0.0;
            Pos.Init();
            Name.Init();
            TanaList.Clear();
            Square.Init();
        }

        /// <summary>
        /// lx becomes Width and ly becomes Depth; th is in degrees, passed unchanged to the label
        /// but converted to radians for the outline, e.g. 90 becomes about 1.5708. Init runs first,
        /// so the shelf list is emptied.
        /// </summary>
        public void Set(ClsElm em, ClsXYZ pp, double lx, double ly, double th, string str) {
            Init();
            Em.Set(em);
            Em.FigType = ClsElmType.Fig_Tana;
            Pos.Set(pp);
            this.Depth = ly;
            this.Width = lx;
            Angle = th;

            Name.Set(pp, str, th, em.FigColor);
            Name.Set(100.0, 80.0);

            Square.Set(em, pp, lx, ly, th * Math.PI / 180.0);
        }

        /// <summary>
        /// The outline is copied from the source rather than rebuilt, and the shelves are copied
        /// through TanaList.Set after Init has emptied the list.
        /// </summary>
        public void Set(ClsChinretsu obj) {
            Init();
            Em.Set(obj.Em);
            Em.FigType = ClsElmType.Fig_Tana;
            Pos.Set(obj.Pos);
            Depth = obj.Depth;
            Width = obj.Width;
            Angle = obj.Angle;

            this.Name.Set(obj.Name);
            Square.Set(obj.Square);
            TanaList.Set(obj.TanaList);
        }

        /// <summary>
        /// Applies only the style settings (colour, layer, line type, line width); geometry,
        /// FigType and the outline are untouched.
        /// </summary>
        public void Set(ClsSetData obj) {
            Em.FigColor = obj.LineCol;
            Em.Layer = obj.Layer;
            Em.LineType = obj.LineType;
            Em.LineWidth = obj.LineWidth;
        }

        public void Draw(Graphics Gp, ClsSetData cp, ClsLayer CLayer) {
            if (Gp == null) {
                return;
            }
            if (Em.ChkDel()) {
                return;
            }
            if (CLayer.ChkLayer(Em.Layer) == false) {
                return;
            }

            Square.Draw(Gp, cp, CLayer);
            Name.Draw(Gp, cp, CLayer);
        }

        /// <summary>
        /// Draws with a temporary copy of Em whose colour and width are overridden, so the stored
        /// style stays as it was; the label receives only the colour.
        /// </summary>
        public void Draw(Graphics Gp, ClsSetData cp, ClsLayer CLayer, int col, int width) {
            ClsElm em = new ClsElm();
            em.Set(this.Em);
            em.FigColor = col;
            em.LineWidth = width;
            if (Em.ChkDel()) {
                return;
            }
            Square.Draw(em, Gp, cp, CLayer);

            Name.Draw(Gp, cp, CLayer, col);

        }

        /// <summary>
        /// Increments the number after '=' and pads it to three digits, e.g. "No=007" gives
        /// "No=008"; from 999 on the number prints in full, so 999 becomes "1000".
        /// </summary>
        public string DataUp(string str) {
            string[] p = str.Split('=');
            int k = ClsValue.StrToInt(p[1]);
            k++;
            string s = p[0] + "=" + k.ToString("000");
            return s;
        }

        /// <summary>
        /// The header line holds the tag, colour, position, Depth, Width, Angle and name, each
        /// followed by a comma; the lines from TanaList.SaveStr are appended after it in order.
        /// </summary>
        public ArrayList SaveStr() {
            string str = "TanaDai,";
            str += Em.FigColor.ToString() + ",";
            str += Pos.toString() + ",";

            str += Depth.ToString() + ",";
            str += Width.ToString() + ",";

            str += Angle.ToString() + ",";
            str += Name.str + ",";

            ArrayList strList = new ArrayList();
            strList.Add(str);

            ArrayList list = TanaList.SaveStr();
            foreach (string s in list) {
                strList.Add(s);
            }

            return strList;
        }

        public ClsChinretsu LoadStr(ArrayList strList) {
            string str = (string)strList[0];
            if (str.StartsWith("TanaDai")) {
                Em.Init();
                Em.FigType = ClsElmType.Fig_Tana;
                // Load takes the first bracketed group of the line, which is the position; the
                // comma fields below count the bracket's three numbers.
                Pos.Load(0, str);
                Em.FigColor = ClsValue.GetIntCommaPos(str, 1);
                Depth = ClsValue.GetDoubleCommaPos(str, 5);
                Width = ClsValue.GetDoubleCommaPos(str, 6);
                Angle = ClsValue.GetDoubleCommaPos(str, 7);
                Name.str = ClsValue.GetStrCommaPos(str, 8);

                Name.Set(this.Pos, this.Name.str, Angle, Em.FigColor);
                Name.Set(100.0, 80.0);

                Square.Set(Em, this.Pos, this.Width, Depth,
                    Angle * Math.PI / 180.0);

                // 棚
                int Max = strList.Count;
                // The first field of the second line is the shelf count t, which caps the shelf
                // lines that follow it at t entries.
                string p = (string)strList[1];
                String[] q = p.Split(',');
                int t = ClsValue.StrToInt(q[0]);
                if ((t + 2) < Max) {
                    Max = t + 2;
                }
                for (int i = 2 ; i < Max ; i++) {
                    string Str = (string)strList[i];
                    ClsTana tana = new ClsTana();
                    tana.LoadStr(Str);
                    TanaList.Add(tana);
                }
            } else {
                // A first line without the TanaDai tag yields null and leaves every field as it
                // was.
                return null;
            }
            return this;
        }

        /// <summary>
        /// Writes Em, Pos, Depth, Width, Angle, Name, TanaList in that order; Load must read them
        /// in the same order.
        /// </summary>
        public void Save(BinaryWriter obj) {
            Em.Save(obj);
            Pos.Save(obj);
            obj.Write(Depth);
            obj.Write(Width);
            obj.Write(Angle);
            Name.Save(obj);
            TanaList.Save(obj);
        }

        /// <summary>
        /// When sw is 0 or negative, Em is not read and keeps its current value, so the stream must
        /// then start at the position. The outline is rebuilt at the end since it is not stored. A
        /// truncated or failing stream shows a message box and returns -1; success returns 0.
        /// </summary>
        public int Load(int sw, BinaryReader obj) {
            try {
                if (sw > 0) {
                    Em.Load(obj);
                }
                Pos.Load(obj);
                Depth = (double)obj.ReadDouble();
                Width = (double)obj.ReadDouble();
                Angle = (double)obj.ReadDouble();
                Name.Load(1, obj);
                TanaList.Load(obj);
                Square.Set(Em, Pos, Width, Depth, Angle * Math.PI / 180.0);
            } catch (EndOfStreamException EEofEx) {
                MessageBox.Show(EEofEx.Message, "Check");
                return -1;
            } catch (IOException EIOEx) {
                MessageBox.Show(EIOEx.Message, "Check");
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Null for a deleted stand; otherwise the outline's bounds widened to include Pos.
        /// </summary>
        public ClsMaxMin GetMaxMin() {
            if (Em.Del == 0) {
                ClsMaxMin mx = Square.GetMaxMin();
                mx.ChkMaxMin(this.Pos);
                return mx;
            } else {
                return null;
            }
        }


        /// <summary>
        /// Returns 0 for a deleted stand without testing; otherwise the outline's hit-test result
        /// for point pp within rr.
        /// </summary>
        public int search(ClsXYZ pp, double rr) {
            int p = 0;
            if (Em.ChkDel() == false) {
                p = Square.search(pp, rr);
            }
            return p;
        }

        // エリア内にあるとき、true
        public int chkInArea(ClsXYZ sp, ClsXYZ ep) {
            int flg = 0;
            if (Em.ChkDel() == false) {
                flg = Square.chkInArea(sp, ep);
            }
            return flg;
        }

        /// <summary>
        /// Columns are the row number, the name and the position rounded to whole units.
        /// </summary>
        public ListViewItem GetListViewItem(int no) {
            string[] str = new string[5];
            str[0] = no.ToString();
            str[1] = Name.str;
            str[2] = Pos.x.ToString("0");
            str[3] = Pos.y.ToString("0");

            ListViewItem lvi = new ListViewItem(str);
            return lvi;
        }

        /// <summary>
        /// Compares position, size, angle and name only; style, deletion state and shelves are
        /// ignored, so two stands that differ only in their shelves count as the same.
        /// </summary>
        public bool IsSame(ClsChinretsu Obj) {
            bool flg = false;
            if (Pos.Equals(Obj.Pos) &&
                Depth.Equals(Obj.Depth) &&
                Width.Equals(Obj.Width) &&
                Angle.Equals(Obj.Angle) &&
                Name.Equals(Obj.Name))
            {
                flg = true;
            }
            return flg;

        }
    }
}
