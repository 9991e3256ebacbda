/*
 * Dialog that lists the .EM1 files in LordeVexData's data folder with their last-write times, and
 * lets the user open or delete the selected one. Opening reads an object from the binary file and
 * upgrades the older TypeOfDocument and TypeOfDocument3 forms to TypeOfDocument5. On success it
 * fills DocData and readFileName and closes with DialogResult.OK. DataIo is created in the Load
 * handler, so AddToDataGrid and the button handlers depend on Load having run.
 */
using System;
using System.Windows.Forms;

namespace LordeVex
{
    public partial class frmFileRead : Form
    {
        /// <summary>
        /// Empty until a successful open, then the text of the selected row's first cell.
        /// </summary>
        public string readFileName;                      //読み出しファイル名

        LordeVexData DataIo;
        /// <summary>
        /// Set only when a read succeeds with a non-null Detail; otherwise it keeps its previous
        /// value.
        /// </summary>
        public TypeOfDocument5 DocData;

        //コンストラクタ
        public frmFileRead()
        {
            InitializeComponent();
            readFileName = "";
        }

        //ロード時に実行
        private void frmFileRead_Load(object sender, EventArgs e)
        {
            // Created at load, not in the constructor, so the grid is filled only once the form
            // loads.
            DataIo = new LordeVexData();
            AddToDataGrid();
        }

        //ファイルフォルダ中のファイルをDataGridViewに追加
        public virtual bool AddToDataGrid()
        {
            // Clearing first lets the list be rebuilt after a delete without duplicate rows.
            dataGridView1.Rows.Clear();
            string folder_path = DataIo.GetFilesFolderPath();
            string[] fileEntries = System.IO.Directory.GetFiles(folder_path, "*.EM1");
            DateTime cTime;
            foreach (string fileName in fileEntries)
            {
                cTime = System.IO.File.GetLastWriteTime(fileName);
                // The first column holds the name from GetFileName, which GetFilePath later joins
                // with .EM1 to rebuild the full path.
                dataGridView1.Rows.Add(DataIo.GetFileName(fileName), cTime.ToString("yyyy/MM/dd HH:mm"));
            }
            return true;
        }

        //「開く」を選択
        private void btn_Open_Click(object sender, EventArgs e)
        {
            string FileName = "";
            try
            {
                // With no current row, the exception is swallowed and FileName stays empty; the
                // null check on GetFilePath then stops the open.
                FileName = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            }
            catch { }

            string filepath = GetFilePath();
            TypeOfDocument5 tmpData = new TypeOfDocument5();

            if ((filepath == null) || (filepath == ""))
            {
                MessageBox.Show("ファイルを選択してください！");
                return;
            }

            try
            {
                object ReadObject = DataIo.ReadFromBinaryFile(filepath);
                Type rType = ReadObject.GetType();
                // Dispatches on type name. The oldest form goes through TypeOfDocument3 to
                // TypeOfDocument5, TypeOfDocument3 converts once, and anything else is cast
                // directly, so an unexpected type throws and lands in the catch.
                if (rType.Name == "TypeOfDocument")
                {
                    TypeOfDocument DocRead1 = (TypeOfDocument)ReadObject;
                    TypeOfDocument3 DocRead3 = new TypeOfDocument3();
                    DocRead3 = DataIo.Change_TypeOfDocument3(DocRead1);
                    tmpData = DataIo.Change_TypeOfDocument5(DocRead3);
                }
                else if (rType.Name == "TypeOfDocument3")
                {
                    TypeOfDocument3 DocRead3 = (TypeOfDocument3)ReadObject;
                    tmpData = DataIo.Change_TypeOfDocument5(DocRead3);
                }
                else
                {
                    tmpData = (TypeOfDocument5)ReadObject;
                }
                // A document without Detail is rejected, and the dialog stays open.
                if (tmpData.Detail != null)
                {
                    DocData = tmpData;
                    readFileName = FileName;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("読み込めません。");
                    return;
                }
            }
            catch 
            {
                MessageBox.Show("読み込みエラー！");
                return;
            }
        }

        //「終了」を選択
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //「削除」を選択
        private void btn_DeleteFile_Click(object sender, EventArgs e)
        {
            string filepath = GetFilePath();

            if ((filepath == null) || (filepath == ""))
            {
                MessageBox.Show("ファイルを選択してください！");
                return;
            }

            // Deletes only after Yes; declining returns without refreshing the grid.
            DialogResult dr = MessageBox.Show(dataGridView1.CurrentRow.Cells[0].Value.ToString() + "を削除します。\r\nよろしいでしょうか？", "削除の確認", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                System.IO.File.Delete(filepath);
            }
            else
            {
                return;
            }
            // Rebuilds the list so the deleted file disappears.
            AddToDataGrid();
        }

        //選択ファイルフルパスを戻します
        private string GetFilePath()
        {
            if ((dataGridView1.CurrentCell == null) || (dataGridView1.CurrentCell.Value == null))
            {
                return null;
            }
            string FileName = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            string folder_path = DataIo.GetFilesFolderPath();
            string filepath = DataIo.GetFilePath(folder_path, FileName + ".EM1");
            // A missing file only raises a message; the path is still returned to the caller.
            if (!System.IO.File.Exists(filepath))
            {
                MessageBox.Show("ファイルがありません！");
            }
            return filepath;
        }
    }
}
