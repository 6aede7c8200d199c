/*
 * Reflows code text held as an ArrayList of lines. The Cvt methods split each line at '{', '}',
 * ");" or a given character; ChkSemiColon, ChkSemiColonFor and ChkElse join some neighbouring
 * pieces again; AddIndent prefixes tabs by brace depth. Each step takes a list and returns a new
 * one, so they can be chained, with AddIndent placed after the splits.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ObvoZo.ClsStr
{
	public class ClsJsCvt
	{
		public ArrayList	CvtCrKakkoMae(ArrayList	strList)
		{
			ArrayList	strBuf	= new ArrayList();
			foreach(string	rr	in	strList)
			{
				ArrayList	oBuf	= AddCrAto(rr,'{');
				foreach(string ss in oBuf)	strBuf.Add(ss);
			}
			return	strBuf;
		}
		
		public ArrayList	CvtCrKakkoAto(ArrayList	strList)
		{
			ArrayList	strBuf	= new ArrayList();
			foreach(string	rr	in	strList)
			{
				ArrayList	oBuf	= AddCrMae(rr,'}');
				foreach(string ss in oBuf)	strBuf.Add(ss);
			}
			return	strBuf;
		}
		
		public ArrayList	CvtCrKakkoAto4(ArrayList	strList,char cc)
		{
			ArrayList	strBuf	= new ArrayList();
			foreach(string	rr	in	strList)
			{
				ArrayList	oBuf	= AddCrAto(rr,cc);
				foreach(string ss in oBuf)	strBuf.Add(ss);
			}
			return	strBuf;
		}
		
		
		/// <summary>
		/// Breaks after each cc, keeping it at the end of its piece. E.g. "a{b{c" gives "a{", "b{",
		/// "c".
		/// </summary>
		public ArrayList	AddCrAto(string	str,char cc)
		{
			ArrayList	outBuf	= new	ArrayList();
			string	strBuf	= "";
			int	mx	= str.Length;
			
			for(int ii=0;ii<mx;ii++)
			{
				char	vv = str[ii];
				strBuf	+= vv;
				if(vv == cc)
				{
					outBuf.Add(strBuf);
					strBuf = "";
				}
			}
			
			if(strBuf.Length>0)	outBuf.Add(strBuf);
			return	outBuf;
		}

		/// <summary>
		/// Like AddCrAto but for a multi-character marker, matched in full. E.g. "f();g();" with
		/// ");" gives "f();" and "g();".
		/// </summary>
		public ArrayList	AddCrAto2(string str,string str2)
		{
			ArrayList	outBuf	= new	ArrayList();
			string	strBuf	= "";
			int	mx	= str.Length;
			int	my	= str2.Length;
			for(int ii=0;ii<mx;ii++)
			{
				char	vv = str[ii];
				strBuf	+= vv;
				if(vv == str2[0])
				{
					int	ff	=	1;
					for(int jj=1;jj<my;jj++)
					{
						if(ii+jj<str.Length)
						{
							if(str[ii+jj] == str2[jj]) continue;
							else{ ff = 0; break; }
						}
						else ff = 0;
					}
					
					if(ff==1)
					{
						int	kk	= ii;
						for(int jj=1;jj<my;jj++)
						{
							strBuf += str[ii+jj];
							kk++;
						}
						outBuf.Add(strBuf);
						strBuf	= "";
						ii	= kk;
					}
				}
			}
			
			if(strBuf.Length>0)	outBuf.Add(strBuf);
			return	outBuf;
		}
		
		/// <summary>
		/// Puts each cc at the start of a new piece, and keeps a ';' right after it in the same
		/// piece. E.g. "a}b" gives "a", "}", "b", and "x};" gives "x", "};", "". Because the text
		/// before cc and the text left at the end are always added, empty pieces can appear. Before
		/// a second cc in a row, ii is stepped back so that the next pass handles it.
		/// </summary>
		public ArrayList	AddCrMae(string	str,char cc)
		{
			ArrayList	outBuf	= new	ArrayList();
			
			string	strBuf	= "";
			int	mx	= str.Length;
			
			for(int ii=0;ii<mx;ii++)
			{
				int	flg	= 0;
				char	vv = str[ii];
				if(vv == cc)
				{
					outBuf.Add(strBuf);
					flg	= 1;
					strBuf = "";
				}
				strBuf	+= vv;
				if(flg ==1)
				{
					ii++;
					if(ii<str.Length)
					{
						vv = str[ii];
						if(vv == ';')
						{
							strBuf	+= vv;
							outBuf.Add(strBuf);
							strBuf = "";
						}
						else if(vv == cc)
						{
							ii--;
						}
						else
						{
							outBuf.Add(strBuf);
							strBuf = "";
							strBuf	+= vv;
						}
						
					}
					else
					{
						outBuf.Add(strBuf);
						strBuf = "";
					}
					flg	= 0;
				}
			}
			outBuf.Add(strBuf);
			return	outBuf;
			
		}
				
		/// <summary>
		/// Gives each cc its own piece. E.g. "a}b" gives "a", "}", "b".
		/// </summary>
		public ArrayList	AddCrMae02(string	str,char cc)
		{
			ArrayList	outBuf	= new	ArrayList();
			
			string	strBuf	= "";
			int	mx	= str.Length;
			
			for(int ii=0;ii<mx;ii++)
			{
				int	flg	= 0;
				char	vv = str[ii];
				if(vv == cc)
				{
					outBuf.Add(strBuf);
					flg	= 1;
					strBuf = "";
				}
				strBuf	+= vv;
				if(flg ==1)
				{
					outBuf.Add(strBuf);
					strBuf = "";
				}
				
			}
			outBuf.Add(strBuf);
			return	outBuf;
		}
				
		public ArrayList	CvtCrKakkoAto2(ArrayList	strList)
		{
			ArrayList	strBuf	= new ArrayList();
			foreach(string	rr	in	strList)
			{
				ArrayList	oBuf	= AddCrAto2(rr, ");");
				foreach(string ss in oBuf)	strBuf.Add(ss);
			}
			return	strBuf;
		}
		
		public ArrayList	CvtCrKakkoAto3(ArrayList	strList)
		{
			ArrayList	strBuf	= new ArrayList();
			foreach(string	rr	in	strList)
			{
				ArrayList	oBuf	= AddCrMae02(rr,'}');
				foreach(string ss in oBuf)	strBuf.Add(ss);
			}
			return	strBuf;
		}
		
		
		/*	;;	の確認	*/
		public ArrayList	ChkSemiColon(ArrayList	strList)
		{
			ArrayList	strBuf	= new	ArrayList();
			int	mx	= strList.Count;
			for(int ii=0;ii<mx;ii++)
			{
				int	flg	= 0;
				string	mm	= (string)strList[ii];
				if(mm[0]=='}')
				{
					if(ii+1<mx)
					{
						string	nn	= (string)strList[ii+1];
						if(nn[0]==';')
						{
							strBuf.Add("};");
							ii++;
							flg	= 1;
						}
					}
				}
				if(flg == 0)	strBuf.Add(mm);
			}
			return	strBuf;
		}
		
		/// <summary>
		/// Rejoins a for header split at its semicolons: a line containing "for" and ending in ';'
		/// is joined with the next two lines, e.g. "for(i=0;" + "i&lt;n;" + "i++){". Two more lines
		/// must follow it.
		/// </summary>
		public ArrayList	ChkSemiColonFor(ArrayList	strList)
		{
			ArrayList	strBuf	= new	ArrayList();
			int	mx	= strList.Count;
			for(int ii=0;ii<mx;ii++)
			{
				int	flg	= 0;
				string	mm	= (string)strList[ii];
				
				flg	= StrInSTr(mm, "for");
				if(flg	> 0)
				{
					if(mm.EndsWith(";"))
					{
						string	mm2	= (string)strList[ii+1];
						string	mm3	= (string)strList[ii+2];
						mm	=	mm + mm2 + mm3;
						
						strBuf.Add(mm);
						ii++;
						ii++;
						
					}
					else flg = 0;
				}
				if(flg == 0)	strBuf.Add(mm);
			}
			return	strBuf;
		}
		
		/// <summary>
		/// Depth drops before a line containing '}' and rises after a line containing '{', one step
		/// each however many braces there are, so "} else {" sits one level out and the following
		/// lines go back in. A depth at or below zero gives no tabs.
		/// </summary>
		public ArrayList	AddIndent(ArrayList	strList)
		{
			int	ldp	= 0;
			ArrayList	strBuf	= new	ArrayList();
			
			foreach(string rr in	strList)
			{
				int	ss	= CharInStr(rr, '}');
				if(ss>0)	ldp--;
				
				string	mm	= "";
				if(ldp>0)
				{
					for(int ii=0;ii<ldp;ii++)
					{
						mm	+= '\t';
					}
				}
				
				string	nn	= mm + rr;
				
				strBuf.Add(nn);
				
				ss	= CharInStr(rr, '{');
				if(ss>0)	ldp++;
			}
			return	strBuf;
		}
		
		public int	CharInStr(string	str, char cc)
		{
			int	mx	= str.Length;
			int	cnt	= 0;
			
			for(int ii=0;ii<mx;ii++)
			{
				if(str[ii]==cc)	cnt++;
			}
			return	cnt;
		}
		
		/// <summary>
		/// Returns 1 if chkStr occurs anywhere in str, else 0; a match inside a longer word counts.
		/// chkStr must not be empty.
		/// </summary>
		public int StrInSTr(string str,string	chkStr)
		{
			int	mx	= str.Length;
			int	ff	= 0;
			
			char[]	cList	= chkStr.ToCharArray();
			int	ky	= chkStr.Length;
			
			for(int ii=0;ii<mx;ii++)
			{
				if(str[ii]==cList[0])
				{
					ff	= 1;
					for(int jj=1;jj<ky;jj++)
					{
						if(ii+jj>=mx)
						{
							ff	= 0;
							break;
						}
						else if(str[ii+jj] != cList[jj]) 
						{
							ff = 0;
							break;
						}
					}
					if(ff==1)	break;
				}
			}
			return	ff;
		}
		
		/// <summary>
		/// Joins a line starting with '}' and a following line starting with "else" into one, with
		/// a space between them.
		/// </summary>
		public ArrayList	ChkElse(ArrayList	strList)
		{
			ArrayList	strBuf	= new	ArrayList();
			int	mx	= strList.Count;
			for(int ii=0;ii<mx;ii++)
			{
				string	str	= (string)strList[ii];
				if(str.StartsWith("}"))
				{
					int	jj	= ii+1;
					if(jj<mx)
					{
						string		str2	= (string)strList[jj];
						if(str2.StartsWith("else"))
						{
							str	= str + " " + str2;
							ii++;
						}
					}
				}
				strBuf.Add(str);
			}
			return	strBuf;
		}
	}
}
