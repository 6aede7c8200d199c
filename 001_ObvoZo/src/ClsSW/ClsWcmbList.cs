/*
 * Builds a fixed catalogue of steel section sizes: SetSteelData appends four ClsCList groups, each
 * pairing a category label with the comma-separated section strings from one private Steel method.
 * Each ClsCList copies the strings it is given into its own list. Groups are added in the order H,
 * L, [ and I, so their index in this list follows that order.
 */
using System.Collections;

namespace ObvoZo.ClsSW
{
	/// <summary>
	/// Items are ClsCList objects, one per steel category, stored in the inherited ArrayList.
	/// </summary>
	public class ClsWcmbList:ArrayList
	{
		//***********************************Init
		public void Init()
		{
			Clear();
		}
		//***********************************SetSteelData
		public void SetSteelData()
		{
			// Nothing is cleared here, so calling this twice without Init leaves eight groups,
			// with each category present twice.
			ClsCList c = new ClsCList();
			c.Set("H鋼", SteelH() );
			this.Add(c);
			c = new ClsCList();
			c.Set("L鋼", SteelL() );
			this.Add(c);
			c = new ClsCList();
			c.Set("[鋼", SteelC() );
			this.Add(c);
			c = new ClsCList();
			c.Set("I鋼", SteelI() );
			this.Add(c);
		}

