/*
 * Keeps the lines of the DataPath.SET file in dList and reads or writes that file inside a given
 * folder; the first line serves as the data path.
 */
using ObvoZo.ClsFile;


namespace ObvoZo.ClsDB
{
    public class ClsDataFlnm
    {
        public string strFlnm = "DataPath.SET";
        public System.Collections.ArrayList dList = new System.Collections.ArrayList();

        public string GetDataPath()
        {
            string strPath = "";
            int n = dList.Count;
            // The path is returned when there is at least one line; an empty file gives an
            // empty string.
            if (n > 0)
            {
                strPath = (string)dList[0];
            }
            return strPath;
        }

        /// <summary>
        /// Set refills the same list object, so a list obtained earlier from GetData sees the
        /// change. Load, by contrast, assigns to dList whatever list GetStringData returns.
        /// </summary>
        public void Set(System.Collections.ArrayList strList)
        {
            dList.Clear();
            foreach (string data in strList)
            {
                dList.Add(data);
            }
        }

        public System.Collections.ArrayList GetData()
        {
            return dList;
        }

        /// <summary>
        /// An index outside 0 to Count-1 gives an empty string rather than an exception.
        /// </summary>
        public string GetData(int no)
        {
            string strs = "";
            int n = dList.Count;
            if ((0 <= no) && (no < n))
            {
                strs = (string)dList[no];
            }
            return strs;
        }

        public void Load(string strPath)
        {
            string tFlnm = ClsFlnmData.MakeFlnm(strPath, strFlnm);
            dList = ObvoZo.ClsSystem.GetStringData(0, tFlnm);
        }

        public void Save(string strPath)
        {
            string tFlnm = ClsFlnmData.MakeFlnm(strPath, strFlnm);
            ObvoZo.ClsSystem.PutStringData(tFlnm, dList);
        }
    }
}
