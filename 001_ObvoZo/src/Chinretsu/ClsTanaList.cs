/*
 * Holds ClsTana items and saves or loads them in two forms: text lines headed by a count line, or
 * a binary stream headed by an Int32 count. Each item handles its own data.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ObvoZo.Chinretsu
{
	public class ClsTanaList:ArrayList
	{
		#region —¼”
        public void Init()
		{
			this.Clear();
		}
		#endregion

		#region Ìíì¬(Set)
		#region  Set()
		public void Set(ClsTanaList dList)
		{
			foreach (ClsTana dat in dList)
			{
				ClsTana nDat = new ClsTana();
				nDat.Set(dat);
				this.Add(nDat);
			}
		}
		#endregion
		#endregion

		#region tbgf[^ÌoÍ(s)(SaveStr)
		#region  tbgf[^ÌoÍ()
		public ArrayList SaveStr()
		{
			ArrayList rData = new ArrayList();

			int cnt = this.Count;
			string str = cnt.ToString() + ",";
			rData.Add(str);

			foreach (ClsTana dat in this)
			{
				str = dat.SaveStr();
				rData.Add(str);
			}

			return rData;
		}
		#endregion
		#endregion

		#region tbgfð(LoadStr)
		#region  tbgfð()
		/// <summary>
		/// Skips the first line, which is the count from SaveStr, without parsing it. Items are
		/// appended, so call Init first to replace the contents.
		/// </summary>
		public void LoadStr(ArrayList strList)
		{
			int i = 0;
			foreach (string str in strList)
			{
				if (i != 0)
				{
					ClsTana dat = new ClsTana();
					dat.LoadStr(str);
					this.Add(dat);
				}
				i++;
			}
		}
		#endregion
		#endregion
		#region oCi[[NÌÝÝÆÇÝÝ(Save)(Load)
		#region  oCi[[NÌÝÝÆÇÝÝ  sÆ½ÌÌÙÁÄ¢é½ßA½Ê·é±Æ
		public void Save(BinaryWriter obj)
		{
			int cnt = this.Count;
			obj.Write(cnt);

			foreach (ClsTana dat in this)
			{
				dat.Save(obj);
			}
		}

		/// <summary>
		/// Appends items. On a read error it shows a message and returns -1, and items read so far
		/// stay in the list. EndOfStreamException is caught first because it derives from
		/// IOException.
		/// </summary>
		public int Load(BinaryReader obj)
		{
			try
			{
				int Max = obj.ReadInt32();

				for (int i = 0; i < Max; i++)
				{
					ClsTana dat = new ClsTana();
					dat.Load(obj);
					this.Add(dat);
				}
			}
			catch (EndOfStreamException e)
			{
				MessageBox.Show(e.Message, "ClsTana Data End Check");

				return -1;
			}
			catch (IOException E)
			{
				MessageBox.Show(E.Message, "ClsTana Load Check");

				return -1;
			}

			return 0;
		}
		#endregion
		#endregion
	}
}
