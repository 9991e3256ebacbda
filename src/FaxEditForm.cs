/*
 * A Windows Forms dialog that previews and prints a cover sheet from one of six template files,
 * filling it with sender details from EnvInfo, one entry of infoCustomeres and the text typed into
 * its boxes. The caller sets nSelect, EnvInfo, DocData and infoCustomeres before the form loads.
 * Load picks fax or document mode from nSelect, sets portrait A4 where the printer offers it, and
 * calls SetTemplate. SetTemplate loads the file chosen by GetFileIndex into crmTemplate1 and calls
 * SetPrintData, which builds a newline-separated parameter string for the control. The preview
 * uses the first customer, while printing walks nPrintIndex through every customer, with the print
 * button and PrintPage handler sharing CurPage, MaxPage and nPrintIndex.
 */
namespace LordeVex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FaxEditForm : Form
    {
        /// <summary>
        /// Zero-based page within the current customer's run of pages; it is reset to 0 after a
        /// customer's last page and at the start of each print job.
        /// </summary>
        public int CurPage = 0;
        /// <summary>
        /// Supplies Transaction.Keisho, which is appended after the last addressee field
        /// SetPrintData writes; it is read only when at least one such field is written.
        /// </summary>
        public TypeOfDocument5 DocData;
        /// <summary>
        /// Sender details written as the my-* entries, plus isBlankPrint, which lets SetPrintData
        /// leave out tori-zip when the customer's Post is empty.
        /// </summary>
        public TypeOfEnvironment6 EnvInfo;
        /// <summary>
        /// Recipients in print order: printing produces one run of MaxPage pages per entry, and an
        /// empty list disables the print button and skips data filling.
        /// </summary>
        public List<TypeOfCustomerInfo3> infoCustomeres;
        /// <summary>
        /// Pages printed per customer; with the default of 1, each customer gets exactly one page.
        /// </summary>
        public int MaxPage = 1;
        /// <summary>
        /// Index into infoCustomeres of the customer being printed; it wraps back to 0 after the
        /// last one.
        /// </summary>
        public int nPrintIndex;
        /// <summary>
        /// Template code: GetFileIndex maps it to a file, and Load treats values below 20,
        /// including the default -1, as fax mode.
        /// </summary>
        public int nSelect = -1;
        private IContainer components;
        private CrmTemplate crmTemplate1;
        private GroupBox groupBox1;
        private Button button_print;
        private Button button_cancel;
        private TextBox textBox_date;
        private PrintDocument printDocument1;
        private Label label2;
        private TextBox textBox_totlapage;
        private TextBox textBox_title;
        private Label label3;
        private Label label1;
        private Button button_update;
        private TextBox textBox_bikou;
        private Label label4;
        /// <summary>
        /// Order matters: GetFileIndex returns positions in this array, and SetTemplate looks up
        /// each name under the template folder next to the executable.
        /// </summary>
        private string[] TemplateFileName = new string[] { "FAX1.tpf", "FAX2.tpf", "FAX3.tpf", "書類送付1.tpf", "書類送付2.tpf", "書類送付3.tpf" };

        /// <summary>
        /// The list starts empty, so a caller that adds no customers gets a form whose print button
        /// is disabled at load.
        /// </summary>
        public FaxEditForm()
        {
            this.InitializeComponent();
            this.infoCustomeres = new List<TypeOfCustomerInfo3>();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Resets CurPage and nPrintIndex so that each job starts at the first page of the first
        /// customer, even after an earlier job.
        /// </summary>
        private void button_print_Click(object sender, EventArgs e)
        {
            this.CurPage = 0;
            PrintDialog dialog = new PrintDialog();
            dialog.Document = this.printDocument1;
            this.nPrintIndex = 0;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Print raises printDocument1_PrintPage once per page until that handler reports
                // no more pages; only then is DialogResult set, which closes a form shown with
                // ShowDialog.
                this.printDocument1.Print();
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Reloads the template and re-reads every text box so that edits appear in the preview;
        /// printing reads the boxes itself, so it does not depend on this button.
        /// </summary>
        private void button_update_Click(object sender, EventArgs e)
        {
            this.SetTemplate();
            this.crmTemplate1.Refresh();
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call, not from a
        /// finalizer, following the standard pattern.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private int GetFileIndex(int code)
        {
            // Codes 10, 11 and 12 select the three fax templates and 20, 21 and 22
            // the three document templates. For example, nSelect 21 gives index 4, "書類送付2.tpf".
            // Any other code, including the default -1, falls back to index 0.
            int[,] codeTable = new int[,] { { 10, 0 }, { 11, 1 }, { 12, 2 }, { 20, 3 }, { 21, 4 }, { 22, 5 } };
            int fileIndex = 0;
            // Scans the six rows and stops at the first matching code; no code appears twice, so
            // row order does not change the result.
            for (int i = 0; i < 6; i++)
            {
                if (codeTable[i, 0] == code)
                {
                    fileIndex = codeTable[i, 1];
                    break;
                }
            }
            return fileIndex;
        }

        /// <summary>
        /// Builds the layout: the group box holds the title, date, page-count and multiline text
        /// boxes read by SetPrintData, along with the update button. The print and cancel buttons
        /// are anchored bottom-right, and crmTemplate1 stretches with the form. It also wires the
        /// click handlers, printDocument1's PrintPage and the form's Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FaxEditForm));
            this.groupBox1 = new GroupBox();
            this.button_update = new Button();
            this.textBox_bikou = new TextBox();
            this.textBox_totlapage = new TextBox();
            this.textBox_date = new TextBox();
            this.textBox_title = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.button_print = new Button();
            this.button_cancel = new Button();
            this.printDocument1 = new PrintDocument();
            this.crmTemplate1 = new CrmTemplate();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.button_update);
            this.groupBox1.Controls.Add(this.textBox_bikou);
            this.groupBox1.Controls.Add(this.textBox_totlapage);
            this.groupBox1.Controls.Add(this.textBox_date);
            this.groupBox1.Controls.Add(this.textBox_title);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x11f, 0x196);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "印刷内容";
            this.button_update.Location = new Point(0xc3, 300);
            this.button_update.Name = "button_update";
            this.button_update.Size = new Size(0x4b, 0x17);
            this.button_update.TabIndex = 6;
            this.button_update.Text = "更新";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new EventHandler(this.button_update_Click);
            this.textBox_bikou.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textBox_bikou.Location = new Point(90, 0x71);
            this.textBox_bikou.Multiline = true;
            this.textBox_bikou.Name = "textBox_bikou";
            this.textBox_bikou.Size = new Size(180, 0xb5);
            this.textBox_bikou.TabIndex = 5;
            this.textBox_totlapage.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textBox_totlapage.Location = new Point(90, 0x53);
            this.textBox_totlapage.Name = "textBox_totlapage";
            this.textBox_totlapage.Size = new Size(60, 0x13);
            this.textBox_totlapage.TabIndex = 5;
            this.textBox_date.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textBox_date.Location = new Point(90, 0x35);
            this.textBox_date.Name = "textBox_date";
            this.textBox_date.Size = new Size(120, 0x13);
            this.textBox_date.TabIndex = 3;
            this.textBox_title.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textBox_title.Location = new Point(90, 0x17);
            this.textBox_title.Name = "textBox_title";
            this.textBox_title.Size = new Size(180, 0x13);
            this.textBox_title.TabIndex = 1;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label4.Location = new Point(0x12, 0x73);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x1d, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "備考";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label3.Location = new Point(0x12, 0x54);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "送信枚数";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label2.Location = new Point(0x12, 0x1a);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x1d, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "件名";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label1.Location = new Point(0x12, 0x37);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "送信日付";
            this.button_print.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.button_print.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.button_print.Location = new Point(490, 0x1a8);
            this.button_print.Name = "button_print";
            this.button_print.Size = new Size(110, 30);
            this.button_print.TabIndex = 0;
            this.button_print.Text = "印刷";
            this.button_print.UseVisualStyleBackColor = true;
            this.button_print.Click += new EventHandler(this.button_print_Click);
            this.button_cancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.button_cancel.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.button_cancel.Location = new Point(0x25e, 0x1a8);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(110, 30);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "キャンセル";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            this.crmTemplate1.Anchor = (AnchorStyles.Left | AnchorStyles.Top) | AnchorStyles.Right | AnchorStyles.Bottom;
            this.crmTemplate1.BackColor = SystemColors.Control;
            this.crmTemplate1.BorderStyle = BorderStyle.FixedSingle;
            this.crmTemplate1.Location = new Point(0x132, 12);
            this.crmTemplate1.Name = "crmTemplate1";
            this.crmTemplate1.Size = new Size(410, 0x196);
            this.crmTemplate1.TabIndex = 4;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x2d8, 0x1d2);
            base.Controls.Add(this.crmTemplate1);
            base.Controls.Add(this.button_print);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.button_cancel);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MinimizeBox = false;
            base.MinimumSize = new Size(0x2df, 500);
            base.Name = "FaxEditForm";
            this.Text = "送付状の編集";
            base.Load += new EventHandler(this.FaxEditForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Clears crmTemplate1's SetSyain values to an empty string and zeros, the same call made
        /// before each printed page, and then redraws the control.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            this.crmTemplate1.SetSyain("", 0f, 0f, 0f, 0f, 0f);
            this.crmTemplate1.Refresh();
        }

        /// <summary>
        /// Handles one page: rebuilds the parameters for customer nPrintIndex from the current text
        /// boxes, draws through crmTemplate1, then advances CurPage or moves to the next customer.
        /// SetPrintData does not use CurPage, so all pages for a customer get the same data.
        /// Example with MaxPage 2 and three customers: calls run as (nPrintIndex, CurPage) (0,0),
        /// (0,1), (1,0), (1,1), (2,0), (2,1), and the sixth call sets HasMorePages to false.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.SetPrintData(this.nPrintIndex);
            // Resets the SetSyain values before every page, as pictureBox1_Paint does.
            this.crmTemplate1.SetSyain("", 0f, 0f, 0f, 0f, 0f);
            // プリンタへは Mono の文字位置に合わせた頁で描く
            this.crmTemplate1.Print(frmPrtMitumori.PrinterPage(this.printDocument1, e));
            // 既定の MaxPage 1 ではいつも成り立ち、宛先 1 件につき 1 枚で、infoCustomeres の最後で
            // 終わる。次の宛先の CurPage は 0 から数え直す。
            if ((this.CurPage + 1) >= this.MaxPage)
            {
                this.CurPage = 0;
                this.nPrintIndex++;
                // Count <= nPrintIndex means the customer just printed was the last one; resetting
                // nPrintIndex leaves the form ready for another job.
                if (this.infoCustomeres.Count <= this.nPrintIndex)
                {
                    e.HasMorePages = false;
                    this.nPrintIndex = 0;
                }
                else
                {
                    e.HasMorePages = true;
                }
            }
            else
            {
                e.HasMorePages = true;
                this.CurPage++;
            }
        }

        /// <summary>
        /// Reloads the template for the current nSelect and redraws, as the update button does; it
        /// does not change nSelect itself.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.SetTemplate();
            this.crmTemplate1.Refresh();
        }

        /// <summary>
        /// 画面の表示用で、いつも 1 件目の宛先で表示する。宛先が無いときはひな形だけを表示する。
        /// </summary>
        private void SetPrintData()
        {
            if (this.infoCustomeres.Count > 0)
            {
                this.SetPrintData(0);
            }
        }

        /// <summary>
        /// Builds one entry per line, as a key, a quoted value and two fixed trailing fields, then
        /// passes the whole string to crmTemplate1. nIndex must be a valid index into
        /// infoCustomeres: callers pass 0 only when the list is not empty, or pass nPrintIndex
        /// during printing. Values are placed between the quotes as they are.
        /// </summary>
        private void SetPrintData(int nIndex)
        {
            string content = "";
            // The sender block comes first and is always written; note that Tel2 supplies my-fax.
            content = content + "my-zip,\"" + this.EnvInfo.Post + "\",0xff000000,0\n";
            content = content + "my-add1,\"" + this.EnvInfo.Address1 + "\",0xff000000,0\n";
            content = content + "my-add2,\"" + this.EnvInfo.Address2 + "\",0xff000000,0\n";
            content = content + "my-name,\"" + this.EnvInfo.CompanyName + "\",0xff000000,0\n";
            content = content + "my-tantou,\"" + this.EnvInfo.Representative + "\",0xff000000,0\n";
            content = content + "my-tel,\"" + this.EnvInfo.Tel1 + "\",0xff000000,0\n";
            content = content + "my-fax,\"" + this.EnvInfo.Tel2 + "\",0xff000000,0\n";
            content = content + "my-belong,\"" + this.EnvInfo.Belong + "\",0xff000000,0\n";
            content = content + "my-position,\"" + this.EnvInfo.Position + "\",0xff000000,0\n";
            // tori-zip is left out only when isBlankPrint is set and Post is exactly empty;
            // otherwise it is written with the 〒 prefix, even for an empty Post. The other tori
            // address and phone entries are always written.
            if (!this.EnvInfo.isBlankPrint || (this.infoCustomeres[nIndex].Post != ""))
            {
                content = content + "tori-zip,\"〒" + this.infoCustomeres[nIndex].Post + "\",0xff000000,0\n";
            }
            content = content + "tori-add1,\"" + this.infoCustomeres[nIndex].Addr1 + "\",0xff000000,0\n";
            content = content + "tori-add2,\"" + this.infoCustomeres[nIndex].Addr2 + "\",0xff000000,0\n";
            content = content + "tori-tel,\"" + this.infoCustomeres[nIndex].Tel + "\",0xff000000,0\n";
            content = content + "tori-fax,\"" + this.infoCustomeres[nIndex].Fax + "\",0xff000000,0\n";
            bool showName = false;
            bool showBelong = false;
            bool showPosition = false;
            bool showTantou = false;
            // GetToriInfo is read as bit flags: 1 for Name, 2 for Belong, 4 for Position and 8 for
            // Tantou. For example, 13 (8+4+1) shows Name, Position and Tantou but not Belong.
            int toriInfo = this.crmTemplate1.GetToriInfo();
            if ((toriInfo & 1) != 0)
            {
                showName = true;
            }
            if ((toriInfo & 2) != 0)
            {
                showBelong = true;
            }
            if ((toriInfo & 4) != 0)
            {
                showPosition = true;
            }
            if ((toriInfo & 8) != 0)
            {
                showTantou = true;
            }
            // Presence is tested with IsNullOrEmpty, unlike the exact empty-string test used for
            // tori-zip above.
            bool hasName = !string.IsNullOrEmpty(this.infoCustomeres[nIndex].Name);
            bool hasBelong = !string.IsNullOrEmpty(this.infoCustomeres[nIndex].Belong);
            bool hasPosition = !string.IsNullOrEmpty(this.infoCustomeres[nIndex].Position);
            bool hasTantou = !string.IsNullOrEmpty(this.infoCustomeres[nIndex].Tantou);
            // The branches below cover all fifteen combinations of present fields; when none is
            // present, no tori name lines are written. In each branch, the fields that are both
            // present and flagged are written in the order name, belong, position, tantou, and
            // only the last one written gets a space and Keisho. Example: with Name and Tantou
            // present, flags 9 give a plain tori-name and a tori-tantou with Keisho, while flags 1
            // give tori-name with Keisho alone.
            if (!hasName && !hasBelong && !hasPosition && hasTantou)
            {
                if (showTantou)
                {
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (!hasName && !hasBelong && hasPosition && !hasTantou)
            {
                if (showPosition)
                {
                    content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (!hasName && hasBelong && !hasPosition && !hasTantou)
            {
                if (showBelong)
                {
                    content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (hasName && !hasBelong && !hasPosition && !hasTantou)
            {
                if (showName)
                {
                    content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (!hasName && !hasBelong && hasPosition && hasTantou)
            {
                // Two present fields: if both are flagged, Keisho goes on the second; if only one
                // is flagged, it goes on that one; if neither is flagged, nothing is written.
                if (showTantou && showPosition)
                {
                    content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + "\",0xff000000,0\n";
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showPosition)
                {
                    content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showTantou)
                {
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (!hasName && hasBelong && !hasPosition && hasTantou)
            {
                if (showBelong && showTantou)
                {
                    content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + "\",0xff000000,0\n";
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showBelong)
                {
                    content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showTantou)
                {
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (hasName && !hasBelong && !hasPosition && hasTantou)
            {
                if (showName && showTantou)
                {
                    content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + "\",0xff000000,0\n";
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showName)
                {
                    content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showTantou)
                {
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (!hasName && hasBelong && hasPosition && !hasTantou)
            {
                if (showBelong && showPosition)
                {
                    content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + "\",0xff000000,0\n";
                    content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showBelong)
                {
                    content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showPosition)
                {
                    content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (hasName && !hasBelong && hasPosition && !hasTantou)
            {
                if (showName && showPosition)
                {
                    content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + "\",0xff000000,0\n";
                    content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showName)
                {
                    content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showPosition)
                {
                    content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (hasName && hasBelong && !hasPosition && !hasTantou)
            {
                if (showName && showBelong)
                {
                    content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + "\",0xff000000,0\n";
                    content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showName)
                {
                    content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
                else if (showBelong)
                {
                    content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (!hasName && hasBelong && hasPosition && hasTantou)
            {
                // Three present fields: each flagged field is written in turn, and a field gets
                // Keisho only when no later present field is flagged. Example: flags 6 write
                // Belong plain and Position with Keisho.
                if (showBelong)
                {
                    if (showBelong && !showPosition && !showTantou)
                    {
                        content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + "\",0xff000000,0\n";
                    }
                }
                if (showPosition)
                {
                    if (!showTantou)
                    {
                        content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + "\",0xff000000,0\n";
                    }
                }
                if (showTantou)
                {
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (hasName && !hasBelong && hasPosition && hasTantou)
            {
                if (showName)
                {
                    if (showName && !showPosition && !showTantou)
                    {
                        content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + "\",0xff000000,0\n";
                    }
                }
                if (showPosition)
                {
                    if (!showTantou)
                    {
                        content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + "\",0xff000000,0\n";
                    }
                }
                if (showTantou)
                {
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (hasName && hasBelong && !hasPosition && hasTantou)
            {
                if (showName)
                {
                    if (showName && !showBelong && !showTantou)
                    {
                        content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + "\",0xff000000,0\n";
                    }
                }
                if (showBelong)
                {
                    if (!showTantou)
                    {
                        content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + "\",0xff000000,0\n";
                    }
                }
                if (showTantou)
                {
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (hasName && hasBelong && hasPosition && !hasTantou)
            {
                if (showName)
                {
                    if (showName && !showBelong && !showPosition)
                    {
                        content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + "\",0xff000000,0\n";
                    }
                }
                if (showBelong)
                {
                    if (!showPosition)
                    {
                        content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + "\",0xff000000,0\n";
                    }
                }
                if (showPosition)
                {
                    content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            else if (hasName && hasBelong && hasPosition && hasTantou)
            {
                // The same rule with all four fields; for example, flags 3 write Name plain and
                // Belong with Keisho.
                if (showName)
                {
                    if (!showBelong && !showPosition && !showTantou)
                    {
                        content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-name,\"" + this.infoCustomeres[nIndex].Name + "\",0xff000000,0\n";
                    }
                }
                if (showBelong)
                {
                    if (!showPosition && !showTantou)
                    {
                        content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-belong,\"" + this.infoCustomeres[nIndex].Belong + "\",0xff000000,0\n";
                    }
                }
                if (showPosition)
                {
                    if (!showTantou)
                    {
                        content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                    }
                    else
                    {
                        content = content + "tori-position,\"" + this.infoCustomeres[nIndex].Position + "\",0xff000000,0\n";
                    }
                }
                if (showTantou)
                {
                    content = content + "tori-tantou,\"" + this.infoCustomeres[nIndex].Tantou + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0\n";
                }
            }
            // These three read the text boxes at call time; in document mode the title and
            // page-count boxes are disabled, but their text is still written.
            content = content + "youken,\"" + this.textBox_title.Text + "\",0xff000000,0\n";
            content = content + "soushin-date,\"" + this.textBox_date.Text + "\",0xff000000,0\n";
            content = content + "pages,\"" + this.textBox_totlapage.Text + "\",0xff000000,0\n";
            // The multiline text is passed in its own argument, unquoted, rather than as one of
            // the newline-ended entries in content.
            this.crmTemplate1.SetParameterText(content, "f-honbun," + this.textBox_bikou.Text);
        }

        /// <summary>
        /// Order here: the font and colours are set, the file chosen by nSelect is loaded, then
        /// SetPrintData fills it, querying crmTemplate1's GetToriInfo after the new file is set.
        /// Example: nSelect 20 loads StartupPath\template\書類送付1.tpf.
        /// </summary>
        private void SetTemplate()
        {
            this.crmTemplate1.FontName = "ＭＳ 明朝";
            int fileIndex = this.GetFileIndex(this.nSelect);
            string tFile = Application.StartupPath + @"\template\" + this.TemplateFileName[fileIndex];
            this.crmTemplate1.FigColor = Color.Black;
            this.crmTemplate1.LineColor = Color.Black;
            this.crmTemplate1.SetTemplateFile(tFile);
            this.SetPrintData();
        }

        /// <summary>
        /// Runs once when the form is first shown, so nSelect, infoCustomeres, EnvInfo and DocData
        /// must already be set.
        /// </summary>
        private void FaxEditForm_Load(object sender, EventArgs e)
        {
            // Codes below 20 select the fax templates in GetFileIndex; from 20 upward, the title
            // and page-count boxes are disabled.
            if (this.nSelect < 20)
            {
                this.Text = "ファックス送付状編集";
            }
            else
            {
                this.textBox_title.Enabled = false;
                this.textBox_totlapage.Enabled = false;
                this.Text = "書類送付状編集";
            }
            // 宛先が無ければ印刷しない
            this.button_print.Enabled = this.infoCustomeres.Count > 0;
            // Preset to today's date in year, month and day form; the user can edit it before
            // updating or printing.
            this.textBox_date.Text = DateTime.Today.ToString("yyyy年MM月dd日");
            this.printDocument1.DefaultPageSettings.Landscape = false;
            this.crmTemplate1.Landscape = false;
            // If the printer's default paper is not A4, the first A4 size it lists becomes the
            // default; if it lists none, the default paper stays as it is.
            if (this.printDocument1.DefaultPageSettings.PaperSize.Kind != PaperKind.A4)
            {
                foreach (PaperSize size in this.printDocument1.PrinterSettings.PaperSizes)
                {
                    if (size.Kind == PaperKind.A4)
                    {
                        this.printDocument1.DefaultPageSettings.PaperSize = size;
                        break;
                    }
                }
            }
            // Loads the template and fills the preview last, after the mode, date and paper are
            // set, so the preview shows the preset date.
            this.SetTemplate();
        }
    }
}
