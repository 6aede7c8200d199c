/*
 * Once Init runs, the list holds the parity names None, Odd, Even, Mark and Space in that order,
 * and GetParity maps the same index to System.IO.Ports.Parity.
 */
using System.Collections;

namespace ObvoZo.Rs232C
{
    public class ClsParity : ArrayList
    {
        public void Init()
        {
            this.Clear();
            this.Add("None");
            this.Add("Odd");
            this.Add("Even");
            this.Add("Mark");
            this.Add("Space");
        }

        public System.IO.Ports.Parity GetParity(int no)
        {
            System.IO.Ports.Parity parity = System.IO.Ports.Parity.None;

            // The switch does not read the list: 0, negative values and values above 4 all give
            // None.
            switch (no)
            {
                case 1:
                    parity = System.IO.Ports.Parity.Odd;
                    break;
                case 2:
                    parity = System.IO.Ports.Parity.Even;
                    break;
                case 3:
                    parity = System.IO.Ports.Parity.Mark;
                    break;
                case 4:
                    parity = System.IO.Ports.Parity.Space;
                    break;
                default:
                    break;
            }
            return parity;
        }
    }
}
