/*
 * Shows five colored groups of checkboxes that pick which person fields get printed, and stores
 * the choice in two settings objects. On Load, the 6 by 10 switch grid is copied from PSetArray
 * into SetPrint, and SetData checks the box for every cell equal to 1. OK reverses this: GetData
 * rebuilds SetPrint.Sw from the boxes, SetPrint is saved, and the grid is copied cell by cell into
 * PSetArray, which is saved too. Cancel closes without calling either Save.
 */
using ObvoZo.Print;
using System;
using System.Windows.Forms;

namespace PersonList.Frm {
  public partial class FormPrintSet2 : Form {

#pragma warning disable IDE0055, IDE0051
    /// <summary>
    /// Working switch grid shared by Load, SetData, GetData and OK, where its own Save is also
    /// called.
    /// </summary>
    private ClsSetPrint SetPrint = new ClsSetPrint();
#pragma warning restore IDE0055, IDE0051
    /// <summary>
    /// The print items the caller loaded from the print-item file; OK saves them back to its strFlnm.
    /// </summary>
    public ClsSetPrint3Array PSetArray = new ClsSetPrint3Array();


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FormPrintSet2 ( ) {
      InitializeComponent ( );
    }
    /// <summary>
    /// dlg prt set [ Load ] 
    /// </summary>
    private void FormPrintSet_Load ( System.Object sender, EventArgs e ) {
      // The switches must be taken from PSetArray before SetData, which copies Sw into the checkboxes.
      for ( int i = 0; i < 6; i++ )
        for ( int j = 0; j < 10; j++ )
          SetPrint.Sw [ i, j ] = PSetArray.PSetArray [ i, j ].Sw;

      //set data
      SetData ( );
    }
    /// <summary>
    /// キャンセルボタンでダイアログを終了
    /// </summary>
    private void CmdEND_Click ( System.Object sender, EventArgs e ) {
      // Leaves without calling GetData, so changes to the boxes are dropped and PSetArray keeps
      // the values it held on Load.
      Close ( );
    }
    /// <summary>
    /// ＯＫボタンで設定を保存する
    /// </summary>
    private void CmdOK_Click ( System.Object sender, EventArgs e ) {
      // GetData must run first so both Save calls and the copy into PSetArray see the current
      // boxes rather than the grid read on Load.
      GetData ( );
      SetPrint.Save ( );
      // Every cell of the 6 by 10 grid is copied, including cells with no checkbox, such as all of
      // row 5 or Sw[2,5]; GetData never writes those, so they carry whatever Init left.
      for ( int i = 0; i < 6; i++ )
        for ( int j = 0; j < 10; j++ )
          PSetArray.SetSw ( i, j, SetPrint.Sw [ i, j ] );
      PSetArray.Save ( );
      Close ( );
    }
    /// <summary>
    /// プリント出力ファイル ： SetPrint クラスに設定
    /// </summary>
    private void GetData ( ) {
      //altset
      SetPrint.Init ( );

      //name
      if ( Chk01.Checked ) SetPrint.Sw [ 0, 0 ] = 1;
      // Only checked boxes write a value, and only 1; an unchecked box leaves its cell as Init set
      // it. In this group Chk01 maps to column 0, so Chk05 sets Sw[0,4].
      if ( Chk02.Checked ) SetPrint.Sw [ 0, 1 ] = 1;
      if ( Chk03.Checked ) SetPrint.Sw [ 0, 2 ] = 1;
      if ( Chk04.Checked ) SetPrint.Sw [ 0, 3 ] = 1;
      if ( Chk05.Checked ) SetPrint.Sw [ 0, 4 ] = 1;
      if ( Chk06.Checked ) SetPrint.Sw [ 0, 5 ] = 1;
      if ( Chk07.Checked ) SetPrint.Sw [ 0, 6 ] = 1;
      if ( Chk08.Checked ) SetPrint.Sw [ 0, 7 ] = 1;

      //adrr
      if ( Chk10.Checked ) SetPrint.Sw [ 1, 0 ] = 1;
      // The later groups follow the box number: the tens digit is the row and the ones digit the
      // column, so Chk13 sets Sw[1,3] and Chk35 sets Sw[3,5].
      if ( Chk11.Checked ) SetPrint.Sw [ 1, 1 ] = 1;
      if ( Chk12.Checked ) SetPrint.Sw [ 1, 2 ] = 1;
      if ( Chk13.Checked ) SetPrint.Sw [ 1, 3 ] = 1;
      if ( Chk14.Checked ) SetPrint.Sw [ 1, 4 ] = 1;

      //family
      if ( Chk20.Checked ) SetPrint.Sw [ 2, 0 ] = 1;
      if ( Chk21.Checked ) SetPrint.Sw [ 2, 1 ] = 1;
      if ( Chk22.Checked ) SetPrint.Sw [ 2, 2 ] = 1;
      if ( Chk23.Checked ) SetPrint.Sw [ 2, 3 ] = 1;

      //skill
      if ( Chk30.Checked ) SetPrint.Sw [ 3, 0 ] = 1;
      if ( Chk31.Checked ) SetPrint.Sw [ 3, 1 ] = 1;
      if ( Chk32.Checked ) SetPrint.Sw [ 3, 2 ] = 1;
      if ( Chk33.Checked ) SetPrint.Sw [ 3, 3 ] = 1;
      if ( Chk34.Checked ) SetPrint.Sw [ 3, 4 ] = 1;
      if ( Chk35.Checked ) SetPrint.Sw [ 3, 5 ] = 1;

      //task
      if ( Chk40.Checked ) SetPrint.Sw [ 4, 0 ] = 1;
      if ( Chk41.Checked ) SetPrint.Sw [ 4, 1 ] = 1;
      if ( Chk42.Checked ) SetPrint.Sw [ 4, 2 ] = 1;
      if ( Chk43.Checked ) SetPrint.Sw [ 4, 3 ] = 1;
      if ( Chk44.Checked ) SetPrint.Sw [ 4, 4 ] = 1;
    }

