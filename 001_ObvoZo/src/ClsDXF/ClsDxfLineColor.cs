/*
 * Holds a pair of colour numbers, ColorDXF and ColorCAD, set together by the two-argument
 * constructor or Set; the default constructor and Init zero both.
 */
namespace ObvoZo.ClsDXF
{
    public class ClsDxfLineColor
    {
        public int ColorDXF;
        public int ColorCAD;

        public ClsDxfLineColor()
        {
            Init();
        }
        public void Init()
        {
            ColorDXF = 0;
            ColorCAD = 0;
        }
        public ClsDxfLineColor(int colA, int colB)
        {
            ColorDXF = colA;
            ColorCAD = colB;
        }
        public void Set(int colA, int colB)
        {
            ColorDXF = colA;
            ColorCAD = colB;
        }
    }
}
