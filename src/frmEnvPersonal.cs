/*
 * A settings dialog for the company's own details (name, address, phones, representative, bank
 * account) and five stamp images. Load copies EnvInfo into the controls and shows whichever stamp
 * files already exist in the image folder. Picking or clearing a stamp only records a pending
 * change in newStamps or clearStamps. Files and EnvInfo change only in btnOK_Click: stamps are
 * saved or deleted first, and then the text and check boxes are copied back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 自社情報 (会社名・住所・連絡先・振込先) と印影の設定
    /// </summary>
    public partial class frmEnvPersonal : Form
    {
        /// <summary>
        /// The caller must set this before showing the dialog; Load reads it and OK writes it back.
        /// </summary>
        public TypeOfEnvironment6 EnvInfo;
        public TypeOfDocument5 DocData;

        // 印影の画像ファイル名 (印刷側が Image フォルダから読む名前)
        static readonly string[] StampFiles = { "AddrStamp.bmp", "ComStamp.bmp", "Stamp1.bmp", "Stamp2.bmp", "Stamp3.bmp" };

        /// <summary>
        /// These three arrays, newStamps and clearStamps are indexed in step with StampFiles, so
        /// slot 2 always means Stamp1.bmp.
        /// </summary>
        private PictureBox[] picStamps;
        private Button[] btnStamps;
        private Button[] btnStampClears;
        // OK で書き込む画像 (null は変更なし) と、OK で消す印影
        private Bitmap[] newStamps = new Bitmap[5];
        /// <summary>
        /// True only when the slot was cleared after its last pick, because SetStamp resets it to
        /// false.
        /// </summary>
        private bool[] clearStamps = new bool[5];

        LordeVexData DataIo = new LordeVexData();

        public frmEnvPersonal()
        {
            InitializeComponent();
            // The order must match StampFiles, or each picture box and button would act on a
            // different stamp's file.
            picStamps = new PictureBox[] { picStamp0, picStamp1, picStamp2, picStamp3, picStamp4 };
            btnStamps = new Button[] { btnStamp0, btnStamp1, btnStamp2, btnStamp3, btnStamp4 };
            btnStampClears = new Button[] { btnStampClear0, btnStampClear1, btnStampClear2, btnStampClear3, btnStampClear4 };
        }

        private void frmEnvPersonal_Load(object sender, EventArgs e)
        {
            tbxCompanyName.Text = EnvInfo.CompanyName;
            tbxPost.Text = EnvInfo.Post;
            tbxAddress1.Text = EnvInfo.Address1;
            tbxAddress2.Text = EnvInfo.Address2;
            tbxTel1.Text = EnvInfo.Tel1;
            tbxTel2.Text = EnvInfo.Tel2;
            tbxRepresentative.Text = EnvInfo.Representative;
            tbxBelong.Text = EnvInfo.Belong;
            tbxPosition.Text = EnvInfo.Position;
            tbxBankName.Text = EnvInfo.BankName;
            tbxAccountNo.Text = EnvInfo.AccountNo;
            tbxAccountName.Text = EnvInfo.AccountName;
            chkUseAddrStamp.Checked = EnvInfo.isUseAddrStamp;
            chkUseCompanyStamp.Checked = EnvInfo.isUseCompanyStamp;

            // 登録済みの印影を表示する (ファイルを開いたままにしないよう写しを使う)
            string folder = DataIo.GetImageFolderPath();
            for (int i = 0; i < StampFiles.Length; i++)
            {
                string path = DataIo.GetFilePath(folder, StampFiles[i]);
                if (File.Exists(path))
                {
                    // The bitmap read from the file is disposed at the end of the using block, so
                    // a new Bitmap copy is what stays in the picture box.
                    using (Bitmap bmp = DataIo.ReadFromBitmap(path))
                    {
                        picStamps[i].Image = new Bitmap(bmp);
                    }
                }
            }
        }

        private void btnStamp_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Properties.Resources.Image_Filter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // btnStamp_Click is shared by all five pick buttons, and the sender's position in
                // btnStamps gives the slot.
                SetStamp(Array.IndexOf(btnStamps, sender), ofd.FileName);
            }
        }

        /// <summary>
        /// 画像ファイルをトリミングして印影 n にする (書き込みは OK のとき)
        /// </summary>
        private void SetStamp(int n, string fileName)
        {
            Bitmap bmp;
            try
            {
                using (Bitmap org = DataIo.ReadFromBitmap(fileName))
                {
                    // Copying lets the bitmap read from the file be disposed at once, while the
                    // copy goes on to trimming.
                    bmp = new Bitmap(org);
                }
            }
            catch
            {
                MessageBox.Show("画像を読み込めませんでした。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // When a read fails, the slot keeps whatever was pending before.
                return;
            }
            GImageObj img = new GImageObj(bmp);
            Trimming frm = new Trimming();
            frm.orgBitMap = img;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the trim dialog skips this, so any earlier pending image or clear for
                // the slot still stands.
                newStamps[n] = img.GetTrimImage();
                clearStamps[n] = false;
                picStamps[n].Image = newStamps[n];
            }
        }

        private void btnStampClear_Click(object sender, EventArgs e)
        {
            int n = Array.IndexOf(btnStampClears, sender);
            // Dropping the pending image matters because OK checks newStamps before clearStamps;
            // otherwise the picked image would still be saved.
            newStamps[n] = null;
            clearStamps[n] = true;
            picStamps[n].Image = null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string folder = DataIo.GetImageFolderPath();
            for (int i = 0; i < StampFiles.Length; i++)
            {
                string path = DataIo.GetFilePath(folder, StampFiles[i]);
                if (newStamps[i] != null)
                {
                    // When a save fails, the dialog returns before the text fields are copied and
                    // without setting DialogResult, so it stays open. Stamps in earlier slots have
                    // already been written, and their paths set.
                    if (!DataIo.SaveToBitmap(path, newStamps[i]))
                    {
                        MessageBox.Show("印影を保存できませんでした。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SetStampPath(i, path);
                }
                else if (clearStamps[i])
                {
                    // File.Delete does not throw when the file is already gone, and the empty path
                    // stored next marks the stamp as unset.
                    File.Delete(path);
                    SetStampPath(i, "");
                }
            }

            EnvInfo.CompanyName = tbxCompanyName.Text;
            EnvInfo.Post = tbxPost.Text;
            EnvInfo.Address1 = tbxAddress1.Text;
            EnvInfo.Address2 = tbxAddress2.Text;
            EnvInfo.Tel1 = tbxTel1.Text;
            EnvInfo.Tel2 = tbxTel2.Text;
            EnvInfo.Representative = tbxRepresentative.Text;
            EnvInfo.Belong = tbxBelong.Text;
            EnvInfo.Position = tbxPosition.Text;
            EnvInfo.BankName = tbxBankName.Text;
            EnvInfo.AccountNo = tbxAccountNo.Text;
            EnvInfo.AccountName = tbxAccountName.Text;
            EnvInfo.isUseAddrStamp = chkUseAddrStamp.Checked;
            EnvInfo.isUseCompanyStamp = chkUseCompanyStamp.Checked;
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        // 印影 n の画像ファイルのパスを持つ EnvInfo のフィールド
        private void SetStampPath(int n, string path)
        {
            // A slot outside 0 to 4 matches no case and changes nothing.
            switch (n)
            {
            case 0: EnvInfo.FNameAddrStamp = path; break;
            case 1: EnvInfo.FNameCorpStamp = path; break;
            case 2: EnvInfo.StampFName1 = path; break;
            case 3: EnvInfo.StampFname2 = path; break;
            case 4: EnvInfo.StampFname3 = path; break;
            }
        }
    }
}
