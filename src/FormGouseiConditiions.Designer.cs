namespace LordeVex
{
    partial class FormGouseiConditiions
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

        private void InitializeComponent()
        {
            this.grpList = new System.Windows.Forms.GroupBox();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoCustomer = new System.Windows.Forms.RadioButton();
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.rdoRange = new System.Windows.Forms.RadioButton();
            this.rdoLastMonth = new System.Windows.Forms.RadioButton();
            this.rdoThisMonth = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpList.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpList
            // 
            this.grpList.Controls.Add(this.rdoAll);
            this.grpList.Controls.Add(this.rdoCustomer);
            this.grpList.Location = new System.Drawing.Point(12, 12);
            this.grpList.Name = "grpList";
            this.grpList.Size = new System.Drawing.Size(400, 60);
            this.grpList.TabIndex = 0;
            this.grpList.TabStop = false;
            this.grpList.Text = "取引先";
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(200, 25);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(120, 19);
            this.rdoAll.TabIndex = 1;
            this.rdoAll.Text = "全ての取引先";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // rdoCustomer
            // 
            this.rdoCustomer.AutoSize = true;
            this.rdoCustomer.Location = new System.Drawing.Point(20, 25);
            this.rdoCustomer.Name = "rdoCustomer";
            this.rdoCustomer.Size = new System.Drawing.Size(150, 19);
            this.rdoCustomer.TabIndex = 0;
            this.rdoCustomer.Text = "取引先を指定する";
            this.rdoCustomer.UseVisualStyleBackColor = true;
            // 
            // grpPeriod
            // 
            this.grpPeriod.Controls.Add(this.label1);
            this.grpPeriod.Controls.Add(this.dtpEnd);
            this.grpPeriod.Controls.Add(this.dtpStart);
            this.grpPeriod.Controls.Add(this.rdoRange);
            this.grpPeriod.Controls.Add(this.rdoLastMonth);
            this.grpPeriod.Controls.Add(this.rdoThisMonth);
            this.grpPeriod.Location = new System.Drawing.Point(12, 80);
            this.grpPeriod.Name = "grpPeriod";
            this.grpPeriod.Size = new System.Drawing.Size(400, 95);
            this.grpPeriod.TabIndex = 1;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "期間 (伝票日付)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(190, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "～";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(220, 57);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(160, 22);
            this.dtpEnd.TabIndex = 4;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(20, 57);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(160, 22);
            this.dtpStart.TabIndex = 3;
            // 
            // rdoRange
            // 
            this.rdoRange.AutoSize = true;
            this.rdoRange.Location = new System.Drawing.Point(200, 25);
            this.rdoRange.Name = "rdoRange";
            this.rdoRange.Size = new System.Drawing.Size(90, 19);
            this.rdoRange.TabIndex = 2;
            this.rdoRange.Text = "期間指定";
            this.rdoRange.UseVisualStyleBackColor = true;
            this.rdoRange.CheckedChanged += new System.EventHandler(this.rdoMonth_CheckedChanged);
            // 
            // rdoLastMonth
            // 
            this.rdoLastMonth.AutoSize = true;
            this.rdoLastMonth.Location = new System.Drawing.Point(110, 25);
            this.rdoLastMonth.Name = "rdoLastMonth";
            this.rdoLastMonth.Size = new System.Drawing.Size(60, 19);
            this.rdoLastMonth.TabIndex = 1;
            this.rdoLastMonth.Text = "先月";
            this.rdoLastMonth.UseVisualStyleBackColor = true;
            this.rdoLastMonth.CheckedChanged += new System.EventHandler(this.rdoMonth_CheckedChanged);
            // 
            // rdoThisMonth
            // 
            this.rdoThisMonth.AutoSize = true;
            this.rdoThisMonth.Location = new System.Drawing.Point(20, 25);
            this.rdoThisMonth.Name = "rdoThisMonth";
            this.rdoThisMonth.Size = new System.Drawing.Size(60, 19);
            this.rdoThisMonth.TabIndex = 0;
            this.rdoThisMonth.Text = "今月";
            this.rdoThisMonth.UseVisualStyleBackColor = true;
            this.rdoThisMonth.CheckedChanged += new System.EventHandler(this.rdoMonth_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(206, 186);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(312, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormGouseiConditiions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 230);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpPeriod);
            this.Controls.Add(this.grpList);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGouseiConditiions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "合計請求書の条件";
            this.VisibleChanged += new System.EventHandler(this.FormGouseiConditiions_VisibleChanged);
            this.grpList.ResumeLayout(false);
            this.grpList.PerformLayout();
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpList;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.RadioButton rdoCustomer;
        private System.Windows.Forms.GroupBox grpPeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.RadioButton rdoRange;
        private System.Windows.Forms.RadioButton rdoLastMonth;
        private System.Windows.Forms.RadioButton rdoThisMonth;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel;
    }
}
