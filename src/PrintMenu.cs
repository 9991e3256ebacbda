/*
 * Modal choice between the two print targets: each button stores its code in Target and closes the
 * dialog with OK, and the cancel button closes it with Cancel.
 */
using System;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 宛名印刷か FAX 送付状かの選択
    /// </summary>
    public partial class PrintMenu : Form
    {
        /// <summary>
        /// 0 宛名印刷、2 FAX 送付状・書類送付状
        /// </summary>
        public int Target = 0;

        public PrintMenu()
        {
            InitializeComponent();
        }

        private void btnAtena_Click(object sender, EventArgs e)
        {
            Target = 0;
            // Setting DialogResult closes a modal form.
            this.DialogResult = DialogResult.OK;
        }

        private void btnFax_Click(object sender, EventArgs e)
        {
            Target = 2;
            this.DialogResult = DialogResult.OK;
        }
    }
}
