/*
 * Keeps serial-port settings as eight short indexes and turns them into values for System.IO.Ports
 * through one helper list per setting. Save writes the indexes as one comma-separated line through
 * ClsSystem.PutStringData, and Load reads that line back with ClsSystem.GetStringData and
 * Set(string). Init calls Init on each helper and zeroes every index.
 */
using System;
using System.Collections;

namespace ObvoZo.Rs232C
{
    public class ClsRs232c
    {
        // ポート番号
        public short port = 0;

        // ビットレート
        public short bps = 0;
           
        // データビット数
        public short bit = 0;
           
        // パリティ
        public short parity = 0;

        // ストップビット数
        public short stopbit = 0;
            
        // ターミネータ 
        public short term = 0;

        // フロー制御
        public short xonoff = 0;

        // 制御コード
        public short cord = 0;


        /// <summary>
        /// Each helper converts one index in the matching Get method; Set(ClsRs232c) copies only
        /// the indexes, not these helpers.
        /// </summary>
        ClsPort cPort = new ClsPort();
        ClsBps cBps = new ClsBps();
        ClsBit cBit = new ClsBit();
        ClsParity cParity = new ClsParity();
        ClsStopBit cStopBit = new ClsStopBit();
        ClsTerm cTerm = new ClsTerm();
        ClsXonOff cXonoff = new ClsXonOff();
        ClsNcCode cCord = new ClsNcCode();

        public void Init()
        {
            cPort.Init();
            cBps.Init();
            cBit.Init();
            cParity.Init();
            cStopBit.Init();
            cTerm.Init();
            cXonoff.Init();
            cCord.Init();
            port = 0;
            bps = 0;
            bit = 0;
            parity = 0;
            stopbit = 0;
            term = 0;
            xonoff = 0;
            cord = 0;
        }

        public void Set(short p1, short p2, short p3, short p4, short p5, short p6, short p7, short p8)
        {
            port = p1;
            bps = p2;
            bit = p3;
            parity = p4;
            stopbit = p5;
            term = p6;
            xonoff = p7;
            cord = p8;
        }

        public void Save(string strFlnm)
        {
            ArrayList sData = new ArrayList();
            // The line ends with a trailing comma: the indexes 1,5,0,0,0,0,0,0 are saved as
            // "1,5,0,0,0,0,0,0,".
            string str = this.toString();
            sData.Add(str);
            ClsSystem.PutStringData(strFlnm, sData);
        }

        public void Load(string strFlnm)
        {
            // Only the first line of the file is used, and a missing file leaves the current
            // settings unchanged.
            if (System.IO.File.Exists(strFlnm))
            {
                ArrayList sData = ClsSystem.GetStringData(0, strFlnm);
                string str = (string)sData[0];
                this.Set(str);
            }
        }

        public void Set(string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8)
        {
            // The int from ClsValue.StrToInt is narrowed to short by the cast before it is stored.
            port = (short)ClsValue.StrToInt(p1);
            bps = (short)ClsValue.StrToInt(p2);
            bit = (short)ClsValue.StrToInt(p3);
            parity = (short)ClsValue.StrToInt(p4);
            stopbit = (short)ClsValue.StrToInt(p5);
            term = (short)ClsValue.StrToInt(p6);
            xonoff = (short)ClsValue.StrToInt(p7);
            cord = (short)ClsValue.StrToInt(p8);
        }

        /// <summary>
        /// Set
        /// </summary>
        public void Set(String str)
        {
            // Splitting the saved line on its trailing comma gives nine parts, of which only the
            // first eight are used; a line with fewer than eight parts throws
            // IndexOutOfRangeException.
            string[] strWk1 = str.Split(',');
            Set(strWk1[0],strWk1[1],strWk1[2],strWk1[3],strWk1[4],strWk1[5],strWk1[6],strWk1[7]);
        }

        public void Set(ClsRs232c obj)
        {
            this.port = obj.port;
            this.bps = obj.bps;
            this.bit = obj.bit;
            this.parity = obj.parity;
            this.stopbit = obj.stopbit;
            this.term = obj.term;
            this.xonoff = obj.xonoff;
            this.cord = obj.cord;
        }

        /// <summary>
        /// The field order here must match the argument order of Set(string), or Load would put
        /// values into the wrong settings.
        /// </summary>
        public string toString()
        {
            string str = "";
            str += port + ",";
            str += bps + ",";
            str += bit + ",";
            str += parity + ",";
            str += stopbit + ",";
            str += term + ",";
            str += xonoff + ",";
            str += cord + ",";
            return str;
        }

        /// <summary>
        /// Each Get method passes its stored index to the matching helper; GetParity, for example,
        /// turns parity 2 into Parity.Even.
        /// </summary>
        public string GetPort()
        {
            return cPort.GetStrPort(port);
        }

        public int GetBps()
        {
            return cBps.GetBps(bps);
        }

        public int GetBit()
        {
            return cBit.GetBit(bit);
        }

        public System.IO.Ports.Parity GetParity()
        {
            return cParity.GetParity(parity);
        }

        public System.IO.Ports.StopBits GetStopBit()
        {
            return cStopBit.GetStopBits(stopbit);
        }

        public string GetTerm()
        {
            return cTerm.GetTerminator(term);
        }

        public string GetXonOff()
        {
            return cXonoff.GetStrXonOff(xonoff);
        }

        public string GetCord()
        {
            return cCord.GetStrCode(cord);
        }


        /// <summary>
        /// GetCord and GetCordNo both look up cord in cCord, one as text through GetStrCode and the
        /// other as a number through GetCodeNo.
        /// </summary>
        public int GetCordNo()
        {
            return cCord.GetCodeNo(cord);
        }

    }
}
