/*
 * Holds two shared static colours, pink and white, and has no instance state.
 */
using System.Drawing;

using ObvoZo;
using ObvoZo.ClsVector;
using ObvoZo.NC;

namespace ObvoZo.ClsSET
{
    public class ClsColorSet
    {
        public static Color colDelete = Color.Pink;
        public static Color colNormal = Color.White;
        public ClsColorSet()
        {
        }
    }
}
