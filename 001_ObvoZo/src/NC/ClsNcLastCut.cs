/*
 * Data holders for NC output. ClsNcLastCut is an ArrayList whose Init clears it. ClsNcLastCutData
 * groups a type, an object number and a file name, and ClsNcHfpHeader pairs a number with header
 * text.
 */
using System.Collections;
namespace ObvoZo.NC
{
    public class ClsNcLastCut:ArrayList
    {
        public ClsNcLastCut() : base()
        {
        }
        public void Init()
        {
            Clear();
        }
    }
    public class ClsNcLastCutData
    {
		public int NcType;
		public int ObjNo;
		public string strTmpFile;
		public ClsNcLastCutData()
        {
            Init();
        }
        public void Init()
        {
            NcType = 0;
            ObjNo = 0;
            strTmpFile = "";
        }
    }
    public class ClsNcHfpHeader
    {
		public int no;
		public string NcHead = "";
		public ClsNcHfpHeader()
		{
			Init();
		}
		public ClsNcHfpHeader(int no, string NcHead)
		{
			// Sets both fields directly, without first calling Init.
			this.no = no;
			this.NcHead = NcHead;
		}
		void Init()
		{
			no = 0;
			NcHead = "";
		}
		public void Set(int no, string NcHead)
		{
			this.no = no;
			this.NcHead = NcHead;
		}
	}
}
