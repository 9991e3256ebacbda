using System;
using System.Drawing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// レイアウト変更: 帳票の種類と用紙の向きを選ぶ。
    /// LayoutType 0-4 は LayoutLst の行 0/1, 2/3, 4, 5, 6 にあたる。向きは 0 と 1 だけで使う。
    /// </summary>
    public class FormLayoutSelect : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbType0;
        private System.Windows.Forms.RadioButton rbType1;
        private System.Windows.Forms.RadioButton rbType2;
        private System.Windows.Forms.RadioButton rbType3;
        private System.Windows.Forms.RadioButton rbType4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbTate;
        private System.Windows.Forms.RadioButton rbYoko;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public int LayoutType;
        public bool LandScale;

        public FormLayoutSelect()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbType0 = new System.Windows.Forms.RadioButton();
            this.rbType1 = new System.Windows.Forms.RadioButton();
            this.rbType2 = new System.Windows.Forms.RadioButton();
            this.rbType3 = new System.Windows.Forms.RadioButton();
            this.rbType4 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbTate = new System.Windows.Forms.RadioButton();
            this.rbYoko = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.rbType0);
            this.groupBox1.Controls.Add(this.rbType1);
            this.groupBox1.Controls.Add(this.rbType2);
            this.groupBox1.Controls.Add(this.rbType3);
            this.groupBox1.Controls.Add(this.rbType4);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "帳票の種類";
            // rbType0
            this.rbType0.AutoSize = true;
            this.rbType0.Checked = true;
            this.rbType0.Location = new System.Drawing.Point(16, 22);
            this.rbType0.Name = "rbType0";
            this.rbType0.TabIndex = 0;
            this.rbType0.TabStop = true;
            this.rbType0.Text = "見積書・納品書・請求書・注文書・発注書";
            this.rbType0.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // rbType1
            this.rbType1.AutoSize = true;
            this.rbType1.Location = new System.Drawing.Point(16, 47);
            this.rbType1.Name = "rbType1";
            this.rbType1.TabIndex = 1;
            this.rbType1.Text = "受領書";
            this.rbType1.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // rbType2
            this.rbType2.AutoSize = true;
            this.rbType2.Location = new System.Drawing.Point(16, 72);
            this.rbType2.Name = "rbType2";
            this.rbType2.TabIndex = 2;
            this.rbType2.Text = "領収書";
            this.rbType2.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // rbType3
            this.rbType3.AutoSize = true;
            this.rbType3.Location = new System.Drawing.Point(16, 97);
            this.rbType3.Name = "rbType3";
            this.rbType3.TabIndex = 3;
            this.rbType3.Text = "合計請求書";
            this.rbType3.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // rbType4
            this.rbType4.AutoSize = true;
            this.rbType4.Location = new System.Drawing.Point(16, 122);
            this.rbType4.Name = "rbType4";
            this.rbType4.TabIndex = 4;
            this.rbType4.Text = "合計請求書（明細）";
            this.rbType4.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // groupBox2
            this.groupBox2.Controls.Add(this.rbTate);
            this.groupBox2.Controls.Add(this.rbYoko);
            this.groupBox2.Location = new System.Drawing.Point(12, 170);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "用紙の向き";
            // rbTate
            this.rbTate.AutoSize = true;
            this.rbTate.Checked = true;
            this.rbTate.Location = new System.Drawing.Point(16, 20);
            this.rbTate.Name = "rbTate";
            this.rbTate.TabIndex = 0;
            this.rbTate.TabStop = true;
            this.rbTate.Text = "縦";
            // rbYoko
            this.rbYoko.AutoSize = true;
            this.rbYoko.Location = new System.Drawing.Point(100, 20);
            this.rbYoko.Name = "rbYoko";
            this.rbYoko.TabIndex = 1;
            this.rbYoko.Text = "横";
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(126, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(222, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // FormLayoutSelect
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 272);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLayoutSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "レイアウト変更";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        // 向きを選べるのは行が縦・横に分かれている種類 (0, 1) だけ
        private void rbType_CheckedChanged(object sender, EventArgs e)
        {
            groupBox2.Enabled = rbType0.Checked || rbType1.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RadioButton[] types = { rbType0, rbType1, rbType2, rbType3, rbType4 };
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].Checked)
                {
                    LayoutType = i;
                }
            }
            LandScale = rbYoko.Checked;
            this.DialogResult = DialogResult.OK;
        }
    }
}
