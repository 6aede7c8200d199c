using System;
using System.Collections;
using System.Data.OleDb;
using ObvoZo;
using System.Windows.Forms;

namespace PersonList.ClsDbLib
{
    /// <summary>
    /// ファイル参照パス設定クラス
    /// strDatFlnm[0]:データフォルダパス
    /// strDatFlnm[3]:個人情報
    /// </summary>
    public class ClsDBFile
    {
        public const int SwPersonList = 1;                 // 住民票世帯AccessＤＢ
        public const int SwZipCode = 2;                    // 郵便番号参照データ
        public const int SwPerson02List = 3;               // 情報発信リスト
        public const int SwPrintSet = 4;                   // 区域外返戻（線画・個人情報）
        /// <summary>
        /// PATH is slot 0, and PersonList, ZipCode and Person02List equal SwPersonList, SwZipCode
        /// and SwPerson02List (1 to 3).
        /// </summary>
        public enum DATAFILE { PATH, PersonList, ZipCode, Person02List, PRDT }   // strDatFlnm の番号

        public string strFlnm = "PersonSet.INI";           // 情報記録ファイル
        public string strPath = "";                        // データフォルダパス
        /// <summary>
        /// Slot 0 mirrors strPath, and the 25 slots cap how many lines Load can take.
        /// </summary>
        public string[] strDatFlnm = new string[25];       // ファイルパスライブラリ

        public void Load()
        {
            ArrayList ar = ObvoZo.ClsSystem.GetStringData(strFlnm);
            if (ar != null)
            {
                if (ar.Count > 0)
                {
                    int i = 0;
                    foreach (string str in ar)
                    {
                        // Line order fixes the slot, so the fourth line of the file lands in slot
                        // 3.
                        strDatFlnm[i] = str;
                        switch (i)
                        {
                            case 0:				//アドレス配列格納
                                strPath = str;
                                break;
                        }
                        i++;
                    }
                }
            }
            // Runs even when nothing was read, turning an empty strPath into a single backslash.
            ChkStrPath();
        }

        public void Load(string strP)
        {
            // With a folder of C:\Data, the file read is C:\Data\PersonSet.INI.
            if (!strP.EndsWith(@"\"))
            {
                strP = strP + @"\";
            }
            string Path = strP + strFlnm;
            ArrayList ar = ObvoZo.ClsSystem.GetStringData(Path);
            if (ar == null) ar = new ArrayList();
            int i = 0;
            foreach (string str in ar)
            {
                strDatFlnm[i] = str;
                switch (i)
                {
                    case 0:				//アドレス配列格納
                        strPath = str;
                        break;
                }
                i++;
            }
            ChkStrPath();
        }

        public void ChkStrPath()
        {
            if (!strPath.EndsWith(@"\"))
            {
                strPath = strPath + @"\";
            }
        }

        public string GetFlnm(int no)
        {
            // With strPath "C:\Data\" and slot 2 "zip.csv", this returns "C:\Data\zip.csv"; a null
            // slot concatenates as empty and yields just the folder.
            string f = strPath + strDatFlnm[no];
            return f;
        }


        //ファイルをファイルに書き込む
        public void Save()
        {
            ArrayList ar = new ArrayList();

            int max = strDatFlnm.Length;

            for (int i = 0; i < max; i++)
            {
                // Null slots are skipped, so a slot after a gap moves down one index when Load
                // reads it back.
                if (strDatFlnm[i] != null)
                    ar.Add(strDatFlnm[i]);
            }
            ObvoZo.ClsSystem.PutStringData(strFlnm, ar);
        }

        //ファイルをファイルに書き込む
        public void Save(string strP)
        {
            if (!strP.EndsWith(@"\"))
            {
                strP = strP + @"\";
            }
            string Path = strP + strFlnm;
            ArrayList ar = new ArrayList();

            int max = strDatFlnm.Length;

            for (int i = 0; i < max; i++)
            {
                if (strDatFlnm[i] != null)
                    ar.Add(strDatFlnm[i]);
            }
            ObvoZo.ClsSystem.PutStringData(Path, ar);
        }
    }
}
