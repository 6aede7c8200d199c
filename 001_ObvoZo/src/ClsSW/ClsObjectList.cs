/*
 * Keeps a list of point lists (ClsXYZList polylines) and arranges them into connected chains.
 * GetSort first groups the lists by shared end points (GetSort2), then turns each one so that its
 * start meets the previous end (GetSort3). Other members flatten the chain into one point list,
 * split a polyline at points found in another list, or write points to a text file and open it.
 */
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Drawing2D;
using ObvoZo.Cls3D;
using ObvoZo.Cls2D;

using ObvoZo.ClsNC;
using ObvoZo.ClsSW;

namespace ObvoZo.ClsSW
{
	public class ClsObjectList : ArrayList
	{
		public void	Init()
		{
			Clear();
		}
		
		/// <summary>
		/// Packs the array as x,y,z triples into one new polyline, so its length must be a multiple
		/// of 3.
		/// </summary>
		public void	Set(double[] obj)
		{
			ClsXYZList cList = new ClsXYZList();
			int	mx = obj.Length;
			
			for(int ii=0;ii<mx;ii+=3)
			{
				ClsXYZ	oo = new ClsXYZ();
				oo.x = obj[ii+0];
				oo.y = obj[ii+1];
				oo.z = obj[ii+2];
				
				cList.Add(oo);
			}
			Add(cList);
		}
		
		public void	Set(ClsObjectList oList)
		{
			// Adds the same polyline objects, not copies.
			foreach(ClsXYZList	cList	in	oList) Add(cList);
		}
		
		/********************************************/
		/*	ソート							*/
		/********************************************/
		public ClsObjectList	GetSort()
		{
			ClsObjectList	sList	= GetSort2();
			ClsObjectList	oList	= sList.GetSort3();
			
			return	oList;
		}
		
		
		/// <summary>
		/// Needs at least one list. The first list is reversed when ChkEdgePoint of the second list
		/// against its start is nonzero; after that, each list is reversed when ChkEdgePoint
		/// returns 2, and the current end point moves to that list's end.
		/// </summary>
		public ClsObjectList	GetSort3()
		{
			ClsObjectList	cList	= new ClsObjectList();
			int	mx	= this.Count;
			
			/* 最初のデータの始点と次の終点が繋がっているか	*/
			ClsXYZList	oList0	= (ClsXYZList)this[0];
			ClsXYZList	oList1	= (mx>1) ? (ClsXYZList)this[1] : null;
			
			int	kk	= (oList1!=null) ? oList1.ChkEdgePoint(oList0.GetSartP()) : 0;
			
			if(kk>0)
			{
				oList0	= oList0.ExchangeSE();
			}
			cList.Add(oList0);
			
			ClsXYZ	cPP	= oList0.GetEndP();
			
			for(int ii=1;ii<mx;ii++)
			{
				ClsXYZList	oList		= (ClsXYZList)this[ii];
				kk	= oList.ChkEdgePoint(cPP);
				
				if(kk==2)	oList	= oList.ExchangeSE();
				
				cList.Add(oList);
				cPP	= oList.GetEndP();
			}
			
			return	cList;
		}
		
		/*	どれが続いているのか	*/
		private	ClsObjectList	GetSort2()
		{
			ClsObjectList	oList	= new ClsObjectList();
			ClsObjectList	cList	= new ClsObjectList();
			
			oList.Set(this);
			ClsXYZList	aList	= (ClsXYZList)oList[0];
			cList.Add(aList);
			oList.RemoveAt(0);
			ClsXYZ	pp	= aList.GetEndP();
			ClsXYZ	sp	= aList.GetSartP();
			
			do
			{
				int	mx	= oList.Count;
				if(mx>0)
				{
					int	oo	= oList.GetNoNextList(pp);
					
					if(oo>=0)
					{
						ClsXYZList	nList	= (ClsXYZList)oList[oo];
						cList.Add(nList);
						oList.RemoveAt(oo);
						
						if(nList.GetSartP().IsSame(pp))	pp	= nList.GetEndP();
						else	pp	= nList.GetSartP();
					}
					else
					{
						oo	= oList.GetNoNextList(sp);
						if(oo<0)	break;
						
						ClsXYZList	nList	= (ClsXYZList)oList[oo];
						cList.Insert(0, nList);
						oList.RemoveAt(oo);
						
						if(nList.GetSartP().IsSame(sp))	sp	= nList.GetEndP();
						else	sp	= nList.GetSartP();
					}
				}
			}while(oList.Count>0);
			return	cList;
		}
		
