/*
 * Integer codes for NC data kinds: G00 to G03 and G90 to G92 keep their G numbers, NcMoj is -1.
 */
using ObvoZo;

namespace ObvoZo.ClsNC
{
    public class NcDataType
    {
        public const int NcG00 = 0;
        public const int NcG01 = 1;
        public const int NcG02 = 2;
        public const int NcG03 = 3;
        public const int NcG90 = 90;
        public const int NcG91 = 91;
        public const int NcG92 = 92;
        public const int NcMoj = -1;
    }
}