    /// <summary>
    /// Pushes SetPrint.Sw into the boxes with the same cell-to-box mapping GetData uses, so each
    /// cell equal to 1 shows as a checked box.
    /// </summary>
    private void SetData ( ) {

      // Every box is cleared first because the checks below only ever set true; a cell holding 0
      // or any value other than 1 leaves its box unchecked.
      ChkSet00 ( false );
      ChkSet10 ( false );
      ChkSet20 ( false );
      ChkSet30 ( false );
      ChkSet40 ( false );

      //name
      if ( SetPrint.Sw [ 0, 0 ] == 1 ) Chk01.Checked = true;
      if ( SetPrint.Sw [ 0, 1 ] == 1 ) Chk02.Checked = true;
      if ( SetPrint.Sw [ 0, 2 ] == 1 ) Chk03.Checked = true;
      if ( SetPrint.Sw [ 0, 3 ] == 1 ) Chk04.Checked = true;
      if ( SetPrint.Sw [ 0, 4 ] == 1 ) Chk05.Checked = true;
      if ( SetPrint.Sw [ 0, 5 ] == 1 ) Chk06.Checked = true;
      if ( SetPrint.Sw [ 0, 6 ] == 1 ) Chk07.Checked = true;
      if ( SetPrint.Sw [ 0, 7 ] == 1 ) Chk08.Checked = true;

      //adrr
      if ( SetPrint.Sw [ 1, 0 ] == 1 ) Chk10.Checked = true;
      if ( SetPrint.Sw [ 1, 1 ] == 1 ) Chk11.Checked = true;
      if ( SetPrint.Sw [ 1, 2 ] == 1 ) Chk12.Checked = true;
      if ( SetPrint.Sw [ 1, 3 ] == 1 ) Chk13.Checked = true;
      if ( SetPrint.Sw [ 1, 4 ] == 1 ) Chk14.Checked = true;

      //family
      if ( SetPrint.Sw [ 2, 0 ] == 1 ) Chk20.Checked = true;
      if ( SetPrint.Sw [ 2, 1 ] == 1 ) Chk21.Checked = true;
      if ( SetPrint.Sw [ 2, 2 ] == 1 ) Chk22.Checked = true;
      if ( SetPrint.Sw [ 2, 3 ] == 1 ) Chk23.Checked = true;

      //skill
      if ( SetPrint.Sw [ 3, 0 ] == 1 ) Chk30.Checked = true;
      if ( SetPrint.Sw [ 3, 1 ] == 1 ) Chk31.Checked = true;
      if ( SetPrint.Sw [ 3, 2 ] == 1 ) Chk32.Checked = true;
      if ( SetPrint.Sw [ 3, 3 ] == 1 ) Chk33.Checked = true;
      if ( SetPrint.Sw [ 3, 4 ] == 1 ) Chk34.Checked = true;
      if ( SetPrint.Sw [ 3, 5 ] == 1 ) Chk35.Checked = true;

      //task
      if ( SetPrint.Sw [ 4, 0 ] == 1 ) Chk40.Checked = true;
      if ( SetPrint.Sw [ 4, 1 ] == 1 ) Chk41.Checked = true;
      if ( SetPrint.Sw [ 4, 2 ] == 1 ) Chk42.Checked = true;
      if ( SetPrint.Sw [ 4, 3 ] == 1 ) Chk43.Checked = true;
      if ( SetPrint.Sw [ 4, 4 ] == 1 ) Chk44.Checked = true;
    }

