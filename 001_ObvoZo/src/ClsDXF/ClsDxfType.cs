/*
 * Holds string constants, each the fully qualified name of a DXF entity class in ObvoZo.ClsDXF in
 * the form Type.FullName gives, so they can be compared with an object's runtime type name.
 */
namespace ObvoZo.ClsDXF
{
    using System;

    public class ClsDxfType
    {
        public const string DxfTypeLine = "ObvoZo.ClsDXF.ClsDxfLine";
        public const string DxfTypeArc = "ObvoZo.ClsDXF.ClsDxfArc";
        public const string DxfTypeSolid = "ObvoZo.ClsDXF.ClsDxfSolid";
        public const string DxfTypeVertex = "ObvoZo.ClsDXF.ClsDxfVertex";
        public const string DxfTypePolyline = "ObvoZo.ClsDXF.ClsDxfPolyLine";
        public const string DxfTypeLwPolylineSolid = "ObvoZo.ClsDXF.ClsDxfLwPolyLine";
        public const string DxfTypeText = "ObvoZo.ClsDXF.ClsDxfText";
        public const string DxfTypeDimension = "ObvoZo.ClsDXF.ClsDxfDimension";
        public const string DxfTypeSpline = "ObvoZo.ClsDXF.ClsDxfSpline";

        public ClsDxfType()
        {
        }
    }
}
