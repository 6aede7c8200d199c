/*
 * Mutable record that pairs a data number with a code string and a value string; instances start
 * empty, are filled by the three-argument constructor, and can be overwritten with Set or cleared
 * with Init for reuse.
 */
using ObvoZo;

namespace ObvoZo.NC
{
    public class ClsNcHfpVal
    {
        public int No = 0;
        public string NcCode = "";
        public string NcVal = "";

        public ClsNcHfpVal()
        {
            Init();
        }
        /// <summary>
        /// Assigns all three fields directly instead of calling Init, so no field keeps its
        /// default.
        /// </summary>
        public ClsNcHfpVal( int No, string NcCode, string NcVal )
        {
            this.No = No;
            this.NcCode = NcCode;
            this.NcVal = NcVal;
        }
        /// <summary>
        /// HFPŒ›Šã‚Ì‹K‰»NCƒR[ƒhŠi”[—p‚Ì”z—ñ‚Ì‰Šú‰»ˆ—
        /// </summary>
        public void Init()
        {
            No = 0;
            NcCode = "";
            NcVal = "";
        }
        /// <summary>
        /// HFPŒ›Šã‚Ì‹K‰»NCƒR[ƒhŠi”[—p‚Ì”z—ñ‚Ìƒf[ƒ^”Ô†‚ÆNCƒR[ƒh‚ÆNCƒf[ƒ^‚ðÝ’è‚·‚éˆ—
        /// </summary>
        /// <param name="No">ƒf[ƒ^”Ô†</param>
        /// <param name="NcCode">NCƒR[ƒh</param>
        /// <param name="NcVal">NCƒf[ƒ^</param>
        public void Set( int No, string NcCode, string NcVal )
        {
            this.No = No;
            this.NcCode = NcCode;
            this.NcVal = NcVal;
        }
    }
}
