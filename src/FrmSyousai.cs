/*
 * Shows one saved slip read-only. The load handler reads the file named by StrCurFileName,
 * converts older document generations up to TypeOfDocument5, then fills the header boxes and adds
 * the non-blank detail rows to the grid. StrCurFileName must be set before the form is shown,
 * because nothing else reads it.
 */
using System;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 保存された伝票 1 件の詳細 (読み取り専用)
    /// </summary>
    public partial class FrmSyousai : Form
    {
        public string StrCurFileName;       // 表示する .EM1 のフルパス

        public FrmSyousai()
        {
            InitializeComponent();
        }

        private void FrmSyousai_Load(object sender, EventArgs e)
        {
            LordeVexData DataIo = new LordeVexData();
            TypeOfDocument5 doc;
            try
            {
                // 古い形式のファイルは TypeOfDocument5 に変換する
                object readObject = DataIo.ReadFromBinaryFile(StrCurFileName);
                // Dispatch is on the short type name: TypeOfDocument goes through TypeOfDocument3,
                // TypeOfDocument3 converts once, and anything else is cast directly, so an
                // unexpected type throws and lands in the catch.
                Type objectType = readObject.GetType();
                if (objectType.Name == "TypeOfDocument")
                {
                    TypeOfDocument3 doc3 = DataIo.Change_TypeOfDocument3((TypeOfDocument)readObject);
                    doc = DataIo.Change_TypeOfDocument5(doc3);
                }
                else if (objectType.Name == "TypeOfDocument3")
                {
                    doc = DataIo.Change_TypeOfDocument5((TypeOfDocument3)readObject);
                }
                else
                {
                    doc = (TypeOfDocument5)readObject;
                }
            }
            catch
            {
                MessageBox.Show("読み込みエラー！");
                return;
            }

            tbxYear.Text = doc.Transaction.Year;
            tbxCode.Text = doc.Transaction.Code;
            tbxCompanyName.Text = doc.Transaction.CompanyName;
            tbxReceiptNo.Text = doc.Transaction.ReceiptNo;

            // 空行は表示しない
            for (int i = 0; i < doc.Detail.Length; i++)
            {
                TypeOfTransactionDetail5 d = doc.Detail[i];
                // A row is hidden only when every text field is empty and each numeric field is
                // empty or exactly "0"; Count "0" with all else empty is skipped, but Count "0.0"
                // is shown.
                if (d.ItemName != "" || (d.Count != "0" && d.Count != "") || d.Unit != "" || (d.UnitPrice != "0" && d.UnitPrice != "") || (d.Price != "0" && d.Price != "") || d.Note != "")
                {
                    dataGridView1.Rows.Add(d.ItemName, d.Count, d.Unit, d.UnitPrice, d.Price, d.Note);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
