/*
 * Holds one dimension-text format code, 0 to 6, in StrFmt. The constructor runs Init, which sets
 * code 0. Set accepts only the codes 1 to 6 and falls back to 0 for any other value. GetStrFmt
 * reads the current code back.
 */
namespace ObvoZo.ClsDim
{
	/// <summary>
	/// 寸法文字のフォーマット
	/// </summary>
	public class ClsDimMojiFmt
	{
		

		/// <summary>
		/// フォーマット
		/// </summary>
		public const int strFmt0 = 0;
		public const int strFmt1 = 1;
		public const int strFmt2 = 2;
		public const int strFmt3 = 3;
		public const int strFmt4 = 4;
		public const int strFmt5 = 5;
		public const int strFmt6 = 6;

		/// <summary>
		/// This field is public, so a direct write skips the range check that Set applies.
		/// </summary>
		public int StrFmt; 
		
		/// <summary>
		/// デフォルトのコンストラクター
		/// </summary>
        public ClsDimMojiFmt()
        {
            Init();
        }


		/// <summary>
		/// 初期化
		/// </summary>
        public void Init()
        {
            StrFmt = strFmt0;
        }
        public void Set(int chk)
        {
            switch (chk)
            {
                case strFmt1: StrFmt = strFmt1; break;
                case strFmt2: StrFmt = strFmt2; break;
                case strFmt3: StrFmt = strFmt3; break;
                case strFmt4: StrFmt = strFmt4; break;
                case strFmt5: StrFmt = strFmt5; break;
                case strFmt6: StrFmt = strFmt6; break;
                // Any value outside 1 to 6, for example 7 or -1, resets the format to 0.
                default: StrFmt = strFmt0; break;                // ０
            }
        }

		public int GetStrFmt()
		{
			return StrFmt;
		}
    }//public class ClsDimMojiFmt
}//namespace ObvoZo.ClsDim
