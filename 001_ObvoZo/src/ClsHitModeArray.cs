/*
 * An ArrayList of ClsHitMode entries, one per selectable snap mode, each holding an English name,
 * a Japanese label and its Hit* flag; the getters look an entry up by list index.
 */
using System.Collections;

namespace ObvoZo
{
    public class ClsHitModeArray : ArrayList
    {
        public ClsHitModeArray()
        {
            Clear();
      	    // These calls fix the index order: 0 is Any with flag 1024, 1 is Edge with 1, and 11
      	    // is Node with 2048, so GetModeNo(0) returns 1024.
      	    Add(new ClsHitMode("Any","任意点",ClsHitMode.HitAny));
      	    Add(new ClsHitMode("Edge","端点",ClsHitMode.HitEdge));
      	    Add(new ClsHitMode("OnLine","線上点",ClsHitMode.HitOnLine));
      	    Add(new ClsHitMode("Middle","中点",ClsHitMode.HitMiddle));
      	    Add(new ClsHitMode("Center","中心点",ClsHitMode.HitCenter));
      	    Add(new ClsHitMode("Cross","交点",ClsHitMode.HitCross));
      	    Add(new ClsHitMode("Point","点",ClsHitMode.HitPoint));
      	    Add(new ClsHitMode("Grid","グリッド",ClsHitMode.HitGrid));
      	    Add(new ClsHitMode("Vert","垂直点",ClsHitMode.HitVert));
      	    Add(new ClsHitMode("Plane","面上点",ClsHitMode.HitPlane));
      	    Add(new ClsHitMode("Solid","ソリッド",ClsHitMode.HitSolid));
      	    Add(new ClsHitMode("Node","Node",ClsHitMode.HitNode));
        }
        public string GetModeName(int no)
        {
            // An index outside the list throws ArgumentOutOfRangeException.
            ClsHitMode hitMode = (ClsHitMode)this[no];
            return hitMode.strHitMode;
        }
        public string GetModeNameJ(int no)
        {
            ClsHitMode hitMode = (ClsHitMode)this[no];
            return hitMode.strHitModeJ;
        }
        public int GetModeNo(int no)
        {
            ClsHitMode hitMode=(ClsHitMode)this[no];
            return hitMode.HitModeNo;
        }
    }
}
