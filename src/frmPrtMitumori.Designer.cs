namespace LordeVex
{
    partial class frmPrtMitumori
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPrtTitle = new System.Windows.Forms.TextBox();
            this.txtPrtComment = new System.Windows.Forms.TextBox();
            this.txtPrtSumTitle = new System.Windows.Forms.TextBox();
            this.cbxTantou = new System.Windows.Forms.CheckBox();
            this.chkHideComment = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_black = new System.Windows.Forms.RadioButton();
            this.radioButton_red = new System.Windows.Forms.RadioButton();
            this.radioButton_green = new System.Windows.Forms.RadioButton();
            this.radioButton_blue = new System.Windows.Forms.RadioButton();
            this.radioButton_orange = new System.Windows.Forms.RadioButton();
            this.radioButton_yellow = new System.Windows.Forms.RadioButton();
            this.radioButton_purple = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonTate = new System.Windows.Forms.RadioButton();
            this.radioButtonYoko = new System.Windows.Forms.RadioButton();
            this.button_Preview = new System.Windows.Forms.Button();
            this.button_Print = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtPrtTitle);
            this.groupBox1.Controls.Add(this.txtPrtComment);
            this.groupBox1.Controls.Add(this.txtPrtSumTitle);
            this.groupBox1.Controls.Add(this.cbxTantou);
            this.groupBox1.Controls.Add(this.chkHideComment);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(538, 247);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "印刷表示設定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 15);
            this.label1.Text = "タイトル";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 15);
            this.label2.Text = "コメント";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 15);
            this.label3.Text = "合計欄見出し";
            // 
            // txtPrtTitle
            // 
            this.txtPrtTitle.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPrtTitle.Location = new System.Drawing.Point(124, 27);
            this.txtPrtTitle.Name = "txtPrtTitle";
            this.txtPrtTitle.Size = new System.Drawing.Size(334, 22);
            this.txtPrtTitle.TabIndex = 0;
            // 
            // txtPrtComment
            // 
            this.txtPrtComment.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPrtComment.Location = new System.Drawing.Point(124, 57);
            this.txtPrtComment.Name = "txtPrtComment";
            this.txtPrtComment.Size = new System.Drawing.Size(334, 22);
            this.txtPrtComment.TabIndex = 1;
            // 
            // txtPrtSumTitle
            // 
            this.txtPrtSumTitle.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPrtSumTitle.Location = new System.Drawing.Point(124, 87);
            this.txtPrtSumTitle.Name = "txtPrtSumTitle";
            this.txtPrtSumTitle.Size = new System.Drawing.Size(334, 22);
            this.txtPrtSumTitle.TabIndex = 2;
            // 
            // cbxTantou
            // 
            this.cbxTantou.AutoSize = true;
            this.cbxTantou.Location = new System.Drawing.Point(22, 124);
            this.cbxTantou.Name = "cbxTantou";
            this.cbxTantou.Size = new System.Drawing.Size(157, 19);
            this.cbxTantou.TabIndex = 3;
            this.cbxTantou.Text = "自社担当者名を印刷";
            this.cbxTantou.UseVisualStyleBackColor = true;
            // 
            // chkHideComment
            // 
            this.chkHideComment.AutoSize = true;
            this.chkHideComment.Location = new System.Drawing.Point(22, 149);
            this.chkHideComment.Name = "chkHideComment";
            this.chkHideComment.Size = new System.Drawing.Size(163, 19);
            this.chkHideComment.TabIndex = 4;
            this.chkHideComment.Text = "振込先を非表示にする";
            this.chkHideComment.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_black);
            this.groupBox3.Controls.Add(this.radioButton_red);
            this.groupBox3.Controls.Add(this.radioButton_green);
            this.groupBox3.Controls.Add(this.radioButton_blue);
            this.groupBox3.Controls.Add(this.radioButton_orange);
            this.groupBox3.Controls.Add(this.radioButton_yellow);
            this.groupBox3.Controls.Add(this.radioButton_purple);
            this.groupBox3.Location = new System.Drawing.Point(10, 177);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(450, 56);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "色の設定";
            // 
            // radioButton_black
            // 
            this.radioButton_black.AutoSize = true;
            this.radioButton_black.Location = new System.Drawing.Point(12, 24);
            this.radioButton_black.Name = "radioButton_black";
            this.radioButton_black.Size = new System.Drawing.Size(55, 19);
            this.radioButton_black.TabIndex = 0;
            this.radioButton_black.TabStop = true;
            this.radioButton_black.Text = "白黒";
            this.radioButton_black.UseVisualStyleBackColor = true;
            // 
            // radioButton_red
            // 
            this.radioButton_red.AutoSize = true;
            this.radioButton_red.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.radioButton_red.Location = new System.Drawing.Point(75, 24);
            this.radioButton_red.Name = "radioButton_red";
            this.radioButton_red.Size = new System.Drawing.Size(40, 19);
            this.radioButton_red.TabIndex = 1;
            this.radioButton_red.Text = "赤";
            this.radioButton_red.UseVisualStyleBackColor = false;
            // 
            // radioButton_green
            // 
            this.radioButton_green.AutoSize = true;
            this.radioButton_green.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.radioButton_green.Location = new System.Drawing.Point(138, 24);
            this.radioButton_green.Name = "radioButton_green";
            this.radioButton_green.Size = new System.Drawing.Size(40, 19);
            this.radioButton_green.TabIndex = 2;
            this.radioButton_green.Text = "緑";
            this.radioButton_green.UseVisualStyleBackColor = false;
            // 
            // radioButton_blue
            // 
            this.radioButton_blue.AutoSize = true;
            this.radioButton_blue.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.radioButton_blue.Location = new System.Drawing.Point(202, 24);
            this.radioButton_blue.Name = "radioButton_blue";
            this.radioButton_blue.Size = new System.Drawing.Size(40, 19);
            this.radioButton_blue.TabIndex = 3;
            this.radioButton_blue.Text = "青";
            this.radioButton_blue.UseVisualStyleBackColor = false;
            // 
            // radioButton_orange
            // 
            this.radioButton_orange.AutoSize = true;
            this.radioButton_orange.BackColor = System.Drawing.Color.Coral;
            this.radioButton_orange.Location = new System.Drawing.Point(266, 24);
            this.radioButton_orange.Name = "radioButton_orange";
            this.radioButton_orange.Size = new System.Drawing.Size(40, 19);
            this.radioButton_orange.TabIndex = 4;
            this.radioButton_orange.Text = "橙";
            this.radioButton_orange.UseVisualStyleBackColor = false;
            // 
            // radioButton_yellow
            // 
            this.radioButton_yellow.AutoSize = true;
            this.radioButton_yellow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.radioButton_yellow.Location = new System.Drawing.Point(329, 24);
            this.radioButton_yellow.Name = "radioButton_yellow";
            this.radioButton_yellow.Size = new System.Drawing.Size(40, 19);
            this.radioButton_yellow.TabIndex = 5;
            this.radioButton_yellow.Text = "黄";
            this.radioButton_yellow.UseVisualStyleBackColor = false;
            // 
            // radioButton_purple
            // 
            this.radioButton_purple.AutoSize = true;
            this.radioButton_purple.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.radioButton_purple.Location = new System.Drawing.Point(393, 24);
            this.radioButton_purple.Name = "radioButton_purple";
            this.radioButton_purple.Size = new System.Drawing.Size(40, 19);
            this.radioButton_purple.TabIndex = 6;
            this.radioButton_purple.Text = "紫";
            this.radioButton_purple.UseVisualStyleBackColor = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonTate);
            this.groupBox2.Controls.Add(this.radioButtonYoko);
            this.groupBox2.Location = new System.Drawing.Point(12, 265);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(538, 56);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "用紙の向き";
            // 
            // radioButtonTate
            // 
            this.radioButtonTate.AutoSize = true;
            this.radioButtonTate.Location = new System.Drawing.Point(22, 24);
            this.radioButtonTate.Name = "radioButtonTate";
            this.radioButtonTate.Size = new System.Drawing.Size(40, 19);
            this.radioButtonTate.TabIndex = 0;
            this.radioButtonTate.TabStop = true;
            this.radioButtonTate.Text = "縦";
            this.radioButtonTate.UseVisualStyleBackColor = true;
            // 
            // radioButtonYoko
            // 
            this.radioButtonYoko.AutoSize = true;
            this.radioButtonYoko.Location = new System.Drawing.Point(100, 24);
            this.radioButtonYoko.Name = "radioButtonYoko";
            this.radioButtonYoko.Size = new System.Drawing.Size(40, 19);
            this.radioButtonYoko.TabIndex = 1;
            this.radioButtonYoko.Text = "横";
            this.radioButtonYoko.UseVisualStyleBackColor = true;
            // 
            // button_Preview
            // 
            this.button_Preview.Location = new System.Drawing.Point(12, 334);
            this.button_Preview.Name = "button_Preview";
            this.button_Preview.Size = new System.Drawing.Size(115, 38);
            this.button_Preview.TabIndex = 4;
            this.button_Preview.Text = "プレビュー";
            this.button_Preview.UseVisualStyleBackColor = true;
            this.button_Preview.Click += new System.EventHandler(this.button_Preview_Click);
            // 
            // button_Print
            // 
            this.button_Print.Location = new System.Drawing.Point(314, 334);
            this.button_Print.Name = "button_Print";
            this.button_Print.Size = new System.Drawing.Size(115, 38);
            this.button_Print.TabIndex = 0;
            this.button_Print.Text = "印刷";
            this.button_Print.UseVisualStyleBackColor = true;
            this.button_Print.Click += new System.EventHandler(this.button_Print_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(435, 334);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(115, 38);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "終了";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = global::LordeVex.Properties.Resources.program;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // frmPrtMitumori
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 389);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Print);
            this.Controls.Add(this.button_Preview);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::LordeVex.Properties.Resources.program;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrtMitumori";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "印刷";
            this.Load += new System.EventHandler(this.frmPrtMitumori_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrtMitumori_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtPrtTitle;
        public System.Windows.Forms.TextBox txtPrtComment;
        public System.Windows.Forms.TextBox txtPrtSumTitle;
        private System.Windows.Forms.CheckBox cbxTantou;
        private System.Windows.Forms.CheckBox chkHideComment;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton_black;
        private System.Windows.Forms.RadioButton radioButton_red;
        private System.Windows.Forms.RadioButton radioButton_green;
        private System.Windows.Forms.RadioButton radioButton_blue;
        private System.Windows.Forms.RadioButton radioButton_orange;
        private System.Windows.Forms.RadioButton radioButton_yellow;
        private System.Windows.Forms.RadioButton radioButton_purple;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonTate;
        private System.Windows.Forms.RadioButton radioButtonYoko;
        private System.Windows.Forms.Button button_Preview;
        private System.Windows.Forms.Button button_Print;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
