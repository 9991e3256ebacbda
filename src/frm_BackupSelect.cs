/*
 * Backup and restore dialog for the application's data folder. With backup chosen, OK asks for a
 * target and writes the whole folder into a zip; with restore chosen, it asks for a zip, confirms,
 * and extracts it over the folder. Result tells the caller which of these finished, and the dialog
 * closes with OK only after one succeeds.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Ionic.Zip;

namespace LordeVex{
    /// <summary>
    /// バックアップ／復元。データフォルダ (Files, Data, Image, Layout) 全体を zip に書き出す、または zip から戻す。
    /// </summary>
    public class frm_BackupSelect : Form{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rdoBackup;
        private System.Windows.Forms.RadioButton rdoRestore;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        /// <summary>
        /// 0:何もしていない 1:バックアップを作成した 2:復元した (呼び出し側で全データを読み直す)
        /// </summary>
        public int Result;

        public frm_BackupSelect(){
            InitializeComponent();
            Result = 0;
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            this.rdoBackup = new System.Windows.Forms.RadioButton();
            this.rdoRestore = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // rdoBackup
            this.rdoBackup.AutoSize = true;
            this.rdoBackup.Checked = true;
            this.rdoBackup.Location = new System.Drawing.Point(24, 20);
            this.rdoBackup.Name = "rdoBackup";
            this.rdoBackup.TabIndex = 0;
            this.rdoBackup.TabStop = true;
            this.rdoBackup.Text = "バックアップを作成する";
            // rdoRestore
            this.rdoRestore.AutoSize = true;
            this.rdoRestore.Location = new System.Drawing.Point(24, 50);
            this.rdoRestore.Name = "rdoRestore";
            this.rdoRestore.TabIndex = 1;
            this.rdoRestore.Text = "バックアップから復元する";
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(100, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(108, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(216, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // saveFileDialog1
            this.saveFileDialog1.DefaultExt = "zip";
            this.saveFileDialog1.Filter = "ZIP ファイル（*.zip）|*.zip";
            this.saveFileDialog1.Title = "バックアップの保存先";
            // openFileDialog1
            this.openFileDialog1.DefaultExt = "zip";
            this.openFileDialog1.Filter = "ZIP ファイル（*.zip）|*.zip";
            this.openFileDialog1.Title = "復元するバックアップ";
            // frm_BackupSelect
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 136);
            this.Controls.Add(this.rdoBackup);
            this.Controls.Add(this.rdoRestore);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_BackupSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バックアップ／復元";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e){
            LordeVexData DataIo = new LordeVexData();
            string strRoot = DataIo.GetLordeVexPath();
            if (this.rdoBackup.Checked){
                // The suggested name carries today's date as yyyyMMdd; cancelling the save dialog
                // returns without setting DialogResult, so this dialog stays open.
                this.saveFileDialog1.FileName = "LordeVex_" + DateTime.Today.ToString("yyyyMMdd") + ".zip";
                if (this.saveFileDialog1.ShowDialog() != DialogResult.OK){
                    return;
                }
                try{
                    using (ZipFile zip = new ZipFile()){
                        //日本語のファイル名は UTF-8 で格納する
                        zip.AlternateEncoding = Encoding.UTF8;
                        // AsNecessary applies UTF-8 only to entries whose names the default
                        // encoding cannot hold.
                        zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                        zip.AddDirectory(strRoot);
                        zip.Save(this.saveFileDialog1.FileName);
                    }
                } catch (Exception ex){
                    MessageBox.Show("バックアップに失敗しました。\r\n" + ex.Message, "バックアップ");
                    // A failure keeps Result at its previous value and leaves the dialog open.
                    return;
                }
                MessageBox.Show("バックアップを作成しました。", "バックアップ");
                Result = 1;
            } else {
                if (this.openFileDialog1.ShowDialog() != DialogResult.OK){
                    return;
                }
                DialogResult r = MessageBox.Show("現在のデータはバックアップの内容で上書きされます。\r\n復元しますか？",
                    "復元",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);
                if (r != DialogResult.OK){
                    return;
                }
                try{
                    using (ZipFile zip = ZipFile.Read(this.openFileDialog1.FileName)){
                        // Entries overwrite matching files without asking; files in the folder
                        // that the archive does not contain are left as they are.
                        zip.ExtractAll(strRoot, ExtractExistingFileAction.OverwriteSilently);
                    }
                } catch (Exception ex){
                    MessageBox.Show("復元に失敗しました。\r\n" + ex.Message, "復元");
                    return;
                }
                MessageBox.Show("復元しました。", "復元");
                Result = 2;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
