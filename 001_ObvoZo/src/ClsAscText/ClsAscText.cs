using System;
using ObvoZo;
using ObvoZo.Cls2D;
using System.Collections;
using ObvoZo.ClsVector;

namespace ObvoZo
{
	namespace ClsAscText
	{
		public class ClsAscText
		{
			public ClsAscText()
			{
			}

			/// <summary>
			/// Lines starting with "VectorFig" are headers and are skipped. Fig_LINE builds a line,
			/// Fig_ARC builds an arc, and every other type is silently dropped.
			/// </summary>
			public ClsVectorFig GetAscTextData(ArrayList strList)
			{
				ClsVectorFig Figment1	=	new ClsVectorFig();
				foreach(string str in strList){
					if(!str.StartsWith("VectorFig")){
						ClsElm Elm=new ClsElm();
						Elm.Load(str);

						switch(Elm.FigType){
							case ClsElmType.Fig_LINE:
							{
								ClsAscTextLine line=new ClsAscTextLine();
								// The raw record is parsed a second time by the type-specific
								// reader, so ClsElm is only used to choose the type.
								line.Set(str);
								ClsLine ln=line.GetLine();
								Figment1.Add(ln);
								break;
							}
							case ClsElmType.Fig_ARC:
							{
								ClsAscTextArc Arc=new ClsAscTextArc();
								Arc.Set(str);
								ClsArc ac=Arc.GetArc();
								Figment1.Add(ac);
								break;
							}
						}
					}
				}
				return Figment1;
			}
		}
	}
}
