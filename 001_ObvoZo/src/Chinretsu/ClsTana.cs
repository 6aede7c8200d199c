/*
 * Holds one shelf, which is a name, a height and a list of products. It moves the shelf between
 * memory, a comma-separated text record, a binary stream and a ListView row. The text and binary
 * writers put the shelf fields first, then hand over to ClsProductList, which writes a count
 * followed by each product. The loaders read these back in the same order. The loaders and the
 * copy methods append products to whatever the list already holds.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ObvoZo.Chinretsu {
    /// <summary>
    /// 棚クラス
    /// </summary>
    public class ClsTana {
        #region 変数

        public string Name = "";
        public double Height;
        public ClsProductList ProductList = new ClsProductList();

        /// <summary>
        /// Resets only Height; Name and ProductList keep their current values.
        /// </summary>
        public void Init() {
            Height = 0;
        }

        public void Set(double hh) {
            Height = hh;
        }

        public void Set(double hh, string str) {
            Height = hh;
            Name = str;
        }

        /// <summary>
        /// Copies name and height, then appends a fresh ClsProduct for each source product, filled
        /// by ClsProduct.Set; products already in this list stay.
        /// </summary>
        public void Set(ClsTana obj) {
            Height = obj.Height;
            Name = obj.Name;
            Set(obj.ProductList);
        }

        public void Set(ClsProductList dList) {
            foreach (ClsProduct obj in dList) {
                ClsProduct obj1 = new ClsProduct();
                obj1.Set(obj);
                ProductList.Add(obj1);
            }
        }

        /// <summary>
        /// Produces "TANA,Name,Height," followed by the list's count and product fields. For
        /// example, name A with height 300 and no products gives "TANA,A,300,0,". Height is
        /// formatted with the current culture.
        /// </summary>
        public string SaveStr() {
            string str = "TANA," + Name + "," + Height.ToString() + ",";
            str += ProductList.SaveStr();
            return (str);
        }

        /// <summary>
        /// Expects the SaveStr layout: index 0 is the tag, which is not checked, index 1 is the
        /// name and index 2 is the height.
        /// </summary>
        public void LoadStr(string str) {
            string str1 = str;
            string[] strAry = str1.Split(',');
            Name = strAry[1];
            Height = ClsValue.StrToDouble(strAry[2]);

            int lg = strAry.Length;
            // Index 3 is the count, which is not read. Products are taken as groups of four fields
            // and added to the current list; the empty field after the final comma is not a group.
            for (int n = 4; n + 3 < lg; n += 4) {
                ClsProduct obj = new ClsProduct(); //製品
                obj.Set(strAry[n], strAry[n + 1], strAry[n + 2], strAry[n + 3]);
                ProductList.Add(obj);
            }
        }

        /// <summary>
        /// The write order is Height, Name, product count, then products; Load must read in exactly
        /// this order.
        /// </summary>
        public void Save(BinaryWriter obj) {
            obj.Write(Height);
            obj.Write(Name);
            ProductList.Save(obj);
        }

        /// <summary>
        /// Returns 0 on success, or -1 after showing a message box when the stream ends early or a
        /// read fails.
        /// </summary>
        public int Load(BinaryReader obj) {
            try {
                Height = obj.ReadDouble();
                Name = obj.ReadString();
                ProductList.Load(obj);
            } catch (EndOfStreamException ex) {
                MessageBox.Show(ex.Message, "ClsTana Data End Check");
                return (-1);
            } catch (IOException ex) {
                MessageBox.Show(ex.Message, "ClsTana Load Check");
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// Fills entries 0 to 2 with the row number, the name and the height rounded to a whole
        /// number (1234.6 shows as 1235); the last two array entries stay null.
        /// </summary>
        public System.Windows.Forms.ListViewItem GetListViewItem(int no) {
            string[] str = new string[5];
            str[0] = no.ToString();
            str[1] = Name;
            str[2] = Height.ToString("0");
            System.Windows.Forms.ListViewItem item = new ListViewItem(str);
            return (item);
        }
        #endregion
    }

    /// <summary>
    /// 棚の製品クラスリスト
    /// </summary>
    public class ClsProductList : System.Collections.ArrayList {
        public void Init() {
            Clear();
        }

        /// <summary>
        /// Starts with the item count, then appends each product's own SaveStr output; an empty
        /// list gives "0,".
        /// </summary>
        public string SaveStr() {
            int cnt = Count;

            string str = "";
            str = str + cnt.ToString() + ",";
            foreach (ClsProduct obj in this) {
                str = str + obj.SaveStr();
            }
            return (str);
        }

        /// <summary>
        /// Index 0 holds the count and is skipped; products are read in groups of four from index
        /// 1, so "0," yields no product.
        /// </summary>
        public void LoadStr(string str) {
            string str1 = str;
            string[] strAry = str1.Split(',');
            int lg = strAry.Length;
            for (int n = 1; n + 3 < lg; n += 4) {
                ClsProduct obj = new ClsProduct(); //製品
                obj.Set(strAry[n], strAry[n + 1], strAry[n + 2], strAry[n + 3]);
                Add(obj);
            }
        }

        public void Save(BinaryWriter obj) {
           int cnt = Count;
            obj.Write(cnt);
           foreach (ClsProduct pd in this) {
               pd.Save(obj);
           }
        }

        /// <summary>
        /// Reads an Int32 count, then that many products, appending each one. Returns -1 after a
        /// message box on a short or failed read.
        /// </summary>
        public int Load(BinaryReader obj) {
            try {
                int cnt = obj.ReadInt32();
                for (int n = 0; n < cnt; n++) {
                    ClsProduct pd = new ClsProduct();
                    pd.Load(obj);
                    Add(pd);
                }
            } catch (EndOfStreamException ex) {
                MessageBox.Show(ex.Message, "ClsProductList Data End Check");
                return (-1);
            } catch (IOException ex) {
                MessageBox.Show(ex.Message, "ClsProductList Laod Check");
                return (-1);
            }
            return (0);
        }
    }
}
