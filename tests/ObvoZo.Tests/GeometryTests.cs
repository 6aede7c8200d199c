using ObvoZo;
using ObvoZo.Cls2D;
using Xunit;

namespace ObvoZo.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void L1_LinesCrossAtTheirMiddle()
        {
            ClsLine a = new ClsLine();
            a.Set(new ClsXYZ(0, 0, 0), new ClsXYZ(10, 10, 0));
            ClsLine b = new ClsLine();
            b.Set(new ClsXYZ(0, 10, 0), new ClsXYZ(10, 0, 0));
            ClsCrossPoint cp = a.crsll(b);
            Assert.Equal(1, cp.cf);
            Assert.Equal(5, cp.pa.x, 6);
            Assert.Equal(5, cp.pa.y, 6);
        }

        [Fact]
        public void L1_CirclesCrossAtThreeFour()
        {
            ClsArc a = new ClsArc();
            a.Set(new ClsXYZ(0, 0, 0), 5);
            ClsCrossPoint cp = a.crsrr(new ClsXYZ(6, 0, 0), 5);
            Assert.Equal(2, cp.cf);
            Assert.Equal(3, cp.pa.x, 6);
            Assert.Equal(3, cp.pb.x, 6);
            Assert.Equal(0, cp.pa.y + cp.pb.y, 6);
            Assert.Equal(4, System.Math.Abs(cp.pa.y), 6);
        }

        [Fact]
        public void L13_ExpressionIsCalculated()
        {
            Assert.Equal(10, double.Parse(new ClsMathFormula().Calc("2*3+4")), 6);
        }
    }
}
