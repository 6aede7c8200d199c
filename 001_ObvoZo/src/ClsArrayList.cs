/*
 * An ArrayList with helpers that append every element of another list to this one.
 */
namespace ObvoZo
{
    public class ClsArrayList:System.Collections.ArrayList
    {
        public ClsArrayList()
        {
        }
        /// <summary>
        /// Flattens recursively. Elements whose runtime type name is exactly ObvoZo.ClsArrayList
        /// are expanded into their own elements, so an instance of a derived class is added as a
        /// single item.
        /// </summary>
        public void AddList(ClsArrayList dList)
        {
            ClsArrayList arr;

            foreach (object o in dList)
            {
                if (o.GetType().ToString() == "ObvoZo.ClsArrayList")
                {
                    arr = (ClsArrayList)o;
                    this.AddList(arr);
                }
                else
                {
                    this.Add(o);
                }
            }
        }

        public void AddList(System.Collections.ArrayList dList)
        {
            foreach (object o in dList)
            {
                this.Add(o);
            }
        }
        /// <summary>
        /// Unlike AddList(ClsArrayList), this adds nested ClsArrayList elements as single items and
        /// does not expand them.
        /// </summary>
        public void Add(ClsArrayList dList)
        {
            foreach (object o in dList)
            {
                this.Add(o);
            }
        }

        public void Add(System.Collections.ArrayList dList)
        {
            foreach (object o in dList)
            {
                this.Add(o);
            }
        }
    }
}
