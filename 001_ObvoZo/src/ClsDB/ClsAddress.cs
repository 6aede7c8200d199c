/*
 * Holds seven contact strings (Post, AdrA, AdrB, Phon, Faxx, Urll, Emai). They are filled from a
 * split delimited string, from a ClsCompany, or from columns 3 to 9 of a list row, and written
 * back out as one comma-joined line. The Set overloads only copy values in and never clear a
 * field, which is left to Init.
 */
using System.Collections;
using System.Windows.Forms;
using ObvoZo.ClsStr;

namespace ObvoZo.ClsDB
{
    public class ClsAddress
    {
        public string Post = "";
        public string AdrA = "";
        public string AdrB = "";
        public string Phon = "";
        public string Faxx = "";
        public string Urll = "";
        public string Emai = "";

        ///////////////////////////////////////////////////////////////////
        public void Init()
        {
            Post = "";
            AdrA = "";
            AdrB = "";
            Phon = "";
            Faxx = "";
            Urll = "";
            Emai = "";
        }

        ///////////////////////////////////////////////////////////////////
        public void Set(string str, char cc, int StNo)
        {
            // Fields take consecutive entries of the split list, starting at StNo, in declaration
            // order. A field is set only when the list reaches its entry, so a short list leaves
            // the remaining fields as they were; call Init first for a clean result. Example: StNo
            // 2 with five entries sets Post, AdrA and AdrB from entries 2, 3 and 4 and leaves the
            // rest unchanged.
            ArrayList al = ClsString.DivideChar(str, cc);

            if (al.Count > StNo)
            {
                this.Post = (string)al[StNo];
            }
            if (al.Count > (StNo + 1))
            {
                this.AdrA = (string)al[StNo + 1];
            }
            if (al.Count > (StNo + 2))
            {

                this.AdrB = (string)al[StNo + 2];
            }
            if (al.Count > (StNo + 3))
            {

                this.Phon = (string)al[StNo + 3];
            }
            if (al.Count > (StNo + 4))
            {
                this.Faxx = (string)al[StNo + 4];
            }

            if (al.Count > (StNo + 5))
            {
                this.Urll = (string)al[StNo + 5];
            }
            if (al.Count > (StNo + 6))
            {
                this.Emai = (string)al[StNo + 6];
            }
        }

        public void Set(ClsCompany obj)
        {
            this.Post = obj.Post;
            this.AdrA = obj.AdrA;
            this.AdrB = obj.AdrB;
            this.Phon = obj.Phon;
            this.Faxx = obj.Faxx;
            this.Urll = obj.Urll;
            this.Emai = obj.Emai;
        }

        ///////////////////////////////////////////////////////////////////
        public void Set(ListViewItem dat)
        {
            // Subitems 3 to 9 map to the seven fields in order, so the row needs at least ten
            // subitems or the indexer throws.
            this.Post = dat.SubItems[3].Text;
            this.AdrA = dat.SubItems[4].Text;
            this.AdrB = dat.SubItems[5].Text;
            this.Phon = dat.SubItems[6].Text;
            this.Faxx = dat.SubItems[7].Text;
            this.Urll = dat.SubItems[8].Text;
            this.Emai = dat.SubItems[9].Text;
        }

        ///////////////////////////////////////////////////////////////////
        public string GetCSV()
        {
            string str = "";

            // Every field, the last included, is followed by a comma, so all-empty fields give
            // ",,,,,,,".
            str = str + Post + ",";
            str = str + AdrA + ",";
            str = str + AdrB + ",";
            str = str + Phon + ",";
            str = str + Faxx + ",";
            
            str = str + Urll + ",";
            str = str + Emai + ",";

            return str;
        }
    }
}
