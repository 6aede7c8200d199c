/*
 * Holds four float values and a string, all starting at zero or empty.
 */
namespace ObvoZo.Cls2D
{
	public class ClsTaper
	{
		public float Th = 0;
		public float Ch = 0;
		public float Rr = 0;
		public float Rk = 0;
		public string strNc = "";
	}
}
