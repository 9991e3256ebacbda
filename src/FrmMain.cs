/*
 * Handles the main form's command buttons: printing each document type, address and fax printing,
 * the settings dialogs, and loading and saving documents together with the history table. Each
 * handler opens a modal form and hands it the shared DocData, EnvInfo or data tables, then copies
 * the form's results back into these fields and writes them to files in the data folder. The
 * history table dtHistory keys its rows by file name and is kept in step with StrCurFileName.
 * currectHistoryRow holds a detached copy of the current file's row, taken after a load or a save.
 * Most print handlers run ResetZenkaiSeikyu first, and those that record prints do so through
 * UpdHistory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace LordeVex
{
    /// <summary>
    /// フォーム：フォームメイン
    /// </summary>
    public partial class FrmMain : Form
    {
	    /// <summary>
	    /// 前回請求額を入力する事の警告＆ＯＫボタン確認メッセージ
        /// 帳票印刷処理の冒頭で前回請求額と入金額が入っていたら
	    /// 警告メッセージを出力し０クリアすること
	    /// </summary>
	    /// <returns>True : OKボタン押下
	    ///          False: Cancelボタン押下</returns>
	    private bool ResetZenkaiSeikyu(){
            // 前回請求額と入金額がともに０なら処理を抜ける
            if (DocData.PriceCalc.BeforeClaimed == 0 &&
                DocData.PriceCalc.BeforeReceived == 0)
            {
                // There is nothing to clear, so printing goes ahead without a prompt. For example,
                // BeforeClaimed 0 and BeforeReceived 0 return true here, while 500 and 0 go on to
                // the dialog.
                return true;
            }

            // 確認メッセージを表示し、取り消した場合は印刷処理を抜ける
		    // 印刷を続ける場合は ⇒ 前回請求額と入金額をクリアした後印刷を続ける
            DialogResult result = MessageBox.Show("前回請求額と入金額は消されますがよろしいですか？",
                "確認", MessageBoxButtons.OKCancel);
            // Cancel returns false, and each button handler here that calls this method then
            // returns at once, so both amounts stay as they were and nothing is printed.
            if (result == DialogResult.Cancel){
                return false;
            }

            // On OK the three text boxes and both stored amounts are zeroed before ChangeTax runs,
            // so ChangeTax works from the cleared values. The caller then goes on printing because
            // true is returned.
            tbxBeforeReceived.Text = "0";
            tbxBeforeClaimed.Text = "0";
            tbx_Claim.Text = "0";
            DocData.PriceCalc.BeforeClaimed = 0;
            DocData.PriceCalc.BeforeReceived = 0;
            ChangeTax();

		    return true; // 印刷処理を続ける
        }

        /// <summary>
        /// 「見積書」ボタンクリック
        /// </summary>
        private void btnPrt01_Click(object sender, EventArgs e)
        {
	        // The clearing check runs before anything else. If the user cancels, no print form is
	        // created and the layout file is not touched.
	        if (!this.ResetZenkaiSeikyu()){
		        return;
	        }

            frmPrtMitumori FrmP = new frmPrtMitumori();
            LordeVexData EmtDt = new LordeVexData();
            // Per-document layout file. Settings edited in the print form are read back from this
            // file and written to it again after the dialog closes.
            string PrtFileName = "MITSUMORI.dat";
            LordeVex.PrtData wkPrtData = new LordeVex.PrtData();
            FrmP.LayoutType = LayoutFormatType.Mitumori;
            // When the saved layout is read, it is handed to the form as prtdata. Otherwise the
            // form gets default window text, title, comment and total caption, and whatever
            // prtdata it holds is what gets saved afterwards. Both branches pass DocData and
            // EnvInfo.
            if (EmtDt.ReadPrtData(ref wkPrtData, PrtFileName))
            {
                FrmP.prtdata = wkPrtData;
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            else
            {
                FrmP.Text = "見積書印刷";
                FrmP.txtPrtTitle.Text = "御 見 積 書";
                FrmP.txtPrtComment.Text = "下記の通り御見積り申し上げます。";
                FrmP.txtPrtSumTitle.Text = "御見積金額";
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            FrmP.ShowDialog(this);
            // A print date is written to the history row only when the form reports an actual
            // print, so closing the dialog without printing leaves history unchanged.
            if (FrmP.bPrinted)
            {
                UpdHistory("見積");
            }
            // EnvInfo is taken back from the print form only after at least one preview, so a
            // preview count of 0 keeps the main form's own settings.
            if (FrmP.nPeviewCount > 0)
            {
                EnvInfo = FrmP.EnvInfo;
            }
            // The layout is saved whether or not anything was printed, so title and comment edits
            // made in the dialog carry over to the next use of this button.
            wkPrtData = FrmP.prtdata;
            EmtDt.SavePrtData(wkPrtData, PrtFileName);
        }
        /// <summary>
        /// 「納品書」ボタンクリック
        /// </summary>
        private void btnPrt02_Click(object sender, EventArgs e)
        {
	        if (!this.ResetZenkaiSeikyu()){
		        return;
	        }

            frmPrtMitumori FrmP = new frmPrtMitumori();
            LordeVexData EmtDt = new LordeVexData();
            // Same flow as the quote button, with the delivery layout file, layout type and
            // default texts. Here the dialog is shown without an owner window.
            string PrtFileName = "NOUHIN.dat";
            LordeVex.PrtData wkPrtData = new LordeVex.PrtData();
            FrmP.LayoutType = LayoutFormatType.Nouhin;
            if (EmtDt.ReadPrtData(ref wkPrtData, PrtFileName))
            {
                FrmP.prtdata = wkPrtData;
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            else
            {
                FrmP.Text = "納品書印刷";
                FrmP.txtPrtTitle.Text = "納 品 書";
                FrmP.txtPrtComment.Text = "下記の通り納品いたしました。";
                FrmP.txtPrtSumTitle.Text = "合計金額";
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            FrmP.ShowDialog();
            if (FrmP.bPrinted)
            {
                UpdHistory("納品");
            }
            if (FrmP.nPeviewCount > 0)
            {
                EnvInfo = FrmP.EnvInfo;
            }
            wkPrtData = FrmP.prtdata;
            EmtDt.SavePrtData(wkPrtData, PrtFileName);
        }
        /// <summary>
        /// 「請求書」ボタンクリック
        /// </summary>
        private void btnPrt03_Click(object sender, EventArgs e)
        {
	        if (!this.ResetZenkaiSeikyu()){
		        return;
	        }

            frmPrtMitumori FrmP = new frmPrtMitumori();
            FrmP.LayoutType = LayoutFormatType.Seikyu;
            LordeVexData EmtDt = new LordeVexData();
            // Invoice variant of the same flow, with its own layout file and default texts. A
            // print is recorded under the invoice column.
            string PrtFileName = "SEIKYU.dat";
            LordeVex.PrtData wkPrtData = new LordeVex.PrtData();
            if (EmtDt.ReadPrtData(ref wkPrtData, PrtFileName))
            {
                FrmP.prtdata = wkPrtData;
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            else
            {
                FrmP.Text = "請求書印刷";
                FrmP.txtPrtTitle.Text = "請 求 書";
                FrmP.txtPrtComment.Text = "下記の通り御請求致します。";
                FrmP.txtPrtSumTitle.Text = "御請求金額";
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            FrmP.ShowDialog();
            if (FrmP.bPrinted)
            {
                UpdHistory("請求");
            }
            if (FrmP.nPeviewCount > 0)
            {
                EnvInfo = FrmP.EnvInfo;
            }
            wkPrtData = FrmP.prtdata;
            EmtDt.SavePrtData(wkPrtData, PrtFileName);
        }
        /// <summary>
        /// 「受領書」ボタンクリック
        /// </summary>
        private void btnPrt04_Click(object sender, EventArgs e)
        {
	        if (!this.ResetZenkaiSeikyu()){
		        return;
	        }

            frmPrtMitumori FrmP = new frmPrtMitumori();
            FrmP.LayoutType = LayoutFormatType.Zyuryo;
            LordeVexData EmtDt = new LordeVexData();
            // Goods-receipt variant of the same flow. Its default total caption is the same one
            // the delivery note uses.
            string PrtFileName = "ZYURYO.dat";
            LordeVex.PrtData wkPrtData = new LordeVex.PrtData();
            if (EmtDt.ReadPrtData(ref wkPrtData, PrtFileName))
            {
                FrmP.prtdata = wkPrtData;
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            else
            {
                FrmP.Text = "受領書印刷";
                FrmP.txtPrtTitle.Text = "物 品 受 領 書";
                FrmP.txtPrtComment.Text = "下記の通り受領致しました。";
                FrmP.txtPrtSumTitle.Text = "合計金額";
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            FrmP.ShowDialog();
            if (FrmP.bPrinted)
            {
                UpdHistory("受領");
            }
            if (FrmP.nPeviewCount > 0)
            {
                EnvInfo = FrmP.EnvInfo;
            }
            wkPrtData = FrmP.prtdata;
            EmtDt.SavePrtData(wkPrtData, PrtFileName);
        }
        /// <summary>
        /// 「注文書」ボタンクリック
        /// </summary>
        private void btnPrt05_Click(object sender, EventArgs e)
        {
	        if (!this.ResetZenkaiSeikyu()){
		        return;
	        }

            frmPrtMitumori FrmP = new frmPrtMitumori();
            FrmP.LayoutType = LayoutFormatType.Chumon;
            LordeVexData EmtDt = new LordeVexData();
            // Unlike the four handlers above, this order handler records no history date and takes
            // no EnvInfo back from the form. Only the layout is saved after the dialog.
            string PrtFileName = "CYUMON.dat";
            LordeVex.PrtData wkPrtData = new LordeVex.PrtData();
            if (EmtDt.ReadPrtData(ref wkPrtData, PrtFileName))
            {
                FrmP.prtdata = wkPrtData;
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            else
            {
                FrmP.Text = "注文書印刷";
                FrmP.txtPrtTitle.Text = "注 文 書";
                FrmP.txtPrtComment.Text = "下記の通りご注文申し上げます。";
                FrmP.txtPrtSumTitle.Text = "合計金額";
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            FrmP.ShowDialog();
            wkPrtData = FrmP.prtdata;
            EmtDt.SavePrtData(wkPrtData, PrtFileName);
        }
        /// <summary>
        /// 「発注書」ボタンクリック
        /// </summary>
        private void btnPrt06_Click(object sender, EventArgs e)
        {
	        if (!this.ResetZenkaiSeikyu()){
		        return;
	        }

            frmPrtMitumori FrmP = new frmPrtMitumori();
            FrmP.LayoutType = LayoutFormatType.Hachu;
            LordeVexData EmtDt = new LordeVexData();
            // Purchase-order variant with the same reduced flow: the layout is saved, but no
            // history is written and EnvInfo is not copied back.
            string PrtFileName = "HACHU.dat";
            LordeVex.PrtData wkPrtData = new LordeVex.PrtData();
            if (EmtDt.ReadPrtData(ref wkPrtData, PrtFileName))
            {
                FrmP.prtdata = wkPrtData;
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            else
            {
                FrmP.Text = "発注書印刷";
                FrmP.txtPrtTitle.Text = "発 注 書";
                FrmP.txtPrtComment.Text = "下記の通り発注を致します。";
                FrmP.txtPrtSumTitle.Text = "合計金額";
                FrmP.DocData = DocData;
                FrmP.EnvInfo = EnvInfo;
            }
            FrmP.ShowDialog();
            wkPrtData = FrmP.prtdata;
            EmtDt.SavePrtData(wkPrtData, PrtFileName);
        }
        /// <summary>
        /// 「領収書」ボタンクリック
        /// </summary>
        private void btnPrt10_Click(object sender, EventArgs e)
        {
            // The receipt button skips ResetZenkaiSeikyu and uses its own form. prtdata is passed
            // in both branches, so when reading fails the form starts from the newly constructed
            // PrtData.
            frmPrtRecipt FrmRecipt = new frmPrtRecipt();
            LordeVexData EmtDt = new LordeVexData();
            string PrtFileName = "RECIPT.dat";
            LordeVex.PrtData wkPrtData = new LordeVex.PrtData();
            if (EmtDt.ReadPrtData(ref wkPrtData, PrtFileName))
            {
                FrmRecipt.prtdata = wkPrtData;
                FrmRecipt.DocData = DocData;
                FrmRecipt.EnvInfo = EnvInfo;
            }
            else
            {
                FrmRecipt.prtdata = wkPrtData;
                FrmRecipt.Text = "領収書印刷";
                FrmRecipt.DocData = DocData;
                FrmRecipt.EnvInfo = EnvInfo;
            }
            FrmRecipt.ShowDialog();
            if (FrmRecipt.bPrinted)
            {
                UpdHistory("領収");
            }
            if (FrmRecipt.nPeviewCount > 0)
            {
                EnvInfo = FrmRecipt.EnvInfo;
            }
            wkPrtData = FrmRecipt.prtdata;
            EmtDt.SavePrtData(wkPrtData, PrtFileName);
        }
        /// <summary>
        /// 宛名印刷ボタンクリック
        /// </summary>
        private void btnPrt30_Click(object sender, EventArgs e)
        {
            // datSelection is declared outside the loop because its nSelect is read again after
            // the loop, as the address form's print mode.
            frmPrnConditions datSelection;
            List<TypeOfCustomerInfo3> infoCustomeres;
            // The loop repeats only when the full customer list is cancelled. Cancelling the
            // condition dialog leaves the handler, and every other path breaks out with
            // infoCustomeres filled.
            while (true)
            {
                // 表示条件選択
                datSelection = new frmPrnConditions();
                if (datSelection.ShowDialog() != DialogResult.OK) return;

                infoCustomeres = new List<TypeOfCustomerInfo3>();

                // nSelect picks the address source. 1 lets the user choose from the customer list,
                // 2 gathers all customers without interaction, 4 uses the company's own details
                // from EnvInfo, and any other value uses the customer of the document being
                // edited.
                if (datSelection.nSelect == 1)
                {
                    // 全て表示
                    using frmPrnCustomer frmPrnCust1 = new frmPrnCustomer();
                    frmPrnCust1.GridViewWidth = EnvInfo.PrnCustomerListWidth;
                    if (frmPrnCust1.ShowDialog() != DialogResult.OK)
                    {
                        // The grid width is kept even on cancel. continue then shows the condition
                        // dialog again, and the using declaration disposes the list form as the
                        // block is left.
                        EnvInfo.PrnCustomerListWidth = frmPrnCust1.GridViewWidth;
                        continue;
                    }
                    infoCustomeres = frmPrnCust1.infoCustomeres;
                    EnvInfo.PrnCustomerListWidth = frmPrnCust1.GridViewWidth;
                }
                else if (datSelection.nSelect == 2)
                {
                    // 得意先でデータを取得
                    using frmPrnCustomer frmPrnCust2 = new frmPrnCustomer();
                    // The list form is opened minimised with bClose set. SetAllData is called
                    // after it returns, and its infoCustomeres becomes the address list.
                    frmPrnCust2.bClose = true;
                    frmPrnCust2.WindowState = FormWindowState.Minimized;
                    frmPrnCust2.ShowDialog();
                    frmPrnCust2.SetAllData();
                    infoCustomeres = frmPrnCust2.infoCustomeres;
                }
                else if (datSelection.nSelect == 4)
                {
                    // 自社でデータを取得
                    TypeOfCustomerInfo3 infoCustomer1 = new TypeOfCustomerInfo3();
                    // Every field is first set to an empty string, so the fields not filled from
                    // EnvInfo below (Code and Kana) hold "" rather than the type's default.
                    infoCustomer1.Code = "";
                    infoCustomer1.Name = "";
                    infoCustomer1.Post = "";
                    infoCustomer1.Addr1 = "";
                    infoCustomer1.Addr2 = "";
                    infoCustomer1.Tel = "";
                    infoCustomer1.Fax = "";
                    infoCustomer1.Belong = "";
                    infoCustomer1.Tantou = "";
                    infoCustomer1.Kana = "";
                    infoCustomer1.Position = "";
                    infoCustomer1.Name = EnvInfo.CompanyName;
                    infoCustomer1.Post = EnvInfo.Post;
                    infoCustomer1.Addr1 = EnvInfo.Address1;
                    infoCustomer1.Addr2 = EnvInfo.Address2;
                    // The second telephone number from EnvInfo is used as the fax number.
                    infoCustomer1.Tel = EnvInfo.Tel1;
                    infoCustomer1.Fax = EnvInfo.Tel2;
                    infoCustomer1.Tantou = EnvInfo.Representative;
                    infoCustomer1.Belong = EnvInfo.Belong;
                    infoCustomer1.Position = EnvInfo.Position;
                    infoCustomeres.Add(infoCustomer1);
                }
                else
                {
                    // 作業中の取引先から
                    TypeOfCustomerInfo3 infoCustomer1 = new TypeOfCustomerInfo3();
                    // The fields start empty in the same way, then are filled from
                    // DocData.Transaction. Here Code and Kana are copied too, and the contact
                    // person comes from CustomerName.
                    infoCustomer1.Code = "";
                    infoCustomer1.Name = "";
                    infoCustomer1.Post = "";
                    infoCustomer1.Addr1 = "";
                    infoCustomer1.Addr2 = "";
                    infoCustomer1.Tel = "";
                    infoCustomer1.Fax = "";
                    infoCustomer1.Belong = "";
                    infoCustomer1.Tantou = "";
                    infoCustomer1.Kana = "";
                    infoCustomer1.Position = "";
                    infoCustomer1.Code = DocData.Transaction.Code;
                    infoCustomer1.Name = DocData.Transaction.CompanyName;
                    infoCustomer1.Post = DocData.Transaction.Post;
                    infoCustomer1.Addr1 = DocData.Transaction.Addr1;
                    infoCustomer1.Addr2 = DocData.Transaction.Addr2;
                    infoCustomer1.Tel = DocData.Transaction.TelNo;
                    infoCustomer1.Fax = DocData.Transaction.FaxNo;
                    infoCustomer1.Tantou = DocData.Transaction.CustomerName;
                    infoCustomer1.Belong = DocData.Transaction.Belong;
                    infoCustomer1.Kana = DocData.Transaction.Kana;
                    infoCustomer1.Position = DocData.Transaction.Position;
                    infoCustomeres.Add(infoCustomer1);
                }
                break;
            }

            // The print menu's Target picks the output. 0 prints addresses for the chosen list, 1
            // does nothing, and 2 asks for a fax choice and opens the fax editor. Cancelling the
            // menu ends without printing.
            PrintMenu dlg = new PrintMenu();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                switch (dlg.Target)
                {
                    case 0:
                        // アドレス印刷する
                        AddressForm frmAddress = new AddressForm();
                        frmAddress.DocData = DocData;
                        frmAddress.EnvInfo = EnvInfo;
                        frmAddress.infoCustomeres = infoCustomeres;
                        // The source choice from the condition dialog is passed on as nPrintMode,
                        // next to the list it produced.
                        frmAddress.nPrintMode = datSelection.nSelect;
                        frmAddress.ShowDialog();
                        frmAddress.Dispose();
                        break;
                    case 1:
                        // 定番販売先リスト（処理なし）
                        break;
                    case 2:
                        // FAX 印刷する
                        FaxForm frmFax = new FaxForm();
                        if (frmFax.ShowDialog() == DialogResult.OK)
                        {
                            FaxEditForm frmFaxEdit = new FaxEditForm();
                            // The fax editor gets the choice made in the fax form together with
                            // the same customer list used for addresses.
                            frmFaxEdit.nSelect = frmFax.nSelect;
                            frmFaxEdit.DocData = DocData;
                            frmFaxEdit.EnvInfo = EnvInfo;
                            frmFaxEdit.infoCustomeres = infoCustomeres;
                            frmFaxEdit.ShowDialog();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Opens the personal settings dialog with the current EnvInfo and DocData. Only on OK is
        /// the returned EnvInfo adopted and written in binary form to EnvInfo.dat in the data
        /// folder, so Cancel leaves both the field and the file unchanged.
        /// </summary>
        private void btnSetPersonal_Click(object sender, EventArgs e)
        {
            using frmEnvPersonal frmEnv = new frmEnvPersonal();
            frmEnv.EnvInfo = EnvInfo;
            frmEnv.DocData = DocData;
            DialogResult bConfirm = frmEnv.ShowDialog();
            if (bConfirm == DialogResult.OK)
            {
                EnvInfo = frmEnv.EnvInfo;
                LordeVexData EmtData = new LordeVexData();
                string strFolder = EmtData.GetDataFolderPath();
                string strEnvPath = EmtData.GetFilePath(strFolder, "EnvInfo.dat");
                EmtData.SaveToBinaryFile(strEnvPath, EnvInfo);
            }
        }

        /// <summary>
        /// Opens the environment settings dialog. On OK the new EnvInfo is saved to EnvInfo.dat,
        /// prices are recalculated if needed, and the screen is refreshed.
        /// </summary>
        private void btnSetEnv_Click(object sender, EventArgs e)
        {
            frmEnvironment frmEnv = new frmEnvironment();
            frmEnv.EnvInfo = EnvInfo;
            DialogResult bConfirm = frmEnv.ShowDialog();
            // The rounding mode is read from the main form's EnvInfo before the dialog's EnvInfo
            // replaces it, which keeps the old value for the comparison after OK.
            RoundProcessing zRound = EnvInfo.PriceRound;
            if (bConfirm == DialogResult.OK)
            {
                EnvInfo = frmEnv.EnvInfo;
                LordeVexData EmtData = new LordeVexData();
                string strFolder = EmtData.GetDataFolderPath();
                string strEnvPath = EmtData.GetFilePath(strFolder, "EnvInfo.dat");
                EmtData.SaveToBinaryFile(strEnvPath, EnvInfo);
                FlgDataLock = true;
                // Prices are recalculated only when the rounding mode changed. Switching from one
                // rounding mode to another runs RecalcAllPrice, while changing only the background
                // colour does not.
                if (zRound != EnvInfo.PriceRound)
                {
                    RecalcAllPrice();
                }
                // Controls are rebuilt at the current scroll position, and ChangeTax runs after
                // any recalculation.
                int iSetNo = vScrollBar1.Value;
                AddControl(iSetNo);
                ChangeTax();
                // 背景色を変更
                this.BackColor = EnvInfo.BackColor;
            }
        }
        /// <summary>
        /// 取引先情報設定ボタンクリック
        /// </summary>
        private void btnSetCustomer_Click(object sender, EventArgs e)
        {
            using frmEnvCustomer frmEnvCust = new frmEnvCustomer();

            // The customer table is handed in and taken back after the dialog. It is saved as CSV
            // to Customer.dat however the dialog was closed, and the list width goes back into
            // EnvInfo, which is not written to a file here.
            frmEnvCust.dtCustomer = dtCustomer;
            frmEnvCust.bSelect = false;
            frmEnvCust.GridViewWidth = EnvInfo.CustomerListWidth;
            frmEnvCust.ShowDialog();
            dtCustomer = frmEnvCust.dtCustomer;
            EnvInfo.CustomerListWidth = frmEnvCust.GridViewWidth;
            LordeVexData EmtData = new LordeVexData();
            string strFolder = EmtData.GetDataFolderPath();
            string strCustePath = strFolder + @"\Customer.dat";
            EmtData.SaveCsvFromDt(strCustePath, dtCustomer);
        }
        /// <summary>
        /// 品名/単位リスト設定ボタンクリック
        /// </summary>
        private void btnItemList_Click(object sender, EventArgs e)
        {
            using frmItemList frmItem = new frmItemList();
            // The item and unit tables are exchanged with the dialog. Both are written back as
            // separate CSV files after it closes, however it was closed.
            frmItem.dtItem = dtItemList;
            frmItem.dtUnit = dtUnitList;
            frmItem.GridViewWidth = EnvInfo.ItemListWidth;
            frmItem.ShowDialog();
            dtItemList = frmItem.dtItem;
            dtUnitList = frmItem.dtUnit;
            EnvInfo.ItemListWidth = frmItem.GridViewWidth;
            LordeVexData EmtData = new LordeVexData();
            string strFolder = EmtData.GetDataFolderPath();
            string strItemPath = strFolder + @"\ItemList.dat";
            EmtData.SaveCsvFromDt(strItemPath, dtItemList);
            string strUnitPath = strFolder + @"\UnitList.dat";
            EmtData.SaveCsvFromDt(strUnitPath, dtUnitList);
        }
        /// <summary>
        /// 履歴ボタンクリック
        /// </summary>
        private void btnHistoryList_Click(object sender, EventArgs e)
        {
            using frmHistory frmHist = new frmHistory();
            frmHist.dtHist = dtHistory;
            // If showing the history dialog throws, the handler returns before the write, so
            // History.dat stays as it was and dtHistory is not replaced.
            try
            {
                frmHist.ShowDialog();
                dtHistory = frmHist.dtHist;
            }
            catch
            {
                return;
            }
            LordeVexData EmtData = new LordeVexData();
            string strFolder = EmtData.GetDataFolderPath();
            string strHistoryPath = strFolder + @"\History.dat";
            EmtData.SaveCsvFromDt(strHistoryPath, dtHistory);
        }
        /// <summary>
        /// 履歴データから指定ファイルの登録情報を取得する
        /// </summary>
        private bool GetHistoryData(DataTable dtHist, string strFile, ref string strCompany,
            ref string strLast, ref string strInput, ref string strMitumori, ref string strNouhin,
            ref string strSeikyu, ref string strGoukeiKingaku, ref string strGoukeiSeikyu,
            ref string strZyuryou, ref string strRyousyuu, ref string strMemo, ref string strID)
        {
            // The company starts as the no-history label. A file with no history row therefore
            // reports that label, every other ref value keeps what the caller passed in, and false
            // is returned.
            bool bFind = false;
            strCompany = "履歴なし";
            foreach (DataRow wRow in dtHist.Rows)
            {
                // Column 0 holds the file name, and the first matching row wins. Its thirteen
                // columns fill the ref parameters, and this mapping must agree with the positions
                // FileHistoryConditionsSelect uses when it adds rows.
                if (wRow[0].ToString() == strFile)
                {
                    strLast = wRow[1].ToString();
                    strMitumori = wRow[2].ToString();
                    strNouhin = wRow[3].ToString();
                    strSeikyu = wRow[4].ToString();
                    strZyuryou = wRow[5].ToString();
                    strRyousyuu = wRow[6].ToString();
                    strGoukeiSeikyu = wRow[7].ToString();
                    strMemo = wRow[8].ToString();
                    strCompany = wRow[9].ToString();
                    strID = wRow[10].ToString();
                    strInput = wRow[11].ToString();
                    strGoukeiKingaku = wRow[12].ToString();
                    bFind = true;
                    break;
                }
            }
            return bFind;
        }
        /// <summary>
        /// 履歴データの表示前処理
        /// </summary>
        /// <param name="fndRows">選択されたDataTable</param>
        /// <param name="nDateType">日付条件　0:なし 1:最終更新 2:伝票日付</param>
        /// <param name="nRangeType">日付範囲条件</param>
        /// <param name="strStartDate">開始日</param>
        /// <param name="strEndDate">終日</param>
        /// <returns>該当件数</returns>
        private int FileHistoryConditionsSelect(out DataRow[] fndRows,
                                                int nDateType, int nRangeType,
                                                string strStartDate, string strEndDate)
        {
            int nSelect = 0;
            string wFileName, wCompany, wLast, wInput, wMitumori, wNouhin, wSeikyu;
            string wGoukeiKingaku, wGoukeiSeikyu, wZyuryou, wRyousyuu, wMemo, wID;

            // Builds a working table with dtHistory's columns but none of its rows, since Clone
            // copies only the schema. It then adds one row per .EM1 file in the files folder, so
            // files without history still appear. History rows whose file no longer exists are
            // left out.
            LordeVexData EmtData = new LordeVexData();
            string strFolder = EmtData.GetFilesFolderPath();
            string[] Files = System.IO.Directory.GetFiles(strFolder, "*.EM1");
            DataTable dtWork = dtHistory.Clone();

            foreach (string strFile in Files)
            {
                // Every variable is reset for each file because GetHistoryData leaves them
                // unchanged when no row matches. Without the reset, the previous file's values
                // would carry into this row.
                wCompany = "";
                wFileName = EmtData.GetFileName(strFile);
                wLast = "";
                wInput = "";
                wMitumori = "";
                wNouhin = "";
                wSeikyu = "";
                wGoukeiKingaku = "";
                wGoukeiSeikyu = "";
                wZyuryou = "";
                wRyousyuu = "";
                wMemo = "";
                wID = "";
                GetHistoryData(dtHistory, wFileName, ref wCompany, ref wLast, ref wInput,
                    ref wMitumori, ref wNouhin, ref wSeikyu, ref wGoukeiKingaku,
                    ref wGoukeiSeikyu, ref wZyuryou, ref wRyousyuu,
                    ref wMemo, ref wID);
                // Values go into the same column positions GetHistoryData read them from, so each
                // row keeps its history layout.
                dtWork.Rows.Add(wFileName, wLast, wMitumori, wNouhin, wSeikyu, wZyuryou,
                                wRyousyuu, wGoukeiSeikyu, wMemo, wCompany, wID, wInput, wGoukeiKingaku);
            }
            do
            {
                // Date type 0 returns every file. Otherwise only rows with a non-empty slip-date
                // column (type 2) or a non-empty last-update column (other non-zero types) are
                // returned. The date range itself is checked by btnRead_Click.
                if (nDateType == 0)
                {
                    fndRows = dtWork.Select();
                }
                else
                {
                    DateTime startDate = DateTime.Now;
                    DateTime endDate = DateTime.Now;
                    string strsDate = startDate.ToShortDateString() + " 00:00:00";
                    string streDate = endDate.ToShortDateString() + " 23:59:59";
                    startDate = DateTime.Parse(strsDate);
                    endDate = DateTime.Parse(streDate);
                    string strOption;
                    if (nDateType == 2)
                    {
                        strOption = "[伝票日付] <> ''";
                    }
                    else
                    {
                        strOption = "[最終更新] <> ''";
                    }
                    fndRows = dtWork.Select(strOption);
                }
                // The count equals fndRows.Length. For example, 5 .EM1 files of which 3 have a
                // last-update date give 3 for type 1.
                nSelect = fndRows.Length;
                break;
            } while (true);
            return (nSelect);
        }

        /// <summary>
        /// 見積書読出ボタンクリック
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // FlgDataLock is cleared before the warning, so it stays cleared even if the user
            // answers No.
            FlgDataLock = false;
            DialogResult ret = MessageBox.Show("この操作を行うと作業中の未保存データは消えます。\n" + "既存ファイルを読み込みますか?",
                "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (ret == DialogResult.No)
            {
                return;
            }
            // These hold the read conditions between passes of the loop below, so the condition
            // dialog shows the previous choices when it reappears.
            int nList = 0;
            int nDateType = 0;
            int nRangeType = 0;
            string strsDate = "";
            string streDate = "";
            DateTime startDate = new DateTime();
            DateTime endDate = new DateTime();
	        string wkCompanyName = "";
            LordeVexData emtData = new LordeVexData();
            DataRow[] fndRows;
            TypeOfCustomerInfo3 infoCustomeres = new TypeOfCustomerInfo3();
            frmEnvCustomer frmEnvCust = null;

            frmReadConditions frmRead = new frmReadConditions();
            do
            {
                frmRead.nList = nList;
                frmRead.nDateType = nDateType;
                frmRead.nRangeType = nRangeType;
                frmRead.startDate = startDate;
                frmRead.endDate = endDate;
                if (frmRead.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                nList = frmRead.nList;
                nDateType = frmRead.nDateType;
                nRangeType = frmRead.nRangeType;
                startDate = frmRead.startDate;
                endDate = frmRead.endDate;
                // The dates pass through strings to set the start to midnight and the end to
                // 23:59:59. The inclusive comparisons below then cover both whole days, so a file
                // stamped late on the end day still counts.
                strsDate = startDate.ToShortDateString() + " 00:00:00";
                streDate = endDate.ToShortDateString() + " 23:59:59";
                startDate = DateTime.Parse(strsDate);
                endDate = DateTime.Parse(streDate);
                strsDate = startDate.ToString("yyyy/MM/dd");
                streDate = endDate.ToString("yyyy/MM/dd");
                wkCompanyName = "";
                // fndRows and its count are fetched on every pass. With nList 1, a count of 0 ends
                // the handler at once, and the count bounds the company scan.
                int nCdx = FileHistoryConditionsSelect(out fndRows, nDateType, nRangeType, strsDate, streDate);
                if (nList == 1)
                {
                    // 取引先から選択
                    infoCustomeres = new TypeOfCustomerInfo3();
                    // The loop shows the condition dialog again until the customer form reports
                    // bSelected.
                    frmEnvCust = new frmEnvCustomer();
                    if (nCdx == 0)
                    {
                        //見積書データが一つもない場合
                        MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    // Company names are collected from the document files themselves, only for
                    // files that exist and fall inside the date range. The customer list then
                    // offers only companies with matching documents, and a company is added once
                    // per matching file.
                    List<string> eComps = new List<string>();
                    for (int i = 0; i < nCdx; i++)
                    {
                        //指定期間の見積書データがある場合、会社名を取得
                        //取得した会社名の全リストで取引先データを表示したくないので、指定期間の見積書データがあるもののみに絞り込む
                        string strFileName = fndRows[i][0].ToString();
                        string strFilesFolder = emtData.GetFilesFolderPath();
                        string strFilePath = emtData.GetFilePath(strFilesFolder, strFileName + ".EM1");
                        if (System.IO.File.Exists(strFilePath))
                        {
                            //履歴登録簿にある見積書のファイルがある場合
                            TypeOfDocument5 readDocData = new TypeOfDocument5();
                            Object lObject = emtData.ReadFromBinaryFile(strFilePath);
                            // A null read skips the file, so it adds no company.
                            if (lObject != null)
                            {
                                //見積書のバイナリファイルが読めた場合、最新形式に変換する
				                Type wkType = lObject.GetType();
                                // Older document formats are upgraded step by step. TypeOfDocument
                                // goes through TypeOfDocument3 to TypeOfDocument5, TypeOfDocument3
                                // goes straight to TypeOfDocument5, and any other type is cast to
                                // TypeOfDocument5.
                                if (wkType.Name == "TypeOfDocument")
                                {
                                    TypeOfDocument docdata = (TypeOfDocument)lObject;
					                TypeOfDocument3 doc3 = new TypeOfDocument3();
					                doc3 = emtData.Change_TypeOfDocument3(docdata);
					                readDocData = emtData.Change_TypeOfDocument5(doc3);
                                }
                                else if (wkType.Name == "TypeOfDocument3")
                                {
                                    TypeOfDocument3 doc3 = (TypeOfDocument3)lObject;
					                readDocData = emtData.Change_TypeOfDocument5(doc3);
                                }
                                else
                                {
                                    readDocData = (TypeOfDocument5)lObject;
                                }
                                wkCompanyName = readDocData.Transaction.CompanyName;
                                if (nDateType == 0)
                                {
                                    eComps.Add(wkCompanyName);
                                }
                                else
                                {
                                    // The date checked comes from the history row, not from the
                                    // document: the last-update column for type 1, the slip-date
                                    // column otherwise. DateTime.Parse throws if that text is not
                                    // a date.
                                    DateTime dtHim;
                                    if (nDateType == 1)
                                    {
                                        dtHim = DateTime.Parse(fndRows[i]["最終更新"].ToString());
                                    }
                                    else
                                    {
                                        dtHim = DateTime.Parse(fndRows[i]["伝票日付"].ToString());
                                    }
                                    // 開始日終了日
                                    if (startDate <= dtHim && dtHim <= endDate)
                                    {
                                        eComps.Add(wkCompanyName);
                                    }
                                }
                            }
                        }
                    }
                    frmEnvCust.EffectiveCompanies = null;
                    // An empty list ends the handler with the not-found message instead of opening
                    // the customer form.
                    if (eComps.Count > 0)
                    {
                        frmEnvCust.EffectiveCompanies = eComps;
                    }
                    else
                    {
                        //指定期間の見積書データがない場合
                        MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    frmEnvCust.dtCustomer = dtCustomer;
                    frmEnvCust.infoCustomer = infoCustomeres;
                    frmEnvCust.bSelect = true;
                    frmEnvCust.bListMode = true;
                    frmEnvCust.GridViewWidth = EnvInfo.CustomerListWidth;
                    // The customer form opens in selection and list mode. The chosen customer
                    // comes back in infoCustomer, the table and grid width are copied back, and
                    // the customer table is saved again to Customer.dat.
                    frmEnvCust.ShowDialog();
                    EnvInfo.CustomerListWidth = frmEnvCust.GridViewWidth;
                    dtCustomer = frmEnvCust.dtCustomer;
                    infoCustomeres = frmEnvCust.infoCustomer;
                    frmEnvCust.Dispose();
                    string strFolder = emtData.GetDataFolderPath();
                    string strCustePath = strFolder + @"\Customer.dat";
                    emtData.SaveCsvFromDt(strCustePath, dtCustomer);
                }
                else
                {
                    // Any list mode other than 1 breaks out here, before the loop condition. The
                    // condition therefore reads frmEnvCust only after the list-mode branch has
                    // created it. Without a chosen company, wkCompanyName stays empty.
                    wkCompanyName = "";
                    break;
                }
            } while (frmEnvCust.bSelected == false);
            if (nList == 1)
            {
                // In list mode the chosen customer's name becomes the company filter.
                wkCompanyName = infoCustomeres.Name;
            }
            using frmFileRead2 frmRead2 = new frmFileRead2();
            // Final filter. An empty wkCompanyName matches every company; otherwise the history's
            // company column must equal it exactly. For date types 1 and 2 the row's date must
            // also lie in the whole-day range, so a row dated the day after the end is skipped.
            DataTable dtHist = dtHistory.Clone();

            for (int i = 0, cnt = fndRows.Length; i < cnt; i++)
            {
                if (nDateType == 0)
                {
                    if (wkCompanyName == "" || wkCompanyName == fndRows[i]["会社名"].ToString())
                    {
                        dtHist.ImportRow(fndRows[i]);
                    }
                }
                else
                {
                    DateTime dtHim;
                    if (nDateType == 1)
                    {
                        dtHim = DateTime.Parse(fndRows[i]["最終更新"].ToString());
                    }
                    else
                    {
                        dtHim = DateTime.Parse(fndRows[i]["伝票日付"].ToString());
                    }
                    // 開始日終了日
                    if (startDate <= dtHim && dtHim <= endDate)
                    {
                        if (wkCompanyName == "" || wkCompanyName == fndRows[i]["会社名"].ToString())
                        {
                            dtHist.ImportRow(fndRows[i]);
                        }
                    }
                }
            }
            // No file met every condition, so the file list is not shown.
            if (dtHist.Rows.Count < 1)
            {
                //指定期間の見積書データがない場合
                MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー",
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            frmRead2.dtHist = dtHist;
            DialogResult retVal = frmRead2.ShowDialog();
            if (retVal == DialogResult.OK)
            {
                // On OK the loaded document replaces DocData. The screen is then refilled,
                // scrolled back to the first set of controls, and ChangeTax runs.
                DocData = frmRead2.DocData;
                SetDocData();
                vScrollBar1.Value = 1;
                AddControl(1);
                ChangeTax();
                // When a file name is returned, it becomes the current file and the new-document
                // placeholder row is deleted from history. The current row is then copied into
                // currectHistoryRow for RemakeHistory.
                if (frmRead2.readFileName != "")
                {
                    StrCurFileName = frmRead2.readFileName;
                    DelHistory(cnNEW_HISTORY);
                    SaveHistory();
                }
            }
        }
        /// <summary>
        /// 作業登録カレントレコード保存処理
        /// </summary>
        private void SaveHistory()
        {
            // Copies the current file's history row into a detached row, because NewRow does not
            // add it to the table. Later edits to the table row therefore do not change this copy.
            // With no matching row, the copy stays null.
            currectHistoryRow = null;
            foreach (DataRow wRow in dtHistory.Rows)
            {
                if (wRow["ファイル名"].ToString() == StrCurFileName)
                {
                    currectHistoryRow = dtHistory.NewRow();
                    currectHistoryRow.ItemArray = wRow.ItemArray;
                    break;
                }
            }
        }
        /// <summary>
        /// 履歴のファイル名を変更
        /// </summary>
        /// <param name="NewFileName"></param>
        private void RemakeHistory(string NewFileName)
        {
            // Called while StrCurFileName still holds the old name. The old row is copied into a
            // new row under NewFileName with the document's current company, and the old row is
            // then reset from currectHistoryRow.
            foreach (DataRow wRow in dtHistory.Rows)
            {
                if (wRow["ファイル名"].ToString() == StrCurFileName)
                {
                    DataRow newRow = dtHistory.NewRow();
                    newRow.ItemArray = wRow.ItemArray;
                    newRow["ファイル名"] = NewFileName;
                    newRow["会社名"] = DocData.Transaction.CompanyName;
                    // Each print-date or total-claim column that has a value in currectHistoryRow
                    // is blanked on the new row, so the renamed copy starts without those print
                    // records. currectHistoryRow must be non-null whenever a row for the old name
                    // exists.
                    if (currectHistoryRow["見積"].ToString() != "")
                    {
                        newRow["見積"] = "";
                    }
                    if (currectHistoryRow["納品"].ToString() != "")
                    {
                        newRow["納品"] = "";
                    }
                    if (currectHistoryRow["請求"].ToString() != "")
                    {
                        newRow["請求"] = "";
                    }
                    if (currectHistoryRow["受領"].ToString() != "")
                    {
                        newRow["受領"] = "";
                    }
                    if (currectHistoryRow["領収"].ToString() != "")
                    {
                        newRow["領収"] = "";
                    }
                    if (currectHistoryRow["合計請求"].ToString() != "")
                    {
                        newRow["合計請求"] = "";
                    }
                    dtHistory.Rows.Add(newRow);
                    // The old row goes back to the values it had at the last load or save,
                    // dropping changes made to it since then.
                    wRow.ItemArray = currectHistoryRow.ItemArray;
                    break;
                }
            }
        }
        /// <summary>
        /// 見積書保存ボタンクリック
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            using frmFileSave2 frmSave = new frmFileSave2();
            // GetDocData runs before DocData is handed over, so the save form gets what is
            // currently on screen.
            frmSave.dtHist = dtHistory;
            GetDocData();
            frmSave.DocData = DocData;
            frmSave.tbxFileName.Text = StrCurFileName;
            // bCheck is set only for an already-named file whose date, code or company text
            // differs from the chkYear, chkCode and chkName baselines. A new document or unchanged
            // fields give false.
            if (StrCurFileName != cnNEW_HISTORY)
            {
                if (chkYear != tbxTransDate.Text || chkCode != tbxCode.Text || chkName != tbxCompanyName.Text)
                {
                    frmSave.bCheck = true;
                }
                else
                {
                    frmSave.bCheck = false;
                }
            }
            else
            {
                frmSave.bCheck = false;
            }
            frmSave.ShowDialog();
            // An empty file name after the dialog is treated as no save, and history is left
            // alone.
            if (frmSave.tbxFileName.Text != "")
            {
                // A new document takes the chosen name and MergeHistory runs. For an existing file
                // saved under another name, RemakeHistory must run before StrCurFileName changes,
                // because it looks the row up by the old name.
                if (StrCurFileName == cnNEW_HISTORY)
                {
                    StrCurFileName = frmSave.tbxFileName.Text;
                    MergeHistory();
                }
                else
                {
                    if (StrCurFileName != frmSave.tbxFileName.Text)
                    {
                        RemakeHistory(frmSave.tbxFileName.Text);
                    }
                    StrCurFileName = frmSave.tbxFileName.Text;
                }
                // The slip date and last-update date are written under the new name. The row is
                // then copied again, and the three baselines are updated so the next save compares
                // against this state.
                UpdHistory("伝票日付");
                UpdHistory("最終更新");
                SaveHistory();
                chkYear = tbxTransDate.Text;
                chkCode = tbxCode.Text;
                chkName = tbxCompanyName.Text;
            }
        }
        /// <summary>
        /// 新規作成ボタンクリック
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // After CreateNewFile(true), the scroll is reset and the placeholder history row is
            // deleted. UpdHistory then adds or updates a row for the current file name, and the
            // copied row is cleared before focus moves to the first item box.
            FlgDataLock = false;
            CreateNewFile(true);

            vScrollBar1.Value = 1;			// UI表示をリセット
            DelHistory(cnNEW_HISTORY);
            UpdHistory("最終更新");
            currectHistoryRow = null;
            this.cmbItems[0].Focus();
        }

        /// <summary>
        /// コンボボックスのドロップダウンリストを管理する
        /// </summary>
        public void ComboListControl(ref ComboBox cmb, int MaxCnt)
        {
            // Keeps the list most-recent-first. With items B, A, C and MaxCnt 3, entering A gives
            // A, B, A, C, and removing the duplicate leaves A, B, C. Entering D instead gives D,
            // B, A, C, and the last entry C is dropped.
            string strInput;

            // 文字列を入力されたか
            strInput = cmb.Text;
            // Empty text leaves the list unchanged.
            if (strInput == "")
            {
                return;
            }

            // 先頭に同じ文字列があるか
            try
            {
                // If the text is already at the top, there is nothing to do. On an empty list
                // Items[0] throws, the exception is caught, and the text is still inserted.
                if (strInput == cmb.Items[0].ToString())
                {
                    return;
                }
            }
            catch
            {
            }

            // 先頭に文字列を挿入
            cmb.Items.Insert(0, strInput);

            // コンボリストのアイテム数
            int nCnt = cmb.Items.Count;
            if (nCnt < 1)
            {
                return;
            }

            // 同じ文字列が見つかるまで検索
            try
            {
                // The search starts at 1 to skip the entry just inserted, and only the first
                // duplicate is removed.
                for (int i = 1; i < nCnt; i++)
                {
                    if (cmb.Items[i].ToString() == strInput)
                    {
                        cmb.Items.RemoveAt(i);
                        break;
                    }
                }
            }
            catch
            {
                return;
            }

            // リスト数を再取得
            nCnt = cmb.Items.Count;

            // 候補最大数を超えた場合の処理
            if (nCnt > MaxCnt)
            {
                // Only one entry is removed per call. The list therefore ends at MaxCnt only if it
                // held at most MaxCnt entries before the call.
                cmb.Items.RemoveAt(nCnt - 1);
            }
        }

        /// <summary>
        /// 終了ボタンをクリック
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 歴史ファイルの指定フィールドを更新する
        /// </summary>
        private void UpdHistory(string strField)
        {
            // Writes a date into column strField of the current file's history row. When the
            // small-sum box holds a non-zero value, the total also goes into the total-amount
            // column. A missing row is added first, and strField must name a column of dtHistory.
            bool bFind = false;
            LordeVexData emtData = new LordeVexData();
            string strDay = emtData.GetYYMMDD();
            string strSum;
            strSum = tbxSmallSum.Text.Trim();
            // A total of "0" is treated as empty, so an existing total is not overwritten with
            // zero. Any other trimmed text is stored as it stands.
            if (strSum == "0")
            {
                strSum = "";
            }
            switch (strField)
            {
                // For the slip-date column, the date comes from the document's Year text, parsed
                // with Japanese culture and stored as yy/MM/dd. Every other field gets the date
                // from GetYYMMDD. Parse throws if Year is not a date.
                case "伝票日付":
                    // 見積書に登録されている伝票日付を取得
                    System.Globalization.CultureInfo jaJP = new System.Globalization.CultureInfo("ja-JP");
                    DateTime dtDay = DateTime.Parse(DocData.Transaction.Year, jaJP,
                        System.Globalization.DateTimeStyles.AssumeLocal);
                    strDay = dtDay.ToString("yy/MM/dd");
                    break;
                default:
                    break;
            }
            //更新日を見る行を探す
            foreach (DataRow wRow in dtHistory.Rows)
            {
                // Only the first row with the current file name is updated.
                if (wRow["ファイル名"].ToString() == StrCurFileName)
                {
                    wRow[strField] = strDay;
                    if (strSum != "")
                    {
                        wRow["合計金額"] = strSum;
                    }
                    bFind = true;
                    break;
                }
            }
            string strComp = DocData.Transaction.CompanyName;
            try
            {
                // A new row fills the first ten columns (file name, the date, seven blanks and the
                // company), and the remaining columns get their defaults. The loop then sets
                // strField and the total on that row.
                if (!bFind)
                {
                    //足りないので追加
                    dtHistory.Rows.Add(
                        StrCurFileName,
                        strDay,
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        strComp);
					// ここから追加したデータの指定列にセットするロジック
                    foreach (DataRow wRow in dtHistory.Rows)
                    {
                        if (wRow["ファイル名"].ToString() == StrCurFileName)
                        {
                            wRow[strField] = strDay;
                            if (strSum != "")
                            {
                                wRow["合計金額"] = strSum;
                            }
                            return;
                        }
                    }
                }
            }
            catch
            {
            }
            // ここから既存の行に空白がある場合は会社名をセットするロジック
            foreach (DataRow wRow in dtHistory.Rows)
            {
                if (wRow["ファイル名"].ToString() == StrCurFileName)
                {
                    if (wRow["会社名"].ToString() == "")
                    {
                        wRow["会社名"] = strComp;     // 会社名が空データだと履歴登録簿から呼び出せなくなるため
                    }
                    break;
                }
            }
            string strFoldeHst = emtData.GetDataFolderPath();
            string strHistoryPath = strFoldeHst + @"\History.dat";
            emtData.SaveCsvFromDt(strHistoryPath, dtHistory);
        }
        /// <summary>
        /// 歴史ファイルの指定フィールドを更新する
        /// </summary>
        private void UpdHistory2(string strField, string FileName)
        {
            // Variant for an explicit file name. It sets the date from GetYYMMDD in strField on
            // the first row with that name and rewrites History.dat. It adds no row when none
            // matches and leaves the total and company untouched.
            LordeVexData emtData = new LordeVexData();
            string strDay = emtData.GetYYMMDD();
            //更新日を見る行を探す
            foreach (DataRow wRow in dtHistory.Rows)
            {
                if (wRow["ファイル名"].ToString() == FileName)
                {
                    wRow[strField] = strDay;
                    break;
                }
            }
            string strFoldeHst = emtData.GetDataFolderPath();
            string strHistoryPath = strFoldeHst + @"\History.dat";
            emtData.SaveCsvFromDt(strHistoryPath, dtHistory);
        }
    }
}
