/*
 * Keeps a 6-by-10 grid of integer print switches and stores it under the file name in strFlnm
 * through ClsSystem. Save writes one comma-separated line per row, Load reads those lines back
 * into the rows in order, and Init zeroes every cell.
 */
namespace ObvoZo.Print
{
    using System;
    using System.Collections;

    public class ClsSetPrint
    {
        public string strFlnm = "PrintSet.INI";
        public string strPath = "";

        /// <summary>
        /// Rows 0-5 by columns 0-9, the same shape that Save writes and Load reads.
        /// </summary>
        public int[,] Sw = new int[6, 10];

        public ClsSetPrint()
        {
        }

        public void Init()
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    this.Sw[i, j] = 0;
                }
            }
        }

        public void Load()
        {
            ArrayList arrayList = ClsSystem.GetStringData(this.strFlnm);

            // If no list comes back, the grid keeps its current values.
            if (arrayList != null)
            {
                int num = 0;
                // The order of the lines sets the row, so the first line fills row 0, the second
                // row 1, and so on.
                foreach (string text in arrayList)
                {
                    string[] array = text.Split(new[] { ',' });
                    for (int i = 0; i < 10; i++)
                    {
                        this.Sw[num, i] = ClsValue.StrToInt(array[i]);
                    }
                    num++;
                }
                return;
            }
        }

        public void Save()
        {
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < 6; i++)
            {
                // Each row becomes ten comma-joined values, so a zero row with 3 in column 2 gives
                // "0,0,3,0,0,0,0,0,0,0".
                string text = this.Sw[i, 0].ToString();
                for (int j = 1; j < 10; j++)
                {
                    text += "," + this.Sw[i, j];
                }
                arrayList.Add(text);
            }
            ClsSystem.PutStringData(this.strFlnm, arrayList);
        }
    }
}
