/*
 * Scores a string of '0' and '1' characters as a path through a ClsPpLen matrix and derives
 * neighbouring strings from it. Each '1' steps the row index and each '0' the column index, and
 * the value of every visited cell is summed into val. Set0 and Set1 flip one chosen character, and
 * the list builders repeat this to reach strings a given number of flips away, with
 * ClsDpEstimationList dropping duplicates. GetCheckSatus fills lChk, which GetCheckPlate reads to
 * fill pChk, which CheckP and CheckPchg0 count, so they must run in that order.
 */
using System;

using ObvoZo.ClsFile;

namespace ObvoZo.ClsDpDevelop
{
	/// <summary>
	/// 展開評価 1加工１回のくだり
	/// 証明図
	/// </summary>
	public class ClsDpEstimation
	{
		public string	lMat = "";	//Mat
		public string	lChk = "";	//check
		public string	pChk = "";	//check
		/// <summary>
		/// Cached count of '1' in lMat, refreshed only by SetStr and Set(string); Set0 and Set1
		/// copy the source count unchanged, so it is stale on their results.
		/// </summary>
		public int		ct1 = 0;	//１の個数
		public double	val = 0;

		public ClsDpEstimation()
		{
		}
		/// <summary>
        /// 初期化
        /// </summary>
		public void Init()
		{
			lMat	= "";
			ct1		= 0;
			val		= 0;
		}//end Init()
		public void Set(ClsDpEstimation obj)
		{
			lMat 	= obj.lMat;
			ct1		= obj.ct1;
			val		= obj.val;
		}//end Set()
		public void Set(string lmat,double ll,double alfa,double beta,ClsPpLen[,] pLenMat)
		{
			lMat		= lmat;

			int	ct = lmat.Length;
			int	CtU = 0;
			int	CtD = 0;
			// The start cell counts before any step, so n characters sum n + 1 cells: "10" visits
			// [0,0], [1,0], then [1,1]. The matrix needs more rows than the string has ones and
			// more columns than it has zeros, or indexing throws.
			double	val = pLenMat[CtU,CtD].GetValue(ll,alfa,beta);
			char	chMat;
			for( int i=0; i<ct; i++ )
			{
				chMat = lmat[i];
				if( chMat == '1' )
				{
					CtU++;
				}
				
				if( chMat == '0' )
				{
					CtD++;
				}
				val	+= pLenMat[CtU,CtD].GetValue(ll,alfa,beta);
			}
			this.val	= val;
		}//end Set()
		public void SetStr(string str)
		{
			lMat	= str;
			ct1	= this.GetCt();
			val		= 0;
		}//end Set()
		public void Set(string str)
		{
			string [] sd = str.Split(new Char [] {','});

			// With a comma, only the text before it is kept; the count of ones is taken from that
			// text.
			if( sd.Length > 1 )
			{
				lMat 	= sd[0];
				ct1		= this.GetCt();
									
			}
			else
			{
				lMat 	= sd[0];
				ct1		= this.GetCt();

			}
			val = 0;
		}//end Set()
		/// <summary>
		/// 評価値を取る
		/// </summary>
		/// <param name="ll"></param>
		/// <param name="alfa"></param>
		/// <param name="beta"></param>
		/// <param name="pLenMat"></param>
		public void SetValue(double ll,double alfa,double beta,ClsPpLen[,] pLenMat)
		{
			int	ct = lMat.Length;
			int	CtU = 0;
			int	CtD = 0;
			double	val = pLenMat[CtU,CtD].GetValue(ll,alfa,beta);
			char	chMat;
			for( int i=0; i<ct; i++ )
			{
				chMat = lMat[i];
				if( chMat == '1' )
				{
					CtU++;
				}
				
				if( chMat == '0' )
				{
					CtD++;
				}
				val	+= pLenMat[CtU,CtD].GetValue(ll,alfa,beta);
			}
			this.val	= val;
		}//public void SetValue(double ll,double alfa,double beta,ClsPpLen[,] pLenMat)
		/// <summary>
		/// 1の数を数える
		/// </summary>
		/// <returns></returns>
		public int GetCt()
		{
			int	ct = lMat.Length;
			int	Ct1 = 0;
			char	chMat;
			for( int i=0; i<ct; i++ )
			{
				chMat = lMat[i];
				if( chMat == '1' )
				{
					Ct1++;
				}
			}
			return( Ct1 );
		}
		/// <summary>
		/// #1文字のみを変更する　(+-1せられているとの条件が必要)
		/// </summary>
		/// <returns></returns>
		public ClsDpEstimation Set0(int no)
		{
			ClsDpEstimation	sd = new ClsDpEstimation();
			sd.Set(this);

			string	strMat = "";
			int		ct = lMat.Length;
			int		ct1 = 0;
			char	c0 = '0';
			char	chMat;
			for( int i=0; i<ct; i++ )
			{
				chMat = lMat[i];
				if( chMat == '1' )
				{
					// no is a zero-based index among the ones only: "1101" with no 1 becomes
					// "1001", and a no at or past the count of ones leaves the string unchanged.
					if( ct1 == no )
					{
						chMat	= c0;
					}
					ct1++;
				}
				strMat	+= chMat;
			}
			sd.lMat	= strMat;
			return sd;
		}
		/// <summary>
		/// #1文字のみを変更する　(+-1せられているとの条件が必要)
		/// </summary>
		/// <returns></returns>
		public ClsDpEstimation Set1(int no)
		{
			ClsDpEstimation	sd = new ClsDpEstimation();
			sd.Set(this);

			string	strMat = "";
			int		ct = lMat.Length;
			int		ct0 = 0;
			char	c1 = '1';
			char	chMat;
			for( int i=0; i<ct; i++ )
			{
				chMat = lMat[i];
				if( chMat == '0' )
				{
					if( ct0 == no )
					{
						chMat	= c1;
					}
					ct0++;
				}
				strMat	+= chMat;
			}
			sd.lMat	= strMat;
			return sd;
		}
		/// <summary>
		/// 一文字変更した文字列リストを返す
		/// </summary>
		/// <returns></returns>
		public ClsDpEstimationList GetList1CharSet0()
		{
			ClsDpEstimationList	sList = new ClsDpEstimationList();
			// Loops over the cached ct1, so the string must have been loaded through Set(string)
			// or SetStr; after Set(string, ...) ct1 is 0 and the list is empty.
			for( int i=0; i<this.ct1; i++ )
			{
				ClsDpEstimation	sd = this.Set0(i);
				sList.Add(sd);
			}
			return sList;
		}
		/// <summary>
		/// 文字列リストから、一文字変更した文字列リストを返す　
		/// </summary>
		/// <param name="strA"></param>
		/// <returns></returns>
		public ClsDpEstimationList GetList1CharSet0(string strA)
		{
			ClsDpEstimation sD = new ClsDpEstimation();
			sD.Set(strA);
			ClsDpEstimationList	sList = sD.GetList1CharSet0();
			return sList;
		}
		/// <summary>
		/// 一文字変更した文字列リストを返す
		/// </summary>
		/// <returns></returns>
		public ClsDpEstimationList GetList1CharSet1()
		{
			ClsDpEstimationList	sList = new ClsDpEstimationList();
			// Splitting on '0' yields one more piece than there are zeros: "1010" gives three
			// pieces and so two zeros.
			int	ct0 = this.lMat.Split('0').Length - 1;
			for( int i=0; i<ct0; i++ )
			{
				ClsDpEstimation	sd = this.Set1(i);
				sList.Add(sd);
			}
			return sList;
		}
		/// <summary>
		/// 文字列リストから、一文字変更した文字列リストを返す　
		/// </summary>
		/// <param name="strA"></param>
		/// <returns></returns>
		public ClsDpEstimationList GetList1CharSet1(string strA)
		{
			ClsDpEstimation sD = new ClsDpEstimation();
			sD.Set(strA);
			ClsDpEstimationList	sList = sD.GetList1CharSet1();
			return sList;
		}
		/// <summary>
		/// No回の文字の変更をしたデータ
		/// </summary>
		/// <param name="strMat"></param>
		/// <param name="No"></param>
		/// <returns></returns>
		public ClsDpEstimationList GetListNoCharSet0(string strMat,int No)
		{
			ClsDpEstimationList	sList;

			{
				sList = GetList1CharSet0(strMat);
			}
			// Each pass flips one more character in every entry, re-parsing each string so ct1 is
			// fresh, and keeps only new results: "111" with No 2 gives 011, 101, 110, then 001,
			// 010, 100. A No of 1 or less returns the single-flip list.
			for( int i=1; i< No; i++ )
			{
				ClsDpEstimationList	tempList = new ClsDpEstimationList();
				// The current entries are moved to a copy before clearing, because sList is
				// rebuilt while they are enumerated and changing an ArrayList during foreach
				// throws.
				tempList.Set(sList);
				sList.Clear();
				foreach( ClsDpEstimation sD in tempList )
				{
					ClsDpEstimationList	ttList = GetList1CharSet0(sD.lMat);
					sList.AddCheckLmat( ttList );
				}
			}
			return sList;
		}
		/// <summary>
		/// No回の文字の変更をしたデータ
		/// </summary>
		/// <param name="strMat"></param>
		/// <param name="No"></param>
		/// <returns></returns>
		public ClsDpEstimationList GetListNoCharSet1(string strMat,int No)
		{
			ClsDpEstimationList	sList;

			{
				sList = GetList1CharSet1(strMat);
			}
			for( int i=1; i< No; i++ )
			{
				ClsDpEstimationList	tempList = new ClsDpEstimationList();
				tempList.Set(sList);
				sList.Clear();
				foreach( ClsDpEstimation sD in tempList )
				{
					ClsDpEstimationList	ttList = GetList1CharSet1(sD.lMat);
					sList.AddCheckLmat( ttList );
				}
			}
			return sList;
		}
		/// <summary>
		/// デバックデータ格納
		/// </summary>
		/// <returns></returns>
		public string GetCheckSatus(int Row,int Col,ClsPpLen[,] pLenMat)
		{
			int		ct			= lMat.Length;
			int		CtU			= 0;
			int		CtD			= 0;
			lChk				= "";
			// Records each cell's vector type before stepping, so lChk has one entry per
			// character; indices wrap to 0 at Row and Col, unlike the unbounded path in SetValue.
			for( int i=0; i<ct; i++ )
			{
				int VType	= pLenMat[CtU,CtD].PpVector.GetVtype();
				lChk += VType.ToString();

				char	chMat = lMat[i];
				if( chMat == '1' )
				{
					CtU++;
					if( CtU >= Row  )
					{
						CtU = 0;
					}
				}
				if( chMat == '0' )
				{
					CtD++;	
					if( CtD >= Col )
					{
						CtD = 0;
					}
				}
			}
			return lChk;
		}
		/// <summary>
		/// デバックデータ格納　同体積の可能性の有無
		/// 横縦長さが等しくなる可能性のある点に着目している。外周上で起こりえる点
		/// </summary>
		/// <param name="Row"></param>
		/// <param name="Col"></param>
		/// <returns></returns>
		public string GetCheckPlate(int Row,int Col)
		{
			int		strLength	= lMat.Length;
			pChk				= "";
			for( int i=0; i<strLength; i++ )
			{
				int	next	= i - 1;
				if( next < 0 )		next	+= strLength;

				char	c1		= lMat[i];
				char	n1		= lMat[next];
				char	check	= lChk[i];

				char	disible = '1';	//可能性あり

				// A position is marked '0' only when the check digit fits the pair of current and
				// previous character, the first pairing with the last: 3 for 00, 1 for 0 after 1,
				// 2 for 1 after 0, 0 for 11; any other character counts as '1'. lChk needs one
				// digit per position.
				if( c1 == '0' )
				{
					if( n1 == '0' )
					{
						if( check	== '3' )
						{
							disible 			= '0';	//差無し
						}
					}
					else
					{
						if( check	== '1' )
						{
							disible 			= '0';	//差無し
						}
					}
				}
				else
				{
					if( n1 == '0' )
					{
						if( check	== '2' )
						{
							disible 			= '0';	//差無し
						}
					}
					else
					{
						if( check	== '0' )
						{
							disible 			= '0';	//差無し
						}
					}
				}
				pChk += disible;
			}
			return pChk;
		}
		/// <summary>
		///  pChk の 1の数を数える
		/// </summary>
		/// <returns></returns>
		public int CheckP()
		{
			int	ctMax = pChk.Length;
			int	ct = 0;
			for( int i=0; i<ctMax; i++ )
			{
				char	c = pChk[i];
				if( c == '1' )	ct++;
			}
			return ct;
		}
		/// <summary>
		/// 差分を数える
		/// </summary>
		/// <returns></returns>
		public int CheckPchg0()
		{
			int	ctMax = pChk.Length;
			int	ct = 0;
			
			for( int i=0; i<ctMax; i++ )
			{
				char	cKisoMat	= this.lMat[i];
				char	c			= pChk[i];
				// Counts positions where both pChk and lMat hold '1'; lMat must be at least as
				// long as pChk.
				if( c == '1' && cKisoMat == '1'  )	ct++;
			}
			return ct;
		}

	}
}
