/*
 * Edits a rectangle's fill mode, stored in Obj.ColorFlag as 0, 1 or 2, through three radio
 * buttons. Load reflects Obj in the buttons, and only OK writes it back, so Cancel leaves Obj as
 * it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 矩形の設定 (レイアウト編集)。Obj を設定してから開き、OK のときだけ Obj に書き戻す。
    /// ColorFlag 0: 黒で塗る、1: 印刷設定の色で塗る (白黒印刷では塗らない)、2: いつも色で塗る。
    /// </summary>
    public class FigRectProp : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbFlag0;
        private System.Windows.Forms.RadioButton rbFlag1;
        private System.Windows.Forms.RadioButton rbFlag2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Must be set before the dialog is shown, because Load reads it without a null check.
        /// </summary>
        public FigureObj Obj;

        public FigRectProp()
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
            this.rbFlag0 = new System.Windows.Forms.RadioButton();
            this.rbFlag1 = new System.Windows.Forms.RadioButton();
            this.rbFlag2 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.rbFlag0);
            this.groupBox1.Controls.Add(this.rbFlag1);
            this.groupBox1.Controls.Add(this.rbFlag2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "塗りつぶし";
            // rbFlag0
            this.rbFlag0.AutoSize = true;
            this.rbFlag0.Location = new System.Drawing.Point(16, 20);
            this.rbFlag0.Name = "rbFlag0";
            this.rbFlag0.TabIndex = 0;
            this.rbFlag0.Text = "黒で塗る";
            // rbFlag1
            this.rbFlag1.AutoSize = true;
            this.rbFlag1.Location = new System.Drawing.Point(16, 44);
            this.rbFlag1.Name = "rbFlag1";
            this.rbFlag1.TabIndex = 1;
            this.rbFlag1.Text = "印刷設定の色で塗る（白黒では塗らない）";
            // rbFlag2
            this.rbFlag2.AutoSize = true;
            this.rbFlag2.Location = new System.Drawing.Point(16, 68);
            this.rbFlag2.Name = "rbFlag2";
            this.rbFlag2.TabIndex = 2;
            this.rbFlag2.Text = "いつも印刷設定の色で塗る";
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(126, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(222, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // FigRectProp
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 160);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FigRectProp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "矩形の設定";
            this.Load += new System.EventHandler(this.FigRectProp_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void FigRectProp_Load(object sender, EventArgs e)
        {
            // A ColorFlag outside 0–2 leaves every button unchecked.
            rbFlag0.Checked = (Obj.ColorFlag == 0);
            rbFlag1.Checked = (Obj.ColorFlag == 1);
            rbFlag2.Checked = (Obj.ColorFlag == 2);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Anything not 0 or 2 becomes 1, so an out-of-range flag left untouched is saved as 1.
            Obj.ColorFlag = rbFlag0.Checked ? 0 : rbFlag2.Checked ? 2 : 1;
            this.DialogResult = DialogResult.OK;
        }
    }
}
