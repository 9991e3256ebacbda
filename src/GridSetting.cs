/*
 * Modal dialog for grid display, snapping, spacing and colour. The caller sets the four public
 * fields and shows the dialog. Load copies the fields into the controls and OK copies the controls
 * back, so Cancel leaves the fields as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// グリッドの設定 (レイアウト編集)。値を設定してから開き、OK のときだけ書き戻す。
    /// 間隔は 1 以上 (0 だと編集画面の描画が終わらない)。
    /// </summary>
    public class GridSetting : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkDisp;
        private System.Windows.Forms.CheckBox chkFit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public bool GridDisp;
        public bool GridFit;
        public int GridWidth;
        public Color GridColor;

        public GridSetting()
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
            this.chkDisp = new System.Windows.Forms.CheckBox();
            this.chkFit = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.SuspendLayout();
            // chkDisp
            this.chkDisp.AutoSize = true;
            this.chkDisp.Location = new System.Drawing.Point(16, 14);
            this.chkDisp.Name = "chkDisp";
            this.chkDisp.TabIndex = 0;
            this.chkDisp.Text = "グリッドを表示する";
            // chkFit
            this.chkFit.AutoSize = true;
            this.chkFit.Location = new System.Drawing.Point(16, 38);
            this.chkFit.Name = "chkFit";
            this.chkFit.TabIndex = 1;
            this.chkFit.Text = "グリッドに合わせる";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 67);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "間隔(mm)";
            // numWidth
            this.numWidth.Location = new System.Drawing.Point(90, 64);
            this.numWidth.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(60, 19);
            this.numWidth.TabIndex = 3;
            this.numWidth.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // btnColor
            this.btnColor.Location = new System.Drawing.Point(160, 62);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(80, 23);
            this.btnColor.TabIndex = 4;
            this.btnColor.Text = "色";
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(54, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(150, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // GridSetting
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 140);
            this.Controls.Add(this.chkDisp);
            this.Controls.Add(this.chkFit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グリッドの設定";
            this.Load += new System.EventHandler(this.GridSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void GridSetting_Load(object sender, EventArgs e)
        {
            chkDisp.Checked = GridDisp;
            chkFit.Checked = GridFit;
            // NumericUpDown.Value throws outside Minimum..Maximum, so GridWidth is clamped to
            // 1..100 first; 0 becomes 1 and 250 becomes 100.
            numWidth.Value = Math.Max(numWidth.Minimum, Math.Min(numWidth.Maximum, GridWidth));
            btnColor.BackColor = GridColor;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            // The button's back colour holds the chosen colour until OK; cancelling the colour
            // dialog keeps the previous one.
            dlg.Color = btnColor.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btnColor.BackColor = dlg.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GridDisp = chkDisp.Checked;
            GridFit = chkFit.Checked;
            GridWidth = (int)numWidth.Value;
            GridColor = btnColor.BackColor;
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
