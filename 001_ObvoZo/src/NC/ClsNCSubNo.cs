/*
 * Identifies a subroutine position by the pair Mno and Pos, both zero after construction.
 */
namespace ObvoZo.NC
{
    /// <summary>
    /// サブルーチンのNo
    /// </summary>
    public class ClsNcSubNo
    {
        public int Mno;
        public int Pos;
        public ClsNcSubNo()
        {
            this.Init();
        }
        public void Init()
        {
            Mno = 0;
            Pos = 0;
        }
        public void Set(int mno, int pos)
        {
            Mno = mno;
            Pos = pos;
        }
        /// <summary>
        /// Both numbers must match; an equal Mno with a different Pos returns false.
        /// </summary>
        public bool Same(int mno, int pos)
        {
            if (Mno == mno)
            {
                if (Pos == pos)
                {
                    return true;
                }
            }
            return false;
        }
        public bool Same(ClsNcSubNo obj)
        {
            // obj must not be null; its pair is compared with this one.
            return this.Same(obj.Mno, obj.Pos);
        }
    }
}
