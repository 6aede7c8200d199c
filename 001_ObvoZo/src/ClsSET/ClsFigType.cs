/*
 * Holds full type-name strings for element classes in several namespaces, plus an on/off flag for
 * ten of those types. Callers pass a type name to GetState, SetStateOn or SetStateOff, and each
 * method compares it with the known strings. All flags start on, and Init turns them back on.
 */
namespace ObvoZo.ClsSET
{
	public class ClsFigType
	{
		#region —¼”
		public static int SwStart = 0;
		public static int SwEnd = 1;
		/// <summary>
		/// Each string is spelled as Type.ToString returns a full name, namespace included, so a
		/// match needs the same namespace and case.
		/// </summary>
		public static string strClsVecFig = "ObvoZo.ClsVector.ClsVectorFig";
		public static string strClsXYZ = "ObvoZo.Cls2D.ClsXYZ";
		public static string strClsPoint = "ObvoZo.Cls2D.ClsPoint";
		public static string strClsLine = "ObvoZo.Cls2D.ClsLine";
		public static string strClsArc = "ObvoZo.Cls2D.ClsArc";
		public static string strClsText = "ObvoZo.Cls2D.ClsText";
		public static string strClsText2 = "ObvoZo.Cls2D.ClsText2";
		public static string strClsSquare = "ObvoZo.Cls2D.ClsSquare";
		public static string strClsNop = "ObvoZo.Cls2D.ClsNop";
		public static string strClsNcData = "ObvoZo.NC.ClsNcData";
		public static string strClsDim = "ObvoZo.ClsDim.ClsDimension";
		public static string strClsTriAngle = "ObvoZo.Cls3D.ClsTriAngle3D";
		public static string strClsCube = "ObvoZo.Cls3D.ClsCube";

		public static string strClsChinretsu = "ObvoZo.Chinretsu.ClsChinretsu";
		public static string strClsNode = "ObvoZo.ClsElectric.ClsNode";
		public static string strClsBranch = "ObvoZo.ClsElectric.ClsBranch";

		public static string strClsG01 = "ObvoZo.Pocket.ClsG01";
		public static string strClsG02 = "ObvoZo.Pocket.ClsG02";
		public static string strClsG03 = "ObvoZo.Pocket.ClsG03";
		#endregion

		#region Ïo
		/// <summary>
		/// Ten types have a flag. strClsVecFig, strClsTriAngle, strClsCube, strClsChinretsu,
		/// strClsNode, strClsBranch and strClsG01 to strClsG03 have none.
		/// </summary>
		private bool SwClsXYZ = true;
		private bool SwClsPoint = true;
		private bool SwClsLine = true;
		private bool SwClsArc = true;
		private bool SwClsText = true;
		private bool SwClsText2 = true;
		private bool SwClsDim = true;
		private bool SwClsSquare = true;
		private bool SwClsNop = true;
		private bool SwClsNcData = true;
		#endregion

		#region ú»
		public ClsFigType()
		{
		}
		#endregion

		#region  \¦if[^ »w  Æ      
		/// <summary>
		/// Sets all ten flags back to true, the same state a new instance starts in.
		/// </summary>
		public void Init()
		{
			SwClsXYZ = true;
			SwClsPoint = true;
			SwClsLine = true;
			SwClsArc = true;
			SwClsText = true;
			SwClsText2 = true;
			SwClsSquare = true;
			SwClsNop = true;
			SwClsNcData = true;
			SwClsDim = true;

		}
		#endregion

		#region ÔÜÅÌso
		/// <summary>
		/// The checks are separate ifs, not else-if, but the strings are distinct, so at most one
		/// matches. A type without a flag, or any other string, returns false.
		/// </summary>
		public bool GetState(string strType)
		{
			bool rSw = false;
			if (strType == strClsXYZ)
			{
				rSw = SwClsXYZ;
			}
			if (strType == strClsPoint)
			{
				rSw = SwClsPoint;
			}
			if (strType == strClsLine)
			{
				rSw = SwClsLine;
			}
			if (strType == strClsArc)
			{
				rSw = SwClsArc;
			}
			if (strType == strClsText)
			{
				rSw = SwClsText;
			}
			if (strType == strClsText2)
			{
				rSw = SwClsText2;
			}
			if (strType == strClsSquare)
			{
				rSw = SwClsSquare;
			}
			if (strType == strClsNop)
			{
				rSw = SwClsNop;
			}
			if (strType == strClsNcData)
			{
				rSw = SwClsNcData;
			}
			if (strType == strClsDim)
			{
				rSw = SwClsDim;
			}
			return rSw;
		}

		/// <summary>
		/// A string without a flag changes nothing, here and in SetStateOff. Example:
		/// SetStateOff(strClsLine) followed by GetState(strClsLine) gives false until SetStateOn or
		/// Init.
		/// </summary>
		public void SetStateOn(string strType)
		{
			if (strType == strClsXYZ)
			{
				SwClsXYZ = true;
			}
			if (strType == strClsPoint)
			{
				SwClsPoint = true;
			}
			if (strType == strClsLine)
			{
				SwClsLine = true;
			}
			if (strType == strClsArc)
			{
				SwClsArc = true;
			}
			if (strType == strClsText)
			{
				SwClsText = true;
			}
			if (strType == strClsText2)
			{
				SwClsText2 = true;
			}
			if (strType == strClsSquare)
			{
				SwClsSquare = true;
			}
			if (strType == strClsNop)
			{
				SwClsNop = true;
			}
			if (strType == strClsNcData)
			{
				SwClsNcData = true;
			}
			if (strType == strClsDim)
			{
				SwClsDim = true;
			}
		}
		#endregion

		#region ÔÜÅÌoÍ
		public void SetStateOff(string strType)
		{
			if (strType == strClsXYZ)
			{
				SwClsXYZ = false;
			}
			if (strType == strClsPoint)
			{
				SwClsPoint = false;
			}
			if (strType == strClsLine)
			{
				SwClsLine = false;
			}
			if (strType == strClsArc)
			{
				SwClsArc = false;
			}
			if (strType == strClsText)
			{
				SwClsText = false;
			}
			if (strType == strClsText2)
			{
				SwClsText2 = false;
			}
			if (strType == strClsSquare)
			{
				SwClsSquare = false;
			}
			if (strType == strClsNop)
			{
				SwClsNop = false;
			}
			if (strType == strClsNcData)
			{
				SwClsNcData = false;
			}

			if (strType == strClsDim)
			{
				SwClsDim = false;
			}
		}
        #endregion
	}
}
