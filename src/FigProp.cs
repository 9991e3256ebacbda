/*
 * Edits a line figure's width, dash style and color mode in a modal dialog. The caller sets Obj
 * before showing it. Load copies Obj into the controls, and only the OK handler writes them back,
 * so Cancel leaves Obj unchanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 直線の設定 (レイアウト編集)。Obj を設定してから開き、OK のときだけ Obj に書き戻す。
    /// </summary>
    public class FigProp : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbStyle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbBlack;
        private System.Windows.Forms.RadioButton rbColor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Must be set before the dialog is shown, because Load reads it without a null check.
        /// </summary>
        public FigureObj Obj;

        public FigProp()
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
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbBlack = new System.Windows.Forms.RadioButton();
            this.rbColor = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "線の太さ(mm)";
            // numWidth
            this.numWidth.DecimalPlaces = 2;
            this.numWidth.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numWidth.Location = new System.Drawing.Point(100, 12);
            this.numWidth.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numWidth.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(80, 19);
            this.numWidth.TabIndex = 1;
            this.numWidth.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "線の種類";
            // cmbStyle (並びは DashStyle の値の順)
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.Items.AddRange(new object[] { "実線", "破線", "点線", "一点鎖線", "二点鎖線" });
            this.cmbStyle.Location = new System.Drawing.Point(100, 40);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(120, 20);
            this.cmbStyle.TabIndex = 3;
            // groupBox1
            this.groupBox1.Controls.Add(this.rbBlack);
            this.groupBox1.Controls.Add(this.rbColor);
            this.groupBox1.Location = new System.Drawing.Point(12, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 70);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "線の色";
            // rbBlack
            this.rbBlack.AutoSize = true;
            this.rbBlack.Location = new System.Drawing.Point(16, 20);
            this.rbBlack.Name = "rbBlack";
            this.rbBlack.TabIndex = 0;
            this.rbBlack.Text = "いつも黒";
            // rbColor
            this.rbColor.AutoSize = true;
            this.rbColor.Location = new System.Drawing.Point(16, 44);
            this.rbColor.Name = "rbColor";
            this.rbColor.TabIndex = 1;
            this.rbColor.Text = "印刷設定の色";
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(86, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(182, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // FigProp
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 192);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbStyle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FigProp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "直線の設定";
            this.Load += new System.EventHandler(this.FigProp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FigProp_Load(object sender, EventArgs e)
        {
            // Clamped to the spin box range, so a stored width above 10 shows as 10 and is saved
            // as 10 if OK is pressed.
            numWidth.Value = Math.Max(numWidth.Minimum, Math.Min(numWidth.Maximum, (decimal)Obj.LineWidth));
            // The combo items follow DashStyle's numeric order. A value past the list, such as
            // DashStyle.Custom (5), falls back to solid.
            cmbStyle.SelectedIndex = ((int)Obj.LineStyle < cmbStyle.Items.Count) ? (int)Obj.LineStyle : 0;
            rbBlack.Checked = (Obj.ColorFlag == 0);
            rbColor.Checked = (Obj.ColorFlag != 0);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Obj.LineWidth = (float)numWidth.Value;
            Obj.LineStyle = (DashStyle)cmbStyle.SelectedIndex;
            // Any nonzero ColorFlag shows as the color option and is saved back as 1.
            Obj.ColorFlag = rbBlack.Checked ? 0 : 1;
            this.DialogResult = DialogResult.OK;
        }
    }
}
