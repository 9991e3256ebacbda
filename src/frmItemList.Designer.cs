namespace LordeVex
{
    partial class frmItemList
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
            this.lblItem = new System.Windows.Forms.Label();
            this.dgvItem = new System.Windows.Forms.DataGridView();
            this.btnItemAdd = new System.Windows.Forms.Button();
            this.btnItemDel = new System.Windows.Forms.Button();
            this.lblUnit = new System.Windows.Forms.Label();
            this.dgvUnit = new System.Windows.Forms.DataGridView();
            this.btnUnitAdd = new System.Windows.Forms.Button();
            this.btnUnitDel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(12, 9);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(65, 12);
            this.lblItem.TabIndex = 0;
            this.lblItem.Text = "品名リスト";
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItem.Location = new System.Drawing.Point(12, 27);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowTemplate.Height = 21;
            this.dgvItem.Size = new System.Drawing.Size(560, 320);
            this.dgvItem.TabIndex = 1;
            // 
            // btnItemAdd
            // 
            this.btnItemAdd.Location = new System.Drawing.Point(12, 353);
            this.btnItemAdd.Name = "btnItemAdd";
            this.btnItemAdd.Size = new System.Drawing.Size(80, 26);
            this.btnItemAdd.TabIndex = 2;
            this.btnItemAdd.Text = "追加";
            this.btnItemAdd.UseVisualStyleBackColor = true;
            this.btnItemAdd.Click += new System.EventHandler(this.btnItemAdd_Click);
            // 
            // btnItemDel
            // 
            this.btnItemDel.Location = new System.Drawing.Point(100, 353);
            this.btnItemDel.Name = "btnItemDel";
            this.btnItemDel.Size = new System.Drawing.Size(80, 26);
            this.btnItemDel.TabIndex = 3;
            this.btnItemDel.Text = "削除";
            this.btnItemDel.UseVisualStyleBackColor = true;
            this.btnItemDel.Click += new System.EventHandler(this.btnItemDel_Click);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(584, 9);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(65, 12);
            this.lblUnit.TabIndex = 4;
            this.lblUnit.Text = "単位リスト";
            // 
            // dgvUnit
            // 
            this.dgvUnit.AllowUserToAddRows = false;
            this.dgvUnit.AllowUserToDeleteRows = false;
            this.dgvUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnit.Location = new System.Drawing.Point(584, 27);
            this.dgvUnit.Name = "dgvUnit";
            this.dgvUnit.RowTemplate.Height = 21;
            this.dgvUnit.Size = new System.Drawing.Size(180, 320);
            this.dgvUnit.TabIndex = 5;
            // 
            // btnUnitAdd
            // 
            this.btnUnitAdd.Location = new System.Drawing.Point(584, 353);
            this.btnUnitAdd.Name = "btnUnitAdd";
            this.btnUnitAdd.Size = new System.Drawing.Size(80, 26);
            this.btnUnitAdd.TabIndex = 6;
            this.btnUnitAdd.Text = "追加";
            this.btnUnitAdd.UseVisualStyleBackColor = true;
            this.btnUnitAdd.Click += new System.EventHandler(this.btnUnitAdd_Click);
            // 
            // btnUnitDel
            // 
            this.btnUnitDel.Location = new System.Drawing.Point(672, 353);
            this.btnUnitDel.Name = "btnUnitDel";
            this.btnUnitDel.Size = new System.Drawing.Size(80, 26);
            this.btnUnitDel.TabIndex = 7;
            this.btnUnitDel.Text = "削除";
            this.btnUnitDel.UseVisualStyleBackColor = true;
            this.btnUnitDel.Click += new System.EventHandler(this.btnUnitDel_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(684, 392);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(776, 430);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.btnItemAdd);
            this.Controls.Add(this.btnItemDel);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.dgvUnit);
            this.Controls.Add(this.btnUnitAdd);
            this.Controls.Add(this.btnUnitDel);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "品名/単位リスト設定";
            this.Load += new System.EventHandler(this.frmItemList_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemList_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.DataGridView dgvItem;
        private System.Windows.Forms.Button btnItemAdd;
        private System.Windows.Forms.Button btnItemDel;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.DataGridView dgvUnit;
        private System.Windows.Forms.Button btnUnitAdd;
        private System.Windows.Forms.Button btnUnitDel;
        private System.Windows.Forms.Button btnClose;
    }
}