		/// <summary>
		/// Each string is a label and then five numbers; the first four repeat the label's
		/// dimensions, e.g. "H-200x200x8x12" is followed by 200, 200, 8, 12, and a fifth value
		/// comes after them.
		/// </summary>
		ArrayList SteelH()
		{
			ArrayList dList = new ArrayList();
			// The sizes 200x200 through 400x400 appear again further down, so the returned list
			// holds both copies in this order.
			string[] strArr = {
				"H-200x200x8x12,200,200,8,12,13", 
				"H-250x250x9x14,250,250,9,14,13", 
				"H-300x300x10x15,300,300,10,15,13", 
				"H-350x350x12x19,350,350,12,19,13", 
				"H-400x400x13x21,400,400,13,21,22", 
				"H-500x500x25x25,500,500,25,25,26", 
				"H-100x100x6x8,100,100,6,8,8", 
				"H-125x125x6.5x9,125,125,6.5,9,8", 
				"H-150x150x7x10,150,150,7,10,8", 
				"H-175x175x7.5x11,175,175,7.5,11,13", 
				"H-200x200x8x12,200,200,8,12,13", 
				"H-250x250x9x14,250,250,9,14,13", 
				"H-300x300x10x15,300,300,10,15,13", 
				"H-350x350x12x19,350,350,12,19,13", 
				"H-400x400x13x21,400,400,13,21,22", 
				"H-414x405x18x28,414,405,18,28,22", 
				"H-428x407x20x35,428,407,20,35,22", 
				"H-458x417x30x50,458,417,30,50,22", 
				"H-498x432x45x70,498,432,45,70,22", 
				"H-148x100x6x9,148,100,6,9,8", 
				"H-194x150x6x9,194,150,6,9,8", 
				"H-244x175x7x11,244,175,7,11,13", 
				"H-294x200x8x12,294,200,8,12,13", 
				"H-340x250x9x14,340,250,9,14,13", 
				"H-390x300x10x16,390,300,10,16,13", 
				"H-440x300x11x18,440,300,11,18,13", 
				"H-488x300x11x18,488,300,11,18,13", 
				"H-588x300x12x20,588,300,12,20,13", 
				"H-594x302x14x23,594,302,14,24,13", 
				"H-700x300x13x24,700,300,13,24,18", 
				"H-800x300x14x26,800,300,14,26,18", 
				"H-890x299x15x23,890,299,15,23,18", 
				"H-900x300x16x28,900,300,16,28,18", 
				"H-912x302x18x34,912,302,18,34,18", 
				"H-918x303x19x37,918,303,19,37,18", 
				"H-150x75x5x7,150,75,5,7,8", 
				"H-175x90x5x8,175,90,5,8,8", 
				"H-200x100x5.5x8,200,100,5.5,8,8", 
				"H-250x125x6x9,250,125,6,9,8", 
				"H-300x150x6.5x9,300,150,6.5,9,13", 
				"H-350x175x7x11,350,175,7,11,13", 
				"H-400x200x8x13,400,200,8,13,13", 
				"H-450x200x9x14,450,200,9,14,13", 
				"H-500x200x10x16,500,200,10,16,13", 
				"H-600x200x11x17,600,200,11,17,13"
			};
			// Copies the array into a new ArrayList, so each call returns a separate list.
			foreach( string s in strArr ) {
				dList.Add(s);
			}
			return dList;
		}
		/// <summary>
		/// L entries carry a label and then five numbers: the label's three dimensions, e.g. 25,
		/// 25, 3 for L-25x25x3, followed by two more values.
		/// </summary>
		ArrayList SteelL()
		{
			ArrayList dList = new ArrayList();
			string[] strArr = {
				"L-25x25x3,25,25,3,4,2", 
				"L-30x30x3,30,30,3,4,2", 
				"L-30x30x5,30,30,5,4,3", 
				"L-40x40x3,40,40,3,4.5,2", 
				"L-40x40x5,40,40,5,4.5,3", 
				"L-45x45x4,45,45,4,6.5,3", 
				"L-50x50x4,50,50,4,6.5,3", 
				"L-50x50x6,50,50,6,6.5,4.5",
				"L-50x50x8,50,50,8,6.5,4.5", 
				"L-60x60x4,60,60,4,6.5,3", 
				"L-60x60x5,60,60,5,6.5,3", 
				"L-65x65x6,65,65,6,8.5,4", 
				"L-65x65x8,65,65,8,8.5,6", 
				"L-75x75x6,75,75,6,8.5,4", 
				"L-75x75x9,75,75,9,8.5,6", 
				"L-75x75x12,75,75,12,8.5,6", 
				"L-90x90x6,90,90,6,10,5", 
				"L-90x90x7,90,90,7,10,5", 
				"L-90x90x10,90,90,10,10,7", 
				"L-90x90x13,90,90,13,10,7", 
				"L-100x100x7,100,100,7,10,5", 
				"L-100x100x10,100,100,10,10,7", 
				"L-100x100x13,100,100,13,10,7", 
				"L-120x120x8,120,120,8,12,5", 
				"L-130x130x9,130,130,9,12,6", 
				"L-130x130x12,130,130,12,12,8.52", 
				"L-130x130x15,130,130,15,12,8.5", 
				"L-150x150x10,150,150,10,14,7", 
				"L-150x150x12,150,150,12,14,7", 
				"L-150x150x15,150,150,15,14,10", 
				"L-150x90x12,150,90,12,12,8.5"
			};
			foreach( string s in strArr ) {
				dList.Add(s);
			}
			return dList;
		}
		/// <summary>
		/// These values use one decimal and a space before each comma, as in "75.0 ,40.0", so any
		/// parser of these strings must handle trailing spaces; each has six numbers after the
		/// label.
		/// </summary>
		ArrayList SteelC()
		{
			ArrayList dList = new ArrayList();
			string[] strArr = {
				"[-75x40x5x7,75.0 ,40.0 ,5.0 ,7.0 ,8.0 ,4.0", 
				"[-100x50x5x7.5,100.0 ,50.0 ,5.0 ,7.5 ,8.0 ,4.0", 
				"[-125x65x6x8,125.0 ,65.0 ,6.0 ,8.0 ,8.0 ,4.0", 
				"[-150x75x6.5x10,150.0 ,75.0 ,6.5 ,10.0 ,10.0 ,5.0", 
				"[-150x75x9x12.5,150.0 ,75.0 ,9.0 ,12.5 ,15.0 ,7.5", 
				"[-180x75x7x10.5,180.0 ,75.0 ,7.0 ,10.5 ,11.0 ,5.5", 
				"[-200x80x7.5x11,200.0 ,80.0 ,7.5 ,11.0 ,12.0 ,6.0", 
				"[-200x90x8x13.5,200.0 ,90.0 ,8.0 ,13.5 ,14.0 ,7.0", 
				"[-250x90x9x13,250.0 ,90.0 ,9.0 ,13.0 ,14.0 ,7.0", 
				"[-250x90x11x14.5,250.0 ,90.0 ,11.0 ,14.5 ,17.0 ,8.5", 
				"[-300x90x9x13,300.0 ,90.0 ,9.0 ,13.0 ,14.0 ,7.0", 
				"[-300x90x10x15.5,300.0 ,90.0 ,10.0 ,15.5 ,19.0 ,9.5", 
				"[-300x90x12x16,300.0 ,90.0 ,12.0 ,16.0 ,19.0 ,9.5", 
				"[-380x100x10.5x16,380.0 ,100.0 ,10.5 ,16.0 ,18.0 ,9.0", 
				"[-380x100x13x20,380.0 ,100.0 ,13.0 ,20.0 ,24.0 ,12.0"
			};
			foreach( string s in strArr ) {
				dList.Add(s);
			}
			return dList;
		}
		ArrayList SteelI()
		{
			ArrayList dList = new ArrayList();
			string[] strArr = {
				"I-200x100x7x10,200,100,7,10", 
				"I-200x150x9x16,200,150,9,16", 
				"I-250x125x7.5x12.5,250,125,7.5,12.5", 
				"I-250x125x10x19,250,125,10,19", 
				"I-300x150x8x13,300,150,8,13", 
				"I-300x150x10x18.5,300,150,10,18.5", 
				"I-300x150x11.5x22,300,150,11.5,22", 
				"I-350x150x9x15,350,150,9,15", 
				"I-350x150x12x24,350,150,12,24"
			};
			foreach( string s in strArr ) {
				dList.Add(s);
			}
			return dList;
		}
	}

	/// <summary>
	/// A named group of section strings; SetSteelData sets Name to the category label.
	/// </summary>
	public class ClsCList
	{
		public string Name = "";
		public ArrayList dList = new ArrayList();
		//***********************************Init
		public void Init()
		{
			Name = "";
			this.dList.Clear();
		}
		/// <summary>
		/// Clears first, so a second Set replaces the group instead of extending it; the foreach
		/// casts each element to string, so a non-string element throws InvalidCastException.
		/// </summary>
		public void Set(string str, ArrayList strList)
		{
			Name = str;
			dList.Clear();
			foreach(string s in strList) {
				dList.Add(s);
			}
		}
	}
}
