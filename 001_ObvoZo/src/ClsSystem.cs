/*
 * Static helpers for line-based text files, a byte-level writer and Windows-style path building.
 * Readers load a file into an ArrayList of lines or of matching lines. Writers return 0 on success
 * or when the name is empty, and -1 after a failure they have reported. The open, write or read,
 * and close steps sit in separate try blocks, so a caught exception is printed through Out with a
 * MSG_ERROR_FILE code and ends the call at that step. The NcEnv path helpers join a directory
 * taken from NC.ClsNcEnv with a name, upper-case the result and force the extension that kind of
 * file needs.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Windows.Forms;


namespace ObvoZo
{
	public class ClsSystem
	{
        #region メッセージ

        /// <summary>
        /// Message codes understood by Out; the writers below pass the literal 4, which equals
        /// MSG_ERROR_FILE_SAVE.
        /// </summary>
        public const Int32 MSG_ERROR_FILE_CLOSE = 1;

        public const Int32 MSG_ERROR_FILE_OPEN = 2;

        public const Int32 MSG_ERROR_FILE_LOAD = 3;

        public const Int32 MSG_ERROR_FILE_SAVE = 4;


        #endregion

		/// <summary>
		/// Every other member is static, so the constructor has nothing to set up.
		/// </summary>
		public ClsSystem()
		{
		}

        #region 共通メッセージ


        public static void Out(Int32 no, string str)
        {
            string strMsg = "";

            switch (no)
            {
                case MSG_ERROR_FILE_CLOSE:
                    strMsg = "Error Closing File ";
                    break;

                case MSG_ERROR_FILE_OPEN:
                    strMsg = "Error Opening File ";
                    break;

                case MSG_ERROR_FILE_LOAD:
                    strMsg = "Error Loading File ";
                    break;

                case MSG_ERROR_FILE_SAVE:
                    strMsg = "Error Saveing File ";
                    break;

                // Codes other than the four above leave strMsg empty, so Out prints str alone.
                default:
                    break;
            }
            // Messages go to the console rather than a dialog; in this class only a missing file
            // in the readers shows a message box.
            System.Console.Out.WriteLine(strMsg + str);
        }

        public static void Out(string strMsg)
        {
            System.Console.Out.WriteLine(strMsg);
        }

        #endregion


        #region データアクセス関連

        #region データ入力
        /// <summary>
        /// Returns null, not an empty list, when the file is missing or opening, reading or closing
        /// fails. A missing file also shows a message box. The reader uses Encoding.Default, as the
        /// writers do.
        /// </summary>
        public static ArrayList GetStringData(string FileName)
        {

            if (File.Exists(FileName) == false)
            {
                MessageBox.Show("File Not Found " + FileName, "Check");
                return null;
            }

            ArrayList strList = new ArrayList();
            StreamReader disObj;
            // ファイルを開く
            try
            {
                // Only FileNotFoundException is caught when opening; other exceptions thrown by
                // the StreamReader constructor reach the caller.
                disObj = new StreamReader(FileName.ToString(), Encoding.Default);
            }
            catch (FileNotFoundException ExcP)
            {
                Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                return null;
            }
            string str = "";
            // データ の入力
            try
            {
                // ReadLine returns null at end of file; each line is stored without its line
                // break, and an empty file yields an empty list.
                while ((str = disObj.ReadLine()) != null)
                {
                    strList.Add(str);
                }
            }
            catch (IOException ExcP)
            {
                Out(MSG_ERROR_FILE_LOAD, FileName.ToString() + " " + ExcP.ToString());
                return null;
            }
            //　ファイルを閉じる
            try
            {
                disObj.Close();
            }
            catch (IOException ExcP)
            {
                Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                return null;
            }
            return (strList);
        }


        /// <summary>
        /// Unlike the one-argument overload, this one never returns null: the list is empty when
        /// the file is missing or cannot be opened, and holds the lines read so far when reading
        /// fails.
        /// </summary>
        public static ArrayList GetStringData(int Sw, string FileName)
        {
            ArrayList strList = new ArrayList();

            if (File.Exists(FileName) == false)
            {
                MessageBox.Show("File Not Exists " + FileName.ToString());
                return strList;
            }

            StreamReader disObj;
            // ファイルを開く
            try
            {
                // Sw 0 reads with Encoding.Default, as the writers here write; any other value
                // uses the StreamReader default of UTF-8 with byte-order-mark detection.
                if (Sw == 0)
                {
                    disObj = new StreamReader(FileName.ToString(), Encoding.Default);
                }
                else
                {
                    disObj = new StreamReader(FileName.ToString());
                }
            }
            catch (FileNotFoundException ExcP)
            {
                Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                return strList;
            }
            string str = "";
            // データ の入力
            try
            {
                while ((str = disObj.ReadLine()) != null)
                {
                    strList.Add(str);
                }
            }
            catch (IOException ExcP)
            {
                Out(MSG_ERROR_FILE_LOAD, FileName.ToString() + " " + ExcP.ToString());
                return strList;
            }
            //　ファイルを閉じる
            try
            {
                disObj.Close();
            }
            catch (IOException ExcP)
            {
                Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                return strList;
            }

            return (strList);

        }

        /// <summary>
        /// Returns one entry per line that contains StrChk, formatted as FileName:lineNo;line with
        /// the line as read and lineNo counted from 1; Sw picks the encoding as in GetStringData,
        /// and a failure returns the matches gathered so far.
        /// </summary>
        public static ArrayList GetStringDataChk(int Sw, int SwToUpper, string FileName, string StrChk)
        {

            string strChk = StrChk;
            // SwToUpper 1 upper-cases both the search text and each line, making the match
            // case-insensitive; any other value compares exactly.
            if (SwToUpper == 1)
            {
                strChk = StrChk.ToUpper();
            }
            ArrayList strList = new ArrayList();
            if (File.Exists(FileName) == false)
            {
                MessageBox.Show("File Not Exists " + FileName.ToString());
                return strList;
            }

            StreamReader disObj;
            // ファイルを開く
            try
            {
                if (Sw == 0)
                {
                    disObj = new StreamReader(FileName.ToString(), Encoding.Default);
                }
                else
                {
                    disObj = new StreamReader(FileName.ToString());
                }
            }
            catch (FileNotFoundException ExcP)
            {
                Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                return strList;
            }
            string str = "";
            // データ の入力
            try
            {
                int chkLineNo = 1;
                while ((str = disObj.ReadLine()) != null)
                {
                    string str_2 = str;
                    if (SwToUpper == 1)
                    {
                        str_2 = str.ToUpper();
                    }
                    if (str_2.Contains(strChk))
                    {
                        strList.Add(FileName + ":" + chkLineNo.ToString() + ";" + str);
                    }
                    // The counter advances for every line, matched or not, so the numbers stay
                    // those of the file.
                    chkLineNo++;
                }
            }
            catch (IOException ExcP)
            {
                Out(MSG_ERROR_FILE_LOAD, FileName.ToString() + " " + ExcP.ToString());
                return strList;
            }
            //　ファイルを閉じる
            try
            {
                disObj.Close();
            }
            catch (IOException ExcP)
            {
                Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                return strList;
            }

            return (strList);
        }

        /// <summary>
        /// Same as the four-argument form, except that Sw 0 reads with the encoding named by
        /// strCode through Encoding.GetEncoding.
        /// </summary>
        public static ArrayList GetStringDataChk(int Sw, int SwToUpper, string FileName, string StrChk, string strCode)
        {

            string strChk = StrChk;
            if (SwToUpper == 1)
            {
                strChk = StrChk.ToUpper();
            }
            ArrayList strList = new ArrayList();
            if (File.Exists(FileName) == false)
            {
                MessageBox.Show("File Not Exists " + FileName.ToString());
                return strList;
            }

            StreamReader disObj;
            // ファイルを開く
            try
            {
                if (Sw == 0)
                {
                    // GetEncoding throws for a name it does not recognise; only
                    // FileNotFoundException is caught here, so that exception reaches the caller.
                    disObj = new StreamReader(FileName.ToString(), Encoding.GetEncoding(strCode));
                }
                else
                {
                    disObj = new StreamReader(FileName.ToString());
                }
            }
            catch (FileNotFoundException ExcP)
            {
                Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                return strList;
            }
            string str = "";
            // データ の入力
            try
            {
                int chkLineNo = 1;
                while ((str = disObj.ReadLine()) != null)
                {
                    string str_2 = str;
                    if (SwToUpper == 1)
                    {
                        str_2 = str.ToUpper();
                    }
                    if (str_2.Contains(strChk))
                    {
                        strList.Add(FileName + ":" + chkLineNo.ToString() + ";" + str);
                    }
                    chkLineNo++;
                }
            }
            catch (IOException ExcP)
            {
                Out(MSG_ERROR_FILE_LOAD, FileName.ToString() + " " + ExcP.ToString());
                return strList;
            }
            //　ファイルを閉じる
            try
            {
                disObj.Close();
            }
            catch (IOException ExcP)
            {
                Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                return strList;
            }

            return (strList);
        }
        #endregion


        #region データ保存

        /// <summary>
        /// FileNameWrite
        /// </summary>
        public static int PutStringData(string FileName, ArrayList strList)
        {
            // An empty FileName skips all writing and still returns 0, the same value as success.
            if (FileName.Length > 0)
            {
                StreamWriter disObj;
                // ファイルをかきみにビットモードで開く
                try
                {
                    // Append is false, so an existing file is overwritten; Encoding.Default
                    // matches what GetStringData reads.
                    disObj = new StreamWriter(FileName.ToString(), false, Encoding.Default);
                }
                catch (FileNotFoundException ExcP)
                {
                    Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                // データ の出力
                try
                {
                    // SaveStrList flattens nested lists, so the file receives every string in
                    // depth-first order.
                    SaveStrList(disObj, strList);
                }
                catch (IOException ExcP)
                {
                    Out(4, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                //　ファイルを閉じる
                try
                {
                    disObj.Close();
                }
                catch (IOException ExcP)
                {
                    Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
            }
            return (0);
        }


        public static int AppendData(string FileName, string str)
        {
            if (FileName.Length > 0)
            {
                StreamWriter disObj;
                // ファイルをかきみにビットモードで開く
                try
                {
                    // Append is true: str and a line break go after the current contents, and a
                    // missing file is created.
                    disObj = new StreamWriter(FileName.ToString(), true, Encoding.Default);
                }
                catch (FileNotFoundException ExcP)
                {
                    Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                // データ の出力
                try
                {
                    disObj.WriteLine(str);
                }
                catch (IOException ExcP)
                {
                    Out(4, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                //　ファイルを閉じる
                try
                {
                    disObj.Close();
                }
                catch (IOException ExcP)
                {
                    Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
            }
            return (0);
        }


        public static int AppendData(string FileName, ArrayList strList)
        {
            if (FileName.Length > 0)
            {
                StreamWriter disObj;
                // ファイルをかきみにビットモードで開く
                try
                {
                    disObj = new StreamWriter(FileName.ToString(), true, Encoding.Default);
                }
                catch (FileNotFoundException ExcP)
                {
                    Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                // データ の出力
                try
                {
                    // foreach casts each element to string, so a nested ArrayList or other type
                    // throws InvalidCastException, which the IOException catch does not take; a
                    // null element writes an empty line.
                    foreach (string str in strList)
                    {
                        disObj.WriteLine(str);
                    }
                }
                catch (IOException ExcP)
                {
                    Out(4, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                //　ファイルを閉じる
                try
                {
                    disObj.Close();
                }
                catch (IOException ExcP)
                {
                    Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
            }
            return (0);
        }

        /// <summary>
        /// Writes each string element as a line and recurses into nested ArrayLists, so ["a", ["b",
        /// "c"], "d"] gives the lines a, b, c, d; null elements and other types are skipped, and a
        /// null list writes nothing, leaving the opened file empty.
        /// </summary>
        private static void SaveStrList(StreamWriter disObj, ArrayList strList)
        {
            if (strList == null)
            {
                return;
            }
            else
            {
                foreach (Object obj in strList)
                {
                    if (obj != null)
                    {
                        if (obj.GetType().ToString() == "System.String")
                        {
                            disObj.WriteLine(obj);
                        }
                        else if (obj.GetType().ToString() == "System.string")
                        {
                            disObj.WriteLine(obj);
                        }
                        else if (obj.GetType().ToString() == "System.Collections.ArrayList")
                        {
                            ArrayList strList_2 = (ArrayList)obj;
                            SaveStrList(disObj, strList_2);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// cf is passed as the StreamWriter append flag: true adds to the end of an existing file,
        /// false overwrites it.
        /// </summary>
        public static int PutStringData(bool cf, string FileName, ArrayList strList)
        {
            //--ファイルが無い場合新規作成する
            if (FileName.Length > 0)
            {
                StreamWriter disObj;
                // ファイルをかきみにビットモードで開く
                try
                {
                    disObj = new StreamWriter(FileName.ToString(), cf, Encoding.Default);
                }
                catch (FileNotFoundException ExcP)
                {
                    Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                // データ の出力
                try
                {
                    int n = strList.Count;
                    for (int i = 0; i < n; i++)
                    {
                        // Each element is cast to string, so unlike SaveStrList nested lists are
                        // not flattened, and a non-string element throws InvalidCastException,
                        // which is not caught here.
                        disObj.WriteLine((string)strList[i]);
                    }
                }
                catch (IOException ExcP)
                {
                    Out(4, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                //　ファイルを閉じる
                try
                {
                    disObj.Close();
                }
                catch (IOException ExcP)
                {
                    Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
            }
            return (0);
        }





        public static int DataSave(string FileName, ClsVector.ClsVectorFig vFig)
        {

            if (FileName.Length > 0)
            {
                // FileMode.CreateNew throws an IOException when the file already exists, and this
                // call sits outside every try block, so that exception reaches the caller.
                FileStream usrFile = new System.IO.FileStream(FileName, System.IO.FileMode.CreateNew);

                BinaryWriter disObj;
                // ファイルをかきみにビットで開く
                try
                {
                    disObj = new BinaryWriter(usrFile);
                }
                catch (FileNotFoundException ExcP)
                {
                    Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                // データ の出力
                try
                {
                    int n = vFig.Count;
                    for (int i = 0; i < n; i++)
                    {
                    }
                }
                catch (IOException ExcP)
                {
                    Out(4, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                //　ファイルを閉じる
                try
                {
                    disObj.Close();
                }
                catch (IOException ExcP)
                {
                    Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
            }
            return (0);
        }


        /// <summary>
        /// Writes each string as raw bytes through a BinaryWriter, ending each with a terminator
        /// chosen by Sw, into a file that FileMode.Create makes new or truncates.
        /// </summary>
        public static int DataSave(string FileName, ArrayList strList, int Sw)
        {

            if (FileName.Length > 0)
            {
                FileStream usrFile = new System.IO.FileStream(FileName, System.IO.FileMode.Create);

                BinaryWriter disObj;
                // ファイルをかきみにビットで開く
                try
                {
                    disObj = new BinaryWriter(usrFile);
                }
                catch (FileNotFoundException ExcP)
                {
                    Out(MSG_ERROR_FILE_OPEN, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                // データ の出力
                try
                {
                    int n = strList.Count;
                    for (int i = 0; i < n; i++)
                    {
                        string str = (string)strList[i];
                        int len = str.Length;
                        byte[] buff = new byte[len + 3];
                        for (int j = 0; j < len; j++)
                        {
                            // Each char is cast to byte, keeping only its low 8 bits, so
                            // characters above U+00FF are not kept intact; no text encoding is
                            // applied.
                            buff[j] = (byte)str[j];
                        }
                        // Every record is len + 3 bytes: Sw 0 ends it with CR, LF and a zero byte,
                        // and any other Sw ends it with LF and two zero bytes, the last coming
                        // from the array's zero start. Example: "AB" with Sw 0 writes 41 42 0D 0A
                        // 00, and with Sw 1 writes 41 42 0A 00 00.
                        if (Sw == 0)
                        {
                            buff[len] = 0x0D;
                            buff[len + 1] = 0x0A;
                            buff[len + 2] = 0;
                        }
                        else
                        {
                            buff[len] = 0x0A;
                            buff[len + 1] = 0;
                        }
                        disObj.Write(buff, 0, len + 3);
                    }
                }
                catch (IOException ExcP)
                {

                    Out(4, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
                //　ファイルを閉じる
                try
                {
                    disObj.Close();
                }
                catch (IOException ExcP)
                {
                    Out(MSG_ERROR_FILE_CLOSE, FileName.ToString() + " " + ExcP.ToString());
                    return (-1);
                }
            }
            return (0);
        }


        #endregion


        #region ファイル操作
        /// <summary>
        /// Joins with a single backslash and does not check for one already at the end of strDir:
        /// C:\data and a.txt give C:\data\a.txt; an empty strDir returns strFlnm as it is.
        /// </summary>
        public static string MakeDirFlnm(string strDir, string strFlnm)
        {
            string strRsltFlnm = "";
            if (strDir.Length > 0)
            {
                strRsltFlnm = strDir + "\\" + strFlnm;
            }
            else
            {
                strRsltFlnm = strFlnm;
            }

            return strRsltFlnm;
        }

        /// <summary>
        /// Removes ext only when Flnm ends with it, using a case-sensitive EndsWith: "part.nc" with
        /// ".nc" gives "part", but with ".NC" it is returned unchanged.
        /// </summary>
        public static string GeFlnmExtOff(string Flnm, string ext)
        {
            string strFlnm = Flnm;
            bool chk = Flnm.EndsWith(ext);
            if (chk)
            {
                int n = Flnm.Length;
                int m = ext.Length;
                strFlnm = Flnm.Substring(0, n - m);
            }

            return strFlnm;
        }

        /// <summary>
        /// Places Flnm in NcEnv.strHfpDir, adding a backslash only when the directory lacks one,
        /// then upper-cases the whole path and forces the extension chosen from NcEnv.NcDef.AbsInc;
        /// an empty directory leaves Flnm with no leading separator.
        /// </summary>
        public static string GetHfpFlnm(string Flnm, NC.ClsNcEnv NcEnv)
        {
            string inFlnm = NcEnv.strHfpDir;
            int n = inFlnm.Length;
            if (n > 0)
            {
                if (inFlnm[n - 1] == '\\')
                {
                    inFlnm = inFlnm + Flnm;
                }
                else
                {
                    inFlnm = inFlnm + "\\" + Flnm;
                }
            }
            else
            {
                inFlnm = inFlnm + Flnm;
            }
            string wkFlnm = inFlnm.ToUpper();

            string ext1 = ".PAI";
            string ext2 = ".PAA";
            // AbsInc 0 selects .PAA and any other value .PAI; a name ending in the other one has
            // it swapped, and a name with neither gets the chosen one appended. Example: strHfpDir
            // C:\hfp, Flnm part.pai and AbsInc 0 give C:\HFP\PART.PAA.
            if (NcEnv.NcDef.AbsInc == 0)
            {
                ext1 = ".PAA";
                ext2 = ".PAI";
            }

            if (!wkFlnm.EndsWith(ext1))
            {
                if (wkFlnm.EndsWith(ext2))
                {
                    wkFlnm = wkFlnm.Replace(ext2, ext1);
                }
                else
                {
                    wkFlnm = wkFlnm + ext1;
                }

            }
            return wkFlnm;
        }

        /// <summary>
        /// Same joining as GetHfpFlnm, but in NcEnv.strNcDir, appending .NC unless the upper-cased
        /// path already ends with it: Flnm prog with strNcDir D:\nc gives D:\NC\PROG.NC.
        /// </summary>
        public static string GetNcFlnm(string Flnm, NC.ClsNcEnv NcEnv)
        {
            string inFlnm = NcEnv.strNcDir;
            int n = inFlnm.Length;
            if (n > 0)
            {
                if (inFlnm[n - 1] == '\\')
                {
                    inFlnm = inFlnm + Flnm;
                }
                else
                {
                    inFlnm = inFlnm + "\\" + Flnm;
                }
            }
            else
            {
                inFlnm = inFlnm + Flnm;
            }
            string wkFlnm = inFlnm.ToUpper();
            if (!wkFlnm.EndsWith(".NC"))
            {
                wkFlnm = wkFlnm + ".NC";
            }
            return wkFlnm;
        }

        /// <summary>
        /// Same pattern as GetNcFlnm, with NcEnv.strTmpDir and .TMP.
        /// </summary>
        public static string GetTmpFlnm(string Flnm, NC.ClsNcEnv NcEnv)
        {
            string inFlnm = NcEnv.strTmpDir;
            int n = inFlnm.Length;
            if (n > 0)
            {
                if (inFlnm[n - 1] == '\\')
                {
                    inFlnm = inFlnm + Flnm;
                }
                else
                {
                    inFlnm = inFlnm + "\\" + Flnm;
                }
            }
            else
            {
                inFlnm = inFlnm + Flnm;
            }
            string wkFlnm = inFlnm.ToUpper();
            if (!wkFlnm.EndsWith(".TMP"))
            {
                wkFlnm = wkFlnm + ".TMP";
            }
            return wkFlnm;
        }


        /// <summary>
        /// Matches GetTmpFlnm except when strTmpDir is empty: the else branch then still adds a
        /// backslash, so Flnm a gives \A.TMP rather than A.TMP.
        /// </summary>
        public static string GetFlnm(string Flnm, NC.ClsNcEnv NcEnv)
        {
            string inFlnm = NcEnv.strTmpDir;
            int n = inFlnm.Length;
            if (n > 0 && inFlnm[n - 1] == '\\')
            {
                inFlnm = inFlnm + Flnm;
            }
            else
            {
                inFlnm = inFlnm + "\\" + Flnm;
            }
            string wkFlnm = inFlnm.ToUpper();
            if (!wkFlnm.EndsWith(".TMP"))
            {
                wkFlnm = wkFlnm + ".TMP";
            }
            return wkFlnm;
        }

        /// <summary>
        /// Returns everything up to and including the last backslash, or an empty string when there
        /// is none: C:\a\b.txt gives C:\a\.
        /// </summary>
        public static string GetPath(string Flnm)
        {
            int n = Flnm.Length;
            string wkFlnm = "";
            for (int i = n - 1; i > 0; i--)
            {
                char chg = (Flnm[i]);
                if (chg == '\\')
                {
                    wkFlnm = Flnm.Substring(0, i + 1);
                    break;
                }
            }
            return wkFlnm;
        }

        /// <summary>
        /// Returns the text after the last backslash, or the whole of Flnm when there is none:
        /// C:\a\b.txt gives b.txt, and a trailing backslash gives an empty string.
        /// </summary>
        public static string GetFlnm(string Flnm)
        {
            int n = Flnm.Length;
            string wkFlnm = Flnm;
            for (int i = n - 1; i > 0; i--)
            {
                char chg = (Flnm[i]);
                if (chg == '\\')
                {
                    wkFlnm = Flnm.Substring(i + 1);
                    break;
                }
            }

            return wkFlnm;
        }



        #endregion // ファイル操作 -----------END

        #endregion

    }
}
