/*
 * Holds the strings "7" and "8" after Init, and returns an entry by index either unchanged or
 * converted through ClsValue.StrToInt.
 */
using System.Windows.Forms;
using System.Collections;



namespace ObvoZo.Rs232C
{
  public class ClsBit:ArrayList
    {
        public void Init()
        {
            Clear();
            Add("7");
            Add("8");
        }

        public int GetBit(int no)
        {
            string Ss = (string)this[no];
            return ObvoZo.ClsValue.StrToInt(Ss);
        }

        public string GetStrBit(int no)
        {
            return (string)this[no];
        }
    }
}
