/*
 * Splits file paths into directory, file name, extension and base name. It also builds full paths
 * for the NC, HFP and temporary files from the directories held in ClsNcEnv. Instance use is Set,
 * which fills the four string fields from one path, or SetData, which also loads DataList through
 * ClsSystem.GetStringData. The static helpers do the splitting and joining and can be used on
 * their own. Paths use backslash as the separator, and the built names are upper-cased with a
 * fixed extension appended or swapped in.
 */
using System;
using System.Collections;
using System.IO;
using ObvoZo.NC;

namespace ObvoZo.ClsFile
{
    /// <summary>
    /// ファイル名取り出しデータ
    /// </summary>
    public class ClsFlnmData
    {
        /// <summary>
        /// Directory part including its trailing backslash, or empty when the path has no backslash
        /// after its first character (see GetPath).
        /// </summary>
        public string DirPath;
        /// <summary>
        /// ファイル名
        /// </summary>
        public string strFlnm;
        /// <summary>
        /// ファイルの拡張子
        /// （ピリオドも含む）
        /// </summary>
        public string strExt;
        /// <summary>
        /// ファイル名（拡張子を除く）
        /// </summary>
        public string strName;
        /// <summary>
        /// SetData replaces this list; it does not append to it.
        /// </summary>
        public ArrayList DataList = new ArrayList();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsFlnmData()
        {
            Init();
        }
        public void Init()
        {
            DirPath = "";
            strFlnm = "";
            strName = "";
            strExt = "";
        }
        public void Set(string str)
        {
            // Example: "C:\data\part.nc" gives DirPath "C:\data\", strFlnm "part.nc", strExt "nc"
            // and strName "part.". strName keeps the period because strExt does not include it.
            DirPath = GetPath(str);
            strFlnm = GetFlnm(str);
            strExt = GetFlnmExt(str);
            strName = GetFlnmNonExt(strFlnm);
        }
        public void SetData(string str)
        {
            Set (str);
            DataList = ClsSystem.GetStringData(0, str);
        }
        /// <summary>
        /// 拡張子の取り出し
        /// </summary>
        /// <param name="str">ファイル名</param>
        /// <returns>拡張子</returns>
        public static string GetFlnmExt(string str)
        {
            string dd;
            // ct is the number of periods, so tmp[ct] is the last segment after the split.
            // Example: "a.b.txt" has ct 2 and yields "txt", without the period. A name with no
            // period yields an empty string. Periods anywhere in the string count, so
            // "C:\a.b\part" yields "b\part".
            int ct = ClsValue.GetCtChar(str, '.');
            dd = "";
            if (ct > 0)
            {
                string[] tmp;
                tmp = str.Split(new char[] { '.' });
                dd = tmp[ct];
            }
            return dd;
        }
        /// <summary>
        /// 拡張子を除くファイル名の取り出し
        /// </summary>
        /// <param name="str">ファイル名</param>
        /// <returns>拡張子を除くファイル名</returns>
        public static string GetFlnmNonExt(string str)
        {
            string ext = GetFlnmExt(str);
            string dd = GetFlnmExtOff(str, ext);
            return dd;
        }
        /// <summary>
        /// 拡張子を除くファイル名の取り出し
        /// </summary>
        /// <param name="Flnm"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string GetFlnmExtOff(string Flnm, string ext)
        {
            string dd = Flnm;
            // An empty ext always matches EndsWith, and removing zero characters leaves Flnm
            // unchanged, so a name with no extension comes back as it was.
            bool rtn = Flnm.EndsWith(ext);
            if (rtn == true)
            {
                int tt = Flnm.Length;
                int extt = ext.Length;
                dd = Flnm.Substring(0, tt - extt);
            }
            return dd;
        }

        /// <summary>
        /// 拡張子の確認と変更
        /// </summary>
        /// <param name="str">現在のファイル名</param>
        /// <param name="ExtA">変更後の拡張子</param>
        /// <returns>新しいファイル名</returns>
        public static string ChgExt(string str, string ExtA)
        {
            string ExtB;
            string Flnm;

            ExtB = GetFlnmExt(str);
            // Only the text after the last period is removed, so the period stays and ExtA is
            // appended right after it. Example: ChgExt("a.txt", "dat") gives "a.dat", while an
            // ExtA of ".dat" would give "a..dat".
            Flnm = GetFlnmExtOff(str, ExtB);

            Flnm += ExtA;
            return Flnm;

        }

