/*
 * Shows the detail lines of a merged document for review and opens the print dialog for them. The
 * caller fills DocData, GouseiInfo and GouseiFormat before showing. Load reads the environment and
 * saved print settings, then fills the header boxes and grid. Printing hands everything to
 * frmPrtSumbill, takes back its format, printed flag and print settings, and saves the settings.
 */
using System;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 合計請求書 (合算した明細の確認と印刷)
    /// </summary>
    public partial class frmGousei : Form
    {
        public TypeOfDocument5 DocData;         // 合算した伝票
        /// <summary>
        /// Indexed in step with DocData.Detail, so it must be at least as long.
        /// </summary>
        public GouseiInfoData[] GouseiInfo;     // 明細行ごとの伝票日付・伝票番号
        public int GouseiFormat;                // 0: 明細なし 1: 明細あり
        public bool bPrinted;                   // 印刷したか

        private TypeOfEnvironment6 EnvInfo;
        private PrtData prtdata;
        private LordeVexData DataIo = new LordeVexData();
        private const string PrtFileName = "GOUSEI.dat";

        public frmGousei()
        {
            InitializeComponent();
        }

        private void frmGousei_Load(object sender, EventArgs e)
        {
            // 呼び出し元は環境設定を渡さないので EnvInfo.dat から読む
            EnvInfo = new TypeOfEnvironment6();
            DataIo.InitEnvData(ref EnvInfo);
            DataIo.ReadEnvData(ref EnvInfo);

            // 前回の印刷設定を引き継ぐ。無ければタイトルだけ決めておく
            if (!DataIo.ReadPrtData(ref prtdata, PrtFileName))
            {
                prtdata.txtPrtTitle = "請 求 書";
            }

            tbxCompanyName.Text = DocData.Transaction.CompanyName;
            tbxYear.Text = DocData.Transaction.Year;
            rdoMeisaiNashi.Checked = (GouseiFormat == 0);
            rdoMeisaiAri.Checked = (GouseiFormat != 0);

            // 空行を除いた明細。伝票の始まりの行に伝票日付と伝票番号を出す
            for (int i = 0; i < DocData.Detail.Length; i++)
            {
                TypeOfTransactionDetail5 d = DocData.Detail[i];
                // A line is shown if any text field is non-empty, or if a numeric field is neither
                // "" nor "0". A line whose Count is "0" and whose other fields are all empty is
                // skipped.
                if (d.ItemName != "" || (d.Count != "0" && d.Count != "") || d.Unit != "" || (d.UnitPrice != "0" && d.UnitPrice != "") || (d.Price != "0" && d.Price != "") || d.Note != "")
                {
                    // The first shown row always gets a date and number, even when its own Start
                    // is false because earlier lines were skipped as empty.
                    bool bStart = GouseiInfo[i].Start || dataGridView1.Rows.Count == 0;
                    dataGridView1.Rows.Add(bStart ? GouseiInfo[i].Year : "", bStart ? GouseiInfo[i].ReceiptNo : "",
                        d.ItemName, d.Count, d.Unit, d.UnitPrice, d.Price, d.Note);
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            GouseiFormat = rdoMeisaiNashi.Checked ? 0 : 1;

            frmPrtSumbill frmPrt = new frmPrtSumbill();
            frmPrt.DocData = DocData;
            frmPrt.GouseiInfo = GouseiInfo;
            frmPrt.GouseiFormat = GouseiFormat;
            frmPrt.EnvInfo = EnvInfo;
            frmPrt.prtdata = prtdata;
            frmPrt.ShowDialog(this);

            // The print dialog may change the format, so the radios are reset from it.
            GouseiFormat = frmPrt.GouseiFormat;
            rdoMeisaiNashi.Checked = (GouseiFormat == 0);
            rdoMeisaiAri.Checked = (GouseiFormat != 0);
            // |= keeps bPrinted true once any print has happened, even if a later dialog prints
            // nothing.
            bPrinted |= frmPrt.bPrinted;
            prtdata = frmPrt.prtdata;
            DataIo.SavePrtData(prtdata, PrtFileName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only this button and printing copy the radio choice back into GouseiFormat.
            GouseiFormat = rdoMeisaiNashi.Checked ? 0 : 1;
            this.Close();
        }
    }
}
