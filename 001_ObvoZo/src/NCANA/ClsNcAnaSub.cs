/*
 * Keeps an ordered list of text lines, which can be loaded from or saved to a file through
 * ClsSystem, or filled with twenty default M98 subprogram calls.
 */
namespace ObvoZo.NCANA
{
    using ObvoZo;
    using ObvoZo.NC;
    using System.Collections;
    using System.Windows.Forms;

    public class ClsNcAnaSub
    {
        public ArrayList strSubList = new ArrayList();

        public ClsNcAnaSub()
        {
            this.Init();
        }

        /// <summary>
        /// Returns a copy, so callers can change the list without touching strSubList.
        /// </summary>
        public ArrayList Get()
        {
            ArrayList list = new ArrayList();
            foreach (string str in this.strSubList)
            {
                list.Add(str);
            }
            return list;
        }

        public void Init()
        {
            this.strSubList.Clear();
        }

        public void Load(string strFlnm)
        {
            ArrayList stringData = ClsSystem.GetStringData(strFlnm);
            // A null result from ClsSystem leaves the list as it was.
            if (stringData != null) this.Set(stringData);
        }

        public void Save(string strFlnm)
        {
            ArrayList list = this.Get();
            ClsSystem.PutStringData(strFlnm, list);
        }

        /// <summary>
        /// Appends calls for subprograms 1001 to 1020, e.g. "M98P1001L1". Like Load and
        /// Set(ArrayList), it adds to the existing entries, so call Init first to avoid duplicates.
        /// </summary>
        public void Set()
        {
            for (int i = 0; i < 20; i++)
            {
                int subNo = i + 0x3e9;
                string str = "M98P" + subNo.ToString("0000") + "L1";
                this.strSubList.Add(str);
            }
        }

        public void Set(ArrayList strList)
        {
            foreach (string str in strList)
            {
                this.strSubList.Add(str);
            }
        }
    }
}
