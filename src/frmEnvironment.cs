/*
 * Edits environment settings in a modal dialog: the Load handler copies each field of the
 * caller-set EnvInfo into its control, the user edits them, and the OK handler copies every
 * control back into EnvInfo and closes with DialogResult.OK. EnvInfo has to be assigned before the
 * form is shown, because Load reads it. The chosen background colour is held in pnlBackColor
 * between the colour dialog and OK.
 */
using System;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 環境設定 (消費税率、端数処理、印刷の有無、見出し、背景色)
    /// </summary>
    public partial class frmEnvironment : Form
    {
        public TypeOfEnvironment6 EnvInfo;

        public frmEnvironment()
        {
            InitializeComponent();
        }

        private void frmEnvironment_Load(object sender, EventArgs e)
        {
            // NumericUpDown throws ArgumentOutOfRangeException if TaxPercent lies outside the
            // control's Minimum and Maximum.
            nudTax.Value = EnvInfo.TaxPercent;
            // The enum value is used directly as the item index, so the combo's item order must
            // match RoundProcessing's order and the value must name an existing item.
            cmbPriceRound.SelectedIndex = (int)EnvInfo.PriceRound;
            chkCodePrint.Checked = EnvInfo.isCodePrint;
            chkPricePrint.Checked = EnvInfo.isPricePrint;
            chkTaxPrint.Checked = EnvInfo.isTaxPrint;
            chkBlankPrint.Checked = EnvInfo.isBlankPrint;
            pnlBackColor.BackColor = EnvInfo.BackColor;
            tbxTitleHinmei.Text = EnvInfo.titleHinmei;
            tbxTitleSuryo.Text = EnvInfo.titleSuryo;
            tbxTitleTani.Text = EnvInfo.titleTani;
            tbxTitleTanka.Text = EnvInfo.titleTanka;
            tbxTitleKingaku.Text = EnvInfo.titleKingaku;
            tbxTitlebikou.Text = EnvInfo.titlebikou;
            tbxTitleUkewatashi.Text = EnvInfo.titleUkewatashi;
            tbxTitleNonyu.Text = EnvInfo.titleNonyu;
            tbxTitleShiharai.Text = EnvInfo.titleShiharai;
            tbxTitleYoukou.Text = EnvInfo.titleYoukou;
        }

        private void btnBackColor_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the panel colour makes it open on the current choice; Cancel
            // leaves the panel unchanged.
            colorDialog1.Color = pnlBackColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnlBackColor.BackColor = colorDialog1.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EnvInfo は呼び出し元の値の写しなので、OK のときだけ書き換えて返す
            EnvInfo.TaxPercent = (int)nudTax.Value;
            // Casting the decimal to int truncates toward zero, so 10.5 would be stored as 10.
            EnvInfo.PriceRound = (RoundProcessing)cmbPriceRound.SelectedIndex;
            EnvInfo.isCodePrint = chkCodePrint.Checked;
            EnvInfo.isPricePrint = chkPricePrint.Checked;
            EnvInfo.isTaxPrint = chkTaxPrint.Checked;
            EnvInfo.isBlankPrint = chkBlankPrint.Checked;
            EnvInfo.BackColor = pnlBackColor.BackColor;
            EnvInfo.titleHinmei = tbxTitleHinmei.Text;
            EnvInfo.titleSuryo = tbxTitleSuryo.Text;
            EnvInfo.titleTani = tbxTitleTani.Text;
            EnvInfo.titleTanka = tbxTitleTanka.Text;
            EnvInfo.titleKingaku = tbxTitleKingaku.Text;
            EnvInfo.titlebikou = tbxTitlebikou.Text;
            EnvInfo.titleUkewatashi = tbxTitleUkewatashi.Text;
            EnvInfo.titleNonyu = tbxTitleNonyu.Text;
            EnvInfo.titleShiharai = tbxTitleShiharai.Text;
            EnvInfo.titleYoukou = tbxTitleYoukou.Text;
            // Setting DialogResult closes a form shown with ShowDialog and reports OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }
    }
}
