using System;

namespace ObvoZo.Cls2D
{
	/// <summary>
	/// 三角形（計算用）
	/// </summary>
	public class ClsTriAngle
	{
		public ClsXYZ Pa = new ClsXYZ();
		public ClsXYZ Pb = new ClsXYZ();
		public ClsXYZ Pc = new ClsXYZ();

		public void Set(ClsXYZ p1, ClsXYZ p2, ClsXYZ p3)
		{
			Pa.Set(p1);
			Pb.Set(p2);
			Pc.Set(p3);
		}

		/// <summary> 法線ベクトル (Pb-Pa)×(Pc-Pa) </summary>
		public ClsXYZ GetNormalVector()
		{
			return Pa.GetNormalVector(Pa, Pb, Pc);
		}

		/// <summary> 法線ベクトル同士の角度 </summary>
		public double GetAngle(ClsTriAngle obj)
		{
			return GetNormalVector().GetAngle(obj.GetNormalVector());
		}

		/// <summary> 面積 </summary>
		public double AreaS()
		{
			return (Pb - Pa).oprod(Pc - Pa).Distance3D() / 2;
		}

		/// <summary> 重心 </summary>
		public ClsXYZ GetWeightCenter()
		{
			return (Pa + Pb + Pc) / 3;
		}
	}
}
