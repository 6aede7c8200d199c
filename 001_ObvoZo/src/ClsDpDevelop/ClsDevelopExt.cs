/*
 * Splits upper and lower point outlines into matching pieces and develops each pair of pieces.
 * SetUpper and SetLower keep a copy of an outline without a repeated closing point. Divide cuts a
 * point list wherever a point also appears in a given object list. Develop reads the public
 * uuPList and llPList, which callers fill, and runs a fresh ClsDevelopNoLoop on each i-th pair to
 * collect its 0/1 step string.
 */
using System.Collections;
using ObvoZo.Cls2D;
using ObvoZo.ClsSW;

namespace ObvoZo.ClsDpDevelop
{
  /// <summary>
  /// ClsDevelopExt の概要の説明です。
  /// </summary>
  public class ClsDevelopExt
  {
    private ClsXYZList uPList=new ClsXYZList();
    private ClsXYZList lPList=new ClsXYZList();
    public ClsObjectList uuPList=new ClsObjectList();// Divide uPList 
    public ClsObjectList llPList=new ClsObjectList();// Divide lPList
    //
    public void SetUpper(ClsXYZList ppList)
    {
      // If the last point repeats the first, it is dropped, so an outline of five points whose
      // start is repeated keeps four.
      uPList.Clear();
      uPList.AddList(ppList);
      if(uPList.ChkSame1Last()==true)
      {
        int k=uPList.Count;
        uPList.RemoveAt(k-1);
      }
    }
    public void SetLower(ClsXYZList ppList)
    {
      lPList.Clear();
      lPList.AddList(ppList);
      if(lPList.ChkSame1Last()==true)
      {
        int k=lPList.Count;
        lPList.RemoveAt(k-1);
      }
    }
    // dList を pList で分割する
    public ClsObjectList Divide(ClsXYZList dList,ClsObjectList pList)
    {
      // A split point ends one piece and also starts the next. With dList A,B,C,D and only B and D
      // found in pList, [A,B] is emitted at B and [B,C,D] at D. The trailing [D] is dropped
      // because it has one point. With no match at all, the whole list comes back as one piece.
      ClsObjectList oList=new ClsObjectList();
      ClsXYZList list1=new ClsXYZList();
      foreach(ClsXYZ p in dList)
      {
        list1.Add(p);
        int m=pList.ExistSamePoint(p);
        if(m!=-1 && list1.Count>1)
        {
          oList.Add(list1);
          list1=new ClsXYZList();
          list1.Add(p);
        }
      }
      if(list1.Count>1 || (list1.Count>0 && oList.Count==0)) oList.Add(list1);
      return(oList);
    }
    // ddList にpp点があるか
    public int ExistSamePoint(ClsObjectList  ddList,ClsXYZ pp)
    {
      // Returns the position inside the first sublist that contains pp, not the index of that
      // sublist, or -1 when no sublist does.
      int rtn=-1;
      foreach(ClsXYZList oList in ddList)
      {
        int n=0;
        foreach(ClsXYZ p in oList)
        {
          if(p.Same(pp)==true)
          {
            rtn=n;
            return(rtn);
          }
          n++;  
        }
      }  
      return(rtn);
    }
    //
    public ArrayList Develop()
    {
      ArrayList list=new ArrayList();
      int ni0=uuPList.Count;
      int ni1=llPList.Count;
      // Pieces are paired by index, so unequal counts give an empty result.
      if(ni0==ni1)
      {
        for(int i=0;i<ni0;i++)
        {
          ClsXYZList uList=(ClsXYZList)uuPList[i];// Upper List
          ClsXYZList lList=(ClsXYZList)llPList[i];// Lower List
          ClsDevelopNoLoop DP=new ClsDevelopNoLoop();
          DP.SetUpper(uList);
          DP.SetLower(lList);
          DP.GetWeightCenter();
          DP.Move();
          DP.MakeMatrix();
          string str=DP.Search();
          list.Add(str); 
        }
      }
      return(list);
    }    
  }
}
