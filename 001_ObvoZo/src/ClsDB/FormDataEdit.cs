/*
 * Dialog for editing a numbered list of code and name pairs stored in the file named by Flnm. On
 * load the file is read into a ClsDataBaseList and shown in listView1, one row per entry with a
 * 1-based number in the first column. Selecting a row copies it into the text boxes, and the add,
 * insert, edit and delete buttons write the boxes back into the rows, with ReNum keeping the
 * numbers in order. OK collects the rows, saves them to Flnm and disposes the form, while Cancel
 * disposes without saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObvoZo;

namespace ObvoZo.ClsDB
{
	public class FormDataEdit : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.TextBox tbNo;
		private System.Windows.Forms.TextBox tbCode;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Button CmdADD;
		private System.Windows.Forms.Button CmdDEL;
		private System.Windows.Forms.Button CmdINS;
		private System.Windows.Forms.Button CmdEDIT;
		private System.Windows.Forms.Button CmdOK;
		private System.Windows.Forms.Button CmdCANCEL;

		public FormDataEdit()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.tbNo = new System.Windows.Forms.TextBox();
			this.tbCode = new System.Windows.Forms.TextBox();
			this.tbName = new System.Windows.Forms.TextBox();
			this.CmdADD = new System.Windows.Forms.Button();
			this.CmdDEL = new System.Windows.Forms.Button();
			this.CmdINS = new System.Windows.Forms.Button();
			this.CmdEDIT = new System.Windows.Forms.Button();
			this.CmdOK = new System.Windows.Forms.Button();
			this.CmdCANCEL = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(12, 12);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(310, 222);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "No";
			this.columnHeader1.Width = 42;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Code";
			this.columnHeader2.Width = 88;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Name";
			this.columnHeader3.Width = 136;
			// 
			// tbNo
			// 
			this.tbNo.Enabled = false;
			this.tbNo.Location = new System.Drawing.Point(12, 240);
			this.tbNo.Name = "tbNo";
			this.tbNo.Size = new System.Drawing.Size(42, 19);
			this.tbNo.TabIndex = 1;
			// 
			// tbCode
			// 
			this.tbCode.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tbCode.Location = new System.Drawing.Point(60, 240);
			this.tbCode.Name = "tbCode";
			this.tbCode.Size = new System.Drawing.Size(85, 19);
			this.tbCode.TabIndex = 2;
			this.tbCode.Enter += new System.EventHandler(this.tbCode_Enter);
			this.tbCode.Leave += new System.EventHandler(this.tbCode_Leave);
			this.tbCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCode_KeyPress);
			// 
			// tbName
			// 
			this.tbName.ImeMode = System.Windows.Forms.ImeMode.On;
			this.tbName.Location = new System.Drawing.Point(151, 240);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(135, 19);
			this.tbName.TabIndex = 3;
			this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
			this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
			this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
			// 
			// CmdADD
			// 
			this.CmdADD.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.CmdADD.Location = new System.Drawing.Point(60, 265);
			this.CmdADD.Name = "CmdADD";
			this.CmdADD.Size = new System.Drawing.Size(50, 29);
			this.CmdADD.TabIndex = 4;
			this.CmdADD.Text = "追加";
			this.CmdADD.UseVisualStyleBackColor = false;
			this.CmdADD.Click += new System.EventHandler(this.CmdADD_Click);
			// 
			// CmdDEL
			// 
			this.CmdDEL.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.CmdDEL.Location = new System.Drawing.Point(116, 265);
			this.CmdDEL.Name = "CmdDEL";
			this.CmdDEL.Size = new System.Drawing.Size(50, 29);
			this.CmdDEL.TabIndex = 5;
			this.CmdDEL.Text = "削除";
			this.CmdDEL.UseVisualStyleBackColor = false;
			this.CmdDEL.Click += new System.EventHandler(this.CmdDEL_Click);
			// 
			// CmdINS
			// 
			this.CmdINS.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.CmdINS.Location = new System.Drawing.Point(172, 265);
			this.CmdINS.Name = "CmdINS";
			this.CmdINS.Size = new System.Drawing.Size(50, 29);
			this.CmdINS.TabIndex = 6;
			this.CmdINS.Text = "挿入";
			this.CmdINS.UseVisualStyleBackColor = false;
			this.CmdINS.Click += new System.EventHandler(this.CmdINS_Click);
			// 
			// CmdEDIT
			// 
			this.CmdEDIT.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.CmdEDIT.Location = new System.Drawing.Point(228, 265);
			this.CmdEDIT.Name = "CmdEDIT";
			this.CmdEDIT.Size = new System.Drawing.Size(50, 29);
			this.CmdEDIT.TabIndex = 7;
			this.CmdEDIT.Text = "修正";
			this.CmdEDIT.UseVisualStyleBackColor = false;
			this.CmdEDIT.Click += new System.EventHandler(this.CmdEDIT_Click);
			// 
			// CmdOK
			// 
			this.CmdOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdOK.Location = new System.Drawing.Point(228, 302);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(77, 29);
			this.CmdOK.TabIndex = 8;
			this.CmdOK.Text = "登録保存";
			this.CmdOK.UseVisualStyleBackColor = false;
			this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// CmdCANCEL
			// 
			this.CmdCANCEL.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.CmdCANCEL.Location = new System.Drawing.Point(145, 302);
			this.CmdCANCEL.Name = "CmdCANCEL";
			this.CmdCANCEL.Size = new System.Drawing.Size(77, 29);
			this.CmdCANCEL.TabIndex = 9;
			this.CmdCANCEL.Text = "キャンセル";
			this.CmdCANCEL.UseVisualStyleBackColor = false;
			this.CmdCANCEL.Click += new System.EventHandler(this.CmdCANCEL_Click);
			// 
			// FormDataEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(338, 343);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.CmdCANCEL,
																		  this.CmdOK,
																		  this.CmdEDIT,
																		  this.CmdINS,
																		  this.CmdDEL,
																		  this.CmdADD,
																		  this.tbName,
																		  this.tbCode,
																		  this.tbNo,
																		  this.listView1});
			this.Name = "FormDataEdit";
			this.Text = "FormDataEdit";
			this.Load += new System.EventHandler(this.FormDataEdit_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Flnm must be set before the form loads, because both the load and the OK save use it.
		/// </summary>
		public string Flnm="";
		/// <summary>
		/// Static, so the selected row index is shared by every open instance; it is reset when the
		/// form loads; -1 means no selection.
		/// </summary>
		static private int SelNo = -1;

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The newly selected row turns pink and the previously selected one white, and then
			// the row's three columns fill the text boxes.
			int count = listView1.SelectedIndices.Count;
			if ( count > 0 )
			{
				int n = listView1.SelectedIndices[0];
				listView1.Items[n].BackColor = Color.Pink;
				if ( SelNo != -1 )
				{
					listView1.Items[SelNo].BackColor = Color.White;
				}
				SelNo = n;

				ListViewItem ele = listView1.Items[ n ];
				SetData(ele);
			}
		}

		private void SetData(ListViewItem dat)
		{
			tbNo.Text   = dat.SubItems[0].Text;
			tbCode.Text = dat.SubItems[1].Text;
			tbName.Text = dat.SubItems[2].Text;
		}

		private void tbCode_Enter(object sender, System.EventArgs e)
		{
			tbCode.BackColor = Color.Pink;
		}

		private void tbCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in the code box moves focus to the name box, and Enter there moves it back, so
			// both fields can be typed without the mouse.
			if ( e.KeyChar == '\r' )
			{
				tbName.Focus();
			}
		}

		private void tbCode_Leave(object sender, System.EventArgs e)
		{
			tbCode.BackColor = Color.White;
		}

		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbName.BackColor = Color.Pink;
		}

		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == '\r' )
			{
				tbCode.Focus();
			}
		}

		private void tbName_Leave(object sender, System.EventArgs e)
		{
			tbName.BackColor = Color.White;
		}

		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			// The saved list follows row order; the displayed numbers are not stored and are
			// rebuilt on the next load.
			ClsDataBaseList dList = GetData();
			dList.Save(Flnm);
			Dispose();
		}

		private void CmdCANCEL_Click(object sender, System.EventArgs e)
		{
			Dispose();
		}

		private void CmdADD_Click(object sender, System.EventArgs e)
		{
			int n = listView1.Items.Count;

			// The new row always goes to the end and is numbered count + 1, whatever the number
			// box holds.
			n++;

			ListViewItem Ele = GetDataTextBox();
			Ele.SubItems[0].Text = n.ToString();


			listView1.Items.Add( Ele );
		}

		private ListViewItem GetDataTextBox()
		{
			string [] stt = new string [4];

			stt[0]=tbNo.Text;
			stt[1]=tbCode.Text;
			stt[2]=tbName.Text;

			ListViewItem Ele = new ListViewItem(stt);
			return( Ele );
		}

		private void CmdDEL_Click(object sender, System.EventArgs e)
		{
			if ( SelNo != -1 )
			{
				listView1.Items.RemoveAt( SelNo ); 
				ReNum();
				int n = listView1.Items.Count;
				// After removal SelNo is clamped: deleting the last of 3 rows (index 2) moves the
				// selection to index 1, and emptying the list leaves it at -1.
				if ( SelNo >= n )
				{
					SelNo = n-1;
				}
				if ( SelNo >= 0 )
				{
					listView1.Items[SelNo].BackColor = Color.Pink;
				}
			}
		}

		private void CmdINS_Click(object sender, System.EventArgs e)
		{
			if ( SelNo != -1 )
			{
				ListViewItem Ele = GetDataTextBox();
				Ele.BackColor = Color.Pink;
				listView1.Items[ SelNo ].BackColor = Color.White;

				// tbNo is disabled for typing and holds the 1-based number of the row last
				// selected, so the new row goes in just before that row; a number of 0 or less
				// inserts nothing.
				int n = ClsValue.StrToInt( tbNo.Text );
				if ( n > 0 )
				{
					n = n - 1;
					listView1.Items.Insert( n ,Ele ); 
					ReNum();
				}
			}
		}

		private void CmdEDIT_Click(object sender, System.EventArgs e)
		{
			if ( SelNo != -1 )
			{
				ListViewItem Ele = GetDataTextBox();

				// The whole row numbered in tbNo is replaced by the box contents, and ReNum then
				// rewrites its number column.
				int n = ClsValue.StrToInt( tbNo.Text );
				if ( n > 0 )
				{
					n = n - 1;
					listView1.Items[ n ]= Ele;
				
					ReNum();
				}
			}
		}

		private void ReNum()
		{
			// The number column is rewritten as position + 1 after every insert, edit and delete.
			int count = listView1.Items.Count;
			for ( int i=0; i<count; i++ )
			{
				int num = i + 1;
				ListViewItem ele = listView1.Items[ i ];
				ele.SubItems[ 0 ].Text = num.ToString();
			}
		}

		private ClsDataBaseList GetData()
		{
			ClsDataBaseList dList = new ClsDataBaseList();
			int count = listView1.Items.Count;
			for ( int i=0; i<count; i++ )
			{
				ListViewItem dat = listView1.Items[ i ];

				// Only code and name are kept; column 0 is just the display number.
				string cd = dat.SubItems[ 1 ].Text;
				string nm = dat.SubItems[ 2 ].Text;

				ClsDataBase obj = new ClsDataBase();
				obj.Set( cd ,nm );
				dList.Add( obj );
			}
			return( dList );
		}

		private void SetData(ClsDataBaseList dList)
		{
			// Old rows are cleared first, and numbering restarts at 1.
			listView1.Items.Clear();
			int num=1;
			foreach ( ClsDataBase obj in dList )
			{
				string[] stt = new string[4];
				stt[0]=num.ToString();
				stt[1]=obj.Code;
				stt[2]=obj.Name;
				ListViewItem Ele = new ListViewItem(stt);
				listView1.Items.Add( Ele );
				num++;
			}
		}

		private void FormDataEdit_Load(object sender, System.EventArgs e)
		{
			ClsDataBaseList dList = new ClsDataBaseList();
			dList.Load( Flnm );

			SetData( dList );
			SelNo = -1;
		}

	}
}
