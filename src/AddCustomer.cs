/*
 * Collects one business partner's card details in a fixed dialog of eleven captioned text boxes,
 * each exposed as a string property that reads or writes its box directly. A caller can prefill
 * the properties, show the form modally, and read them back when the result is OK. Both buttons
 * carry their own DialogResult, so no click handler is needed to close the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 取引先をカード形式で入力する (追加・変更)
    /// </summary>
    public class AddCustomer : Form
    {
        private TextBox tbxCode;
        private TextBox tbxName;
        private TextBox tbxKana;
        private TextBox tbxPost;
        private TextBox tbxAddress1;
        private TextBox tbxAddress2;
        private TextBox tbxTel;
        private TextBox tbxFax;
        private TextBox tbxBelong;
        private TextBox tbxPosition;
        private TextBox tbxCharge;
        private Button btnOK;
        private Button btnCancel;

        public AddCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The properties keep no copy of the value: setting one before ShowDialog prefills its
        /// box, and reading it after OK returns whatever the user left there.
        /// </summary>
        public string CompanyCode { get { return tbxCode.Text; } set { tbxCode.Text = value; } }
        public string _CompanyName { get { return tbxName.Text; } set { tbxName.Text = value; } }
        public string CompanyKana { get { return tbxKana.Text; } set { tbxKana.Text = value; } }
        public string CompanyPost { get { return tbxPost.Text; } set { tbxPost.Text = value; } }
        public string CompanyAddress1 { get { return tbxAddress1.Text; } set { tbxAddress1.Text = value; } }
        public string CompanyAddress2 { get { return tbxAddress2.Text; } set { tbxAddress2.Text = value; } }
        public string CompanyTEL1 { get { return tbxTel.Text; } set { tbxTel.Text = value; } }
        public string CompanyFAX { get { return tbxFax.Text; } set { tbxFax.Text = value; } }
        public string CompanyBelong { get { return tbxBelong.Text; } set { tbxBelong.Text = value; } }
        public string CompanyPosition { get { return tbxPosition.Text; } set { tbxPosition.Text = value; } }
        /// <summary>担当者名 (列 CustomerName)</summary>
        public string CompanyCharge { get { return tbxCharge.Text; } set { tbxCharge.Text = value; } }

        /// <summary>
        /// Rows 0 to 10 end at y 312 (12 + 10 × 30), so the buttons sit below them at y 352. Enter
        /// and Esc trigger OK and Cancel through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.tbxCode = AddField("会社コード", 0);
            this.tbxName = AddField("会社名", 1);
            this.tbxKana = AddField("フリガナ", 2);
            this.tbxPost = AddField("郵便番号", 3);
            this.tbxAddress1 = AddField("住所１", 4);
            this.tbxAddress2 = AddField("住所２", 5);
            this.tbxTel = AddField("TEL", 6);
            this.tbxFax = AddField("FAX", 7);
            this.tbxBelong = AddField("所属部署", 8);
            this.tbxPosition = AddField("役職", 9);
            this.tbxCharge = AddField("担当者名", 10);
            // btnOK
            this.btnOK = new System.Windows.Forms.Button();
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(268, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 32);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // btnCancel
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(378, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 32);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // AddCustomer
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(490, 396);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCustomer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "取引先情報の入力";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // 見出しと入力欄を一行分置く
        private TextBox AddField(string caption, int line)
        {
            // Rows are 30 pixels apart, and each label sits 3 pixels lower than its box; for row 4
            // the label is at y 135 and the box at y 132.
            Label label = new Label();
            label.Location = new Point(12, 15 + line * 30);
            label.Size = new Size(96, 20);
            label.Text = caption;
            TextBox tbx = new TextBox();
            tbx.Location = new Point(112, 12 + line * 30);
            tbx.Size = new Size(364, 22);
            this.Controls.Add(label);
            this.Controls.Add(tbx);
            return tbx;
        }
    }
}
