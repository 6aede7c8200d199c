/*
 * Holds the selectable serial baud rates as strings, filled by Init, and returns one by list
 * index, either as text or as an integer.
 */
using System.Collections;

namespace ObvoZo.Rs232C{
    public class ClsBps :ArrayList {
        public void Init() {
            Clear();
            Add ("300");
            Add ("600");
            Add ("1200");
            Add ("2400");
            Add ("4800");
            Add ("9600");
            Add ("19200");
        }
        /// <summary>
        /// no follows the order used by Init. Before Init runs, the list is empty and any index
        /// throws.
        /// </summary>
        public int GetBps(int no) {
            string str;
            str = (string) this[no];
            return ClsValue.StrToInt ( str );
        }
        public string GetStrBps(int no) {
            return (string) this[no];
        }
    }
}
