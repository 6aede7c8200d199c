/*
 * Collects line segments: Set wraps each up/down point pair in a ClsLine and appends it.
 */
namespace ObvoZo.ClsDpDevelop {
    using ObvoZo.Cls2D;
    using System.Collections;

    public class ClsPairList : ArrayList {

        public void Init() {
            Clear();
        }

        public void Set(ClsXYZ Up, ClsXYZ Dp) {
            ClsLine L = new ClsLine(Up, Dp);
            Add(L);
            return;
        }
    }
}
