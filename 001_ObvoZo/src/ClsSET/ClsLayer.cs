/*
 * Keeps visibility, name and figure count for a fixed table of 256 layers and moves them to and
 * from text lines and binary streams. GetLayer tallies how many figures use each layer. Text Save
 * writes only the counted layers as "LAYER,no,chk,name" lines followed by a LAYEREND line. The
 * text Load methods route each line to the item whose index is in its second field. Binary Save
 * and Load write and read all 256 items in index order.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using ObvoZo.ClsVector;

namespace ObvoZo.ClsSET
{
	/// <summary>
	/// レイヤー情報クラス
	/// </summary>
	public class ClsLayerItem {
		/// <summary>
		/// cnt is a usage tally filled by ClsLayer.GetLayer. chk is the visibility flag returned by
		/// ClsLayer.ChkLayer.
		/// </summary>
		public int	    cnt;
        public bool     chk = true;
        public string   strLayer = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public ClsLayerItem() {
		}
        /// <summary>
        /// セット処理
        /// </summary>
        /// <param name="cf">true/false</param>
        /// <param name="str">レイヤー名称</param>
        /// <param name="ct">数</param>
        public ClsLayerItem(bool cf, string str, int ct) {
			Set( cf, str, ct );
		}

        /// <summary>
        /// セット処理
        /// </summary>
        /// <param name="obj">ClsLayerItem</param>
        public void Set( ClsLayerItem obj ) {
			chk = obj.chk;
			strLayer = obj.strLayer;
			cnt = obj.cnt;
		}
        /// <summary>
        /// セット 表示状態、レイヤー名称、数
        /// </summary>
        /// <param name="cf">表示状態</param>
        /// <param name="str">レイヤー名称</param>
        /// <param name="ct">数</param>
        public void Set( bool cf, string str, int ct ) {
			chk = cf;
			strLayer = str;
			cnt = ct;
		}
		//---------------------------------------------
		//     SAVE
		//---------------------------------------------
        /// <summary>
        /// Save 処理
        /// </summary>
        /// <param name="no">レイヤー番号</param>
        /// <returns>保存文字列</returns>
        public string Save( int no ) {
			// The text form is LAYER, number, visibility, name; for example, layer 3 visible and
			// named "Wall" gives "LAYER,3,True,Wall". cnt is not written, so a text round trip
			// does not restore counts.
			string str = "LAYER,"+no.ToString()+",";
			str+=chk.ToString()+",";
			str+=strLayer.ToString();
			return str;
		}
        /// <summary>
        /// Save 処理
        /// </summary>
        /// <param name="obj">BinaryWriterファイルオブジェクト</param>
		public void Save( System.IO.BinaryWriter obj ) {
            // The field order chk, strLayer, cnt must match Load(BinaryReader). BinaryWriter
            // writes the string with a length prefix, so the reader knows where the following
            // integer starts.
            obj.Write( chk );
            obj.Write( strLayer );
            obj.Write( cnt );
		}
		//---------------------------------------------
		//     LOAD
		//---------------------------------------------
        /// <summary>
        /// Load 処理
        /// </summary>
        /// <param name="obj">BinaryReaderファイルオブジェクト</param>
        /// <returns>0=OK -1=NG</returns>
        public int Load( System.IO.BinaryReader obj ) {
			int ret = 0;

			try {
                chk = obj.ReadBoolean();
                strLayer = obj.ReadString() ;
                cnt = obj.ReadInt32();
			} catch( EndOfStreamException e ) {
                MessageBox.Show(e.Message, "Check");
				return -1;
			} catch( System.IO.IOException e ) {
                MessageBox.Show(e.Message, "Check");
				return -1;
			}
			return ret;
		}
				
        /// <summary>
        /// Load 処理
        /// </summary>
        /// <param name="str">保存文字列</param>
        /// <returns>指定したレイヤー情報</returns>
		public ClsLayerItem Load( string str ) {
            if (str.StartsWith("LAYER")) {
				// The layer number in field 1 is read and discarded here. ClsLayer picks the item
				// by that number before calling this method.
				ClsValue.GetStrCommaPos(str, 1);				// レイヤー番号

				string wkstr = ClsValue.GetStrCommaPos(str, 2);	// レイヤー表示
				// Visibility is true only for the exact text "True", which is what bool.ToString
				// writes. Any other text, including "true", leaves the layer hidden.
				chk = false;
				if( wkstr.Equals("True"))
					chk = true;

				strLayer=ClsValue.GetStrCommaPos(str, 3);		// レイヤー名称
			}
			// A line that does not start with LAYER leaves the item unchanged.
			return this;
		}

	}
	//-------------------------------------------------------------
	//     ClsClsLayer クラス
	//-------------------------------------------------------------

    /// <summary>
    /// レイヤークラス
    /// </summary>
	public class ClsLayer {
        /// <summary>
        /// レイヤーアイテムクラス
        /// </summary>
		public ClsLayerItem[] CLayerItem=new ClsLayerItem[256];

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public ClsLayer() {
            // レイヤーの初期化==================>>
			for( int i=0; i<256; i++ ) {
				// Every slot is created up front, so lookups by layer number always find an item.
				// Each item starts visible, unnamed and with a zero count.
				CLayerItem[i]=new ClsLayerItem(true, "", 0);
			}
            // レイヤーの初期化==================<<
		}

        /// <summary>
        /// レイヤーの表示／非表示
        /// </summary>
        /// <param name="no">レイヤー番号</param>
        /// <returns>true=ON false=OFF</returns>
        public bool ChkLayer(int no)
        {
            // no must be 0..255 because the array is indexed directly.
            return CLayerItem[no].chk;
        }
        /// <summary>
        /// 図形データのカウンタ加算
        /// </summary>
        /// <param name="Fig">図形データ</param>
        public void GetLayer(ClsVectorFig Fig)
        {
            int cnt= Fig.Count;
            int lay;
            for (int i = 0; i < cnt; i++)
            {
                lay = Fig.GetLayerNo(i);
                // Negative layer numbers from GetLayerNo are skipped. Counts are added to the
                // existing tallies and nothing here resets them, so a second call over the same
                // figures doubles every count.
                if (lay >= 0)
                {
                    ClsLayerItem wd = CLayerItem[lay];
                    wd.cnt++;
                }
            }
        }
		//----------------------------------------------------
		//     SAVE
		//----------------------------------------------------
        public ArrayList Save()
        {
            ArrayList list = new ArrayList();
            ClsLayerItem data;
            for (int i = 0; i < 256; i++)
            {
                data = CLayerItem[i];
                // Only layers used by at least one figure are written, then LAYEREND ends the
                // block. With figures only on layers 0 and 5, the list is two LAYER lines plus
                // LAYEREND.
                if (data.cnt > 0)
                {
                    list.Add(data.Save(i));
                }
            }
            list.Add("LAYEREND");
            return list;
        }
		//---------------------------------------------
		//     LOAD
		//---------------------------------------------
        public ClsLayer Load(StreamReader obj)
        {
            string buf;
            while (true)
            {
                buf = obj.ReadLine();
                // LAYEREND is tested before the LAYER prefix because it also starts with LAYER.
                // The line that stops the loop has already been read from obj, so the caller's
                // next ReadLine starts after it.
                if (buf == null || buf.StartsWith("LAYEREND") || !buf.StartsWith("LAYER")) break;

                string wstr = ClsValue.GetStrCommaPos(buf, 1);
                // The second field selects the slot directly, so it must be 0..255.
                int chk = ClsValue.StrToInt(wstr);

                ClsLayerItem wd = CLayerItem[chk];
                wd.Load(buf);
            }

            return this;
        }
		//---------------------------------------------
		//     ﾊﾞｲﾅﾘ
		//---------------------------------------------
        public void Save(System.IO.BinaryWriter obj) {
			// All 256 slots are written whatever their count, giving a fixed-size block that
			// Load(BinaryReader) reads back with the same loop.
			for( int i=0; i<256; i++ ) {
				ClsLayerItem wp = CLayerItem[i];
				wp.Save( obj );
			}
		}

        public void Load(System.IO.BinaryReader obj)
        {
            for (int i = 0; i < 256; i++)
            {
                ClsLayerItem wp = CLayerItem[i];
                // The result of each item load is not used, and the loop always runs all 256
                // iterations.
                wp.Load(obj);
            }
        }

        public ClsLayer Load(ArrayList strList)
        {
            string buf;
            int no = 0;
            while (no < strList.Count)
            {
                buf = (string)strList[no];
                // Uses the same stop rule as the stream version, but nothing is consumed: the
                // entries stay in strList, and the index where scanning stopped is not returned.
                if (buf.StartsWith("LAYEREND") || !buf.StartsWith("LAYER")) break;

                string wstr = ClsValue.GetStrCommaPos(buf, 1);
                int chk = ClsValue.StrToInt(wstr);
                ClsLayerItem wd = CLayerItem[chk];
                wd.Load(buf);
                no++;
            }

            return this;
        }

        public int GetLayerEndPos(ArrayList strList)
        {
            int ln = 0;
            
            // Returns the index of the first LAYEREND entry, or strList.Count when there is none.
            // For ["LAYER,0,True,A", "LAYEREND", ...] the result is 1.
            for (ln = 0; ln < strList.Count; ln++)
            {
                string buf = (string)strList[ln];
                if (buf.StartsWith("LAYEREND")) break;
            }

            return ln;
        }
      
		//---------------------------------------------
	}

}
