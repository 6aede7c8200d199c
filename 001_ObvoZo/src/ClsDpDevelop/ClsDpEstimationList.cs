/*
 * An ArrayList of ClsDpEstimation entries plus the shared 200 by 200 ClsPpLen matrix and weights
 * used to score them. Set(pMat, alf, bet) should come first, since the scoring Set overloads hand
 * pLenMat, alfa and beta to each new entry.
 */
using System;
using System.Collections;
using ObvoZo.ClsFile;

namespace ObvoZo.ClsDpDevelop
{
	/// <summary>
	/// 比較用 
	/// </summary>
	public class ClsDpEstimationList : ArrayList
	{
		public const	int	Max	= 200;

		//基本長さのマトリックス
		public ClsPpLen[,]		pLenMat = new ClsPpLen[Max,Max];

		public	double			alfa = 0.1;			//下パターン
		public	double			beta = 0.9;			//上パターン

		public ClsDpEstimationList()
		{
		}
        public void Init()
        {
            Clear();
        }
/// <summary>
/// 存在すれば　入力しない
/// </summary>
/// <param name="nList"></param>
public void AddCheckLmat(ClsDpEstimationList nList)
{
     bool	bRet;
     // Each candidate is checked against the list as it grows, so duplicates inside nList are
     // dropped as well; the comparison is ordinal on lMat only.
     foreach( ClsDpEstimation sD in nList )
     {
         bRet = ExistInListLmat(sD);
         if( ! bRet )
         {
             Add( sD );
         }
     }
}
/// <summary>
/// リスト内に存在するか
/// </summary>
/// <param name="obj"></param>
/// <returns></returns>
public bool ExistInListLmat(ClsDpEstimation obj)
{
     bool	bRet = false;
     foreach( ClsDpEstimation sD in this )
     {
         if( sD.lMat.Equals( obj.lMat ) )
         {
             bRet = true;
             break;
         }
     }
     return bRet;
}
		/// <summary>
		/// 基本をセットする
		/// </summary>
		/// <param name="pMat"></param>
		/// <param name="alf"></param>
		/// <param name="bet"></param>
		public void Set(ClsPpLen[,] pMat,double alf,double bet)
		{
			this.alfa	= alf;
			this.beta	= bet;
			for( int i=0; i<Max; i++ )
			{
				for( int j=0; j<Max; j++ )
				{
					// Copies element references only, and pMat must be at least 200 by 200 or
					// indexing throws.
					this.pLenMat[i,j]	= pMat[i,j];
				}
			}
		}//end Set()
		public void Set(ArrayList lMatList,double ll)
		{

			foreach(string str in lMatList)
			{
				ClsDpEstimation	sD = new ClsDpEstimation();
				sD.Set(str,ll,alfa,beta,pLenMat);
				Add(sD);
			}
		}
		public void Set(string str,double ll)
		{		
			ClsDpEstimation	sD = new ClsDpEstimation();
			sD.Set(str,ll,alfa,beta,pLenMat);
			Add(sD);
		}
		public void Set(ArrayList strList)
		{
			foreach(string str in strList)
			{
				// Entries built here are parsed but not scored, so val stays 0.
				ClsDpEstimation	sD = new ClsDpEstimation();
				sD.Set(str);
				Add(sD);
			}
		}
		/// <summary>
		/// リスト同士の情報の相互　(追加)
		/// </summary>
		/// <param name="dList"></param>
		public void Set(ClsDpEstimationList dList)
		{
			// Appends the same entry objects without checking for duplicates.
			foreach(ClsDpEstimation dE in dList)
			{
				this.Add( dE );
			}
		}
	}
}
