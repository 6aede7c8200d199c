using ObvoZo.Cls2D;
namespace ObvoZo.ClsSET
{
	/// <summary>
	/// 最大値最小値保存クラス
	/// </summary>
	public class ClsMaxMin
	{
		/// <summary>
		/// 最大値
		/// </summary>
		public ClsXYZ Max;
		/// <summary>
		/// 最小値
		/// </summary>
		public ClsXYZ Min;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsMaxMin()
		{
			Max = new ClsXYZ();
			Min = new ClsXYZ();
		}

		/// <summary>
		/// 設定
		/// </summary>
		/// <param name="pp">設定するＸＹＺ値</param>
		public void Set(ClsXYZ pp)
		{
			Max.Set(pp);
			Min.Set(pp);
		}
		
		/// <summary>
		/// 現在の値と同じに設定する
		/// </summary>
		/// <param name="pp">設定するクラス</param>
		public void Set(ClsMaxMin pp)
		{
			Max.Set(pp.Max);
			Min.Set(pp.Min);
		}

		/// <summary>
		/// 最大値設定
		/// </summary>
		/// <param name="pp">XYZに入っている値を設定</param>
		public void SetMax(ClsXYZ pp)
		{
			Max.Set(pp);
		}

		/// <summary>
		/// 最小値設定
		/// </summary>
		/// <param name="pp">XYZに入っている値を設定</param>
		public void SetMin(ClsXYZ pp)
		{
			Min.Set(pp);
		}

		/// <summary>
		/// 最大値･最小値を検査して高い値･低い値を設定する
		/// </summary>
		/// <param name="pp">XYZに入っている値を設定・検査</param>
		public void ChkMaxMin(ClsXYZ pp)
		{
			Max.chkMax(pp);
			Min.chkMin(pp);
		}

		/// <summary>
		/// 最大値･最小値を検査して高い値･低い値を設定する
		/// </summary>
		/// <param name="pp">XYZに入っている値を設定・検査</param>
		public void ChkMaxMin(ClsMaxMin pp)
		{
			Max.chkMax(pp.Max);
			Min.chkMin(pp.Min);
		}

		/// <summary>
		/// 数値の入ったクラスを比較して同じだったら 0 、どっちかの値がでかかったら 1 、どっちかの値が 小さかったら -1 を返す
		/// </summary>
		/// <param name="dat">比較するクラス</param>
		/// <returns> 同じだったら 0 、どっちかの値がでかかったら 1 、どっちかの値が 小さかったら -1 </returns>
		public int Chk(ClsMaxMin dat)
		{
			int rtn = -1;
			if ((this.Max.x == dat.Max.x) && (this.Max.y == dat.Max.y) && (this.Max.z == dat.Max.z))
			{
				if ((this.Min.x == dat.Min.x) && (this.Min.y == dat.Min.y) && (this.Min.z == dat.Min.z))
				{
					rtn = 0;
				}
			}
			if (rtn == -1)
			{
				if (this.Max.x < dat.Max.x)
				{
					rtn = 1;
				}
				else if (this.Max.y < dat.Max.y)
				{
					rtn = 1;
				}
				else if (this.Max.z < dat.Max.z)
				{
					rtn = 1;
				}
				else if (this.Min.x > dat.Min.x)
				{
					rtn = 1;
				}
				else if (this.Min.y > dat.Min.y)
				{
					rtn = 1;
				}
				else if (this.Min.z > dat.Min.z)
				{
					rtn = 1;
				}
			}
			return rtn;
		}

	}
}
