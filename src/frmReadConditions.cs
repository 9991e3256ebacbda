/*
 * Dialog that collects read conditions: which companies to read, which date field to filter on,
 * and a date range. The caller sets the public fields and shows the form, and on an OK result
 * reads the same fields back. Each time the form appears, the VisibleChanged handler copies the
 * fields into the controls, and the OK handler copies the controls back. Picking a preset in the
 * range list rewrites both date pickers.
 */
using System;
using System.Windows.Forms;

namespace LordeVex{
    /// <summary>
    /// 読出条件。呼び出し側は同じインスタンスを繰り返し表示し、表示の前に毎回フィールドを設定する。
    /// </summary>
    public class frmReadConditions : Form{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpList;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.RadioButton rdoCustomer;
        private System.Windows.Forms.GroupBox grpDate;
        private System.Windows.Forms.RadioButton rdoDateNone;
        private System.Windows.Forms.RadioButton rdoDateLast;
        private System.Windows.Forms.RadioButton rdoDateSlip;
        private System.Windows.Forms.GroupBox grpRange;
        private System.Windows.Forms.ComboBox cmbRange;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>1:取引先から選択 それ以外:全て</summary>
        public int nList;
        /// <summary>日付条件　0:なし 1:最終更新 2:伝票日付</summary>
        public int nDateType;
        /// <summary>日付範囲条件　0:期間指定 1:今日 2:今月 3:先月</summary>
        public int nRangeType;
        /// <summary>
        /// Stored without a time part by the OK handler and left at its default value until then,
        /// which the VisibleChanged handler shows as today.
        /// </summary>
        public DateTime startDate;
        public DateTime endDate;

