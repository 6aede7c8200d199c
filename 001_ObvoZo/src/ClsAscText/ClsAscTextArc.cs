/*
 * Reads an arc from one text record as element attributes plus centre, start and end points taken
 * by index, and GetArc copies those values into a new ClsArc.
 */
using System.Windows.Forms;
using ObvoZo;
using ObvoZo.Cls2D;
namespace ObvoZo.ClsAscText
{
	public class ClsAscTextArc
	{
		public ClsElm Em=new ClsElm();
		public ClsXYZ Cp=new ClsXYZ();
		public ClsXYZ Sp=new ClsXYZ();
		public ClsXYZ Ep=new ClsXYZ();
		public double rr;

		public ClsAscTextArc()
		{
			Init();
		}
		public void Init()
		{
			Em.Init();
			rr=0;
			Cp.Init();
			Sp.Init();
			Ep.Init();
		}
		public void Set(string str)
		{
			Em.Load(str);
			Cp.Load(0,str);
			Sp.Load(1,str);
			Ep.Load(2,str);
			// The radius is the 2D centre-to-start distance, e.g. centre (0,0) and start (3,4)
			// give rr 5.
			rr=Cp.Distance2D(Sp);
		}
		public ClsArc GetArc()
		{
			ClsArc arc=new ClsArc();
			arc.rr=rr;
			arc.Cp.Set(Cp);
			arc.Sp.Set(Sp);
			arc.Ep.Set(Ep);
			return arc;
		}
	}
}
