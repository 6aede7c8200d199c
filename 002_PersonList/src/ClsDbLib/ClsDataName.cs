/*
 * Holds the column labels of a person record and joins them into one text line. Init fills slots 0
 * to 34 of the label array, and GetData then concatenates the first Max (35) slots, each followed
 * by a comma. GetData should run after Init: before that every slot is null, and each null slot
 * adds only a bare comma.
 */
namespace PersonList
{
    namespace ClsDbLib
    {
        public class ClsDataName
        {
            public void Init()
            {
                // Labels are placed by index, and indices 0 to 34 cover exactly the Max columns
                // that GetData reads.
                strName[0] = "IdNo";
                strName[1] = "名前 カナ";
                strName[2] = "名前 漢字";
                strName[3] = "性別";
                strName[4] = "生年月日";
                strName[5] = "〒番号";
                strName[6] = "住所 県";
                strName[7] = "住所 市郡";
                strName[8] = "住所　町字";
                strName[9] = "住所　町字";
                strName[10] = "固定電話";
                strName[11] = "携帯";
                strName[12] = "資格、免許";
                strName[13] = "学歴";
                strName[14] = "職歴";
                strName[15] = "趣味、特技";
                strName[16] = "健康状態";
                strName[17] = "スポーツ、文化活動歴";
                strName[18] = "配偶者の有無";
                strName[19] = "扶養家族";
                strName[20] = "通勤時間";
                strName[21] = "その他";
                strName[22] = "部署";
                strName[23] = "職種";
                strName[24] = "管理職名";
                strName[25] = "入社日";
                strName[26] = "退社日";
                strName[27] = "記入年月日";
                strName[28] = "写真データ";
                strName[29] = "県 カナ";
                strName[30] = "市 カナ";
                strName[31] = "町 カナ";
                strName[32] = "住所カナ";
                strName[33] = "MailAdrs";
                strName[34] = "希望";
            }
            // カラム数
            int Max = 35;
            /// <summary>
            /// The array has 40 slots, but only the first Max (35) are filled and read, so slots 35
            /// to 39 stay null.
            /// </summary>
            public string[] strName = new string[40];
            /// <summary>
            /// 保存データ きり出し
            /// </summary>
            public string GetData()
            {
                // Every label, the last one included, gets a trailing comma, so two labels "a" and
                // "b" give "a,b," and 35 labels give 35 commas.
                string strData = "";
                for (int i = 0; i < Max; i++)
                    strData += strName[i] + ",";
                return strData;
            }
        }
    }
}
