/*
 * Appends text lines to a log file whose name Init builds from a folder and the current date and
 * time. Save opens the file in append mode on each call, writes one line and closes it. It returns
 * 0 on success and -1 after reporting a failure through ClsSystem.Out. Init must run before Save,
 * since the name starts empty.
 */
using System;
using System.Collections;
using System.IO;
using ObvoZo.ClsParasolid;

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
            // Adds a trailing backslash so the file name joins onto the folder, turning C:\Logs
            // into C:\Logs\.
            if (!strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }

            string strDtm = System.DateTime.Now.ToString();
            string strDt = ObvoZo.ClsDateTime.ClsYMD.GetYMD(strDtm);
            strDt += ObvoZo.ClsDateTime.ClsTime.GetTime(strDtm);
            // The name keeps a literal space before Log; the date and time parts come from GetYMD
            // and GetTime applied to DateTime.Now.ToString().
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
                // Append mode adds to an existing file or creates a new one, and Encoding.Default
                // is the system's active code page.
                w = new System.IO.StreamWriter(strFlnm, true, System.Text.Encoding.Default);
            }
            catch (FileNotFoundException ex)
            {
                // ファイルが見つからない場合は、システムログへ出力
                string strTgt = strFlnm + " " + ex.ToString();
                // Each failing step passes its own first argument to ClsSystem.Out: 2 for opening,
                // 4 for writing and 1 for closing.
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
            // This produces a comma-separated line such as ADD,abc, and the result is Save's 0 or
            // -1.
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
