/*
 * Keeps ClsPerson03 records in an ArrayList and moves them to and from text files one line per
 * record through ClsSystem. Load and Save use a file whose first line is a header, while Load01,
 * Save01 and Append use files without one. The Src methods filter into new lists that hold the
 * same record objects as this list, so editing a found record also changes it here. GetMaxCode,
 * SortByCode and GetMinCodeDat compare the Code text as a number. The load methods only add
 * records, so call Init first when the list should hold just the file's contents.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using ObvoZo;
using ObvoZo.ClsStr;
using ObvoZo.ClsDateTime;

namespace PersonList.ClsDbLib
{
    /// <summary>
    /// Because the base is ArrayList, elements are untyped, and each foreach here casts to
    /// ClsPerson03, so adding any other object makes these loops throw InvalidCastException.
    /// </summary>
    public class ClsPerson03List : ArrayList
    {
        /// <summary>
        /// Empties the list; Set, Load and Load01 only append, so calling Init first keeps them
        /// from piling records onto old ones.
        /// </summary>
        public void Init()
        {
            Clear();
        }
        /// <summary>
        /// Appends dList's record references rather than copies, so both lists share the same
        /// ClsPerson03 objects; passing this list itself would add to it while it is being
        /// enumerated, which ArrayList rejects with InvalidOperationException.
        /// </summary>
        public void Set(ClsPerson03List dList)
        {
            ClsPerson03 dat;
            foreach (ClsPerson03 dat1 in dList)
            {
                dat = dat1;
                Add(dat);
            }
        }
        /// <summary>
        /// Reads the file's lines through ClsSystem.GetStringData and builds one record per line
        /// with ClsPerson03.Set, skipping the first line, which is where Save puts the header.
        /// </summary>
        public void Load(string strFlnm)
        {
            ArrayList sPara = ClsSystem.GetStringData(0, strFlnm);
            int i = 0;
            foreach (string str in sPara)
            {
                // For example, a four-line file gives three records, and a file with only the
                // header line gives none.
                if (i != 0)    // 1行目
                {
                    ClsPerson03 dat = new ClsPerson03();
                    dat.Set(str);
                    this.Add(dat);
                }
                i++;
            }
        }
        /// <summary>
        /// Same as Load except that every line, the first included, becomes a record, so this
        /// matches files written by Save01 or Append.
        /// </summary>
        public void Load01(string strFlnm)
        {
            ArrayList sPara = ClsSystem.GetStringData(0, strFlnm);
            foreach (string str in sPara)
            {
                ClsPerson03 dat = new ClsPerson03();
                dat.Set(str);
                this.Add(dat);
            }
        }

        /// <summary>
        /// Writes the header from ClsDataName.GetData first, then each record's Save text in list
        /// order, which is the layout Load expects when it drops line one.
        /// </summary>
        public void Save(string strFlnm)
        {
            ArrayList sPara = new ArrayList();

            ClsDataName names = new ClsDataName();
            names.Init();
            sPara.Add(names.GetData());

            foreach (ClsPerson03 dat in this)
            {
                string str = dat.Save();
                sPara.Add(str);
            }
            // Called with two arguments; Append writes the same kind of lines but passes true as
            // an extra first argument.
            ClsSystem.PutStringData(strFlnm, sPara);
        }
        /// <summary>
        /// Headerless form of Save, to be read back with Load01; reading it with Load would lose
        /// the first record as if it were a header.
        /// </summary>
        public void Save01(string strFlnm)
        {
            ArrayList sPara = new ArrayList();
            foreach (ClsPerson03 dat in this)
            {
                string str = dat.Save();
                sPara.Add(str);
            }
            ClsSystem.PutStringData(strFlnm, sPara);
        }
        /// <summary>
        /// Builds exactly the lines Save01 builds, so the resulting file has no header and pairs
        /// with Load01.
        /// </summary>
        public void Append(string strFlnm)
        {
            ArrayList sPara = new ArrayList();
            foreach (ClsPerson03 dat in this)
            {
                string str = dat.Save();
                sPara.Add(str);
            }
            ClsSystem.PutStringData(true, strFlnm, sPara);
        }
        /// <summary>
        /// ChkInStr returns a position, and any value above -1 counts as a hit; matches keep their
        /// order from this list and this list is not changed.
        /// </summary>
        public ClsPerson03List SrcNameK(string str)
        {
            ClsPerson03List list = new ClsPerson03List();
            
            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.NameK, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        public ClsPerson03List SrcName(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.Name, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Uses exact equality on Sex instead of the ChkInStr position test the text searches use.
        /// </summary>
        public ClsPerson03List SrcSex(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                if (dat.Sex.Equals(str))
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// An empty str returns this list itself rather than a new one, so clearing or deleting
        /// through the result changes this list too.
        /// </summary>
        public ClsPerson03List SrcPref(string str)
        {
            if (str.Length > 0)
            {
                ClsPerson03List list = new ClsPerson03List();

                foreach (ClsPerson03 dat in this)
                {
                    int ii = ClsString.ChkInStr(dat.Pref, str);
                    if (ii > -1)
                    {
                        list.Add(dat);
                    }
                }

                return list;
            }
            else 
            {
                return this;
            }
        }
        /// <summary>
        /// Matches on Town or else on Adrs; the else branch means a record that contains str in
        /// both fields is still added only once.
        /// </summary>
        public ClsPerson03List SrcAdrs(string str)
        {
            if (str.Length > 0)
            {
                ClsPerson03List list = new ClsPerson03List();

                foreach (ClsPerson03 dat in this)
                {
                    int ii = ClsString.ChkInStr(dat.Town, str);
                    if (ii > -1)
                    {
                        list.Add(dat);
                    }
                    else
                    {
                        ii = ClsString.ChkInStr(dat.Adrs, str);
                        if (ii > -1)
                        {
                            list.Add(dat);
                        }
                    }
                }

                return list;
            }
            else
            {
                return this;
            }
        }
        /// <summary>
        /// Each Birthday is normalised with ClsYMD.ReplaceYMDS, then a record is kept when
        /// Compare(strSt, date) &lt;= 0 and Compare(date, strEd) &lt;= 0, so both bounds are
        /// inclusive; bounds need the form that normalisation produces, and if strSt is later than
        /// strEd nothing is returned.
        /// </summary>
        public ClsPerson03List SrcBirthday(string strSt, string strEd)
        {
            ClsPerson03List list = new ClsPerson03List();
            foreach (ClsPerson03 dat in this)
            {
                string str = ClsYMD.ReplaceYMDS(dat.Birthday);
                int ii = ClsYMDHMS.Compare(strSt, str);
                if (ii <= 0)
                {
                    ii = ClsYMDHMS.Compare(str, strEd);
                    if (ii <= 0)
                    {
                        list.Add(dat);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Same inclusive range test as SrcBirthday, applied to InDate.
        /// </summary>
        public ClsPerson03List SrcNyusya(string strSt, string strEd)
        {
            ClsPerson03List list = new ClsPerson03List();
            foreach (ClsPerson03 dat in this)
            {
                string str = ClsYMD.ReplaceYMDS(dat.InDate);
                int ii = ClsYMDHMS.Compare(strSt, str);
                if (ii <= 0)
                {
                    ii = ClsYMDHMS.Compare(str, strEd);
                    if (ii <= 0)
                    {
                        list.Add(dat);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Same inclusive range test as SrcBirthday, applied to OutDate.
        /// </summary>
        public ClsPerson03List SrcTaisya(string strSt, string strEd)
        {
            ClsPerson03List list = new ClsPerson03List();
            foreach (ClsPerson03 dat in this)
            {
                string str = ClsYMD.ReplaceYMDS(dat.OutDate);
                int ii = ClsYMDHMS.Compare(strSt, str);
                if (ii <= 0)
                {
                    ii = ClsYMDHMS.Compare(str, strEd);
                    if (ii <= 0)
                    {
                        list.Add(dat);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Hit when PCode contains str by the ChkInStr test.
        /// </summary>
        public ClsPerson03List SrcPostNo(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.PCode, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Same test as SrcPref, but an empty str is handed to ChkInStr and a new list is always
        /// returned.
        /// </summary>
        public ClsPerson03List SrcPrefecture(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.Pref, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Hit when City contains str by the ChkInStr test.
        /// </summary>
        public ClsPerson03List SrcCity(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.City, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Town only; SrcAdrs also looks at Adrs.
        /// </summary>
        public ClsPerson03List SrcTown(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.Town, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Adrs only; SrcAdrs also looks at Town.
        /// </summary>
        public ClsPerson03List SrcAdres(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.Adrs, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Checks Phone first and MTel only when Phone does not match, so each record is added at
        /// most once.
        /// </summary>
        public ClsPerson03List SrcPhone(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.Phone, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
                else
                {
                    ii = ClsString.ChkInStr(dat.MTel, str);
                    if (ii > -1)
                    {
                        list.Add(dat);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Hit when License contains str by the ChkInStr test.
        /// </summary>
        public ClsPerson03List SrcLicense(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.License, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Hit when Sports contains str by the ChkInStr test.
        /// </summary>
        public ClsPerson03List SrcSports(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.Sports, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Hit when Gakureki contains str by the ChkInStr test.
        /// </summary>
        public ClsPerson03List SrcGakureki(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.Gakureki, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Searches the field named Syokreki.
        /// </summary>
        public ClsPerson03List SrcSyokureki(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.Syokreki, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Hit when Hoby contains str by the ChkInStr test.
        /// </summary>
        public ClsPerson03List SrcHoby(string str)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsString.ChkInStr(dat.Hoby, str);
                if (ii > -1)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Exact integer match on Partner.
        /// </summary>
        public ClsPerson03List SrcHaigusya(int cf)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                if (dat.Partner == cf)
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        /// <summary>
        /// Family is parsed with ClsValue.StrToInt and kept when min &lt;= value &lt;= max; for
        /// example min 2 and max 4 keep values 2, 3 and 4, and min greater than max keeps nothing.
        /// </summary>
        public ClsPerson03List SrcFamily(int min, int max)
        {
            ClsPerson03List list = new ClsPerson03List();

            foreach (ClsPerson03 dat in this)
            {
                int ii = ClsValue.StrToInt(dat.Family);
                if ((min <= ii) && (ii <= max))
                {
                    list.Add(dat);
                }
            }
            return list;
        }
        
        /// <summary>
        /// Finds the numerically largest Code and returns that number plus one, zero-padded to four
        /// digits; codes "0003", "0012", "7" give 12 + 1 = "0013", because the comparison is
        /// numeric rather than textual. A largest code of 9999 gives "10000", since "0000" sets
        /// only the minimum width.
        /// </summary>
        public string GetMaxCode()
        {
            string ret="";
            int ii=0;
            foreach(ClsPerson03 person in this)
            {
                // The first record seeds ret without comparing; every later one replaces it only
                // when strictly larger, so equal codes keep the first one found.
                if(ii==0)
                {
                    ret=person.Code;
                }
                else
                {
                    double d1=ClsValue.StrToDouble(ret);
                    double d2=ClsValue.StrToDouble(person.Code);
                    if(d1<d2)
                    {
                        ret=person.Code;
                    }
                }
                ii++;
            }
            // ret is converted back with StrToInt before adding one, while the comparison above
            // used StrToDouble.
            ii=ClsValue.StrToInt(ret);
            ii++;
            ret=ii.ToString("0000");
            return ret;
        }
        /// <summary>
        /// Removes only the first record whose Code equals strCode; later duplicates stay, and
        /// nothing happens when none match.
        /// </summary>
        public void DelCode(string strCode)
        {
            foreach (ClsPerson03 dat in this)
            {
                if (dat.Code.Equals(strCode))
                {
                    Remove(dat);
                    // Leaving the loop right after Remove keeps the enumerator from moving on over
                    // a list that has just changed, which would throw.
                    break;
                }
            }
        }
        /// <summary>
        /// Selection sort: copies the references into a working list, then moves the smallest-code
        /// record into ret until none remain, giving ascending numeric order while this list keeps
        /// its own order.
        /// </summary>
        public ClsPerson03List SortByCode()
        {
            ClsPerson03List ret = new ClsPerson03List();
            ClsPerson03List list=new ClsPerson03List();
            list.Set(this);
            // Each pass removes one record, so the loop runs exactly once per record; the work
            // grows with the square of the count.
            while (list.Count > 0)
            {
                ClsPerson03 dat = list.GetMinCodeDat();
                ret.Add(dat);
                // Remove takes out the first element equal to dat, and GetMinCodeDat has just
                // returned that element from this working list.
                list.Remove(dat);
            }
            return ret;
        }
        /// <summary>
        /// Returns null for an empty list; otherwise a linear scan returns the record with the
        /// smallest numeric Code.
        /// </summary>
        public ClsPerson03 GetMinCodeDat()
        {
            ClsPerson03 dat = new ClsPerson03();
            dat = null;
            int jj = Count;
            if (jj > 0)
            {
                dat = (ClsPerson03)this[0];
                double dd = ClsValue.StrToDouble(dat.Code);
                for (int ii = 1; ii < jj; ii++)
                {
                    ClsPerson03 dat1 = (ClsPerson03)this[ii];
                    double dd1=ClsValue.StrToDouble(dat1.Code);
                    // The strict comparison keeps the earliest record on ties; codes "5", "02",
                    // "2" yield the "02" record, since 2 < 5 and then 2 is not greater than 2.
                    if (dd > dd1)
                    {
                        dat = dat1;
                        dd = dd1;
                    }
                }
            }
            return dat;
        }
    }
}
