/*
 * Holds an origin point and draws it as two red and green axis lines of length len. The three
 * constructors all end by copying a point into OrgP, or resetting it.
 */
using Cls2D = ObvoZo.Cls2D;

namespace ObvoZo.ClsSET
{
    public class ClsCenter
    {
        public Cls2D.ClsXYZ OrgP = new Cls2D.ClsXYZ();

        public double len = 50.0;

        public ClsCenter() { Init(); }
        public ClsCenter( Cls2D.ClsXYZ p) { Init(p); }
        public ClsCenter(double x, double y, double z) 
        { 
            
            Cls2D.ClsXYZ p=new Cls2D.ClsXYZ(x,y,z);
            Init(p);
            
        }


        public void Init()
        {
            OrgP.Init();
        }

        public void Init(Cls2D.ClsXYZ p)
        {
            OrgP.Set(p);
        }

        public void Draw(System.Drawing.Graphics g) 
        {
            System.Drawing.Pen pen0 = new System.Drawing.Pen(System.Drawing.Color.Red, 2.0f);
            // Red runs along +x; green goes to y - len, which is upward on screen because GDI+ y
            // grows downward. For example, OrgP (100,100) gives red to (150,100) and green to
            // (100,50). z is ignored.
            g.DrawLine(pen0,
                (float)OrgP.x, (float)OrgP.y,
                (float)(OrgP.x + len), (float)(OrgP.y));
            pen0.Dispose();
            System.Drawing.Pen pen1 = new System.Drawing.Pen(System.Drawing.Color.Green, 2.0f);
            g.DrawLine(pen1,
                (float)OrgP.x, (float)OrgP.y,
                (float)(OrgP.x), (float)(OrgP.y - len));
            pen1.Dispose();
        }

    }
}