        public static string GetHfpFlnm(string Flnm, ClsNcEnv NcEnv)
        {
            string str;
            int ln;

            // Joins strHfpDir and Flnm with exactly one backslash, or uses Flnm alone when the
            // directory is empty.
            str = NcEnv.strHfpDir;
            ln = str.Length;
            if (ln > 0)
            {
                if (str[ln - 1] == '\\')
                {
                    str = str + Flnm;
                }
                else
                {
                    str = str + "\\" + Flnm;
                }
            }
            else
            {
                str = str + Flnm;
            }
            string ddd;
            // The whole path is upper-cased before the extension test, so the test ignores the
            // case of the input and the returned path is all upper case.
            ddd = str.ToUpper();
            string Ext;
            string Ext1;
            Ext = ".PAI";
            Ext1 = ".PAA";
            // AbsInc 0 makes .PAA the wanted extension and .PAI the one to swap; any other value
            // reverses them. Example: AbsInc 0 with "C:\hfp" and "x.pai" gives "C:\HFP\X.PAA". A
            // name with neither ending gets ".PAA" appended.
            if (NcEnv.NcDef.AbsInc == 0)
            {
                Ext = ".PAA";
                Ext1 = ".PAI";
            }
            if (!ddd.EndsWith(Ext))
            {
                if (ddd.EndsWith(Ext1))
                {
                    // Replace changes every occurrence of the other extension in the path, not
                    // only the one at the end.
                    ddd = ddd.Replace(Ext1, Ext);

                }
                else
                {
                    ddd = ddd + Ext;
                }

            }
            return ddd;
        }
        public static string GetNcFlnm(string Flnm, ClsNcEnv NcEnv)
        {
            string str;
            int ln;

            str = NcEnv.strNcDir;
            ln = str.Length;
            if (ln > 0)
            {
                if (str[ln - 1] == '\\')
                {
                    str = str + Flnm;
                }
                else
                {
                    str = str + "\\" + Flnm;
                }
            }
            else
            {
                str = str + Flnm;
            }
            string ddd;
            ddd = str.ToUpper();
            // Example: strNcDir "C:\nc" and Flnm "p1" give "C:\NC\P1.NC". An existing ".nc" is
            // kept because the test runs on the upper-cased text.
            if (!ddd.EndsWith(".NC"))
            {
                ddd = ddd + ".NC";
            }
            return ddd;
        }
        public static string GetTmpFlnm(string Flnm, ClsNcEnv NcEnv)
        {
            string str;
            int ln;

            str = NcEnv.strTmpDir;
            ln = str.Length;
            if (ln > 0)
            {
                if (str[ln - 1] == '\\')
                {
                    str = str + Flnm;
                }
                else
                {
                    str = str + "\\" + Flnm;
                }
            }
            else
            {
                str = str + Flnm;
            }
            string ddd;
            ddd = str.ToUpper();
            if (!ddd.EndsWith(".TMP"))
            {
                ddd = ddd + ".TMP";
            }
            return ddd;
        }
        public static string GetFlnm(string Flnm, ClsNcEnv NcEnv)
        {
            string str;
            int ln;

            // Gives the same result as GetTmpFlnm: the directory comes from strTmpDir and ".TMP"
            // is appended when missing.
            str = NcEnv.strTmpDir;
            ln = str.Length;
            if (ln > 0 && str[ln - 1] == '\\')
            {
                str = str + Flnm;
            }
            else if (ln > 0)
            {
                str = str + "\\" + Flnm;
            }
            else
            {
                str = str + Flnm;
            }
            string ddd;
            ddd = str.ToUpper();
            if (!ddd.EndsWith(".TMP"))
            {
                ddd = ddd + ".TMP";
            }
            return ddd;
        }
        /// <summary>
        /// ディレクトリ部だけ取り出す
        /// </summary>
        /// <param name="Flnm"></param>
        /// <returns></returns>
        public static string GetPath(string Flnm)
        {
            int ln;
            string aa;

            ln = Flnm.Length;
            aa = "";
            // The loop stops before index 0, so a lone backslash at position 0 is not found and an
            // empty string is returned, as for a path with no backslash. Only backslash counts
            // here, unlike GetFlnm, which also accepts Path.DirectorySeparatorChar.
            for (int i = ln-1; i > 0; i--)
            {
                char a = Flnm[i];
                if (a == '\\')
                {
                    aa = Flnm.Substring(0, i+1);
                    break;
                }
            }
            return aa;
        }
        /// <summary>
        /// ファイル名だけ取り出す
        /// </summary>
        /// <param name="Flnm"></param>
        /// <returns></returns>
        public static string GetFlnm(string Flnm)
        {
            int ln;
            string aa;

            ln = Flnm.Length;
            aa = Flnm;
            // Returns the whole input when it contains no backslash or directory separator after position 0.
            for (int i = ln - 1; i > 0; i--)
            {
                char a = Flnm[i];
                if (a == '\\' || a == System.IO.Path.DirectorySeparatorChar)
                {
                    // Example: "C:\data\part.nc" yields "part.nc". A path ending in a separator
                    // yields an empty string.
                    aa = Flnm.Substring(i+1);
                    break;
                }
            }
            return aa;
        }
        /// <summary>
        /// "を削除
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string DelQuotation(string str)
        {
            string ddd=str;

            ddd = ddd.Replace("\"", "");

            return ddd;
        }
        /// <summary>
        /// Pathで最後に'\'を付ける
        /// """を削除
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static string ChkPath(string strPath)
        {

            strPath = DelQuotation(strPath);

            string aa;
            aa = strPath;
            // After the quotes are removed, a backslash is appended only when one is missing, so a
            // quoted C:\data becomes C:\data\. An empty path becomes a single backslash.
            if (!aa.EndsWith(@"\"))
            {
                aa = aa + @"\";
            }
            return aa;
        }
        public static string MakeFlnm(string strPath, string strFlnm)
        {

            strPath = ChkPath(strPath);
            string aa;
            aa = strPath + strFlnm;
            return aa;

        }
        public static ArrayList GetFiles(string strDir,string strFileType)
        {
            // DirectoryInfo.GetFiles applies strFileType as a search pattern such as "*.nc" and
            // throws if strDir does not exist. Each match is stored as its ToString text.
            DirectoryInfo di = new DirectoryInfo(strDir);
            ArrayList alFiles = new ArrayList();
            foreach (FileInfo fi in di.GetFiles(strFileType))
            {
                alFiles.Add(fi.ToString());
            }
            return alFiles;
        }
    }
}
