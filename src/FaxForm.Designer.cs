namespace LordeVex
{
    partial class FaxForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoFax1 = new System.Windows.Forms.RadioButton();
            this.rdoFax2 = new System.Windows.Forms.RadioButton();
            this.rdoFax3 = new System.Windows.Forms.RadioButton();
            this.rdoDoc1 = new System.Windows.Forms.RadioButton();
            this.rdoDoc2 = new System.Windows.Forms.RadioButton();
            this.rdoDoc3 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoFax1);
            this.groupBox1.Controls.Add(this.rdoFax2);
            this.groupBox1.Controls.Add(this.rdoFax3);
            this.groupBox1.Controls.Add(this.rdoDoc1);
            this.groupBox1.Controls.Add(this.rdoDoc2);
            this.groupBox1.Controls.Add(this.rdoDoc3);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "送付状の種類";
            // 
            // rdoFax1
            // 
            this.rdoFax1.AutoSize = true;
            this.rdoFax1.Checked = true;
            this.rdoFax1.Location = new System.Drawing.Point(16, 24);
            this.rdoFax1.Name = "rdoFax1";
            this.rdoFax1.Size = new System.Drawing.Size(150, 19);
            this.rdoFax1.TabIndex = 0;
            this.rdoFax1.TabStop = true;
            this.rdoFax1.Text = "ファックス送付状1";
            this.rdoFax1.UseVisualStyleBackColor = true;
            // 
            // rdoFax2
            // 
            this.rdoFax2.AutoSize = true;
            this.rdoFax2.Location = new System.Drawing.Point(16, 49);
            this.rdoFax2.Name = "rdoFax2";
            this.rdoFax2.Size = new System.Drawing.Size(150, 19);
            this.rdoFax2.TabIndex = 1;
            this.rdoFax2.Text = "ファックス送付状2";
            this.rdoFax2.UseVisualStyleBackColor = true;
            // 
            // rdoFax3
            // 
            this.rdoFax3.AutoSize = true;
            this.rdoFax3.Location = new System.Drawing.Point(16, 74);
            this.rdoFax3.Name = "rdoFax3";
            this.rdoFax3.Size = new System.Drawing.Size(150, 19);
            this.rdoFax3.TabIndex = 2;
            this.rdoFax3.Text = "ファックス送付状3";
            this.rdoFax3.UseVisualStyleBackColor = true;
            // 
            // rdoDoc1
            // 
            this.rdoDoc1.AutoSize = true;
            this.rdoDoc1.Location = new System.Drawing.Point(16, 99);
            this.rdoDoc1.Name = "rdoDoc1";
            this.rdoDoc1.Size = new System.Drawing.Size(150, 19);
            this.rdoDoc1.TabIndex = 3;
            this.rdoDoc1.Text = "書類送付状1";
            this.rdoDoc1.UseVisualStyleBackColor = true;
            // 
            // rdoDoc2
            // 
            this.rdoDoc2.AutoSize = true;
            this.rdoDoc2.Location = new System.Drawing.Point(16, 124);
            this.rdoDoc2.Name = "rdoDoc2";
            this.rdoDoc2.Size = new System.Drawing.Size(150, 19);
            this.rdoDoc2.TabIndex = 4;
            this.rdoDoc2.Text = "書類送付状2";
            this.rdoDoc2.UseVisualStyleBackColor = true;
            // 
            // rdoDoc3
            // 
            this.rdoDoc3.AutoSize = true;
            this.rdoDoc3.Location = new System.Drawing.Point(16, 149);
            this.rdoDoc3.Name = "rdoDoc3";
            this.rdoDoc3.Size = new System.Drawing.Size(150, 19);
            this.rdoDoc3.TabIndex = 5;
            this.rdoDoc3.Text = "書類送付状3";
            this.rdoDoc3.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(78, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(178, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FaxForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 246);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FaxForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "送付状の選択";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoFax1;
        private System.Windows.Forms.RadioButton rdoFax2;
        private System.Windows.Forms.RadioButton rdoFax3;
        private System.Windows.Forms.RadioButton rdoDoc1;
        private System.Windows.Forms.RadioButton rdoDoc2;
        private System.Windows.Forms.RadioButton rdoDoc3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
