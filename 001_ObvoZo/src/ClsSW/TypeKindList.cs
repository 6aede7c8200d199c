/*
 * Builds the section catalogue as one DataTypeKind for each type name in ClsType, pairing the name
 * with the kind strings that ClsKind returns for that name's index. Each kind string holds a label
 * followed by five comma-separated numbers.
 */
using System;
using System.Collections;

namespace ObvoZo.ClsSW
{
    /// <summary>
    /// 形鋼断面リスト
    /// </summary>
   public class DataTypeKind
   {
       public String StrType = "";
       public ArrayList KindList = new ArrayList();
   }
   /// <summary>
    /// 形鋼断面リスト
    /// </summary>
   public class TypeKindList : ArrayList {

       /// <summary>
       /// The loop index is the position of the type name in ClsType.TypeList, and it chooses which
       /// list ClsKind.Init returns.
       /// </summary>
       public void Init()
       {
           ClsType ct = new ClsType();
           ct.Init();
           int cc=0;
           foreach (String str in ct.TypeList) {
               DataTypeKind dt = new DataTypeKind();
               dt.StrType = str;
               ClsKind ck = new ClsKind();
               // ClsKind.Init returns its own KindList, so a fresh ClsKind is created for each
               // type to keep their lists separate.
               dt.KindList = ck.Init(cc);
               Add(dt);
               cc++;
           }
       }
   }
   
 /// <summary>
 /// 形鋼タイプリスト
 /// </summary>
    public class ClsType
    {
        public ArrayList TypeList = new ArrayList();

        /// <summary>
        /// Appends to TypeList without clearing it, so a second call adds the names again.
        /// </summary>
        public void Init()
        {
            String[] strTypes2 = { "H鋼", "TYpeB" };
            for (int cc = 0; cc < strTypes2.Length; cc++)
            {
                TypeList.Add(strTypes2[cc]);
            }
        }
   }
    /// <summary>
    /// 形鋼断面リスト
    /// </summary>
    public class ClsKind
    {
       public ArrayList KindList = new ArrayList();

      public ArrayList Init(int no) {
          // Clearing first makes repeated calls replace the contents; an index other than 0 or 1
          // returns an empty list.
          KindList.Clear();
          if (no == 0)
          {
              String[] strTypes1 = { "H-200x200x8x12,200,200,8,12,13", "H-250x250x9x14,250,250,9,14,13",
      	                "H-300x300x10x15,300,300,10,15,13", "H-350x350x12x19,350,350,12,19,13",
      	                "H-400x400x13x21,400,400,13,21,22" };

              for (int cc = 0; cc < strTypes1.Length; cc++)
              {
                  KindList.Add(strTypes1[cc]);
              }
          }
          else if (no == 1)
          {
              // Index 1 receives the same five entries as index 0.
              String[] strTypes1 = { "H-200x200x8x12,200,200,8,12,13", "H-250x250x9x14,250,250,9,14,13",
      	                "H-300x300x10x15,300,300,10,15,13", "H-350x350x12x19,350,350,12,19,13",
      	                "H-400x400x13x21,400,400,13,21,22" };

              for (int cc = 0; cc < strTypes1.Length; cc++)
              {
                  KindList.Add(strTypes1[cc]);
              }
          }

          return KindList;
      }
    }
}
