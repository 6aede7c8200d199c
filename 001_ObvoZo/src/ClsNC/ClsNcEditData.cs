/*
 * Holds one NC program line and turns it into drawable geometry in meters, then reads positions
 * and length back in millimetres. A caller first scans the text with ChkAbsInc and ChkGcode to get
 * the modal absolute/incremental mode and motion code. It passes those and the current tool
 * position to Convert, which parses the X/Y/Z/I/J/K words, builds a ClsGLine, ClsGArc or ClsNop
 * into obj, and returns the next position. GetStPos, GetEdPos, Length and SetCol then work on obj,
 * and all but SetCol skip it when stat is StatDelete.
 */
using System;
using System.Windows.Forms;
using ObvoZo;
using ObvoZo.Cls3D;
using ObvoZo.Cls2D;



namespace ObvoZo.ClsNC
{
	/// <summary>
	/// ClsNcEditData の概要の説明です。
	/// </summary>
	public class ClsNcEditData
	{
		/// <summary>
		/// Mode values that ChkAbsInc returns: 1 for G91 (incremental) and 0 for G90 (absolute);
		/// Convert adds the start position only when the mode is 1.
		/// </summary>
		public	const	int NC_INC	=1;
		public	const	int NC_ABS	=0;
		/// <summary>
		/// The NC line text that ChkAbsInc, ChkGcode and Convert scan character by character.
		/// </summary>
		public string	StrNc	= "";
		public string	StrFc	= "";
		public int	Code;
		/// <summary>
		/// Number of the last G word read from StrNc, or the Gcode passed to Convert when the line
		/// has none; GetStPos() and GetEdPos() use the value 2 to tell which arc end is the start.
		/// </summary>
		public	int	Gtype;
		public int NcAI;
		/// <summary>
		/// Geometry built by Convert, a ClsGLine, ClsGArc or ClsNop; the position and length
		/// methods dispatch on its runtime type name.
		/// </summary>
		public	object obj;

		/// <summary>
		/// Edit state; only StatDelete changes behaviour, making the position methods return their
		/// default point and Length return 0.
		/// </summary>
		public int	stat;
		public	const	int	StatNormal	=0;
		public	const	int	StatEdit	=1;
		public	const	int	StatDelete	= -1;

		/// <summary>
		/// ClsNcEditData のコンストラクタ
		/// </summary>
		public ClsNcEditData()
		{
			Init();
		}
		
		public	ClsNcEditData(ClsNcEditData	Obj)
		{
			// Set does not copy stat, so a copy starts at the field default 0, which is
			// StatNormal.
			Set(Obj);
		}
		/************************/
		/* インスタンスの初期化	*/
		/************************/
		public	void	Init()
		{
			StrNc	= "";
			StrFc	= "";
			stat	= StatNormal;
			obj		= null;
		}

		public string toStringNC()
		{
			string	strBuf	= "";

			strBuf	= Gtype.ToString(" 00");

			if(	obj.GetType().ToString() == ClsNcType.strGLine)
			{
				ClsGLine	bb	= (ClsGLine)obj;

				strBuf += bb.Sp.toString();
				strBuf += bb.Ep.toString();
			}
			if(	obj.GetType().ToString() == ClsNcType.strGArc)
			{
				ClsGArc	bb		= (ClsGArc)obj;

				strBuf	+= ",";
				strBuf	+= bb.Rr.ToString();
				strBuf	+= bb.Cp.toString();
				strBuf	+= bb.Sp.toString();
				strBuf	+= bb.Ep.toString();
			}
			return	strBuf;
		}

		public	void	SetCol(int col)
		{
			if(obj!=null)
			{
				if(	obj.GetType().ToString() == ClsNcType.strGLine)
				{
					ClsGLine	bb	= (ClsGLine)obj;
					bb.Col	= col;
				}
				if(	obj.GetType().ToString() == ClsNcType.strGArc)
				{
					ClsGArc	bb		= (ClsGArc)obj;
					bb.Col	= col;
				}
			}
		}

		/// <summary>
		/// Copies the fields, and makes a fresh copy of a ClsGLine or ClsGArc in obj so that the
		/// two instances do not share that geometry; any other obj type stays shared by reference.
		/// </summary>
		public	void	Set(ClsNcEditData	Obj)
		{
			StrNc	= Obj.StrNc;
			StrFc	= Obj.StrFc;
			
			Code	= Obj.Code;
			Gtype	= Obj.Gtype;
			
			NcAI	= Obj.NcAI;
			
		
			obj		= Obj.obj;
			
			if(	Obj.obj != null && Obj.obj.GetType().ToString() == ClsNcType.strGLine)
			{
				ClsGLine	bb	= new	ClsGLine();
				bb.Set((ClsGLine)Obj.obj);
				obj = bb;
			}
			if(	Obj.obj != null && Obj.obj.GetType().ToString() == ClsNcType.strGArc)
			{
				ClsGArc	bb		= new	ClsGArc();
				bb.Set((ClsGArc)Obj.obj);
				obj = bb;
			}

		}

