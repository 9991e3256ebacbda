namespace LordeVex
{
    partial class frmListConditions
    {
        private void InitializeComponent()
        {
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoMitumori = new System.Windows.Forms.RadioButton();
            this.rdoSeikyu = new System.Windows.Forms.RadioButton();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rdoMitumori);
            this.grpType.Controls.Add(this.rdoSeikyu);
            this.grpType.Location = new System.Drawing.Point(12, 183);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(400, 60);
            this.grpType.TabIndex = 4;
            this.grpType.TabStop = false;
            this.grpType.Text = "種類";
            // 
            // rdoMitumori
            // 
            this.rdoMitumori.AutoSize = true;
            this.rdoMitumori.Location = new System.Drawing.Point(200, 25);
            this.rdoMitumori.Name = "rdoMitumori";
            this.rdoMitumori.Size = new System.Drawing.Size(75, 19);
            this.rdoMitumori.TabIndex = 1;
            this.rdoMitumori.Text = "見積書";
            this.rdoMitumori.UseVisualStyleBackColor = true;
            // 
            // rdoSeikyu
            // 
            this.rdoSeikyu.AutoSize = true;
            this.rdoSeikyu.Location = new System.Drawing.Point(20, 25);
            this.rdoSeikyu.Name = "rdoSeikyu";
            this.rdoSeikyu.Size = new System.Drawing.Size(75, 19);
            this.rdoSeikyu.TabIndex = 0;
            this.rdoSeikyu.Text = "請求書";
            this.rdoSeikyu.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(206, 254);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(312, 254);
            // 
            // frmListConditions
            // 
            this.ClientSize = new System.Drawing.Size(424, 298);
            this.Controls.Add(this.grpType);
            this.Name = "frmListConditions";
            this.Text = "一覧印刷条件";
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rdoMitumori;
        private System.Windows.Forms.RadioButton rdoSeikyu;
    }
}
