using System;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 合計請求書の条件 (取引先の指定と期間)。一覧印刷条件 (frmListConditions) はこのフォームを継承する。
    /// </summary>
    public partial class FormGouseiConditiions : Form
    {
        public int nList;               // 1: 取引先を指定 それ以外: 全ての取引先
        public DateTime startDate;      // 期間の開始日
        public DateTime endDate;        // 期間の終了日
        public int nMonthType;          // 1: 今月 2: 先月 3: 期間指定

        public FormGouseiConditiions()
        {
            InitializeComponent();
        }

        // 同じインスタンスが繰り返し表示されるので、表示のたびに値を取り込む
        private void FormGouseiConditiions_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SetFields();
            }
        }

        /// <summary>
        /// フィールドの値を画面に設定する
        /// </summary>
        protected virtual void SetFields()
        {
            rdoCustomer.Checked = (nList == 1);
            rdoAll.Checked = (nList != 1);

            // 初回の日付 (DateTime.MinValue など) は DateTimePicker に入らないので今日にする
            dtpStart.Value = (startDate < dtpStart.MinDate) ? DateTime.Today : startDate;
            dtpEnd.Value = (endDate < dtpEnd.MinDate) ? DateTime.Today : endDate;

            rdoThisMonth.Checked = (nMonthType != 2 && nMonthType != 3);
            rdoLastMonth.Checked = (nMonthType == 2);
            rdoRange.Checked = (nMonthType == 3);
            SetPeriod();
        }

        /// <summary>
        /// 画面の値をフィールドに戻す
        /// </summary>
        protected virtual void GetFields()
        {
            nList = rdoCustomer.Checked ? 1 : 2;
            nMonthType = rdoLastMonth.Checked ? 2 : (rdoRange.Checked ? 3 : 1);
            startDate = dtpStart.Value.Date;
            endDate = dtpEnd.Value.Date;
        }

        // 今月・先月は月初から月末までを設定し、期間指定のときだけ日付を入力できる
        private void SetPeriod()
        {
            if (!rdoRange.Checked)
            {
                DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                if (rdoLastMonth.Checked)
                {
                    first = first.AddMonths(-1);
                }
                dtpStart.Value = first;
                dtpEnd.Value = first.AddMonths(1).AddDays(-1);
            }
            dtpStart.Enabled = rdoRange.Checked;
            dtpEnd.Enabled = rdoRange.Checked;
        }

        private void rdoMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                SetPeriod();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GetFields();
            this.DialogResult = DialogResult.OK;
        }
    }
}
