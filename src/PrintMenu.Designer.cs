namespace LordeVex
{
    partial class PrintMenu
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
            this.btnAtena = new System.Windows.Forms.Button();
            this.btnFax = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnAtena
            // 
            this.btnAtena.Image = global::LordeVex.Properties.Resources.btn_Atena;
            this.btnAtena.Location = new System.Drawing.Point(12, 12);
            this.btnAtena.Name = "btnAtena";
            this.btnAtena.Size = new System.Drawing.Size(200, 40);
            this.btnAtena.TabIndex = 0;
            this.btnAtena.Text = "宛名印刷";
            this.btnAtena.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAtena.UseVisualStyleBackColor = true;
            this.btnAtena.Click += new System.EventHandler(this.btnAtena_Click);
            // 
            // btnFax
            // 
            this.btnFax.Image = global::LordeVex.Properties.Resources.btn_Fax;
            this.btnFax.Location = new System.Drawing.Point(12, 58);
            this.btnFax.Name = "btnFax";
            this.btnFax.Size = new System.Drawing.Size(200, 40);
            this.btnFax.TabIndex = 1;
            this.btnFax.Text = "FAX送付状・書類送付状";
            this.btnFax.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFax.UseVisualStyleBackColor = true;
            this.btnFax.Click += new System.EventHandler(this.btnFax_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::LordeVex.Properties.Resources.btn_Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(200, 40);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PrintMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 156);
            this.Controls.Add(this.btnAtena);
            this.Controls.Add(this.btnFax);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "印刷メニュー";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAtena;
        private System.Windows.Forms.Button btnFax;
        private System.Windows.Forms.Button btnCancel;
    }
}
