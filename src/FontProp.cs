/*
 * Edits a text object's content, font name, size, style, color and alignment. Load fills the font
 * list from the installed families and copies Obj into the controls. The color button's BackColor
 * holds the working color between the picker and OK. OK validates the text, then writes everything
 * back into Obj and also resets the frame height for single-line text. Cancel leaves Obj
 * untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 文字の設定 (レイアウト編集)。Obj を設定してから開き、OK のときだけ Obj に書き戻す。
    /// 文字を変えられるのは自由文字 (DataName "Text") だけ。項目の文字は印刷時に入る。
    /// </summary>
    public class FontProp : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFont;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkBold;
        private System.Windows.Forms.CheckBox chkItalic;
        private System.Windows.Forms.CheckBox chkUnderline;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.RadioButton rbCenter;
        private System.Windows.Forms.RadioButton rbRight;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public TextObj Obj;

        public FontProp()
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numSize = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.chkBold = new System.Windows.Forms.CheckBox();
            this.chkItalic = new System.Windows.Forms.CheckBox();
            this.chkUnderline = new System.Windows.Forms.CheckBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.rbCenter = new System.Windows.Forms.RadioButton();
            this.rbRight = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "文字";
            // txtText
            this.txtText.Location = new System.Drawing.Point(90, 12);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(260, 19);
            this.txtText.TabIndex = 1;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "フォント";
            // cmbFont
            this.cmbFont.Location = new System.Drawing.Point(90, 40);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(260, 20);
            this.cmbFont.TabIndex = 3;
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "大きさ(mm)";
            // numSize
            this.numSize.DecimalPlaces = 2;
            this.numSize.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numSize.Location = new System.Drawing.Point(90, 69);
            this.numSize.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numSize.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numSize.Name = "numSize";
            this.numSize.Size = new System.Drawing.Size(80, 19);
            this.numSize.TabIndex = 5;
            this.numSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "スタイル";
            // chkBold
            this.chkBold.AutoSize = true;
            this.chkBold.Location = new System.Drawing.Point(90, 97);
            this.chkBold.Name = "chkBold";
            this.chkBold.TabIndex = 7;
            this.chkBold.Text = "太字";
            // chkItalic
            this.chkItalic.AutoSize = true;
            this.chkItalic.Location = new System.Drawing.Point(150, 97);
            this.chkItalic.Name = "chkItalic";
            this.chkItalic.TabIndex = 8;
            this.chkItalic.Text = "斜体";
            // chkUnderline
            this.chkUnderline.AutoSize = true;
            this.chkUnderline.Location = new System.Drawing.Point(210, 97);
            this.chkUnderline.Name = "chkUnderline";
            this.chkUnderline.TabIndex = 9;
            this.chkUnderline.Text = "下線";
            // btnColor
            this.btnColor.Location = new System.Drawing.Point(270, 94);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(80, 23);
            this.btnColor.TabIndex = 10;
            this.btnColor.Text = "文字色";
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // groupBox1
            this.groupBox1.Controls.Add(this.rbLeft);
            this.groupBox1.Controls.Add(this.rbCenter);
            this.groupBox1.Controls.Add(this.rbRight);
            this.groupBox1.Location = new System.Drawing.Point(12, 125);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(338, 46);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "配置";
            // rbLeft
            this.rbLeft.AutoSize = true;
            this.rbLeft.Location = new System.Drawing.Point(16, 18);
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.TabIndex = 0;
            this.rbLeft.Text = "左寄せ";
            // rbCenter
            this.rbCenter.AutoSize = true;
            this.rbCenter.Location = new System.Drawing.Point(120, 18);
            this.rbCenter.Name = "rbCenter";
            this.rbCenter.TabIndex = 1;
            this.rbCenter.Text = "中央";
            // rbRight
            this.rbRight.AutoSize = true;
            this.rbRight.Location = new System.Drawing.Point(220, 18);
            this.rbRight.Name = "rbRight";
            this.rbRight.TabIndex = 2;
            this.rbRight.Text = "右寄せ";
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(164, 183);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 183);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // FontProp
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 223);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFont);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkBold);
            this.Controls.Add(this.chkItalic);
            this.Controls.Add(this.chkUnderline);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontProp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文字の設定";
            this.Load += new System.EventHandler(this.FontProp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FontProp_Load(object sender, EventArgs e)
        {
            foreach (FontFamily family in FontFamily.Families)
            {
                cmbFont.Items.Add(family.Name);
            }
            txtText.Text = Obj.DrawText;
            // Only free text can change its content. For other DataName values the box shows the
            // text but is disabled, which also skips validation and write-back on OK.
            txtText.Enabled = (Obj.DataName == "Text");
            // The combo allows free typing, so a font name that is not among the installed
            // families is still shown and saved as it is.
            cmbFont.Text = Obj.FontName;
            // Clamped to the spin box range, so a stored size above 100 is shown and saved as 100.
            numSize.Value = Math.Max(numSize.Minimum, Math.Min(numSize.Maximum, (decimal)Obj.FontSize));
            chkBold.Checked = (Obj.FontStyle & FontStyle.Bold) != 0;
            chkItalic.Checked = (Obj.FontStyle & FontStyle.Italic) != 0;
            chkUnderline.Checked = (Obj.FontStyle & FontStyle.Underline) != 0;
            btnColor.BackColor = Obj.FontColor;
            // An Alignment other than L, C or R leaves all three unchecked, and OK then saves L.
            rbLeft.Checked = (Obj.Alignment == "L");
            rbCenter.Checked = (Obj.Alignment == "C");
            rbRight.Checked = (Obj.Alignment == "R");
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // The picker starts from the current button color, and cancelling it keeps that color.
            ColorDialog dlg = new ColorDialog();
            dlg.Color = btnColor.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btnColor.BackColor = dlg.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // レイアウトファイルは ',' で区切るので、文字に ',' は使えない。空の文字は幅が決まらない
            if (txtText.Enabled && (txtText.Text.Trim() == "" || txtText.Text.Contains(",")))
            {
                MessageBox.Show("文字を入力してください（「,」は使えません）。", "文字の設定");
                // Returning without setting DialogResult keeps the dialog open for correction.
                return;
            }
            if (txtText.Enabled)
            {
                Obj.DrawText = txtText.Text;
            }
            Obj.FontName = cmbFont.Text;
            Obj.FontSize = (float)numSize.Value;
            // 1 行の文字は枠の高さが文字の大きさ (FinishResize と同じ)
            if (!Obj.MultiLine)
            {
                Obj.Position.Height = Obj.FontSize;
            }
            // Rebuilt from the three boxes only, so any other style bits, such as Strikeout, are
            // dropped.
            Obj.FontStyle = (chkBold.Checked ? FontStyle.Bold : 0) | (chkItalic.Checked ? FontStyle.Italic : 0) | (chkUnderline.Checked ? FontStyle.Underline : 0);
            Obj.FontColor = btnColor.BackColor;
            Obj.Alignment = rbCenter.Checked ? "C" : rbRight.Checked ? "R" : "L";
            this.DialogResult = DialogResult.OK;
        }
    }
}
