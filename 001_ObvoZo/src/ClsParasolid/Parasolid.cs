using System;
using System.Collections;
using System.IO;
using ObvoZo.ClsParasolid;

namespace ObvoZo.ClsParasolid
{
    /// <summary>
    /// 簡易図
    /// </summary>
    public class NodeTypes : ArrayList
    {
        /// <summary>
        /// イニシャライズ
        /// </summary>
        //ир============================================
        public void Init()
        {
            ArrayList strList = new ArrayList();

            strList = ParasolidNodeTypesData2();
            Set(strList);

            ClsNode ndData = new ClsNode();
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// セット
        /// </summary>
        /// <param name="strList"></param>
        //Ццц============================================
        public void Set(ArrayList strList)
        {
            foreach (string str in strList)
            {
                ClsNode ndData = new ClsNode();
                ndData.Set(str);

                Add(ndData);
            }
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// コード名取得
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        //Ццц============================================
        public string GetCode(string str)
        {
            int no = ClsValue.StrToInt(str);
            string name = GetCodeName(no);

            return name;
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// コードA番
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        //Ццц============================================
        public string GetCodeA(string str)
        {
            int    no = ClsValue.StrToInt(str);
            string nm = GetCodeName(no);

            if (nm.Length > 0)
            {
                str += "," + nm;
            }

            return str;
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// データ形態コード取得
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        //Ццц============================================
        public string GetCodeName(int no)
        {
            string str = "";

            foreach (ClsNode data in this)
            {
                if (data.NodeType == no)
                {
                    str = data.NodeName;
                    break;
                }
            }
            return str;
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        
        /// <summary>
        /// NODE TYPE 取得
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        //Ццц============================================
        public ClsNode GetNode(string str)
        {
            ClsNode tgt = new ClsNode();

            int no = ClsValue.StrToInt(str);

            foreach (ClsNode data in this)
            {
                if (data.NodeType == no)
                {
                    tgt.Set(data);
                    break;
                }
            }
            return tgt;
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++



        //private
        /// <summary>
        /// NODE TYPE コード
        /// </summary>
        /// <returns></returns>
        private ArrayList ParasolidNodeTypesData()
        {
            ArrayList Data = new ArrayList();

            string str = "";

            str = "ASSEMBLY,10,1,0";
            Data.Add(str);

            str = "INSTANCE,11,1,1";
            Data.Add(str);

            str = "BODY,12,1,0";
            Data.Add(str);

            str = "SHELL,13,1,1";
            Data.Add(str);

            str = "FACE,14,1,1";
            Data.Add(str);

            str = "LOOP,15,1,1";
            Data.Add(str);

            str = "EDGE,16,1,1";
            Data.Add(str);

            str = "FIN,17,1,0";
            Data.Add(str);

            str = "VERTEX,18,1,1";
            Data.Add(str);

            str = "REGION,19,1,1";
            Data.Add(str);

            str = "POINT,29,1,1";
            Data.Add(str);

            str = "LINE,30,1,1";
            Data.Add(str);

            str = "CIRCLE,31,1,1";
            Data.Add(str);

            str = "ELLIPSE,32,1,1";
            Data.Add(str);

            str = "INTERSECTION,38,1,1";
            Data.Add(str);

            str = "CHART,40,0,0";
            Data.Add(str);

            str = "LIMIT,41,0,0";
            Data.Add(str);

            str = "BSPLINE_VERTICES,45,0,0";
            Data.Add(str);

            str = "PLANE,50,1,1";
            Data.Add(str);

            str = "CYLINDER,51,1,1";
            Data.Add(str);

            str = "CONE,52,1,1";
            Data.Add(str);

            str = "SPHERE,53,1,1";
            Data.Add(str);

            str = "TORUS,54,1,1";
            Data.Add(str);

            str = "BLENDED_EDGE,56,1,1";
            Data.Add(str);

            str = "BLENDED_BOUD,59,0,0";
            Data.Add(str);

            str = "OFFSET_SURF,60,1,1";
            Data.Add(str);

            str = "SWEPT_SURF,67,1,1";
            Data.Add(str);

            str = "SPUN_SURF,68,1,1";
            Data.Add(str);

            str = "LIST,70,1,1";
            Data.Add(str);

            str = "POINTER_LIS_BLOCK,74,0,0";
            Data.Add(str);

            str = "ATT_DEF_ID,79,0,0";
            Data.Add(str);

            str = "ATTRIB_DEF_ID,80,1,0";
            Data.Add(str);

            str = "ATTRIBUTE,81,1,1";
            Data.Add(str);

            str = "INT_VALUES,82,0,0";
            Data.Add(str);

            str = "REAL_VALUES,83,0,0";
            Data.Add(str);

            str = "CHAR_VALUES,84,0,0";
            Data.Add(str);

            str = "POINT_VALUES,85,0,0";
            Data.Add(str);

            str = "VECTOR_VALUES,86,0,0";
            Data.Add(str);

            str = "AXIS_VALUES,87,0,0";
            Data.Add(str);

            str = "TAG_VALUES,88,0,0";
            Data.Add(str);

            str = "DIRECTIO_VALUES,89,0,0";
            Data.Add(str);

            str = "GROUP,90,1,1";
            Data.Add(str);

            str = "MENMBER_OG_GROUP,91,0,0";
            Data.Add(str);

            str = "UNICODE_VALUES,98,0,0";
            Data.Add(str);

            str = "FIELD_NAMES,99,0,0";
            Data.Add(str);

            str = "TRANSFORM,100,1,1";
            Data.Add(str);

            str = "WORLD,101,0,0";
            Data.Add(str);

            str = "KEY,102,0,0";
            Data.Add(str);

            str = "PE_SURF,120,1,1";
            Data.Add(str);

            str = "INT_PE_DATA,121,0,0";
            Data.Add(str);

            str = "EXT_PE_DATA,122,0,0";
            Data.Add(str);

            str = "B_SURFACE,124,1,1";
            Data.Add(str);

            str = "SURFACE_DATA,125,0,0";
            Data.Add(str);

            str = "NURBS_SURF,126,0,0";
            Data.Add(str);

            str = "KNOT_MULT,127,0,0";
            Data.Add(str);

            str = "KNOT_SET,128,0,0";
            Data.Add(str);

            str = "PE_CURVE,130,1,1";
            Data.Add(str);

            str = "TRIMMED_CURVE,133,1,1";
            Data.Add(str);

            str = "B_CURVE,134,1,1";
            Data.Add(str);

            str = "CURVE_DATA,135,0,0";
            Data.Add(str);

            str = "NURBS_CURVE,136,0,0";
            Data.Add(str);

            str = "SP_CURVE,137,1,1";
            Data.Add(str);

            str = "GEOMETRIC_OWNER,141,0,0";
            Data.Add(str);

            str = "HELIX_CU_FORM,163,0,0";
            Data.Add(str);

            str = "HELIC_SU_FORM,184,0,0";
            Data.Add(str);

            return Data;

        }

        /// <summary>
        /// NODE TYPE コード 
        /// </summary>
        /// <returns></returns>
        private ArrayList ParasolidNodeTypesData2()
        {
            ArrayList Data = new ArrayList();


            string[] dt = { 
                          "ASSEMBLY,10,1,0,17,17,17",
                          "INSTANCE,11,1,1,8,8,8",
                          "BODY,12,1,0,24,23,23",
                          "SHELL,13,1,1,9,9,9",
                          "FACE,14,1,1,14,14,14",
                          "LOOP,15,1,1,5,5,5",
                          "EDGE,16,1,1,10,10,10",
                          "FIN,17,1,0,11,11,11",
                          "VERTEX,18,1,1,8,8,8",
                          "REGION,19,1,1,9,9,9",
                          "POINT,29,1,1,9,8,8",
                          "LINE,30,1,1,13,13,13",
                          "CIRCLE,31,1,1,17,17,17",
                          "ELLIPSE,32,1,1,17,17,17",
                          "INTERSECTION,38,1,1,8,8,8",
                          "CHART,40,0,0,0,0,0",
                          "LIMIT,41,0,0,0,0,0",
                          "BSPLINE_VERTICES,45,0,0,0,0,0",
                          "PLANE,50,1,1,16,16,16",
                          "CYLINDER,51,1,1,15,15,15",
                          "CONE,52,1,1,0,0,0",
                          "SPHERE,53,1,1,0,0,0",
                          "TORUS,54,1,1,0,0,0",
                          "BLENDED_EDGE,56,1,1,0,0,0",
                          "BLENDED_BOUD,59,0,0,0,0,0",
                          "OFFSET_SURF,60,1,1,0,0,0",
                          "SWEPT_SURF,67,1,1,0,0,0",
                          "SPUN_SURF,68,1,1,0,0,0",
                          "LIST,70,1,1,22,22,22",
                          "POINTER_LIS_BLOCK,74,0,0,3,3,3",
                          "ATT_DEF_ID,79,0,0,1,1,1",
                          "ATTRIB_DEF,80,1,0,27,27,27",
                          "ATTRIBUTE,81,1,1,8,8,8",
                          "INT_VALUES,82,0,0,3,3,3",
                          "REAL_VALUES,83,0,0,3,3,3",
                          "CHAR_VALUES,84,0,0,3,3,3",
                          "POINT_VALUES,85,0,0,5,5,5",
                          "VECTOR_VALUES,86,0,0,5,5,5",
                          "AXIS_VALUES,87,0,0,5,5,5",
                          "TAG_VALUES,88,0,0,3,3,3",
                          "DIRECTION_VALUES,89,0,0,5,5,5",
                          "GROUP,90,1,1,7,7,7",
                          "MENMBER_OG_GROUP,91,0,0,7,7,7",
                          "UNICODE_VALUES,98,0,0,3,3,3",
                          "FIELD_NAMES,99,0,0,1,1,1",
                          "TRANSFORM,100,1,1,0,0,0",
                          "WORLD,101,0,0,11,11,11",
                          "KEY,102,0,0,0,0,0",
                          "PE_SURF,120,1,1,0,0,0",
                          "INT_PE_DATA,121,0,0,0,0,0",
                          "EXT_PE_DATA,122,0,0,0,0,0",
                          "B_SURFACE,124,1,1,0,0,0",
                          "SURFACE_DATA,125,0,0,0,0,0",
                          "NURBS_SURF,126,0,0,0,0,0",
                          "KNOT_MULT,127,0,0,0,0,0",
                          "KNOT_SET,128,0,0,0,0,0",
                          "PE_CURVE,130,1,1,0,0,0",
                          "TRIMMED_CURVE,133,1,1,0,0,0",
                          "B_CURVE,134,1,1,9,9,9",
                          "CURVE_DATA,135,0,0,0,0,0",
                          "NURBS_CURVE,136,0,0,0,0,0",
                          "SP_CURVE,137,1,1,0,0,0",
                          "GEOMETRIC_OWNER,141,0,0,0,0,0",
                          "HELIX_CU_FORM,163,0,0,0,0,0",
                          "HELIC_SU_FORM,184,0,0,0,0,0"
                          };


            foreach (string str in dt)
            {
                Data.Add(str);
            }

            return Data;

        }
    }

}

namespace ObvoZo
{
    public class ClsLogs
    {
        /// <summary>
        /// ログ用ファイル名称
        /// </summary>
        string strFlnm = "";


        /// <summary>
        /// ログ用ファイル
        /// 作成
        /// </summary>
        public ClsLogs()
        {
        }

        /// <summary>
        /// ログ用ファイル初期化
        /// </summary>
        /// <param name="strPath">IniPath</param>
        public void Init(string strPath)
        {
            if (!strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }

            string strDtm = System.DateTime.Now.ToString();
            string strDt = ObvoZo.ClsDateTime.ClsYMD.GetYMD(strDtm);
            strDt += ObvoZo.ClsDateTime.ClsTime.GetTime(strDtm);
            string tmp = strPath + " Log" + strDt + ".Log";

            strFlnm = tmp;
        }

        /// <summary>
        /// ログファイル保存
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int Save(string str)
        {
            System.IO.StreamWriter w;
            try
            {
                w = new System.IO.StreamWriter(strFlnm, true, System.Text.Encoding.Default);
            }
            catch (FileNotFoundException ex)
            {
                // ファイルが見つからない場合は、システムログへ出力
                string strTgt = strFlnm + " " + ex.ToString();
                ClsSystem.Out(2, strTgt);
                return -1;
            }

            try
            {
                w.WriteLine(str);
            }
            catch (System.IO.IOException ex)
            {
                // ファイルへの書込み失敗
                string strTgt = strFlnm + " " + ex.ToString();
                ClsSystem.Out(4, strTgt);
                return -1;
            }

            try
            {
                w.Close();
            }
            catch (System.IO.IOException ex)
            {
                // ファイルへの書込み失敗
                string strTgt = strFlnm + " " + ex.ToString();
                ClsSystem.Out(1, strTgt);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 簡易図
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int LogOutDataAdd(string str)
        {
            string outStr = "ADD," + str;
            return Save(outStr);
        }

        /// <summary>
        /// 簡易図
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int LogOutDataDel(string str)
        {
            string outStr = "DEL," + str;
            return Save(outStr);

        }
    }

}

namespace ObvoZo.ClsLicense
{
    namespace WellaNor
    {
        /// <summary>
        /// 名簿検索クラス
        /// </summary>
        namespace PersonList
        {
            /// <summary>
            /// 簡易図
            /// DBチェック用
            /// </summary>
            public class ClsTouroku
            {

                /// <summary>
                /// 簡易図
                /// 登録用メモ帳作成
                /// </summary>
                /// <param name="strID"></param>
                public void TourokuListWellaNor(string strID)
                {
                ArrayList strs = new ArrayList();

                strs.Add(" お手数ですが、以下の内容をご記入の上、");
                strs.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
                strs.Add(" 後ほど、登録コードをお送りいたします。");
                strs.Add(" ");
                strs.Add(" ");

                strs.Add(" 送付先 : ");
                strs.Add(" FAX : 000-000-0001 ");
                strs.Add(" TEL : 000-000-0001 ");
                strs.Add(" 　WellaNor ");
                strs.Add(" ");

                strs.Add(" ");
                strs.Add(" データベース　使用登録コードの請求");
                strs.Add(" ");

                strs.Add(" ID No : " + strID);
                strs.Add(" 使用者");

                strs.Add(" 御名前 : ");
                strs.Add(" 御住所 : ");
                strs.Add(" 御連絡先 ");
                strs.Add(" TEL : ");
                strs.Add(" FAX : ");
                strs.Add(" E-Mail : ");

                // ファイルを開く
                ClsSystem.PutStringData("Touroku.TXT", strs);

                System.Diagnostics.Process.Start("Notepad.EXE", "Touroku.TXT");
                }

                public void TourokuListValdaDex(string strID)
                {
                    ArrayList strs = new ArrayList();

                    strs.Add(" お手数ですが、以下の内容をご記入の上、");
                    strs.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
                    strs.Add(" 後ほど、登録コードをお送りいたします。");
                    strs.Add(" ");
                    strs.Add(" ");

                    strs.Add(" 送付先 : ");
                    strs.Add(" E-mail : contact@support.example");
                    strs.Add(" TEL : 000-000-0002 ");
                    strs.Add(" 　K-Fix ");
                    strs.Add(" ");

                    strs.Add(" ");
                    strs.Add(" データベース　使用登録コードの請求");
                    strs.Add(" ");

                    strs.Add(" ID No : " + strID);
                    strs.Add(" 使用者");

                    strs.Add(" 御名前 : ");
                    strs.Add(" 御住所 : ");
                    strs.Add(" 御連絡先 ");
                    strs.Add(" TEL : ");
                    strs.Add(" FAX : ");
                    strs.Add(" E-Mail : ");

                    // ファイルを開く
                    ClsSystem.PutStringData("Touroku.TXT", strs);

                    System.Diagnostics.Process.Start("Notepad.EXE", "Touroku.TXT");
                }

                /// <summary>
                /// 簡易図
                /// 登録用メモ帳作成
                /// </summary>
                /// <param name="strID"></param>
                public void TourokuList(string strID)
                {
                    ArrayList strs = new ArrayList();

                    strs.Add(" お手数ですが、以下の内容をご記入の上、");
                    strs.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
                    strs.Add(" 後ほど、登録コードをお送りいたします。");
                    strs.Add(" ");
                    strs.Add(" ");

                    strs.Add(" 送付先 : ");
                    strs.Add(" FAX : 000-000-0001 ");
                    strs.Add(" TEL : 000-000-0001 ");
                    strs.Add(" 　WellaNor ");
                    strs.Add(" ");

                    strs.Add(" ");
                    strs.Add(" データベース　使用登録コードの請求");
                    strs.Add(" ");

                    strs.Add(" ID No : " + strID);
                    strs.Add(" 使用者");

                    strs.Add(" 御名前 : ");
                    strs.Add(" 御住所 : ");
                    strs.Add(" 御連絡先 ");
                    strs.Add(" TEL : ");
                    strs.Add(" FAX : ");
                    strs.Add(" E-Mail : ");

                    // ファイルを開く
                    ClsSystem.PutStringData("Touroku.TXT", strs);

                    System.Diagnostics.Process.Start("Notepad.EXE", "Touroku.TXT");

                }

                /// <summary>
                /// 登録完了メモ帳作成
                /// </summary>
                /// <param name="strDat"></param>
                /// <param name="DBUser"></param>
                public void TourokuReturn(ArrayList strDat, ClsPersonListUserTable DBUser)
                {
                    ArrayList strs = new ArrayList();

                    strs.Add(" TEL : " + DBUser.Tel);
                    strs.Add(" FAX : " + DBUser.Fax);
                    strs.Add(" E-Mail : " + DBUser.Email);

                    //ソフト名
                    string str = (string)strDat[0];

                    strs.Add(DBUser.Company);

                    strs.Add(DBUser.UserName + " 様へ ");
                    strs.Add(" ");

                    strs.Add(" 本ソフト をご利用いただき誠にありがとうございます。");
                    strs.Add(" 登録を完了いたしました。");
                    strs.Add(" 登録コードは以下のとおりです。");
                    strs.Add(" ");

                    strs.Add(" ID No : " + strDat[1]);
                    strs.Add(" 使用期限 : " + strDat[6]);
                    strs.Add(" ");

                    str = (string)strDat[2] + "-";
                    str += (string)strDat[3] + "-";
                    str += (string)strDat[4] + "-";
                    str += (string)strDat[5];
                    strs.Add(" 設定コード: " + str);

                    strs.Add("何かご不明な点や、不具合など　ございましたら、下記へお問い合わせください。");
                    strs.Add(" ");
                    strs.Add(" ");



                    string Dtm = System.DateTime.Today.ToString();



                    strs.Add(" コード発行日時　" + Dtm);
                    strs.Add(" 　WellaNor　");

                    // ファイルを開く
                    ClsSystem.PutStringData("Return.TXT", strs);

                    System.Diagnostics.Process.Start("Notepad.EXE", "Return.TXT");
                }
            }
        }
    }
}

namespace ObvoZo.ClsDXF
{
    /// <summary>
    /// 簡易図
    /// Text
    /// </summary>
    public class ClsDxfText
    {
        #region Const

        public const int HorizonLeft   = 0;
        public const int HorizonCenter = 1;
        public const int HorizonRight  = 2;
        public const int HorizonEdge   = 3;
        public const int HorizonMiddle = 4;
        public const int HorizonFit    = 5;

        #endregion


        /// <summary>
        /// 要素
        /// </summary>
        public ClsElm Em = new ClsElm();

        /// <summary>
        /// 招き位置
        /// </summary>
        public ObvoZo.Cls2D.ClsXYZ Sp = new ObvoZo.Cls2D.ClsXYZ();

        /// <summary>
        /// フォント
        /// </summary>
        public System.Drawing.Font Ft = new System.Drawing.Font("ＭＳ ゴシック", 11);

        /// <summary>
        /// 塗色
        /// </summary>
        public System.Drawing.Brush Bs = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

        /// <summary>
        /// 文字
        /// </summary>
        public System.Drawing.StringFormat Df = new System.Drawing.StringFormat();

        /// <summary>
        /// 水平位置
        /// </summary>
        public int hPos;

        /// <summary>
        /// 
        /// </summary>
        public int Dirct;

        /// <summary>
        /// 簡易図
        /// </summary>
        public double th;
            
        /// <summary>
        /// 文字列
        /// </summary>
        public string str = "";

        /// <summary>
        /// 文字高さ
        /// </summary>
        public double Height = 1;

        /// <summary>
        /// 文字幅
        /// </summary>
        public double Width = 1;

        /// <summary>
        /// 
        /// </summary>
        public ObvoZo.Cls2D.ClsXYZ Cp = new ObvoZo.Cls2D.ClsXYZ();

        //DXF
        //水平
        //72 0 Left
        //72 1 Center
        //72 2 Right
        //72 3 Edge
        //72 4 Middle
        //72 5 Fit


        /// <summary>
        /// 簡易図
        /// </summary>
        public int yi;


        /// <summary>
        /// 簡易図
        /// </summary>
        public ClsDxfText()
        {
            Init();
        }


        /// <summary>
        /// 簡易図
        /// </summary>
        public void Init()
        {
            Em.Init();
            Em.FigType = 256;
            Sp.Init();
        }

        /// <summary>
        /// 簡易図
        /// </summary>
        /// <param name="obj"></param>
        public void Set(ClsDxfText obj)
        {
            Em.Set(obj.Em);
            Sp.Set(obj.Sp);
            str = obj.str;

            Ft = obj.Ft;
            Bs = obj.Bs;
            Df = obj.Df;

            hPos = obj.hPos;
            Dirct = obj.Dirct;
            th = obj.th;

            Height = obj.Height;
            Width = obj.Width;
        }


        /// <summary>
        /// 簡易図
        /// </summary>
        /// <param name="no"></param>
        /// <param name="str"></param>
        public void DxfSet(int no, string str)
        {
            switch (no)
            {
                case 5:
                case 100:
                case 330:
                case 1000:
                case 1001:
                case 1002:
                case 1005:
                    break;
                default:
                    switch (no)
                    {
                        case 1:
                            this.str = CnvertPercentMoji(str);
                            break;
                        case 10:
                            Sp.x = ClsValue.StrToDouble(str);
                            break;
                        case 20:
                            Sp.y = ClsValue.StrToDouble(str);
                            break;
                        case 30:
                            Sp.z = ClsValue.StrToDouble(str);
                            break;
                        case 11:
                            Cp.x = ClsValue.StrToDouble(str);
                            break;
                        case 21:
                            Cp.y = ClsValue.StrToDouble(str);
                            break;
                        case 31:
                            Cp.z = ClsValue.StrToDouble(str);
                            break;
                        case 40:
                            Height = ClsValue.StrToDouble(str);
                            break;
                        case 41:
                            double wd = ClsValue.StrToDouble(str);
                            Width = Height * wd;
                            if (wd < 0.1) Width = Height * 0.5;
                            if (Width > Height) Width = Height * 0.5;
                            break;
                        case 50:
                            th = ClsValue.StrToDouble(str);
                            break;
                        case 71:
                            Dirct = ClsValue.StrToInt(str);
                            break;
                        case 72:
                            hPos = ClsValue.StrToInt(str);
                            break;
                        case 73:
                            yi = ClsValue.StrToInt(str);
                            break;
                        default:
                            break;
                    }

                    switch (hPos)
                    {
                        case ClsDxfText.HorizonCenter:
                            {
                                Sp.Set(Cp);
                            }
                            break;
                        case ClsDxfText.HorizonRight:
                            {
                                Sp.x = Cp.x - (Width * this.str.Length);
                            }
                            break;
                        default:
                            {

                            }
                            break;
                    }

                    switch (yi)
                    {
                        default:
                        case 0:
                        case 1:
                            {

                            }
                            break;
                        case 2:
                            {
                                Sp.y = Cp.y - (Height * 0.5);
                            }
                            break;
                        case 3:
                            {
                                Sp.y = Cp.y - Height;
                            }
                            break;

                    }

                    break;
            }
        }

        /// <summary>
        /// 簡易図
        /// </summary>
        /// <returns></returns>
        public Cls2D.ClsText2 GetText()
        {
            Cls2D.ClsText2 tgtTx = new Cls2D.ClsText2();
            tgtTx.Em = Em;
            tgtTx.Sp = Sp;
            tgtTx.str = str;

            tgtTx.mh = Height;
            tgtTx.mw = Width;
            tgtTx.Angle = th;

            return tgtTx;
        }

        public string CnvertPercentMoji(string str)
        {
            string tgt = str;
            tgt = tgt.Replace("%%c", "φ");
            tgt = tgt.Replace("%%d", "°");
            tgt = tgt.Replace("%%p", "±");

            tgt = tgt.Replace("%%C", "φ");
            tgt = tgt.Replace("%%D", "°");
            tgt = tgt.Replace("%%P", "±");

            return tgt;
        }

        /// <summary>
        /// 投影
        /// </summary>
        /// <param name="dat"></param>
        public void Affine(ClsAffine dat)
        {
            Sp = Sp.Affine(dat);
        }

    }

    /// <summary>
    /// 簡易図
    /// </summary>
    public class ClsDxfMtext : ClsDxfText
    {
        #region Const
        const int Apoint01 = 1;
        const int Apoint02 = 2;
        const int Apoint03 = 3;

        const int Apoint04 = 4;
        const int Apoint05 = 5;
        const int Apoint06 = 6;

        const int Apoint07 = 7;
        const int Apoint08 = 8;
        const int Apoint09 = 9;


        const int Direct01 = 1;
        const int Direct02 = 2;
        const int Direct03 = 3;
        const int Direct04 = 4;

        #endregion

        private string StrMtext(string str)
        {
            int Len = str.Length;
            
            if (str.StartsWith("{"))
            {
                str = str.Substring(1);

                if (str.EndsWith("}"))
                {
                    Len = str.Length;
                    str = str.Substring(0, Len - 1);
                }
            }

            if (str.StartsWith("｛"))
            {
                str = str.Substring(1);

                if (str.EndsWith("｝"))
                {
                    Len = str.Length;
                    str = str.Substring(0, Len - 1);
                }
            }


            str = str.Replace("\\p", "\n");
            str = str.Replace("\\P", "\n");
            
            str = str.Replace("\\O", "");
            str = str.Replace("\\o", "");

            str = str.Replace("\\L", "");
            str = str.Replace("\\l", "");

            return str;
        }


        /// <summary>
        /// 簡易図
        /// </summary>
        /// <param name="no"></param>
        /// <param name="str"></param>
        public void DxfSet(int no, string str)
        {
            switch (no)
            {
                case 5:
                case 100:
                case 330:
                case 1000:
                case 1001:
                case 1002:
                case 1005:
                    break;
                default:
                    switch (no)
                    {
                        case 1:
                            this.str += CnvertPercentMoji(str);

                            //_xxx_;削除
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\c");
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\f");
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\H");
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\S");
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\A");

                            this.str = StrMtext(this.str);

                            break;

                        case 3:
                            this.str += CnvertPercentMoji(str);
                            break;

                        case 10:
                            Sp.x = ClsValue.StrToDouble(str);
                            break;

                        case 20:
                            Sp.y = ClsValue.StrToDouble(str);
                            break;
                        case 30:
                            Sp.z = ClsValue.StrToDouble(str);
                            break;

                        case 11:
                            Cp.x = ClsValue.StrToDouble(str);
                            break;

                        case 21:
                            Cp.y = ClsValue.StrToDouble(str);
                            break;

                        case 31:
                            Cp.z = ClsValue.StrToDouble(str);
                            break;

                        case 72:
                            hPos = ClsValue.StrToInt(str);
                            break;

                        case 40:
                            Height = ClsValue.StrToDouble(str);
                            break;

                        case 41:
                            double wd = ClsValue.StrToDouble(str);
                            Width = Height * wd;
                            if (wd < 0.1) Width = Height * 0.5;
                            if (Width > Height) Width = Height * 0.5;
                            break;

                        case 50:
                            th = ClsValue.StrToDouble(str);
                            break;

                        case 73:
                            yi = ClsValue.StrToInt(str);
                            break;

                        default:
                            break;
                    }

                    if (no == 73)
                    switch (yi)
                    {
                        default:
                            {
                            }
                            break;
                        //中央
                        case 2:
                            {
                                Sp.y = Sp.y - (Height * 0.5);
                            }
                            break;
                        case 3:
                            {
                                Sp.y = Sp.y - Height;
                            }
                            break;

                    }

                    break;
            }

        }

        /// <summary>
        /// 色形態を抜き出す
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetColStr(string str)
        {

            string strRtn = "\\C";

            //大文字
            int n = ClsStr.ClsString.ChkInStr(str, "\\C");

            if (n > 0)
            {
                string txt = ClsStr.ClsString.Divide(str, n);
                string tgt = ClsStr.ClsString.GetTilSemocolon(txt);
                strRtn = str.Replace(tgt, "");
            }

            //チェック
            if (n == -1)
            {
                strRtn = "\\c";

                //小文字
                n = ClsStr.ClsString.ChkInStr(str, "\\c");

                if (n > 0)
                {
                    string txt = ClsStr.ClsString.Divide(str, n);
                    string tgt = ClsStr.ClsString.GetTilSemocolon(txt);
                    strRtn = str.Replace(tgt, "");
                }
            }


            return strRtn;
        }

        /// <summary>
        /// 色形態を抜き出して、コードを削除する
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string ColorDataRemove(string str)
        {
            string txtStr = GetColStr(str);
            txtStr += ";";

            str = str.Replace(txtStr, "");
            return str;
        }
    }

}