		/// <summary>
		/// Index of the first list whose start or end IsSame as pp, or -1.
		/// </summary>
		public int	GetNoNextList(ClsXYZ pp)
		{
			int	noIndx	= -1;
			int	cnt		= 0;
			
			foreach(ClsXYZList	cList	in	this)
			{
				
				ClsXYZ	ss	= cList.GetSartP();
				ClsXYZ	ee	= cList.GetEndP();
				
				if(ss.IsSame(pp))		noIndx	= cnt;
				else if(ee.IsSame(pp))	noIndx	= cnt;
				if(noIndx != -1)	break;
				
				cnt++;
			} 
			return	noIndx;
		}
		
		
		/// <summary>
		/// Takes the start of the first list once, then every point after index 0 of each list,
		/// because each list's first point repeats the previous end. E.g. [A,B] and [B,C] give
		/// [A,B,C].
		/// </summary>
		public ClsXYZList	GetXyzList()
		{
			ClsXYZList	cList	= new ClsXYZList();
			int	cnt		= 0;
			
			ClsXYZ	ss	= new ClsXYZ();
			
			foreach(ClsXYZList	cc	in	this)
			{
				
				ss	= cc.GetSartP();
				if(cnt==0)	cList.Add(ss);
				cnt++;
				
				int	mx	= cc.Count;
				for(int ii=1;ii<mx;ii++)
				{
					ClsXYZ	oo	= (ClsXYZ)cc[ii];
					cList.Add(oo);
				}
			}
			
			return	cList;
		}

		/// <summary>
		/// Writes one "start,end" line per list to strFlnm, then opens the file in Notepad.
		/// </summary>
		public void	GetStartEndData(string strFlnm)
		{
			ArrayList	strList	= new ArrayList();
			
			foreach(ClsXYZList	cList	in	this)
			{
				int	mx	= cList.Count;
				ClsXYZ	ss	= (ClsXYZ)cList[0];
				ClsXYZ	ee	= (ClsXYZ)cList[mx-1];
				
				string	strBuf	= ss.toString3() +","+ee.toString3();
				
				strList.Add(strBuf);
			}
			
			ClsSystem.PutStringData(strFlnm, strList);
			System.Diagnostics.Process.Start("Notepad.exe", strFlnm);
		}

		/// <summary>
		/// One point per line, with an empty line after each list.
		/// </summary>
		public void	ListOut(string strFlnm)
		{
			ArrayList		strList	= new ArrayList();

			foreach(ClsXYZList cList in this)
			{
				foreach(ClsXYZ pp in cList)
				{
					string	strBuf	= pp.toString();
					strList.Add(strBuf);
				}
				strList.Add("");
			}
			
			ClsSystem.PutStringData(strFlnm, strList);
			System.Diagnostics.Process.Start("NotePad.Exe", strFlnm);
		}

		
		/// <summary>
		/// Cuts dList at every point that also appears in pList, putting the cut point at the end
		/// of one piece and the start of the next. E.g. [A,B,C,D] with B and D in pList gives [A,B]
		/// and [B,C,D]; the last piece, just [D], is kept only if there are no other pieces.
		/// </summary>
		public ClsObjectList	Divide(ClsXYZList	dList,	ClsObjectList	pList)
		{
			ClsObjectList	fList	= new ClsObjectList();
			ClsXYZList		oList	= new ClsXYZList();
			foreach(ClsXYZ ss in dList)
			{
				oList.Add(ss);
				int	ex	= pList.ExistSamePoint(ss);
				if(ex!=-1 && oList.Count>1)
				{
					fList.Add(oList);
					oList	= new ClsXYZList();
					oList.Add(ss);
				}	
			}
			if(oList.Count>1 || (oList.Count>0 && fList.Count==0)) fList.Add(oList);
		
			return	fList;
		}
		
		
		/// <summary>
		/// Returns the point's index inside the first list that holds it, not the index of the
		/// list, so a match at the head of any list gives 0; -1 if none.
		/// </summary>
		public int	ExistSamePoint(ClsXYZ	pp)
		{
			int	ii = -1;
			foreach(ClsXYZList cList in this)
			{
				int	k=0;
				foreach(ClsXYZ	cc in cList)
				{
					if(cc.Same(pp))
					{
						ii = k;
						return	ii;
					}
					k++;
				}
			}
			return	ii;
		}
	}
}
