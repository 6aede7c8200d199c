/*
 * Holds the settings used when drawing dimensions (skima, text height and width, Col, msKan,
 * StrFmt, StrPos) together with a ClsYaMaru. It reads and writes them as comma-separated text or
 * as binary, always in the order skima, mojiH, mojiW, Col, msKan, StrFmt, StrPos. Save(string) and
 * Load(string) keep the text form in the file strFlnm under a given folder. Load(int,string) and
 * LoadSet(int,string) parse lines whose comma positions come from ClsValue.GetCtComma. The binary
 * Save and Load must stay in step field by field.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using ObvoZo.ClsFile;

namespace ObvoZo.ClsDim
{
	public class ClsDimensionSet
	{
		/// <summary>
		/// Only this file name is used by Save(string) and Load(string); Set does not copy it.
		/// </summary>
		public string strFlnm = "Dimension.SET";
		public ClsYaMaru CYaMaru = new ClsYaMaru();

		public int Col = 6;

		public double skima = 4.0;
		public double mojiH = 5.0;
		public double mojiW = 4.0;

		public double msKan = 1.0;
		public int StrFmt;
		public int StrPos;

		public ClsDimensionSet()
		{
			// Init leaves CYaMaru alone, so the ClsYaMaru is initialised only here.
			CYaMaru.Init();
			Init();
		}

		public void Init()
		{
			Col = 6;

			skima = 4.0;
			mojiH = 5.0;
			mojiW = 4.0;
	
			msKan = 1.0;
			StrFmt = 4;
			StrPos = 0;
		}
		public void SetScale(double scl)
		{
			// Divides rather than assigns, so each call scales again: two calls with 2 leave mojiH
			// at a quarter. skima and msKan are left as they are.
			mojiH /= scl;
			mojiW /= scl;
			CYaMaru.SetScale(scl);
		}

		public void Set(ClsDimensionSet obj)
		{
			Col = obj.Col;

			skima = obj.skima;
			mojiH = obj.mojiH;
			mojiW = obj.mojiW;
			msKan = obj.msKan;

			StrFmt = obj.StrFmt;
			StrPos = obj.StrPos;

			CYaMaru.Set(obj.CYaMaru);

		}

		/// <summary>
		/// Reads the seven values from the fields after the fifth separator position, al[4]. Each
		/// field is the text between positions al[k]+1 and al[k+1]; positions 3 and 7 give
		/// Substring(4, 3). The line needs at least twelve positions.
		/// </summary>
		public void Load(int sw, string str)
		{
			ArrayList al = new ArrayList();

			al = ClsValue.GetCtComma(str);
			int max = al.Count;
			skima	=ClsValue.StrToDouble(str.Substring((int)al[4] +1 ,(int)(al[5])-(int)(al[4])-1 ));
			mojiH	=ClsValue.StrToDouble(str.Substring((int)al[5] +1 ,(int)(al[6])-(int)(al[5])-1 ));
			mojiW	=ClsValue.StrToDouble(str.Substring((int)al[6] +1 ,(int)(al[7])-(int)(al[6])-1 ));
			Col	=ClsValue.StrToInt(str.Substring((int)al[7] +1 ,(int)(al[8])-(int)(al[7])-1 ));
			msKan	=ClsValue.StrToDouble(str.Substring((int)al[8] +1 ,(int)(al[9])-(int)(al[8])-1 ));
			StrFmt	=ClsValue.StrToInt(str.Substring((int)al[9] +1 ,(int)(al[10])-(int)(al[9])-1 ));
			StrPos	=ClsValue.StrToInt(str.Substring((int)al[10] +1 ,(int)(al[11])-(int)(al[10])-1 ));
		}

		/// <summary>
		/// The same layout as Load(int,string), but starting from al[0], so it needs at least eight
		/// positions.
		/// </summary>
		public void LoadSet(int sw, string str)
		{
			ArrayList al = new ArrayList();

			al = ClsValue.GetCtComma(str);
			int max = al.Count;
			skima	 =ClsValue.StrToDouble(str.Substring((int)al[0] +1 ,(int)(al[1])-(int)(al[0])-1 ));		

			mojiH	=ClsValue.StrToDouble(str.Substring((int)al[1] +1 ,(int)(al[2])-(int)(al[1])-1 ));			
			mojiW	=ClsValue.StrToDouble(str.Substring((int)al[2] +1 ,(int)(al[3])-(int)(al[2])-1 ));			
			Col	=ClsValue.StrToInt(str.Substring((int)al[3] +1 ,(int)(al[4])-(int)(al[3])-1 ));

			msKan	=ClsValue.StrToDouble(str.Substring((int)al[4] +1 ,(int)(al[5])-(int)(al[4])-1 ));
			StrFmt	=ClsValue.StrToInt(str.Substring((int)al[5] +1 ,(int)(al[6])-(int)(al[5])-1 ));
			StrPos	=ClsValue.StrToInt(str.Substring((int)al[6] +1 ,(int)(al[7])-(int)(al[6])-1 ));

		}

		/// <summary>
		/// Returns 0 on success and -1 after a message box on end of stream or I/O error. Fields
		/// read before the failure keep their new values.
		/// </summary>
		public int Load(int sw, System.IO.BinaryReader obj)
		{
			try
			{
				skima = obj.ReadDouble();
				mojiH = obj.ReadDouble();
				mojiW = obj.ReadDouble();
				Col = obj.ReadInt32();
				msKan = obj.ReadDouble();
				StrFmt = obj.ReadInt32();
				StrPos = obj.ReadInt32();
			}
			catch (System.IO.EndOfStreamException e)
			{
				MessageBox.Show( e.Message ,"Check");
				return -1;
			}
			catch (System.IO.IOException e)
			{
				MessageBox.Show( e.Message ,"Check");
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Produces the same text as toString. The trailing comma gives an empty eighth field,
		/// which LoadSet(string) ignores.
		/// </summary>
		public string Save()
		{
			string ret="";
			ret = ret + skima.ToString() + ",";
			ret = ret + mojiH.ToString() + ",";
			ret = ret + mojiW.ToString() + ",";
			ret = ret + Col.ToString() + ",";
			ret = ret + msKan.ToString() + ",";
			ret = ret + StrFmt.ToString() + ",";
			ret = ret + StrPos.ToString() + ",";

			return (ret);
		}
		public string toString()
		{
			string ret="";
			ret = ret + skima.ToString() + ",";
			ret = ret + mojiH.ToString() + ",";
			ret = ret + mojiW.ToString() + ",";
			ret = ret + Col.ToString() + ",";
			ret = ret + msKan.ToString() + ",";
			ret = ret + StrFmt.ToString() + ",";
			ret = ret + StrPos.ToString() + ",";

			return (ret);
		}
		public void Save(System.IO.BinaryWriter obj)
		{
			obj.Write(skima);
			obj.Write(mojiH);
			obj.Write(mojiW);
			obj.Write(Col);
			obj.Write(msKan);
			obj.Write(StrFmt);
			obj.Write(StrPos);
		}

		public void Save(string strPath)
		{
			string flnm = ClsFlnmData.MakeFlnm(strPath,strFlnm);
			string str = toString();
			ArrayList st = new ArrayList();
			st.Add(str);
			ClsSystem.PutStringData(flnm,st);
		}

		/// <summary>
		/// A missing file leaves the current values untouched. Only the first line read is parsed.
		/// </summary>
		public void Load(string strPath)
		{
			string flnm = ClsFlnmData.MakeFlnm(strPath,strFlnm);
			if ( File.Exists(flnm) )
			{
				ArrayList Dst;
				Dst = ClsSystem.GetStringData(0,flnm);
				string str = (string)Dst[0];
	
				LoadSet(str);
			}

		}
		private void LoadSet(string str)
		{
			// Needs at least seven comma-separated fields; fields are taken by index, not by name.
			string[] cExts = str.Split(new char[] { ',' });

			skima = ClsValue.StrToDouble(cExts[0]);
			mojiH = ClsValue.StrToDouble(cExts[1]);
			mojiW = ClsValue.StrToDouble(cExts[2]);
			Col = ClsValue.StrToInt(cExts[3]);
			msKan = ClsValue.StrToDouble(cExts[4]);
			StrFmt = ClsValue.StrToInt(cExts[5]);
			StrPos = ClsValue.StrToInt(cExts[6]);

		}
	}
}
