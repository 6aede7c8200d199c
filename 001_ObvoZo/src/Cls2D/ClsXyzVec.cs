/*
 * Holds a pose, made of a position (posA) and three angles (Angl), plus two vectors (vecN and
 * vecX) that are copied along with it. It also plans moves from this pose to another. A pose can
 * be filled from six numbers, from one text line through ClsXYZ.Load, or by copying another pose.
 * GetPos builds a shifted copy of the pose. MoveList and MoveXyzVecList both give three waypoints:
 * first to height MoveZ at the current x and y, then across to the target's x and y at that
 * height, then to the target's z.
 */
using System.Collections;
namespace ObvoZo.Cls2D
{
    public class ClsXyzVec
    {
        public ClsXYZ posA = new ClsXYZ();
        public ClsXYZ Angl = new ClsXYZ();
        public ClsXYZ vecN = new ClsXYZ();
        public ClsXYZ vecX = new ClsXYZ();

        /// <summary>
        /// Z height used for the middle travel legs in MoveList and MoveXyzVecList; it is 500
        /// unless a caller changes it.
        /// </summary>
        public double MoveZ = 500;

        public void Init()
        {
            posA.Init();
            vecN.Init();
            vecX.Init();
            Angl.Init();
        }
		/// <summary>
		/// XYZ暫定
		/// </summary>
		/// <param name="xx"></param>
		/// <param name="yy"></param>
		/// <param name="zz"></param>
		/// <param name="ww"></param>
		/// <param name="pp"></param>
		/// <param name="rr"></param>
		public void Set(double xx, double yy, double zz, double ww, double pp, double rr)
        {
            // Only the position and angles are written; vecN and vecX keep their current values.
            posA.x = xx; posA.y = yy; posA.z = zz;
            Angl.x = ww; Angl.y = pp; Angl.z = rr;
        }
        public void Set(string str)
        {
            // The position and angles are read from the same string, with indexes 0 and 1 passed
            // to Load; the vectors are left unchanged.
            posA.Load(0, str);
            Angl.Load(1, str);
        }
		public void Set(ClsXyzVec obj)
        {
            posA.Set(obj.posA);
            vecN.Set(obj.vecN);
            vecX.Set(obj.vecX);
            Angl.Set(obj.Angl);
        }
        public ClsXyzVec GetPos(double ll)
        {
            // The new pose takes its position from posA.Vector(vecN, ll) and gets copies of vecN,
            // vecX and Angl; no field of this pose is reassigned.
            ClsXyzVec obj = new ClsXyzVec();
            obj.posA = posA.Vector(vecN, ll);
            obj.vecN.Set(vecN);
            obj.vecX.Set(vecX);
            obj.Angl.Set(Angl);
            return obj;
        }
        public void SetPosZ(double zz)
        {
            posA.z = zz;
        }
        public string GetData()
        {
            // Gives nine comma-separated values: the position's x, y and z, then the three angles,
            // then three fixed zeros.
            string st1 = "";
            st1 += posA.x.ToString() + ",";
            st1 += posA.y.ToString() + ",";
            st1 += posA.z.ToString() + ",";
            st1 += Angl.x.ToString() + ",";
            st1 += Angl.y.ToString() + ",";
            st1 += Angl.z.ToString() + ",";
            st1 += "0,0,0";
            return st1;
        }
        public ArrayList MoveList(ClsXyzVec NextPos)
        {
            // Works on a copy, so this pose is never changed, and takes a text snapshot after each
            // change. With MoveZ 500, this pose at (10,20,5) and NextPos at (30,40,8), the
            // waypoints are (10,20,500), (30,40,500) and (30,40,8), and all three keep this pose's
            // angles.
            ClsXyzVec BottomPos = new ClsXyzVec();
            BottomPos.Set(this);
            BottomPos.posA.z = MoveZ;
            ArrayList mList = new ArrayList();
            string st1 = BottomPos.GetData();
            mList.Add(st1);
            BottomPos.posA.x = NextPos.posA.x;
            BottomPos.posA.y = NextPos.posA.y;
            st1 = BottomPos.GetData();
            mList.Add(st1);
            BottomPos.posA.z = NextPos.posA.z;
            st1 = BottomPos.GetData();
            mList.Add(st1);
            return mList;
        }
        public ClsXyzVecList MoveXyzVecList(ClsXyzVec NextPos)
        {
            // Follows the same path as MoveList but returns pose objects. Here the second waypoint
            // already takes NextPos's angles, and the last entry is the NextPos argument itself,
            // not an object built here.
            ClsXyzVec BottomPos = new ClsXyzVec();
            BottomPos.Set(this);
            BottomPos.posA.z = MoveZ;
            ClsXyzVecList mList = new ClsXyzVecList();
            mList.Add(BottomPos);
            // A separate object is used so that setting its x and y leaves BottomPos, which has
            // already been added, unchanged.
            ClsXyzVec BottomPos2 = new ClsXyzVec();
            BottomPos2.Set(BottomPos);
            BottomPos2.posA.x = NextPos.posA.x;
            BottomPos2.posA.y = NextPos.posA.y;
			BottomPos2.Angl.Set(NextPos.Angl);
            mList.Add(BottomPos2);
			mList.Add(NextPos);
            return mList;
        }
    }
}