		/// <summary>
		/// Returns 1 if the line has a G91 word, 0 if it has a G90 word, else the AbsInc passed in,
		/// so the mode carries over from earlier lines. E.g. "G91G01X5" gives 1, since G01 neither
		/// sets nor clears the result. As a side effect Gtype is left at the last G number in the
		/// line.
		/// </summary>
		public	int	ChkAbsInc(int	AbsInc)
		{
			int	mj		= 0;
			int	retAbsInc	= -1;

			int	mx	= StrNc.Length;
			for(int ii=0;ii<mx;ii++)
			{
				int	vv	= StrNc[ii];

				if(vv == 'G')
				{
					string	mBuf	= GetNumData(ii,StrNc);
					Gtype	= ClsValue.StrToInt(mBuf);
					mj		= 1;
				}
				if(mj>0)
				{
					if(Gtype == 91)	retAbsInc	= 1;
					
					if(Gtype == 90)	retAbsInc	= 0;
				}
				if(retAbsInc		== -1	)	retAbsInc	= AbsInc;
			}
			if(retAbsInc	== -1	)	retAbsInc	= AbsInc;
			return retAbsInc;
		}
		
		/// <summary>
		/// Returns the last G number from 0 to 4 in the line, else the Gcode passed in; other G
		/// numbers such as 90 leave it unchanged. E.g. "G90G02X1" with Gcode 1 returns 2.
		/// </summary>
		public	int	ChkGcode(int	Gcode)
		{
			int	mj		= 0;

			int	mx	= StrNc.Length;
			for(int ii=0;ii<mx;ii++)
			{
				int	vv	= StrNc[ii];

				if(vv == 'G')
				{
					string	mBuf	= GetNumData(ii,StrNc);
					
					Gtype	= ClsValue.StrToInt(mBuf);
					
					mj		= 1;
				}
				if(mj>0)
				{
					if(Gtype == 0)	Gcode	= 0;
					if(Gtype == 1)	Gcode	= 1;
					if(Gtype == 2)	Gcode	= 2;
					if(Gtype == 3)	Gcode	= 3;
					if(Gtype == 4)	Gcode	= 4;
				}
			}
			return Gcode;
		}
						
