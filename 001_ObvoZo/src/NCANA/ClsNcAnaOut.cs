/*
 * Turns closed arcs from a figure list into NC position output. Set keeps only arcs whose start
 * and end points coincide, and DataCheck collects their layers, colours and radii into lists and
 * sorts them. GetPosList walks each layer, colour and radius combination, and for each group that
 * has arcs it writes a header line, then a G00 line at each arc centre followed by the group's
 * block from ClsNcAnaSub. Set and DataCheck must run before GetPosList.
 */
using System.Collections;
using System.Windows.Forms;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.NC;
using ObvoZo.ClsVector;
using ObvoZo.Data;
namespace ObvoZo.NCANA
{
	/// <summary>
	/// ClsNcAnaOut の概要の説明です。
	/// </summary>
	public class ClsNcAnaOut
	{
		public ClsVectorFig AnaList=new ClsVectorFig();
		public ClsDataList ColList=new ClsDataList();
		public ClsDataList RrList=new ClsDataList();
		public ClsDataList LayList=new ClsDataList();
		private ClsNcStr NcStr=new ClsNcStr();
		public ClsNcAnaOut( )
		{
			Init();
		}
		public void Init()
		{
			AnaList.Clear();
			ColList.Clear();
			RrList.Clear();
			LayList.Clear();
		}
		public void Set(ClsVectorFig DList)
		{
			foreach(object gobj in DList)
			{
				// The type is matched by its full name string, so only exact ClsArc objects pass,
				// not subclasses.
				if(gobj.GetType().ToString()==ClsSET.ClsFigType.strClsArc)
				{
					ClsArc arc=(ClsArc)gobj;
					if(arc.Sp.IsSame(arc.Ep))
					{
						AnaList.Add(arc);
					}
				}
			}
		}
		public void DataCheck()
		{
			foreach(ClsArc arc in AnaList)
			{
				ClsData Dat=new ClsData();
				Dat.Data=arc.Em.FigColor.ToString();
				ColList.AddChk(Dat);
				ClsData Dat1=new ClsData();
				Dat1.Data=arc.rr.ToString("G17");
				RrList.AddChk(Dat1);
				ClsData Dat2=new ClsData();
				Dat2.Data=arc.Em.Layer.ToString();
				LayList.AddChk(Dat2);
			}
			// The sort methods return new lists, so the fields are reassigned to hold the results.
			ColList=ColList.SortDataInt();
			RrList=RrList.SortDataDouble();
			LayList=LayList.SortDataInt();
		}
		public ArrayList GetPosList()
		{
			ClsVectorFig AnaListwk=new ClsVectorFig();
			AnaListwk.AddList(AnaList);
			ClsNcAnaSub Sub=new ClsNcAnaSub();
			Sub.Set();
			ArrayList NcList=new ArrayList();
			int subno=0;
			foreach(ClsData Layd in LayList)
			{
				foreach(ClsData Cold in ColList)
				{
					foreach(ClsData Ragd in RrList)
					{
						int chk=0;
						foreach(ClsArc arc in AnaListwk)
						{
							int lay=ClsValue.StrToInt(Layd.Data);
							if(arc.Em.Layer==lay)
							{
								int col=ClsValue.StrToInt(Cold.Data);
								if(arc.Em.FigColor==col)
								{
									double r=ClsValue.StrToDouble(Ragd.Data);
									// Exact double equality with the parsed radius; this works
									// because the key was made from the same arc value by
									// ToString("G17"), which round-trips.
									if(arc.rr==r)
									{
										string NcStr="";
										// The header is written once per group, before its first
										// arc; e.g. layer 1, colour 3 and radius 2.5 give "(
										// Lay01, Col03, R2.500)".
										if(chk==0)
										{
											chk++;
											NcStr=DataOut(lay,col,r);
											NcList.Add(NcStr);
										}
										NcStr=NcOut(arc.Cp);
										NcList.Add(NcStr);
										// strSubList needs at least as many entries as there are
										// non-empty groups, or this index fails.
										NcStr=(string)Sub.strSubList[subno];
										NcList.Add(NcStr);
									}
								}
							}
						}
						// subno only advances after a group that produced output, so each
						// non-empty group takes the next block in order.
						if(chk>0)
						{
							subno++;
						}
					}
				}
			}
			return NcList;
		}
		private string DataOut(int lay,int col,double rr)
		{
			string NcStr="";
			NcStr="( Lay"+ lay.ToString("00")+
						", Col"+col.ToString("00")+
						", R"+rr.ToString("0.000")+")";
			return NcStr;
		}
		private string NcOut(ClsXYZ pp)
		{
			// A rapid move to the arc centre in X and Y; no Z word is written.
			string NcStr="G00";
			NcStr+=this.NcStr.ncDataToStrX(3,"X",0,0,pp.x,1,1);
			NcStr+=this.NcStr.ncDataToStrX(3,"Y",0,0,pp.y,1,1);
			return NcStr;
		}
	}
}
