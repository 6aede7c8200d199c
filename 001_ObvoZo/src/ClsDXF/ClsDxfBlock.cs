/*
 * Holds one DXF block: its name, base point and list of entities. DxfSet fills the name and base
 * point from group code and value pairs. SetBlock parses a whole string list through ClsDXF and
 * copies the resulting block into this instance. GetVectorFig then converts the stored entities
 * into one ClsVectorFig, and Init clears everything so an instance can be reused.
 */
using System.Collections;

using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsDXF
{
	/// <summary>
	/// DXF ブロック情報
	/// </summary>
	public class ClsDxfBlock
	{
		public string			Name = "";
		public ClsXYZ			Sp	= new ClsXYZ();
		

		public ClsDxfList		dList	= new ClsDxfList();

		public ClsDxfBlock()
		{
		}

		public void Init()
		{
			Name = "";
			Sp.Init();
			dList.Clear();
		}
		/// <summary>
		/// Group code 2 sets the name and codes 10, 20 and 30 set the base point's x, y and z; any
		/// other code is ignored. Returns this so a parser can keep feeding the same block.
		/// </summary>
		public ClsDxfBlock DxfSet(int no ,string str)
		{
			int	No = no;
			switch( No )
			{
				//ブロック名
				case 2:
					Name		= str;		
					break;
				//ブロック基点
				case 10:
					Sp.x = ClsValue.StrToDouble( str );	
					break;
				case 20:
					Sp.y = ClsValue.StrToDouble( str );	
					break;
				case 30:
					Sp.z = ClsValue.StrToDouble( str );	
					break;
			} // switch
			return this;
		} // public

		/// <summary>
		/// ブロック群を取り出す
		/// </summary>
		/// <param name="sw"></param>
		/// <param name="strList"></param>
		public void SetBlock(int sw, System.Collections.ArrayList strList)
		{
			ClsDXF	dxf = new ClsDXF();

			ClsDxfList	DxfList = dxf.GetDxfData2(1 ,sw,  strList);	//データを取り込む　有効は１
			ClsDxfBlock	Csdx	= new ClsDxfBlock();

			Csdx = DxfList.GetBlockData();//→　クラスをセット(ブロック群)

			// Copies into the existing fields rather than replacing this object, so anyone holding
			// this block sees the new data.
			this.Set(Csdx);				//ブロック群格納
		} // public
		/// <summary>
		/// ブロックデータセット
		/// </summary>
		/// <param name="obj"></param>
		public void Set(ClsDxfBlock obj)
		{
			Name	= obj.Name;
			Sp.Set( obj.Sp );

			dList.Set( obj.dList);	//ブロック情報リストをコピーする
		} // public

		/// <summary>
		/// ベクトルデータを取り出す
		/// </summary>
		/// <returns></returns>
		public ClsVectorFig GetVectorFig()
		{
			ClsVectorFig	V = new ClsVectorFig();
			foreach( object obj in dList)
			{
				// Dispatch is on the exact full type name, so an entity class that is renamed,
				// moved to another namespace or derived from one of these falls through and is
				// skipped like any unlisted type.
				switch( obj.GetType().ToString() )
				{
					case "ObvoZo.ClsDXF.ClsDxfPoint":
					{
						ClsDxfPoint	d =(ClsDxfPoint)obj;
						V.Add( d.GetPoint() );
					}
						break;
					case "ObvoZo.ClsDXF.ClsDxfLine":
					{
						ClsDxfLine	d = (ClsDxfLine)obj;
						V.Add( d.GetLine() );
					}
						break;
					case "ObvoZo.ClsDXF.ClsDxfArc":
					{
						ClsDxfArc	d = (ClsDxfArc)obj;
						V.Add( d.GetArc() );
					}
						break;
					case "ObvoZo.ClsDXF.ClsDxfLwPolyLine":
					{
						ClsDxfLwPolyLine	d = (ClsDxfLwPolyLine)obj;
						V.AddList( d.GetVectorFig() );
					}
						break;
					case "ObvoZo.ClsDXF.ClsDxfPolyLine":
					{
						ClsDxfPolyLine	d = (ClsDxfPolyLine)obj;
					}
						break;
					case "ObvoZo.ClsDXF.ClsDxfSolid":
					{
						ClsDxfSolid	d = (ClsDxfSolid)obj;
						V.AddList( d.GetSolid() );
					}
						break;
					case "ObvoZo.ClsDXF.ClsDxfSpline":
					{
						ClsDxfSpline	d = (ClsDxfSpline)obj;
						V.AddList( d.GetVectorFigA(0) );
					}
						break;
					case "ObvoZo.ClsDXF.ClsDxfText":
					{
						ClsDxfText	d = (ClsDxfText)obj;
						V.Add( d.GetText() );
					}
						break;
					case "ObvoZo.ClsDXF.ClsDxfMtext":
					{
						ClsDxfMtext	d = (ClsDxfMtext)obj;
						V.Add( d.GetText() );
					}
						break;
					case "ObvoZo.ClsDXF.ClsDxfVertex":
					{
						ClsDxfVertex	d = (ClsDxfVertex)obj;
					}
						break;
				} // switch
			} // foreach
			return V;
		} // public
    } // public
}