    /// <summary>
    /// Each All On and All Off handler forwards to its own group's ChkSet method and changes only
    /// the boxes on screen; SetPrint.Sw is not touched until OK.
    /// </summary>
    private void CmdAllOn01_Click ( System.Object sender, EventArgs e ) {
      ChkSet00 ( true );
    }

    private void CmdAllOff01_Click ( System.Object sender, EventArgs e ) {
      ChkSet00 ( false );

    }

    private void CmdAllOn02_Click ( System.Object sender, EventArgs e ) {
      ChkSet10 ( true );
    }

    private void CmdAllOff02_Click ( System.Object sender, EventArgs e ) {
      ChkSet10 ( false );

    }

    private void CmdAllOn03_Click ( System.Object sender, EventArgs e ) {
      ChkSet20 ( true );
    }

    private void CmdAllOff03_Click ( System.Object sender, EventArgs e ) {
      ChkSet20 ( false );

    }

    private void CmdAllOn04_Click ( System.Object sender, EventArgs e ) {
      ChkSet30 ( true );
    }

    private void CmdAllOff04_Click ( System.Object sender, EventArgs e ) {
      ChkSet30 ( false );

    }

    private void CmdAllOn05_Click ( System.Object sender, EventArgs e ) {
      ChkSet40 ( true );
    }

    private void CmdAllOff05_Click ( System.Object sender, EventArgs e ) {
      ChkSet40 ( false );

    }

    /// <summary>
    /// Sets every box in the name group, Chk01 to Chk08, to cf; SetData calls each ChkSet method
    /// with false to clear the form before loading.
    /// </summary>
    private void ChkSet00 ( bool cf ) {
      Chk01.Checked = cf;
      Chk02.Checked = cf;
      Chk03.Checked = cf;
      Chk04.Checked = cf;
      Chk05.Checked = cf;
      Chk06.Checked = cf;
      Chk07.Checked = cf;
      Chk08.Checked = cf;
    }

    private void ChkSet10 ( bool cf ) {
      Chk10.Checked = cf;
      Chk11.Checked = cf;
      Chk12.Checked = cf;
      Chk13.Checked = cf;
      Chk14.Checked = cf;
    }
    private void ChkSet20 ( bool cf ) {
      Chk20.Checked = cf;
      Chk21.Checked = cf;
      Chk22.Checked = cf;
      Chk23.Checked = cf;
    }

    private void ChkSet30 ( bool cf ) {
      Chk30.Checked = cf;
      Chk31.Checked = cf;
      Chk32.Checked = cf;
      Chk33.Checked = cf;
      Chk34.Checked = cf;
      Chk35.Checked = cf;
    }

    /// <summary>
    /// Covers Chk40 to Chk44, which match Sw[4,0] to Sw[4,4]; a box added to any group also needs
    /// matching lines in GetData and SetData.
    /// </summary>
    private void ChkSet40 ( bool cf ) {
      Chk40.Checked = cf;
      Chk41.Checked = cf;
      Chk42.Checked = cf;
      Chk43.Checked = cf;
      Chk44.Checked = cf;
    }
  }
}
