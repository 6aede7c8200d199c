/*
 * Lets the user edit the paths held by DbFile and store them with ClsDBFile.Save. On load, the
 * folder box and the two file boxes are filled from strPath and slots 3 and 2. The 参照 buttons
 * write a chosen folder or file straight into DbFile, and OK copies the folder text back and
 * saves.
 */
using System;
using System.Windows.Forms;
using PersonList.ClsDbLib;

namespace PersonList
{
    public partial class FormSetPath : Form
    {
        /// <summary>
        /// The caller can replace or Load this before the form is shown, because FormSetPath_Load
        /// reads it at that time.
        /// </summary>
        public ClsDBFile DbFile = new ClsDBFile();

        public FormSetPath()
        {
            InitializeComponent();
        }

        private void FormSetPath_Load(object sender, EventArgs e)
        {
            tbPath.Text = DbFile.strPath;
            tbFlnm01.Text = DbFile.strDatFlnm[ClsDBFile.SwPerson02List];
            tbFlnm02.Text = DbFile.strDatFlnm[ClsDBFile.SwZipCode];
        }

        private void CmdREF_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string P = folderBrowserDialog1.SelectedPath.ToString();
                if (!P.EndsWith(@"\"))
                {
                    P = P + @"\";
                }
                tbPath.Text = P;
                DbFile.strDatFlnm[0] = P;
                DbFile.strPath = P;
            }
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Typed folder text is stored as is, without the trailing backslash that CmdREF_Click
            // adds; the file boxes are not read back, so only dialog choices change slots 2 and 3.
            DbFile.strPath = tbPath.Text;
            DbFile.strDatFlnm[0] = DbFile.strPath;
            // Save() writes to the bare name in strFlnm, not into the chosen folder.
            DbFile.Save();
            this.Close();
        }

        private void CmdEND_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CmdRef01_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = DbFile.strPath;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbFlnm01.Text = ObvoZo.ClsFile.ClsFlnmData.GetFlnm(saveFileDialog1.FileName);
                DbFile.strDatFlnm[ClsDBFile.SwPerson02List] = ObvoZo.ClsSystem.GetFlnm(tbFlnm01.Text);
            }
        }

        private void CmdRef02_Click(object sender, EventArgs e)
        {
            saveFileDialog2.InitialDirectory = DbFile.strPath;
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                tbFlnm02.Text = ObvoZo.ClsFile.ClsFlnmData.GetFlnm(saveFileDialog2.FileName);
                DbFile.strDatFlnm[ClsDBFile.SwZipCode] = ObvoZo.ClsSystem.GetFlnm(tbFlnm02.Text);
            }
        }
    }
}
