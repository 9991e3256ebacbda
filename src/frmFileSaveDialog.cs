/*
 * Asks for a file name without extension and returns it in Filename when OK is pressed with a name
 * free of forbidden path characters; Cancel or Esc closes the dialog with Filename left empty.
 */
using System;
using System.Windows.Forms;

namespace LordeVex{
    /// <summary>
    /// 保存するファイル名 (拡張子なし) の入力。OK で Filename に入る。
    /// </summary>
    public class frmFileSaveDialog : Form{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxFileName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public string Filename;

        public frmFileSaveDialog(){
            InitializeComponent();
            Filename = "";
        }

        /// <summary>
        /// name を入力欄に入れて開く (上書き保存)
        /// </summary>
        public frmFileSaveDialog(string name) : this(){
            // Chaining to the parameterless constructor builds the controls first, so the text box
            // exists here.
            this.tbxFileName.Text = name;
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            this.label1 = new System.Windows.Forms.Label();
            this.tbxFileName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名";
            // tbxFileName
            this.tbxFileName.Location = new System.Drawing.Point(100, 17);
            this.tbxFileName.Name = "tbxFileName";
            this.tbxFileName.Size = new System.Drawing.Size(300, 22);
            this.tbxFileName.TabIndex = 1;
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(176, 56);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(108, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(292, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // frmFileSaveDialog
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxFileName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileSaveDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "名前を付けて保存";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e){
            //使用できない文字
            //\/：*?"<>|
            var BAD_CHARS = new char[]{'\\',  '/',  '：',  ':',  '*',  '?',  '"',  '<',  '>',  '|' };
            // Both the ASCII colon and the full-width colon are rejected; an empty name passes
            // this check and is accepted.
            if (this.tbxFileName.Text.IndexOfAny(BAD_CHARS) != -1){
                MessageBox.Show("ファイルには次の文字は使えません。\n\\ / : * ? \" < > |");
                // Returning without setting DialogResult keeps the dialog open so the name can be
                // corrected.
                return;
            }
            Filename = this.tbxFileName.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
