/*
 * Prints address labels from a layout chosen in two cascading combo boxes: loading the form fills
 * the groups, a group fills its blocks, and a block is parsed into drawable parts and a paper
 * size. The caller supplies the recipients, the sender environment, the document data and a print
 * mode before showing the form. Preview painting and every printed page both fill the shared parts
 * list with one recipient's data through SetCustomerData, then draw it through DrawParts. Printing
 * walks the recipient list one page per entry, tracked by nPrintIndex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 宛名印刷。CRM.ALF のレイアウトで、宛先 1 件につき 1 枚印刷する。
    /// </summary>
    public partial class AddressForm : Form
    {
        /// <summary>
        /// These are set by the caller. DocData supplies the honorific for recipients without a
        /// contact person, EnvInfo the sender's own details, and infoCustomeres one entry per
        /// printed page.
        /// </summary>
        public TypeOfDocument5 DocData;
        public TypeOfEnvironment6 EnvInfo;
        public List<TypeOfCustomerInfo3> infoCustomeres;
        /// <summary>
        /// frmPrnConditions の選択。4 (自社宛) のときは差出人を印刷しない。
        /// </summary>
        public int nPrintMode;

        /// <summary>
        /// blockNames is index-aligned with the block combo's items, and parts is rebuilt whenever
        /// a block is selected.
        /// </summary>
        private LayoutInfo layoutInfo = new LayoutInfo();
        private List<string> blockNames = new List<string>();
        private List<BaseObj> parts = new List<BaseObj>();
        // 用紙の大きさ (mm)。レイアウトの Paper 行 (0.1mm 単位) で決まる。
        private SizeF paperSize = new SizeF(100f, 148f);
        /// <summary>
        /// Index of the recipient for the next page; it is reset at the start of each print or
        /// preview run.
        /// </summary>
        private int nPrintIndex;

        public AddressForm()
        {
            InitializeComponent();
            infoCustomeres = new List<TypeOfCustomerInfo3>();
        }

        private void AddressForm_Load(object sender, EventArgs e)
        {
            layoutInfo.Load();
            List<string> groups = new List<string>();
            layoutInfo.GetAllGroup(groups);
            comboBox_group.Items.AddRange(groups.ToArray());
            // Selecting index 0 raises SelectedIndexChanged, which cascades into loading the
            // blocks of the first group.
            comboBox_group.SelectedIndex = 0;
        }

        private void comboBox_group_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<string> descriptions = new List<string>();
            // The same group is queried twice, once with false into blockNames and once with true
            // for the displayed texts. This lets a block combo index be looked up directly in
            // blockNames.
            layoutInfo.GetAllBlock(comboBox_group.Text, blockNames, false);
            layoutInfo.GetAllBlock(comboBox_group.Text, descriptions, true);
            comboBox_block.Items.Clear();
            comboBox_block.Items.AddRange(descriptions.ToArray());
            comboBox_block.SelectedIndex = 0;
        }

        private void comboBox_block_SelectedIndexChanged(object sender, EventArgs e)
        {
            LayoutBlock block = layoutInfo.FindBlock(comboBox_group.Text, blockNames[comboBox_block.SelectedIndex]);
            parts.Clear();
            foreach (string line in block.DataList)
            {
                // Each layout line is comma separated with its kind first, and kinds other than
                // the five cases below are ignored. A line such as Paper,1000,1480 gives 100 × 148
                // mm; if a block has no Paper line, the previous size is kept.
                string[] param = line.Split(',');
                switch (param[0])
                {
                    case "Paper":
                        paperSize = new SizeF(int.Parse(param[1]) / 10f, int.Parse(param[2]) / 10f);
                        break;
                    case "Zip":
                        parts.Add(new ZipObj(param));
                        break;
                    case "Addr":
                        parts.Add(new AddrObj(param));
                        break;
                    case "Name":
                        parts.Add(new NameObj(param));
                        break;
                    case "Info":
                        parts.Add(new InfoObj(param));
                        break;
                }
            }
            // 用紙の大きさは 1/100 インチで指定する
            printDocument1.DefaultPageSettings.PaperSize = new PaperSize(comboBox_block.Text,
                (int)(paperSize.Width / 25.4f * 100 + 0.5f), (int)(paperSize.Height / 25.4f * 100 + 0.5f));
            // With the rounding above, 100 mm becomes 394 and 148 mm becomes 583 (583.18
            // truncated) hundredths of an inch. Orientation is fixed to portrait.
            printDocument1.DefaultPageSettings.Landscape = false;
            panel_preview.Invalidate();
        }

        /// <summary>
        /// 各部品に宛先 (差出人の部品には自社) の内容を入れる
        /// </summary>
        private void SetCustomerData(int nIndex)
        {
            TypeOfCustomerInfo3 info = infoCustomeres[nIndex];
            foreach (BaseObj part in parts)
            {
                if (part is ZipObj)
                {
                    // Hyphens are removed, so 123-4567 becomes 1234567.
                    part.DrawText = (part.bSenderData ? EnvInfo.Post : info.Post).Replace("-", "");
                }
                else if (part is AddrObj)
                {
                    part.DrawText = part.bSenderData ? EnvInfo.Address1 + "\n" + EnvInfo.Address2 : info.Addr1 + "\n" + info.Addr2;
                }
                else if (part is InfoObj)
                {
                    // For a sender part, the FAX line is filled from EnvInfo.Tel2.
                    part.DrawText = part.bSenderData ? "TEL " + EnvInfo.Tel1 + "\nFAX " + EnvInfo.Tel2 : "TEL " + info.Tel + "\nFAX " + info.Fax;
                }
                else if (part is NameObj)
                {
                    NameObj name = (NameObj)part;
                    // 担当者があれば 会社名・所属・役職・担当者 様、なければ 会社名 敬称
                    name.bCompanyData = !part.bSenderData && info.Tantou != "";
                    // A sender part prints only its company name. Company, division and position
                    // are set only on recipient parts that have a non-empty contact person.
                    if (part.bSenderData)
                    {
                        name.DrawText = EnvInfo.CompanyName;
                    }
                    else if (name.bCompanyData)
                    {
                        name.CompanyName = info.Name;
                        name.DivisionName = info.Belong;
                        name.PositionName = info.Position;
                        name.DrawText = info.Tantou + " 様";
                    }
                    else
                    {
                        name.DrawText = info.Name + " " + DocData.Transaction.Keisho;
                    }
                }
            }
        }

        /// <summary>
        /// Preview and printing both go through here, so the mode 4 rule hides sender parts in
        /// both.
        /// </summary>
        private void DrawParts(Graphics g, float ratio, bool Printing)
        {
            foreach (BaseObj part in parts)
            {
                if (part.bSenderData && nPrintMode == 4)
                {
                    continue;
                }
                part.Draw(g, ratio, Printing);
            }
        }

        private void panel_preview_Paint(object sender, PaintEventArgs e)
        {
            // 1 件目の宛先で表示する
            if (infoCustomeres.Count > 0)
            {
                SetCustomerData(0);
            }
            // Scales millimetres to panel pixels, keeping one pixel for the border; a 280 × 436
            // panel with 100 × 148 mm paper gives min(2.79, 2.94) = 2.79. With no recipients, the
            // parts are drawn with whatever text they already hold.
            float ratio = Math.Min((panel_preview.Width - 1) / paperSize.Width, (panel_preview.Height - 1) / paperSize.Height);
            Graphics g = e.Graphics;
            g.ScaleTransform(ratio, ratio);
            g.FillRectangle(Brushes.White, 0, 0, paperSize.Width, paperSize.Height);
            // A pen width of 0 draws a one-pixel outline whatever the scale.
            g.DrawRectangle(new Pen(Color.Black, 0f), 0, 0, paperSize.Width, paperSize.Height);
            DrawParts(g, ratio, false);
        }

        private bool CheckCustomer()
        {
            if (infoCustomeres.Count == 0)
            {
                MessageBox.Show("印刷する宛先がありません。", "宛名印刷", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void button_preview_Click(object sender, EventArgs e)
        {
            // Preview and print both stop here when the list is empty, so the first page always
            // has an entry to print.
            if (!CheckCustomer()) return;
            printPreviewDialog1.ShowDialog();
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            if (!CheckCustomer()) return;
            PrintDialog dialog = new PrintDialog();
            dialog.Document = printDocument1;
            // Printing starts only when the printer dialog returns OK. The preview dialog runs the
            // same BeginPrint and PrintPage handlers.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            nPrintIndex = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // 部品の文字の大きさは DpiY から決まるので、ビットマップ (96dpi のまま) に 300dpi 相当の細かさで
            // mm 単位で描いてから用紙に写す
            float ratio = 300f / 25.4f;
            // At 300 / 25.4 ≈ 11.81 pixels per mm, a 100 × 148 mm sheet gives a 1181 × 1748
            // bitmap.
            Bitmap bmp = new Bitmap((int)(paperSize.Width * ratio), (int)(paperSize.Height * ratio));
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            g.ScaleTransform(ratio, ratio);
            SetCustomerData(nPrintIndex);
            DrawParts(g, ratio, true);
            g.Dispose();
            // Shifting by the negative hard margins moves the bitmap from the printable area's
            // origin to the sheet's corner. The size is given in hundredths of an inch to match
            // the block's paper size, so 100 mm becomes 393.7.
            e.Graphics.DrawImage(bmp, -e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY,
                paperSize.Width / 25.4f * 100, paperSize.Height / 25.4f * 100);
            bmp.Dispose();

            nPrintIndex++;
            // Another page is requested until every recipient has been printed, so three
            // recipients give three pages.
            e.HasMorePages = nPrintIndex < infoCustomeres.Count;
        }
    }
}