		/*	ここから変換	*/
		public	ClsXYZ Convert(int	AbsInc,int Gcode,ClsXYZ sp)
		{
			ClsXYZ	np	= new	ClsXYZ();
			ClsXYZ	ip	= new	ClsXYZ();	

			np.Set(sp);
			ip.Set(sp);

			string	mBuf	= "";
			
			Gtype	= Gcode;

			int	fd	=	0;

			#region ncbuf
			int	mx	= StrNc.Length;
			for(int ii=0;ii<mx;ii++)
			{
				int	vv	= StrNc[ii];

				switch (vv) {
					case 72:break; /* H	*/
					case 71:	/* G */
						mBuf	= GetNumData(ii,StrNc);
						Gtype	= ClsValue.StrToInt(mBuf);
						fd		= 1;
						break;
					
					case 88:	/* X */
						mBuf	= GetNumDataP(ii,StrNc);
						np.x	= ClsValue.StrToDouble(mBuf);
						if(AbsInc==1)	np.x	+= sp.x;
						fd		= 1;
						break;
					
					case 89:	/* Y */
						mBuf	= GetNumDataP(ii,StrNc);
						np.y	= ClsValue.StrToDouble(mBuf);
						if(AbsInc==1)	np.y	+= sp.y;
						fd		= 1;
						break;
					
					case 90:	/* Z */
						mBuf	= GetNumDataP(ii,StrNc);
						np.z	= ClsValue.StrToDouble(mBuf);
						if(AbsInc==1)	np.z	+= sp.z;
						fd		= 1;
						break;
					
					case 73:	/* I */
						mBuf	= GetNumDataP(ii,StrNc);
						ip.x	= sp.x + ClsValue.StrToDouble(mBuf);
						fd		= 1;
						break;
					
					case 74:	/* J */
						mBuf	= GetNumDataP(ii,StrNc);
						ip.y	= sp.y + ClsValue.StrToDouble(mBuf);
						fd		= 1;
						break;
					
					case 75:	/* K */
						mBuf	= GetNumDataP(ii,StrNc);
						ip.z	= sp.z + ClsValue.StrToDouble(mBuf);
						fd		= 1;
						break;
					default: break;
				}
				
			}
			/*	G90と mmからｍに変換	、	G91は修正	*/
			ClsXYZ	ss	= sp.mmToMeter();
			ClsXYZ	ee	= np.mmToMeter();
			ClsXYZ	cc	= ip.mmToMeter();

			/*	変換でした	*/
			if(fd>0)
			{
				if(Gtype == 92)
				{
					ClsGLine	cLine	= new ClsGLine();
					cLine.Set(ss,ee,9);
					obj = cLine;
				}
				else
				{
					switch(Gcode)
					{
						// G0 lines are built with a different third argument from G1 lines.
						case 0:
							ClsGLine	cLine	= new ClsGLine();
							cLine.Set(ss,ee,6);
							obj = cLine;
							
							break;
						case 1:
							ClsGLine	bLine	= new ClsGLine();
							bLine.Set(ss,ee,9);
							obj = bLine;
							break;
						// G2 stores the arc with its end and start swapped relative to G3;
						// GetStPos() and GetEdPos() swap them back when Gtype is 2.
						case 2:
						{	ClsGArc	cArc	= new ClsGArc();
							cArc.Set(cc,ee,ss,9);
							obj = cArc;}
							break;
						case 3:
						{	ClsGArc	cArc	= new ClsGArc();
							cArc.Set(cc,ss,ee,9);
							obj = cArc;}
							break;
						default:
						{
							Cls2D.ClsNop	cNop	= new Cls2D.ClsNop();
							cNop.Sp.Set(ss);
							obj	=	cNop;}
							break;
					}
				}
				// The returned position is the new end point in millimetres, so it becomes sp for
				// the next line; with no words found, sp comes back unchanged.
				sp	= np;
			}
			/*	どうもやっぱしえらーらしい	*/
			/*	エラーはnopにしましょうね	*/
			else
            {
				Cls2D.ClsNop	cNop	= new Cls2D.ClsNop();
				cNop.Sp.Set(ss);
				obj	=	cNop;
			}
			#endregion
			return sp;
		}
		/// <summary>
		/// Collects the run of digits, '.' and '-' that follows position pp, stopping at the first
		/// other character. E.g. "X-12.5Y" read from the X gives "-12.5".
		/// </summary>
		public	string GetNumDataP(int pp,string  buf)
		{
			string	a	= "";
			
			int	mx	= buf.Length;
			
			for(int ii=pp+1;ii<mx;ii++)
			{
				int	vv	= 0;
				int	cc	= buf[ii];
				
				if(cc==48)		vv	= 1;
				else if(cc==49)	vv	= 1;
				else if(cc==50)	vv	= 1;
				else if(cc==51)	vv	= 1;
				else if(cc==52)	vv	= 1;
				else if(cc==53)	vv	= 1;
				else if(cc==54)	vv	= 1;
				else if(cc==55)	vv	= 1;
				else if(cc==56)	vv	= 1;
				else if(cc==57)	vv	= 1;
				else if(cc==46)	vv	= 1;
				else if(cc==45)	vv	= 1;
			
				if(vv==1)		a = a + buf[ii];
				
				if(vv==0)		break;
			}
		
		return	a;
		}
		
		/// <summary>
		/// Like GetNumDataP but takes digits only, for G numbers. E.g. "G01X" gives "01".
		/// </summary>
		public	string GetNumData(int pp,string  buf)
		{
			string	a	= "";
			
			int	mx	= buf.Length;
			
			for(int ii=pp+1;ii<mx;ii++)
			{
				int	vv	= 0;
				int	cc	= buf[ii];
				
				if(cc==48)		vv	= 1;
				else if(cc==49)	vv	= 1;
				else if(cc==50)	vv	= 1;
				else if(cc==51)	vv	= 1;
				else if(cc==52)	vv	= 1;
				else if(cc==53)	vv	= 1;
				else if(cc==54)	vv	= 1;
				else if(cc==55)	vv	= 1;
				else if(cc==56)	vv	= 1;
				else if(cc==57)	vv	= 1;
			
				if(vv==1)		a = a + buf[ii];
				
				if(vv==0)		break;
			}
			
			return	a;
		}
			
		
		/// <summary>
		/// Start point in millimetres, or a copy of pp when the record is deleted or obj has none
		/// of the four type names. Unlike GetStPos(), it does not swap the ends of a G2 arc.
		/// </summary>
		public	ClsXYZ	GetStPos(ClsXYZ pp)
		{
			ClsXYZ	mm	= new ClsXYZ(pp);
			
			if(stat != StatDelete)
			{
				if(	obj.GetType().ToString() == ClsNcType.strGLine)
				{
					ClsGLine	nn	= (ClsGLine)obj;

					mm.Set(nn.Sp);
					mm = mm.meterToMM();
				}
				
				if(	obj.GetType().ToString() == ClsNcType.strGArc)
				{
					ClsGArc	nn	= (ClsGArc)obj;

					mm.Set(nn.Sp);
					mm = mm.meterToMM();
				}
				
				if(	obj.GetType().ToString() == ClsNcType.strGNop)
				{
					Cls2D.ClsNop	nn	= (Cls2D.ClsNop)obj;
					
					mm.Set(nn.Sp);
					mm = mm.meterToMM();
				}
				if(	obj.GetType().ToString() == ClsNcType.strNop)
				{
					Cls2D.ClsNop	nn	= (Cls2D.ClsNop)obj;
					
					mm.Set(nn.Sp);
					mm = mm.meterToMM();
				}
			}
			return	mm;
		}
		
