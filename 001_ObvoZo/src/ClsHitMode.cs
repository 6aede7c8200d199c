/*
 * Holds a snap mode as a bit mask in HitMode, where each Hit* constant is a different power of two
 * so modes combine with bitwise OR, and each Get*Mode method tests one bit. The same class also
 * serves as a list entry carrying an English name, a Japanese label and a registered number, which
 * ClsHitModeArray fills through the three-argument constructor. The mask is saved and loaded
 * either as the text "HitMode,<value>" or as one 32-bit integer in a binary stream, and the Save
 * and Load of each form must be used as a pair.
 */
using System.IO;

namespace ObvoZo
{
    /// <summary>
    /// The Hit* constants run from 1 to 16384 in powers of two, so no two share a bit; HitEdge |
    /// HitCross is 17, and GetEdgeMode and GetCrossMode both return true for it.
    /// </summary>
    public class ClsHitMode
    {
        /// <summary>
        /// 捕捉モード管理データ位置標点
        /// </summary>
        public const int HitAny = 1024;
        /// <summary>
        /// 端点捕捉
        /// </summary>
        public const int HitEdge = 1;
        /// <summary>
        /// 線上点捕捉
        /// </summary>
        public const int HitOnLine = 2;
        /// <summary>
        /// 中点捕捉
        /// </summary>
        public const int HitMiddle = 4;
        /// <summary>
        /// 中心点捕捉
        /// </summary>
        public const int HitCenter = 8;
	    /// <summary>
        /// 交点捕捉
        /// </summary>
        public const int HitCross = 16;
	    /// <summary>
        /// 点捕捉
        /// </summary>
        public const int HitPoint = 32;
	    /// <summary>
        /// グリッド捕捉
        /// </summary>
        public const int HitGrid = 64;
        /// <summary>
        /// 垂直点捕捉
        /// </summary>
        public const int HitVert = 128;
        /// <summary>
        /// 平面点捕捉
        /// </summary>
        public const int HitPlane = 256;
        /// <summary>
        /// 図形点捕捉
        /// </summary>
        public const int HitSolid = 512;
        /// <summary>
        /// ピット点捕捉
        /// </summary>
        public const int HitNode = 2048;
        /// <summary>
        /// カーブに含まれるピット点捕捉
        /// </summary>
        public const int HitBranch = 4096;
        /// <summary>
        /// ダミー
        /// </summary>
        public const int HitDumy1 = 8192;
        /// <summary>
        /// ダミー
        /// </summary>
        public const int HitDumy2 = 16384;

        /// <summary>
        /// Neither constructor nor Init assigns HitMode, so it stays 0, meaning no mode, until Load
        /// sets it or a caller writes it.
        /// </summary>
        public int HitMode = 0;    //固有のデータ
        public int HitModeNo = 0;  //一覧データで登録された番号受け

        public bool SwHitEdge = false;
        public bool SwHitOnLine = false;
        public bool SwHitMiddle = false;
        public bool SwHitCenter = false;
        public bool SwHitCross = false;
        public bool SwHitPoint = false;
        public bool SwHitGrid = false;
        public bool SwHitVert = false;
        public bool SwHitPlane = false;
        public bool SwHitSolid = false;
        public bool SwHitNode = false;
        public bool SwHitDumy1 = false;
        public bool SwHitDumy2 = false;

        public string strHitMode = "";
        public string strHitModeJ = "";
        
        public ClsHitMode()
        {
            Init();
        }
        /// <summary>
        /// Unlike the parameterless constructor, this one does not call Init; it assigns all three
        /// fields that Init would clear.
        /// </summary>
        public ClsHitMode(string strHitMode,string strHitModeJ,int HitModeNo)
        {
            this.strHitMode = strHitMode;
            this.strHitModeJ = strHitModeJ;
            this.HitModeNo = HitModeNo;
        }
        public void Init()
        {
            strHitMode = "";
            strHitModeJ = "";
            HitModeNo = 0;
        }
        public int GetHitMode()
        {
            return HitMode;
        }
        public string Save()
        {
            string str = "HitMode," + HitMode.ToString();
            return str;
        }
        public  void Save(BinaryWriter obj)
        {
            // Writes HitMode as four bytes; Load(BinaryReader) reads it back with ReadInt32, so
            // both must sit at the same place in the stream layout.
            obj.Write(HitMode);
        }
        public  int  Load(BinaryReader obj)
        {
            // Returns 0 on success and -1 after showing the exception message, and on failure
            // HitMode keeps its previous value. EndOfStreamException derives from IOException, so
            // its catch must come first.
            try
            {
                HitMode = obj.ReadInt32();
            }
            catch (EndOfStreamException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Check");
                return -1;
            }
            catch (IOException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Check");
                return -1;
            }
            return 0;
        }
        public int Load(string str)
        {
            // Reads the field at position 1 of text made by Save(), so "HitMode,5" sets HitMode to
            // 5, which is also returned.
            string s1 = ClsValue.GetStrCommaPos(str, 1);
            HitMode = ClsValue.StrToInt(s1);
            return HitMode;
        }
        public  bool GetAnyMode()
        {
 	  	    bool sts = false;
            // A nonzero AND means the bit is set; with HitMode = 1025 both GetAnyMode and
            // GetEdgeMode return true.
            if ((HitMode & HitAny) > 0) sts = true;
            return sts;
        }
        public  bool GetEdgeMode()
        {
 	  	    bool sts = false;
            if ((HitMode & HitEdge) > 0) sts = true;
            return sts;
        }
        public  bool GetOnLineMode()
        {
 	  	    bool sts = false;
            if ((HitMode & HitOnLine) > 0) sts = true;
            return sts;
        }
        public  bool GetMiddleMode()
        {
 	  	    bool sts = false;
            if ((HitMode & HitMiddle) > 0) sts = true;
            return sts;
        }
        public  bool GetCenterMode()
        {
 	  	    bool sts = false;
            if ((HitMode & HitCenter) > 0) sts = true;
            return sts;
        }
        public  bool GetCrossMode()
        {
 	  	    bool sts = false;
            if ((HitMode & HitCross) > 0) sts = true;
            return sts;
        }
        public  bool GetPointMode()
        {
 	  	    bool sts = false;
            if ((HitMode & HitPoint) > 0) sts = true;
            return sts;
        }
        public  bool GetGridMode()
        {
 	  	    bool sts = false;
            if ((HitMode & HitGrid) > 0) sts = true;
            return sts;
        }
        public  bool GetVertMode()
        {
 	  	    bool sts = false;
            if ((HitMode & HitVert) > 0) sts = true;
            return sts;
        }
    }
}
