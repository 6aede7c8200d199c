/*
 * Holds one static ClsSetData for the whole program; constructing a ClsBasicSetData runs Init on
 * that shared object again.
 */
using ObvoZo.ClsSET;

namespace ObvoZo
{
    public class ClsBasicSetData
    {
        public static ClsSetData BasicSetData = new ClsSetData();
        public ClsBasicSetData()
        {
            ClsBasicSetData.BasicSetData.Init();
        }
    }
}
