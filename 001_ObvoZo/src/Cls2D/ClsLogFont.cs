/*
 * Describes a Win32 font through a LOGFONT object and imports the GDI calls that create a font
 * handle from it and release it. Init fills in defaults of 9-unit height and width, the Arial face
 * and zero for all other fields. GetLogFont returns the held instance, so a caller's edits change
 * this object's settings.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ObvoZo.Cls2D
{
	/// <summary>
	/// ClsLogFont の概要の説明です。
	/// </summary>
	public class ClsLogFont
	{
		/// <summary>
		/// LPStruct passes the LOGFONT class as a pointer to its fields. Release each handle this
		/// returns with DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll", CharSet=CharSet.Auto)] 
		public static extern IntPtr CreateFontIndirect([In, MarshalAs(UnmanagedType.LPStruct)]LOGFONT lplf);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr handle);

		public LOGFONT LogFont = new LOGFONT();

		public ClsLogFont()
		{
			Init();
		}
		public  void Init()
		{
			LogFont.lfHeight  = 9;
			LogFont.lfWidth   = 9;
			LogFont.lfEscapement	= 0;
			LogFont.lfOrientation	= 0;
			// A weight of 0 lets GDI pick its default weight.
			LogFont.lfWeight		= 0;
			LogFont.lfItalic		= 0;
			LogFont.lfUnderline		= 0;
			LogFont.lfStrikeOut		= 0;
			LogFont.lfCharSet		= 0;
			LogFont.lfOutPrecision	= 0;
			LogFont.lfClipPrecision	= 0;
			LogFont.lfQuality		= 0;
			LogFont.lfPitchAndFamily= 0;
			
			LogFont.lfFaceName		= "Arial";
		}

		public LOGFONT GetLogFont()
		{
			return LogFont;
		}
	}
	/// <summary>
	/// Win32 の LOGFONT 構造体
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
	public class LOGFONT
	{
		/// <summary>
		/// Sequential layout marshals the fields in declaration order, so their order and types
		/// must match the native LOGFONT.
		/// </summary>
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		/// <summary>
		/// The face name is marshalled as an inline buffer of 32 characters, and longer names are
		/// cut to fit.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public string lfFaceName;
	}
}
