/*
 * Lets the user pick one of six cover-sheet templates and, on OK, stores its code in nSelect for
 * the caller to read after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 送付状の種類の選択
    /// </summary>
    public partial class FaxForm : Form
    {
        /// <summary>
        /// FaxEditForm.GetFileIndex の番号: 10-12 FAX1-3.tpf、20-22 書類送付1-3.tpf
        /// </summary>
        public int nSelect = 10;

        public FaxForm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The two arrays are parallel by index; if nothing is checked, nSelect keeps its prior
            // value.
            RadioButton[] radios = { rdoFax1, rdoFax2, rdoFax3, rdoDoc1, rdoDoc2, rdoDoc3 };
            int[] codes = { 10, 11, 12, 20, 21, 22 };
            for (int i = 0; i < radios.Length; i++)
            {
                if (radios[i].Checked) nSelect = codes[i];
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
