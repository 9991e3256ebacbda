/*
 * Lets the user choose which addressees to print. OK maps the checked radio button to a value from
 * 1 to 4 in nSelect and closes with OK, while Cancel leaves nSelect unchanged.
 */
using System;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 宛名印刷の宛先の選択
    /// </summary>
    public partial class frmPrnConditions : Form
    {
        /// <summary>
        /// 1 取引先一覧から選択、2 全ての取引先、3 作業中の取引先、4 自社
        /// </summary>
        public int nSelect = 1;

        public frmPrnConditions()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rdoList.Checked) nSelect = 1;
            else if (rdoAll.Checked) nSelect = 2;
            else if (rdoCompany.Checked) nSelect = 4;
            else nSelect = 3;
            this.DialogResult = DialogResult.OK;
        }
    }
}
