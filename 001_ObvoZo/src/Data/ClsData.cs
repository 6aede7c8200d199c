namespace ObvoZo.Data
{
	//--------------------------------------------------------------
	/// <summary>
	/// データクラス
	/// </summary>
	public class ClsData
	{
        /// <summary>
        /// データ
        /// </summary>
        public string Data = "";                     // データ
        /// <summary>
        /// 位置データ
        /// </summary>
        public int Cnt;                             // 位置データ
		//----------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsData() { }	// コンストラクタ
		//----------------------------------------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
			// Data is reset to an empty string rather than null so callers can read it without a
			// null check.
			this.Data = "";
			Cnt = 0;
		}
		//----------------------------------------------------------
        /// <summary>
        /// セット処理
        /// </summary>
        /// <param name="Dt">データ</param>
        /// <param name="Ct">カウンタ</param>
        public void Set( int Dt, int Ct )
        {
			// The number is kept only as text, formatted by ToString with the current culture, so
			// the decimal mark in Data follows the machine's settings.
			this.Data = Dt.ToString();
			Cnt = Ct;
		}
		//----------------------------------------------------------
        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="Dt">データ</param>
        /// <param name="Ct">カウンタ</param>
        public void Set( double Dt, int Ct )
        {
			this.Data = Dt.ToString();
			Cnt = Ct;
		}
		//----------------------------------------------------------
        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="obj">ClsData</param>
        public void Set( ClsData obj )
        {
			// Copies both fields from obj; obj must not be null.
			this.Data = obj.Data;
			Cnt = obj.Cnt;
		}
	}
	//----------------------------------------------------------
}
