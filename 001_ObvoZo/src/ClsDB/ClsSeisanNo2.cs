/*
 * Holds six integer counts and supports copying, a comma-separated text form and field-by-field
 * arithmetic. Save and Load use the same field order (Plan, Good, Sute, Chos, Toku, Hory), so a
 * line written by Save reads back into the same values.
 */
using System;

namespace ObvoZo
{
	namespace ClsDB
	{
		public class ClsSeisanNo2
		{
			public int Plan;
			public int Good;
			public int Sute;
			public int Chos;
			public int Toku;
			public int Hory;

			/// <summary>
			/// Sets every count back to 0, the same as the defaults of a new instance.
			/// </summary>
			public void Init()
			{
				Plan	=	0;
				Good	=	0;
				Sute	=	0;
				Chos	=	0;
				Toku	=	0;
				Hory	=	0;
			}

			/// <summary>
			/// With Plan 10, Good 8, Sute 1, Hory 1 and the rest 0, the result is "10,8,1,0,0,1",
			/// with no trailing comma.
			/// </summary>
			public string Save()
			{
				string strLine="";
				strLine = strLine + Plan.ToString() + ",";
				strLine = strLine + Good.ToString() + ",";
				strLine = strLine + Sute.ToString() + ",";
				strLine = strLine + Chos.ToString() + ",";
				strLine = strLine + Toku.ToString() + ",";
				strLine += Hory.ToString();
				return strLine;
			}

			/// <summary>
			/// Expects at least six comma-separated fields in Save order. Fewer fields make the
			/// array index throw IndexOutOfRangeException, and extra fields are ignored. Each field
			/// is converted with ClsValue.StrToInt.
			/// </summary>
			public void Load(string str)
			{
				string[] wd;
				wd	=	str.Split(',');
				Plan	=	ClsValue.StrToInt(wd[0]);
				Good	=	ClsValue.StrToInt(wd[1]);
				Sute	=	ClsValue.StrToInt(wd[2]);
				Chos	=	ClsValue.StrToInt(wd[3]);
				Toku	=	ClsValue.StrToInt(wd[4]);
				Hory	=	ClsValue.StrToInt(wd[5]);
			}

			public void Set(string strPlan,string strGood, string strSute, string strChos,string strToku,string strHory)
			{
				Plan	=	ClsValue.StrToInt(strPlan);
				Good	=	ClsValue.StrToInt(strGood);
				Sute	=	ClsValue.StrToInt(strSute);
				Chos	=	ClsValue.StrToInt(strChos);
				Toku	=	ClsValue.StrToInt(strToku);
				Hory	=	ClsValue.StrToInt(strHory);
			}

			public void Set(ClsSeisanNo2 dat)
			{
				Plan	=	dat.Plan;
				Good	=	dat.Good;
				Sute	=	dat.Sute;
				Chos	=	dat.Chos;
				Hory	=	dat.Hory;
				Toku	=	dat.Toku;
			}

			/// <summary>
			/// Sums every count except Plan; the Save example gives 8+1+0+0+1 = 10.
			/// </summary>
			public int Total()
			{
				return(Good+Sute+Chos+Toku+Hory);
			}
			#region operator =

			/// <summary>
			/// Each operator returns a new instance, combining the fields pairwise or each field
			/// with the int b. Neither operand is changed.
			/// </summary>
			public static ClsSeisanNo2 operator +(ClsSeisanNo2 a,ClsSeisanNo2 b)
			{
				ClsSeisanNo2 c=new ClsSeisanNo2();
				c.Plan	=	a.Plan	+	b.Plan;
				c.Good	=	a.Good	+	b.Good;
				c.Sute	=	a.Sute	+	b.Sute;
				c.Chos	=	a.Chos	+	b.Chos;
				c.Toku	=	a.Toku	+	b.Toku;
				c.Hory	=	a.Hory	+	b.Hory;
				return c;
			}
			public static ClsSeisanNo2 operator +(ClsSeisanNo2 a,int b)
			{
				ClsSeisanNo2 c=new ClsSeisanNo2();
				c.Plan	=	a.Plan	+	b;
				c.Good	=	a.Good	+	b;
				c.Sute	=	a.Sute	+	b;
				c.Chos	=	a.Chos	+	b;
				c.Toku	=	a.Toku	+	b;
				c.Hory	=	a.Hory	+	b;
				return c;
			}
			public static ClsSeisanNo2 operator -(ClsSeisanNo2 a,ClsSeisanNo2 b)
			{
				ClsSeisanNo2 c=new ClsSeisanNo2();
				c.Plan	=	a.Plan	-	b.Plan;
				c.Good	=	a.Good	-	b.Good;
				c.Sute	=	a.Sute	-	b.Sute;
				c.Chos	=	a.Chos	-	b.Chos;
				c.Toku	=	a.Toku	-	b.Toku;
				c.Hory	=	a.Hory	-	b.Hory;
				return c;
			}
			public static ClsSeisanNo2 operator -(ClsSeisanNo2 a,int b)
			{
				ClsSeisanNo2 c=new ClsSeisanNo2();
				c.Plan	=	a.Plan	-	b;
				c.Good	=	a.Good	-	b;
				c.Sute	=	a.Sute	-	b;
				c.Chos	=	a.Chos	-	b;
				c.Toku	=	a.Toku	-	b;
				c.Hory	=	a.Hory	-	b;
				return c;
			}
			public static ClsSeisanNo2 operator *(ClsSeisanNo2 a,ClsSeisanNo2 b)
			{
				ClsSeisanNo2 c=new ClsSeisanNo2();
				c.Plan	=	a.Plan	*	b.Plan;
				c.Good	=	a.Good	*	b.Good;
				c.Sute	=	a.Sute	*	b.Sute;
				c.Chos	=	a.Chos	*	b.Chos;
				c.Toku	=	a.Toku	*	b.Toku;
				c.Hory	=	a.Hory	*	b.Hory;
				return c;
			}
			public static ClsSeisanNo2 operator *(ClsSeisanNo2 a,int b)
			{
				ClsSeisanNo2 c=new ClsSeisanNo2();
				c.Plan	=	a.Plan	*	b;
				c.Good	=	a.Good	*	b;
				c.Sute	=	a.Sute	*	b;
				c.Toku	=	a.Toku  *	b;
				c.Chos	=	a.Chos	*	b;
				c.Hory	=	a.Hory	*	b;
				return c;
			}
			/// <summary>
			/// Integer division truncates toward zero, and a zero divisor in any field throws
			/// DivideByZeroException.
			/// </summary>
			public static ClsSeisanNo2 operator /(ClsSeisanNo2 a,ClsSeisanNo2 b)
			{
				ClsSeisanNo2 c=new ClsSeisanNo2();
				c.Plan	=	a.Plan	/	b.Plan;
				c.Good	=	a.Good	/	b.Good;
				c.Sute	=	a.Sute	/	b.Sute;
				c.Chos	=	a.Chos	/	b.Chos;
				c.Toku	=	a.Toku	/	b.Toku;
				c.Hory	=	a.Hory	/	b.Hory;
				return c;
			}
			public static ClsSeisanNo2 operator /(ClsSeisanNo2 a,int b)
			{
				ClsSeisanNo2 c=new ClsSeisanNo2();
				c.Plan	=	a.Plan	/	b;
				c.Good	=	a.Good	/	b;
				c.Sute	=	a.Sute	/	b;
				c.Chos	=	a.Chos	/	b;
				c.Toku	=	a.Toku	/	b;
				c.Hory	=	a.Hory	/	b;
				return c;
			}
			#endregion
		}

	}
}