        /// <summary>
        /// 読出条件画面
        /// </summary>
        public frmReadConditions(){
            InitializeComponent();
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            this.grpList = new System.Windows.Forms.GroupBox();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoCustomer = new System.Windows.Forms.RadioButton();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.rdoDateNone = new System.Windows.Forms.RadioButton();
            this.rdoDateLast = new System.Windows.Forms.RadioButton();
            this.rdoDateSlip = new System.Windows.Forms.RadioButton();
            this.grpRange = new System.Windows.Forms.GroupBox();
            this.cmbRange = new System.Windows.Forms.ComboBox();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpList.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.grpRange.SuspendLayout();
            this.SuspendLayout();
            // grpList
            this.grpList.Controls.Add(this.rdoAll);
            this.grpList.Controls.Add(this.rdoCustomer);
            this.grpList.Location = new System.Drawing.Point(12, 12);
            this.grpList.Name = "grpList";
            this.grpList.Size = new System.Drawing.Size(360, 56);
            this.grpList.TabIndex = 0;
            this.grpList.TabStop = false;
            this.grpList.Text = "読出対象";
            // rdoAll
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new System.Drawing.Point(16, 24);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.TabIndex = 0;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "全ての会社";
            // rdoCustomer
            this.rdoCustomer.AutoSize = true;
            this.rdoCustomer.Location = new System.Drawing.Point(160, 24);
            this.rdoCustomer.Name = "rdoCustomer";
            this.rdoCustomer.TabIndex = 1;
            this.rdoCustomer.Text = "取引先から選択";
            // grpDate
            this.grpDate.Controls.Add(this.rdoDateNone);
            this.grpDate.Controls.Add(this.rdoDateLast);
            this.grpDate.Controls.Add(this.rdoDateSlip);
            this.grpDate.Location = new System.Drawing.Point(12, 76);
            this.grpDate.Name = "grpDate";
            this.grpDate.Size = new System.Drawing.Size(360, 56);
            this.grpDate.TabIndex = 1;
            this.grpDate.TabStop = false;
            this.grpDate.Text = "日付条件";
            // rdoDateNone
            this.rdoDateNone.AutoSize = true;
            this.rdoDateNone.Checked = true;
            this.rdoDateNone.Location = new System.Drawing.Point(16, 24);
            this.rdoDateNone.Name = "rdoDateNone";
            this.rdoDateNone.TabIndex = 0;
            this.rdoDateNone.TabStop = true;
            this.rdoDateNone.Text = "指定なし";
            this.rdoDateNone.CheckedChanged += new System.EventHandler(this.rdoDateNone_CheckedChanged);
            // rdoDateLast
            this.rdoDateLast.AutoSize = true;
            this.rdoDateLast.Location = new System.Drawing.Point(120, 24);
            this.rdoDateLast.Name = "rdoDateLast";
            this.rdoDateLast.TabIndex = 1;
            this.rdoDateLast.Text = "最終更新";
            // rdoDateSlip
            this.rdoDateSlip.AutoSize = true;
            this.rdoDateSlip.Location = new System.Drawing.Point(240, 24);
            this.rdoDateSlip.Name = "rdoDateSlip";
            this.rdoDateSlip.TabIndex = 2;
            this.rdoDateSlip.Text = "伝票日付";
            // grpRange
            this.grpRange.Controls.Add(this.cmbRange);
            this.grpRange.Controls.Add(this.dtpStart);
            this.grpRange.Controls.Add(this.label1);
            this.grpRange.Controls.Add(this.dtpEnd);
            this.grpRange.Enabled = false;
            this.grpRange.Location = new System.Drawing.Point(12, 140);
            this.grpRange.Name = "grpRange";
            this.grpRange.Size = new System.Drawing.Size(360, 90);
            this.grpRange.TabIndex = 2;
            this.grpRange.TabStop = false;
            this.grpRange.Text = "期間";
            // cmbRange
            this.cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRange.Items.AddRange(new object[] {
            "期間指定",
            "今日",
            "今月",
            "先月"});
            this.cmbRange.Location = new System.Drawing.Point(16, 22);
            this.cmbRange.Name = "cmbRange";
            this.cmbRange.Size = new System.Drawing.Size(140, 23);
            this.cmbRange.TabIndex = 0;
            this.cmbRange.SelectedIndexChanged += new System.EventHandler(this.cmbRange_SelectedIndexChanged);
            // dtpStart
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(16, 54);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(140, 22);
            this.dtpStart.TabIndex = 1;
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(170, 58);
            this.label1.Name = "label1";
            this.label1.Text = "～";
            // dtpEnd
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(204, 54);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(140, 22);
            this.dtpEnd.TabIndex = 2;
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(148, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(108, 32);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(264, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // frmReadConditions
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 288);
            this.Controls.Add(this.grpList);
            this.Controls.Add(this.grpDate);
            this.Controls.Add(this.grpRange);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReadConditions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "読出条件";
            this.VisibleChanged += new System.EventHandler(this.frmReadConditions_VisibleChanged);
            this.grpList.ResumeLayout(false);
            this.grpList.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.grpRange.ResumeLayout(false);
            this.grpRange.PerformLayout();
            this.ResumeLayout(false);
        }

        private void frmReadConditions_VisibleChanged(object sender, EventArgs e){
            // 表示のたびに呼び出し側が設定した値を画面に移す
            if (!this.Visible){
                return;
            }
            this.rdoCustomer.Checked = (nList == 1);
            this.rdoAll.Checked = (nList != 1);
            this.rdoDateLast.Checked = (nDateType == 1);
            this.rdoDateSlip.Checked = (nDateType == 2);
            this.rdoDateNone.Checked = (nDateType != 1 && nDateType != 2);
            // 初回は日付が未設定 (new DateTime()) なので今日を表示する
            this.dtpStart.Value = (startDate == DateTime.MinValue) ? DateTime.Today : startDate;
            this.dtpEnd.Value = (endDate == DateTime.MinValue) ? DateTime.Today : endDate;
            // Assigned after the pickers, so when this changes the selection to 1, 2 or 3, the
            // index handler overwrites the stored dates with that preset's range; nRangeType must
            // be 0 to 3, the indexes of the four list items.
            this.cmbRange.SelectedIndex = nRangeType;
        }

        private void rdoDateNone_CheckedChanged(object sender, EventArgs e){
            // Runs whenever none is checked or unchecked, so the range group follows the date
            // condition; it starts disabled because none is checked at first.
            this.grpRange.Enabled = !this.rdoDateNone.Checked;
        }

        //期間の選択を開始日・終了日に展開する
        private void cmbRange_SelectedIndexChanged(object sender, EventArgs e){
            DateTime today = DateTime.Today;
            DateTime month = new DateTime(today.Year, today.Month, 1);
            switch (this.cmbRange.SelectedIndex){
                case 1:
                    this.dtpStart.Value = today;
                    this.dtpEnd.Value = today;
                    break;
                case 2:
                    this.dtpStart.Value = month;
                    // The first of next month minus one day is the last day of this month, e.g.
                    // day 30 in a 30-day month; index 0 changes nothing and leaves the pickers for
                    // the user to set.
                    this.dtpEnd.Value = month.AddMonths(1).AddDays(-1);
                    break;
                case 3:
                    // Last month runs from its first day to the day before this month's first day.
                    this.dtpStart.Value = month.AddMonths(-1);
                    this.dtpEnd.Value = month.AddDays(-1);
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e){
            nList = this.rdoCustomer.Checked ? 1 : 0;
            nDateType = this.rdoDateLast.Checked ? 1 : (this.rdoDateSlip.Checked ? 2 : 0);
            nRangeType = this.cmbRange.SelectedIndex;
            startDate = this.dtpStart.Value.Date;
            endDate = this.dtpEnd.Value.Date;
            this.DialogResult = DialogResult.OK;
        }
    }
}
