/*
 * Pairs every point of pList with every point of qList, appends a ClsPpLen with both indices for
 * each pair, and tracks the pairs with the smallest and largest Len.
 */
using System.Collections;
using System.Windows.Forms;
using ObvoZo;
using ObvoZo.Cls2D;

namespace ObvoZo.ClsDpDevelop
{
	/// <summary>
	/// ClsPpLenList の概要の説明です。
	/// </summary>
	public class ClsPpLenList:ArrayList
	{
		public ClsXYZList pList=new ClsXYZList();
		public ClsXYZList qList=new ClsXYZList();
		public ClsPpLen PtMin=new ClsPpLen();
		public ClsPpLen PtMax=new ClsPpLen();

		public void GetMinMax()
		{
			int cnt=0;
			int i=0;
			foreach(ClsXYZ pdat in pList)
			{
				int j=0;
				foreach(ClsXYZ qdat in qList)
				{
					ClsPpLen PpLen=new ClsPpLen();
					PpLen.Set(i,pdat,j,qdat);
					Add(PpLen);
					// The first pair seeds both extremes, and ties keep the earlier pair; with
					// either list empty nothing is added and PtMin and PtMax stay untouched.
					if(cnt==0)
					{
						PtMin.Set(PpLen);
						PtMax.Set(PpLen);
					}
					else
					{
						if(PtMin.Len>PpLen.Len)
						{
							PtMin.Set(PpLen);
						}
						if(PtMax.Len<PpLen.Len)
						{
							PtMax.Set(PpLen);
						}
					}
					j++;
					cnt++;
				}
				i++;
			}
		}
	}
}
