/*
 * Holds the fields of a DXF INSERT entity (block name, insertion point, per-axis scale, rotation
 * angle) and fills them one group-code/value pair at a time through DxfSet. DxfSet returns the
 * same instance, so calls can be chained. Init restores the defaults, and Set copies another
 * instance field by field.
 */
namespace ObvoZo.ClsDXF
{
    using System;

    //---------------------------------------------------
    public class ClsDxfInsert
    {
        public string Name = ""; // 2
        public ObvoZo.Cls2D.ClsXYZ Sp = new ObvoZo.Cls2D.ClsXYZ(); // 10 20 30
        public double SclX = 1;	//41
        public double SclY = 1;	//42
        public double SclZ = 1;	//43
        public double Angl = 0;	//50

        /// <summary>
        /// The scale factors go back to 1 and the angle to 0, the same values the field
        /// initializers give.
        /// </summary>
        public void Init()
        {
            Name = "";
            Sp.Init();
            SclX = 1;
            SclY = 1;
            SclZ = 1;
            Angl = 0;
        }
        /// <summary>
        /// Any group code not listed here falls to the default branch and leaves the object
        /// unchanged. Numeric codes are parsed with ClsValue.StrToDouble; for example, (41, "2.5")
        /// sets SclX to 2.5.
        /// </summary>
        public ClsDxfInsert DxfSet(int no, String str)
        {
            switch (no)
            {
                case 2:
                    Name = str;
                    break;
                case 10:
                    Sp.x = ObvoZo.ClsValue.StrToDouble(str);
                    break;
                case 20:
                    Sp.y = ObvoZo.ClsValue.StrToDouble(str);
                    break;
                case 30:
                    Sp.z = ObvoZo.ClsValue.StrToDouble(str);
                    break;
                case 41:
                    SclX = ObvoZo.ClsValue.StrToDouble(str);
                    break;
                case 42:
                    SclY = ObvoZo.ClsValue.StrToDouble(str);
                    break;
                case 43:
                    SclZ = ObvoZo.ClsValue.StrToDouble(str);
                    break;
                case 50:
                    Angl = ObvoZo.ClsValue.StrToDouble(str);
                    break;
                default:
                    break;
            }
            return (this);
        }

        public void Set(ClsDxfInsert obj)
        {
            Name = obj.Name;
            // Sp is updated through Sp.Set rather than by assigning obj.Sp, so this field keeps
            // referring to its own ClsXYZ instance.
            Sp.Set(obj.Sp);
            Angl = obj.Angl;
            SclX = obj.SclX;
            SclY = obj.SclY;
            SclZ = obj.SclZ;
        }


    }
}
