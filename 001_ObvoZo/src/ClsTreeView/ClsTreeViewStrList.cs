/*
 * Maps a nested figure list to WinForms tree nodes, flattens a tree back into text entries, and
 * filters those entries. GetType gives each figure a code that serves both as the node's image
 * index and, through GetNodeName, as its name prefix; GetTreeNode builds the nodes and recurses
 * into nested lists. GetTreeViewNodeList writes each node as its full path, a comma, and 1 or 0
 * for its check state, and the remaining methods match on path prefixes and that flag.
 */
using System;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.Cls3D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsTreeView
{
	/// <summary>
	/// Summary description for ClsTreeViewStrList.
	/// </summary>
	/// 
	public class ClsTreeViewStrList
	{
		/// <summary>
		/// The codes are 1 line, 2 arc, 3 triangle, 4 cube and 0 nested list, compared by full
		/// runtime type name. Anything else gives -1, and a null obj throws.
		/// </summary>
		public int GetType(object obj)
		{
			int nodeType = -1;
			if(obj.GetType().ToString() == ClsSET.ClsFigType.strClsLine){
				nodeType = 1;
			}else if(obj.GetType().ToString() == ClsSET.ClsFigType.strClsArc){
				nodeType = 2;
			}else if(obj.GetType().ToString() == ClsSET.ClsFigType.strClsTriAngle){
				nodeType = 3;
			}else if(obj.GetType().ToString() == ClsSET.ClsFigType.strClsCube){
				nodeType = 4;
			}else if(obj.GetType().ToString() == ClsSET.ClsFigType.strClsVecFig){
				nodeType = 0;
			}
			return nodeType;
		}
		//---------------------------
		public string GetNodeName(int IndexNo, int no)
		{
			// Numbers are zero-padded to three digits, so (2, 7) gives "Arc007". A code outside 0
			// to 4, such as -1, gives an empty name.
			string s = "";
			int i = IndexNo;

			switch(i){
				case 0:
					s = "Sketch" + no.ToString("000");
					break;
				case 1:	
					s = "Line" + no.ToString("000");
					break;
				case 2:	
					s = "Arc" + no.ToString("000");
					break;
				case 3:	
					s = "TriAngle" + no.ToString("000");
					break;
				case 4:	
					s = "Cube" + no.ToString("000");
					break;
			}
			return s;
		}

		/// <summary>
		/// The counter runs across all types at one level, so a line followed by an arc gives
		/// Line000 and Arc001, and each nested list restarts at 0. A figure whose SwCrtOn is false
		/// starts unchecked.
		/// </summary>
		public System.Windows.Forms.TreeNode GetTreeNode(System.Windows.Forms.TreeNode tn,ClsVectorFig vecObj)
		{
			int no = 0;
			foreach(object o in vecObj ){
				int indexNo = GetType(o);
				string name = GetNodeName(indexNo,no);
				no++;
				System.Windows.Forms.TreeNode f = new System.Windows.Forms.TreeNode(name);
				f.ImageIndex = indexNo;
				f.SelectedImageIndex = indexNo;
				f.Checked = true;

				if(indexNo == 0){
					ClsVectorFig n = (ClsVectorFig)o;
					f = GetTreeNode(f,n);
					f.Checked = true;
					if(n.SwCrtOn == false) { f.Checked = false;}
				}else if(indexNo == 1){
					ClsLine n = (ClsLine)o;
					if(n.SwCrtOn == false) { f.Checked = false;}
				}else if(indexNo == 2){
					ClsArc n = (ClsArc)o;
					if(n.SwCrtOn == false) { f.Checked = false;}
				}else if(indexNo == 3){
					ClsTriAngle3D n = (ClsTriAngle3D)o;
					if(n.SwCrtOn == false) { f.Checked = false;}
				}else if(indexNo == 4){
					ClsCube n = (ClsCube)o;
					if(n.SwCrtOn == false) { f.Checked = false;}
				}

				tn.Nodes.Add(f);
			}
			return tn;
		}
		//-------------------------------
		public System.Collections.ArrayList GetTreeViewNodeList(System.Windows.Forms.TreeNodeCollection Nodes)
		{
			// Entries come out depth-first, with each parent before its children, e.g.
			// "Sketch000,1" then "Sketch000\Line000,0". The backslash is the TreeView's default
			// path separator, which the parsing below assumes.
			System.Collections.ArrayList al = new System.Collections.ArrayList();
			foreach(System.Windows.Forms.TreeNode tn in Nodes){
				int chk = 0;
				if(tn.Checked){
					chk = 1;
				}
				string str = tn.FullPath + "," + chk;
				int k = tn.Nodes.Count;
				al.Add(str);
				if(k > 0){
					System.Collections.ArrayList al2 = GetTreeViewNodeList(tn.Nodes);
					foreach(string str2 in al2 ){
						al.Add(str2);
					}
				}
			}
			return al;
		}
		//--------------------------------
		public System.Collections.ArrayList GetStrList(string str,System.Collections.ArrayList strList)
		{
			// Only the last path segment is tested, by prefix, but the whole entry is kept with
			// its flag. An entry without a backslash is its own last segment.
			System.Collections.ArrayList al = new System.Collections.ArrayList();
			foreach( string a in strList){
				string tStr = NodeName(a);
				string s = NodeLastName(tStr);
				if(s.StartsWith(str)){
					al.Add(a);
				}
			}
			return al;
		}
		//----------------------------------
		public System.Collections.ArrayList GetSketchList(int no,System.Collections.ArrayList strList)
		{
			string str = "Sketch" + no.ToString("000");
			System.Collections.ArrayList al = GetStrList(str,strList);
			System.Collections.ArrayList al2 = new System.Collections.ArrayList();

			foreach(string s in al){
				// Removing the sketch name and every backslash leaves only the flag for a
				// top-level entry, so "Sketch002,1" becomes ",1" and still passes the length test.
				// Only results of one character or less are dropped.
				string str2 = s.Replace(str,"");
				string str3 = str2.Replace("\\","");
				if(str3.Length > 1) { al2.Add(str3);}
			}
			return al2;
		}
		//----------------------------------
		// Line01のノードからLine01以下のノードを取り出す
		public System.Collections.ArrayList GetSketchList(string strSketch,System.Collections.ArrayList strList)
		{
			// The whole entry is matched by prefix, so passing a path returns that node and its
			// descendants with their flags, along with any sibling whose name extends it.
			System.Collections.ArrayList al = new System.Collections.ArrayList();
			foreach(string s in strList){
				if(s.StartsWith(strSketch)){
					al.Add(s);
				}
			}
			return al;
		}
		//------------------------------------
		// 重複チェック
		public int ChkSameNode(string str,System.Collections.ArrayList strList)
		{
			int k = 0;
			foreach(string s in strList ){
				if(s.StartsWith(str)){
					// 同一ノードあり
					k = 1;
					break;
				}
			}
			return k;
		}

		// StrListから、Checkが入ってるノードだけ取り出す
		public System.Collections.ArrayList GetNodeOnList02(System.Collections.ArrayList strList)
		{
			System.Collections.ArrayList al = new System.Collections.ArrayList();
			foreach(string s in strList ){
				// The flag is the second comma-separated field, and an entry with no comma throws.
				// Only each entry's own flag counts here, unlike GetNodeOnList, and the flag is
				// stripped from the result.
				string[] str = s.Split(',');
				if(str[1].Equals("1")){
					al.Add(str[0]);
				}
			}
			return al;
		}
		//-------------------------
		// Checkの入っていないリストを作成する
		public System.Collections.ArrayList GetNodeOffList(System.Collections.ArrayList strList)
		{
			System.Collections.ArrayList al = new System.Collections.ArrayList();
			foreach(string s in strList ){
				string[] str = s.Split(',');
				if(str[1].Equals("0")){
					al.Add(str[0]);
				}
			}
			return al;
		}
		//--------------------------
		// 指定ノード以下もCheckが入っている
		public System.Collections.ArrayList GetNodeOnList(System.Collections.ArrayList strList)
		{
			// An entry is kept, flag and all, unless it starts with some unchecked path, so
			// unchecking a node hides its whole subtree. With "A\B,0" in the list, "A\B\C,1" and
			// "A\B2,1" are dropped too, while "A,1" stays.
			System.Collections.ArrayList al = GetNodeOffList(strList);
			System.Collections.ArrayList al2 = new System.Collections.ArrayList();
			foreach(string s in strList ){
				bool bb = ChkOff(s,al);
				if(bb == false){
					al2.Add(s);
				}
			}
			return al2;
		}

		//-----------------------------
		public bool ChkOff(string str,System.Collections.ArrayList strList)
		{
			bool k = false;
			foreach(string s in strList ){
				if(str.StartsWith(s)){
					k = true;
					break;
				}
			}
			return k;
		}
		//-------------------------------
		private string NodeName(string str)
		{
			string s = str;
			string[] str2 = s.Split(',');
			return str2[0];
		}
		//-------------------------------
		private string NodeLastName(string str)
		{
			// Backslashes become commas so that one split yields every segment. Split always
			// returns at least one element, so the last segment is always taken.
			string str2 = str.Replace("\\",",");
			string s = str2;
			string[] str3 = s.Split(',');
			string str4 = str3[0];
			int n = str3.Length;
			if(n > 0) {
				n--;
				str4 = str3[n];
			}

			return str4;
		}
		//------
		private System.Collections.ArrayList DataList = new System.Collections.ArrayList();
	}
}