		/// <summary>
		/// The G2 swap makes the start and end match the direction of travel given by the NC line.
		/// </summary>
		public	ClsXYZ	GetStPos()
		{
			ClsXYZ	mm	= new ClsXYZ();
			
			if(stat != StatDelete)
			{
				if(	obj.GetType().ToString() == ClsNcType.strGLine)
				{
					ClsGLine	nn	= (ClsGLine)obj;

					mm.Set(nn.Sp);
					mm = mm.meterToMM();
				}
				
				if(	obj.GetType().ToString() == ClsNcType.strGArc)
				{
					ClsGArc	nn	= (ClsGArc)obj;

					mm.Set(Gtype == 2 ? nn.Ep : nn.Sp);
					mm = mm.meterToMM();
				}
				
				if(	obj.GetType().ToString() == ClsNcType.strGNop)
				{
					Cls2D.ClsNop	nn	= (Cls2D.ClsNop)obj;
					
					mm.Set(nn.Sp);
					mm = mm.meterToMM();
				}
				if(	obj.GetType().ToString() == ClsNcType.strNop)
				{
					Cls2D.ClsNop	nn	= (Cls2D.ClsNop)obj;
					
					mm.Set(nn.Sp);
					mm = mm.meterToMM();
				}
			}
			return	mm;
		}

		/// <summary>
		/// ClsNop records have only one point, so their end equals their start.
		/// </summary>
		public	ClsXYZ	GetEdPos()
		{
			ClsXYZ	mm	= new ClsXYZ();
			
			if(stat != StatDelete)
			{
				if(	obj.GetType().ToString() == ClsNcType.strGLine)
				{
					ClsGLine	nn	= (ClsGLine)obj;
					
					mm.Set(nn.Ep);
					mm = mm.meterToMM();
				}
				
				if(	obj.GetType().ToString() == ClsNcType.strGArc)
				{
					ClsGArc	nn	= (ClsGArc)obj;
					
					mm.Set(Gtype == 2 ? nn.Sp : nn.Ep);
					mm = mm.meterToMM();
				}
				
				if(	obj.GetType().ToString() == ClsNcType.strGNop)
				{
					Cls2D.ClsNop	nn	= (Cls2D.ClsNop)obj;
					
					mm.Set(nn.Sp);
					mm = mm.meterToMM();
				}
				if(	obj.GetType().ToString() == ClsNcType.strNop)
				{
					Cls2D.ClsNop	nn	= (Cls2D.ClsNop)obj;
					
					mm.Set(nn.Sp);
					mm = mm.meterToMM();
				}
			}
			return	mm;
		}
		
		public	string	EditNcStr(string NcStr)
		{
			string	bb	= NcStr;
			if(stat != StatDelete)
			{
				if(	obj.GetType().ToString() == ClsNcType.strGLine)
				{
					ClsGLine	nn	= (ClsGLine)obj;
				}
				else if(	obj.GetType().ToString() == ClsNcType.strGArc)
				{
					ClsGArc	nn	= (ClsGArc)obj;
				}
			}
			return	bb;
		}
		
		/// <summary>
		/// Zero for a deleted record or for any entity other than a line or arc.
		/// </summary>
		public	double	Length()
		{
			double	xx	= 0;
			
			if(stat != StatDelete)
			{
				if(	obj.GetType().ToString() == ClsNcType.strGLine)
				{
					ClsGLine	nn	= (ClsGLine)obj;
					
					xx = nn.Length();
				}
				else if(	obj.GetType().ToString() == ClsNcType.strGArc)
				{
					ClsGArc	nn	= (ClsGArc)obj;
					xx = nn.Length();
				}
			}
			return	xx;
		}
	}
}
