/*
 * Merges several saved documents into one combined invoice. The read button asks for a date range
 * and list type, and may narrow the history to one customer chosen from those with documents in
 * that range. It then shows the matching history rows and loads each selected .EM1 file,
 * converting older formats up to TypeOfDocument5. It appends their detail rows onto the first
 * selection with AddGouseiData. The result goes to frmGousei, and the history is marked when that
 * form reports it printed. button_Tax_Click and tbx_Claim_Leave both end in ChangeTax to recompute
 * the current document's tax.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// "Ｍｉｔｕｍｏｒｉ６"用のメインプログラムを記述した部分です。
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region " Windows フォーム デザイナで生成されたコード。"

        //フォームがコンポーネントの一覧に後処理を実行するために dispose をオーバーライドします。
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not from the
            // finalizer path.
            if (disposing)
            {
                if (!(this.components == null))
                {
                    this.components.Dispose();
                }
            }
            // The base form is disposed in both cases, so this call must stay outside the if.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// 合計請求書の読み処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadGousei_Click(object sender, System.EventArgs e)
        {
            //合計請求書を読み込む
            FlgDataLock = false;

            // These values survive each pass through the loops, so the condition dialog reopens
            // with the user's last choices; nList 1 means the all-customers list.
            int nList = 1;
            DateTime startDate = DateTime.MinValue;
            DateTime endDate = DateTime.MinValue;

            int nMonthType = 1;

            String strCompany = "";
            LordeVexData commonData = new LordeVexData();

            // The outer loop restarts the condition dialog whenever a search finds nothing, so the
            // user can retry without pressing the button again.
            while(true)
            {
                using FormGouseiConditiions dlg = new FormGouseiConditiions();

                // The inner loop repeats the condition dialog when the customer picker closes
                // without a selection.
                while (true)
                {
                    dlg.nList = nList;
                    dlg.startDate = startDate;
                    dlg.endDate = endDate;
                    dlg.nMonthType = nMonthType;

                    // Cancelling at any pass leaves the handler with nothing read or changed.
                    if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    nList = dlg.nList;
                    startDate = dlg.startDate;
                    endDate = dlg.endDate;

                    // Rebuilding each date from its short date string widens the range to whole
                    // days, so the start becomes 00:00:00 and the end 23:59:59 of the chosen days.
                    String strStart = startDate.ToShortDateString() + " 00:00:00";
                    String strEnd = endDate.ToShortDateString() + " 23:59:59";

                    startDate = DateTime.Parse(strStart);
                    endDate = DateTime.Parse(strEnd);

                    nMonthType = dlg.nMonthType;

                    if (startDate != DateTime.MinValue) startDate.ToString("yyyy/MM/dd");
                    if (endDate != DateTime.MaxValue) endDate.ToString("yyyy/MM/dd");

                    strCompany = "";

                    // Only the all-customers list type asks for a company; every other type skips
                    // to the history search with no company filter.
                    if (nList == 1) // [全て]
                    {
                        TypeOfCustomerInfo3 infoCustomer = default(TypeOfCustomerInfo3);
                        using frmEnvCustomer frmCustomer = new frmEnvCustomer();

                        // History rows with an empty slip date are excluded before any file is
                        // opened.
                        String strExpression = "[伝票日付] <> ''";
                        DataRow[] rows = dtHistory.Select(strExpression);

                        if (rows.Length == 0)
                        {
                            MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        List<String> strCompanyList = new List<String>();

                        // The company name is read from each document file itself rather than from
                        // the history row, and rows whose .EM1 file is absent are skipped; a
                        // company is added once per matching document, so the list can hold
                        // duplicates.
                        for (int i = 0; i < rows.Length; i++)
                        {
                            String strFileName = rows[i][0].ToString();
                            String strFolderPath = commonData.GetFilesFolderPath();
                            String strFullFilePath = commonData.GetFilePath(strFolderPath, strFileName + ".EM1");

                            if (File.Exists(strFullFilePath))
                            {
                                TypeOfDocument5 docReadInfo = new TypeOfDocument5();
                                object readObject = commonData.ReadFromBinaryFile(strFullFilePath);
                                Type objectType = readObject.GetType();

                                // Files are dispatched by runtime type name: TypeOfDocument goes
                                // through TypeOfDocument3 to TypeOfDocument5, TypeOfDocument3
                                // converts directly, and anything else is cast as TypeOfDocument5.
                                if (objectType.Name == "TypeOfDocument")
                                {
                                    TypeOfDocument doc = (TypeOfDocument)readObject;
                                    TypeOfDocument3 doc3 = commonData.Change_TypeOfDocument3(doc);
                                    docReadInfo = commonData.Change_TypeOfDocument5(doc3);
                                }
                                else if (objectType.Name == "TypeOfDocument3")
                                {
                                    TypeOfDocument3 doc3 = (TypeOfDocument3)readObject;
                                    docReadInfo = commonData.Change_TypeOfDocument5(doc3);
                                }
                                else
                                {
                                    docReadInfo = (TypeOfDocument5)readObject;
                                }

                                String strCompanyInfo = docReadInfo.Transaction.CompanyName;
                                DateTime dtTargetDate = DateTime.Parse(rows[i]["伝票日付"].ToString());

                                // Both bounds are inclusive, so a slip dated on the end day still
                                // counts because the end is 23:59:59.
                                if (startDate <= dtTargetDate && dtTargetDate <= endDate)
                                {
                                    strCompanyList.Add(strCompanyInfo);
                                }
                            }
                        }

                        frmCustomer.EffectiveCompanies = null;
                        // An empty list means no document in the range, so the picker is never
                        // shown.
                        if (0 < strCompanyList.Count)
                        {
                            frmCustomer.EffectiveCompanies = strCompanyList;
                        }
                        else
                        {
                            MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        frmCustomer.dtCustomer = this.dtCustomer;
                        frmCustomer.infoCustomer = infoCustomer;
                        frmCustomer.bSelect = true;
                        frmCustomer.bListMode = true;
                        frmCustomer.GridViewWidth = EnvInfo.CustomerListWidth;
                        // The dialog result is ignored; bSelected decides below whether a company
                        // was chosen.
                        frmCustomer.ShowDialog();

                        EnvInfo.CustomerListWidth = frmCustomer.GridViewWidth;
                        dtCustomer = frmCustomer.dtCustomer;
                        infoCustomer = frmCustomer.infoCustomer;
                        // The customer table is written back to Customer.dat whether or not a
                        // company was picked, since the picker returns its table and column width
                        // either way.
                        String strPath = commonData.GetDataFolderPath();
                        String strFile = strPath + "\\Customer.dat";
                        commonData.SaveCsvFromDt(strFile, dtCustomer);

                        // Without a selection, the inner loop shows the condition dialog again.
                        if(frmCustomer.bSelected) {
                            strCompany = infoCustomer.Name;
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }


                /////////////////////////////////////////
                // Start: Processing history data
                /////////////////////////////////////////

                String strExpression2 = "[伝票日付] <> ''";

                if (0 < strCompany.Length) {
                    // Single quotes are doubled to form a valid DataTable expression literal, so a
                    // name holding ' is matched as ''.
                    strExpression2 += String.Format(" AND [会社名] = '{0}'", strCompany.Replace("'", "''"));
                }

                DataRow[] rows2 = dtHistory.Select(strExpression2);
                int iCount = rows2.Length;

                // With no rows, the error is shown and the outer loop reopens the condition
                // dialog.
                if (iCount == 0)
                {
                     MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The columns mirror the history columns copied into each new row below; the
                    // table is new, so every column is added.
                    DataTable dt = new DataTable();
                    if (!dt.Columns.Contains("会社名")) dt.Columns.Add("会社名");
                    if (!dt.Columns.Contains("ファイル名")) dt.Columns.Add("ファイル名");
                    if (!dt.Columns.Contains("最終更新")) dt.Columns.Add("最終更新");
                    if (!dt.Columns.Contains("伝票日付")) dt.Columns.Add("伝票日付");
                    if (!dt.Columns.Contains("見積")) dt.Columns.Add("見積");
                    if (!dt.Columns.Contains("納品")) dt.Columns.Add("納品");
                    if (!dt.Columns.Contains("請求")) dt.Columns.Add("請求");
                    if (!dt.Columns.Contains("合計金額")) dt.Columns.Add("合計金額");
                    if (!dt.Columns.Contains("合計請求")) dt.Columns.Add("合計請求");
                    if (!dt.Columns.Contains("受領")) dt.Columns.Add("受領");
                    if (!dt.Columns.Contains("領収")) dt.Columns.Add("領収");
                    if (!dt.Columns.Contains("メモ")) dt.Columns.Add("メモ");
                    if (!dt.Columns.Contains("会社ID")) dt.Columns.Add("会社ID");

                    List<String> strFilePathList = new List<String>();
                    List<String> strFile = new List<String>();

                    // iList counts rows that passed both the file-exists and the date checks, and
                    // decides whether the list form appears.
                    int iList = 0;
                    for (int i = 0; i < iCount; ++i)
                    {
                        // Column 0 of the history row holds the base file name, and the .EM1
                        // extension is added to it.
                        String fileName = rows2[i][0].ToString();
                        String strFolderPath = commonData.GetFilesFolderPath();
                        String strFullFilePath = commonData.GetFilePath(strFolderPath, fileName + ".EM1");

                        if (File.Exists(strFullFilePath))
                        {
                            TypeOfDocument5 docReadInfo = new TypeOfDocument5();
                            object readObject = commonData.ReadFromBinaryFile(strFullFilePath);
                            Type objectType = readObject.GetType();

                            if (objectType.Name == "TypeOfDocument")
                            {
                                TypeOfDocument doc = (TypeOfDocument)readObject;
                                TypeOfDocument3 doc3 = commonData.Change_TypeOfDocument3(doc);
                                docReadInfo = commonData.Change_TypeOfDocument5(doc3);
                            }
                            else if (objectType.Name == "TypeOfDocument3")
                            {
                                TypeOfDocument3 doc3 = (TypeOfDocument3)readObject;
                                docReadInfo = commonData.Change_TypeOfDocument5(doc3);
                            }
                            else
                            {
                                docReadInfo = (TypeOfDocument5)readObject;
                            }

                            // The date range is applied here because the Select expression filters
                            // only on a non-empty date and the company.
                            DateTime dtGouseiDate = DateTime.Parse(rows2[i]["伝票日付"].ToString());

                            if (startDate <= dtGouseiDate && dtGouseiDate <= endDate)
                            {
                                DataRow newRow = dt.NewRow();
                                newRow["会社名"] = rows2[i]["会社名"].ToString();
                                newRow["ファイル名"] = rows2[i]["ファイル名"].ToString();
                                newRow["最終更新"] = rows2[i]["最終更新"].ToString();
                                newRow["伝票日付"] = rows2[i]["伝票日付"].ToString();
                                newRow["見積"] = rows2[i]["見積"].ToString();
                                newRow["納品"] = rows2[i]["納品"].ToString();
                                newRow["請求"] = rows2[i]["請求"].ToString();
                                newRow["合計金額"] = rows2[i]["合計金額"].ToString();
                                newRow["合計請求"] = rows2[i]["合計請求"].ToString();
                                newRow["受領"] = rows2[i]["受領"].ToString();
                                newRow["領収"] = rows2[i]["領収"].ToString();
                                newRow["メモ"] = rows2[i]["メモ"].ToString();
                                newRow["会社ID"] = rows2[i]["会社ID"].ToString();
                                dt.Rows.Add(newRow);

                                // strFilePathList and strFile stay index-aligned with dt's rows.
                                // frmList.SelectRows values are used as indexes into both, so all
                                // three must be added together.
                                strFilePathList.Add(strFullFilePath);
                                strFile.Add(fileName);
                                iList++;
                            }
                        }
                    }

                    // Zero means history rows existed but none had a file in the date range, and
                    // the condition dialog is shown again.
                    if (0 < iList)
                    {
                        using FrmListGousei frmList = new FrmListGousei();
                        frmList.dt = dt;
                        frmList.strFileNameList = strFilePathList;
                        frmList.GridViewWidth = EnvInfo.GouseiListWidth;

                        // Only OK proceeds to the merge; any other result still saves the grid
                        // width and ends the handler.
                        if (DialogResult.OK == frmList.ShowDialog())
                        {
                            bool bTaxPercentChange = false;
                            bool bTaxCalcChange = false;

                            TypeOfDocument5 infoData = default(TypeOfDocument5);

                            // Each slot describes the merged detail row at the same index: Start
                            // marks the first row of a source document, and Year and ReceiptNo
                            // record that document's date and receipt number; 100 slots bound the
                            // merge.
                            GouseiInfoData[] GouseiInfo = new GouseiInfoData[100];

                            for (int i = 0; i < frmList.SelectRows.Count; ++i)
                            {
                                // SelectRows holds row indexes of dt, which line up with
                                // strFilePathList and strFile.
                                int row = frmList.SelectRows[i];
                                String strFileToRead = strFilePathList[row];

                                TypeOfDocument5 infoToAdd = new TypeOfDocument5();
                                object readObject = commonData.ReadFromBinaryFile(strFileToRead);
                                Type objectType = readObject.GetType();

                                if (objectType.Name == "TypeOfDocument")
                                {
                                    TypeOfDocument doc = (TypeOfDocument)readObject;
                                    TypeOfDocument3 doc3 = commonData.Change_TypeOfDocument3(doc);
                                    infoToAdd = commonData.Change_TypeOfDocument5(doc3);
                                }
                                else if (objectType.Name == "TypeOfDocument3")
                                {
                                    TypeOfDocument3 doc3 = (TypeOfDocument3)readObject;
                                    infoToAdd = commonData.Change_TypeOfDocument5(doc3);
                                }
                                else
                                {
                                    infoToAdd = (TypeOfDocument5)readObject;
                                }

                                // The first selected document becomes the merge target, and its
                                // own rows fill the GouseiInfo slots from index 0.
                                if (i == 0)
                                {
                                    infoData = infoToAdd;

                                    CultureInfo culture = new CultureInfo("ja-JP");
                                    // Transaction.Year is parsed with the ja-JP culture, then
                                    // shown in the current culture's short date form.
                                    DateTime dtGouseiDate = DateTime.Parse(infoToAdd.Transaction.Year, culture, DateTimeStyles.AssumeLocal);

                                    for (int detailIndex = 0; detailIndex < infoToAdd.Detail.Length; ++detailIndex)
                                    {
                                        GouseiInfo[detailIndex].Start = (0 == detailIndex);
                                        GouseiInfo[detailIndex].Year = dtGouseiDate.ToShortDateString();
                                        GouseiInfo[detailIndex].ReceiptNo = infoToAdd.Transaction.ReceiptNo;
                                    }
                                }
                                else
                                {
                                    // Later documents are only compared against the first; their
                                    // tax settings never replace the target's.
                                    if (infoData.PriceCalc.BaseTaxPercent != infoToAdd.PriceCalc.BaseTaxPercent)
                                    {
                                        bTaxPercentChange = true;
                                    }
                                    if (infoData.PriceCalc.TaxCalculation != infoToAdd.PriceCalc.TaxCalculation || infoData.PriceCalc.TaxRound != infoToAdd.PriceCalc.TaxRound || infoData.PriceCalc.isTaxIncluded != infoToAdd.PriceCalc.isTaxIncluded)
                                    {
                                        bTaxCalcChange = true;
                                    }

                                    // AddGouseiData writes into the target's Detail array, so
                                    // infoData ends up holding every merged row.
                                    if (!AddGouseiData(infoData, infoToAdd, GouseiInfo))
                                    {
                                        MessageBox.Show("明細が多すぎます。合計出来ません。");
                                        // The merge stops here, but rows already copied stay, and
                                        // the partly merged document still goes to frmGousei
                                        // below.
                                        break;
                                    }
                                }
                            }

                            // When tax rates differ, the base rate is reset to the environment
                            // rate rather than keeping the first file's rate.
                            if (bTaxPercentChange)
                            {
                                infoData.PriceCalc.BaseTaxPercent = EnvInfo.TaxPercent;
                                MessageBox.Show(String.Format("消費税の異なるデータが含まれます。 \n非課税が変更された場合は環境設定で指定された{0}%で計算されます。", EnvInfo.TaxPercent), "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            // Differing calculation, rounding or tax-included settings only
                            // produce this warning; the first file's settings stay in effect.
                            if (bTaxCalcChange)
                            {
                                 MessageBox.Show("消費税計算方法の設定の異なるデータが含まれます。 \n最初に読み込んだファイルの設定で計算されます。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            using frmGousei frmGouseiDetailForm = new frmGousei();
                            // GouseiFormat is passed in and read back, so the format chosen in the
                            // form persists for the next merge.
                            frmGouseiDetailForm.DocData = infoData;
                            frmGouseiDetailForm.GouseiInfo = GouseiInfo;
                            frmGouseiDetailForm.GouseiFormat = GouseiFormat;
                            frmGouseiDetailForm.ShowDialog();

                            GouseiFormat = frmGouseiDetailForm.GouseiFormat;

                            // Only a printed result marks the history; each selected file gets its
                            // 合計請求 column updated through strFile at the same row index.
                            if (frmGouseiDetailForm.bPrinted)
                            {
                                for (int i = 0; i < frmList.SelectRows.Count; ++i)
                                {
                                    int row = frmList.SelectRows[i];
                                    UpdHistory2("合計請求", strFile[row]);
                                }
                            }
                        }

                        // The grid width is saved whether or not the list was confirmed, and
                        // return ends both loops.
                        EnvInfo.GouseiListWidth = frmList.GridViewWidth;
                        return;
                    }
                    else
                    {
                        MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Appends the non-empty detail rows of addDoc after the last non-empty row of GouseiDoc
        /// and records their source in GouseiInfo. It returns false as soon as a non-empty row
        /// would fall past the end of GouseiDoc.Detail; rows copied before that point remain.
        /// </summary>
        private bool AddGouseiData(TypeOfDocument5 GouseiDoc, TypeOfDocument5 addDoc, GouseiInfoData[] GouseiInfo)
        {
            CultureInfo culture = new CultureInfo("ja-JP");

            int lGousei = GouseiDoc.Detail.Length;

            // Scanning from the end finds the last used row; counter ends at -1 when every row is
            // empty, so insertion then starts at 0.
            int counter = lGousei - 1;
            for (; 0 <= counter; --counter)
            {
                // A row counts as used if it has an item name, unit or note, or a count, unit
                // price or price that is neither "0" nor ""; the tax field is not checked.
                if (GouseiDoc.Detail[counter].ItemName != "" || (GouseiDoc.Detail[counter].Count != "0" && GouseiDoc.Detail[counter].Count != "") || GouseiDoc.Detail[counter].Unit != "" || (GouseiDoc.Detail[counter].UnitPrice != "0" && GouseiDoc.Detail[counter].UnitPrice != "") || (GouseiDoc.Detail[counter].Price != "0" && GouseiDoc.Detail[counter].Price != "") || GouseiDoc.Detail[counter].Note != "")
                {
                    break;
                }
            }

            int lInsert = counter + 1;

            // lInsert advances for every source row, empty or not, so blank rows between entries
            // keep their spacing; with the last used target row at 4 and source rows 0 to 2 and 4
            // filled, they land at 5, 6, 7 and 9.
            for (int cnt = 0; cnt < addDoc.Detail.Length; ++cnt)
            {
                if (addDoc.Detail[cnt].ItemName != "" || (addDoc.Detail[cnt].Count != "0" && addDoc.Detail[cnt].Count != "") || addDoc.Detail[cnt].Unit != "" || (addDoc.Detail[cnt].UnitPrice != "0" && addDoc.Detail[cnt].UnitPrice != "") || (addDoc.Detail[cnt].Price != "0" && addDoc.Detail[cnt].Price != "") || addDoc.Detail[cnt].Note != "")
                {
                    if (lInsert < lGousei)
                    {
                        GouseiDoc.Detail[lInsert] = addDoc.Detail[cnt];

                        DateTime dtGouseiDate = DateTime.Parse(addDoc.Transaction.Year, culture, DateTimeStyles.AssumeLocal);
                        // Start is true only when source row 0 is itself non-empty, so a document
                        // whose first row is blank gets no start mark.
                        GouseiInfo[lInsert].Start = (0 == cnt);
                        GouseiInfo[lInsert].Year = dtGouseiDate.ToShortDateString();
                        GouseiInfo[lInsert].ReceiptNo = addDoc.Transaction.ReceiptNo;
                    }
                    else
                    {
                        return false;
                    }
                }
                lInsert++;
            }

            return true;
        } // end of AddGouseiData

        private void button_Tax_Click(object sender, System.EventArgs e)
        {
            // 環境設定の値を読み込む
            DocData.PriceCalc.BaseTaxPercent = EnvInfo.TaxPercent;

            // The loop assumes DocData.Detail has at least 100 rows.
            for (int i = 0; i < 100; ++i)
            {
                // Rows whose Tax is zero, negative or not an integer keep their value; only rows
                // with a positive rate take the new base rate.
                Int32 iTax = 0;
                if (!Int32.TryParse(DocData.Detail[i].Tax, out iTax))
                {
                    iTax = 0;
                }

                if (0 < iTax)
                {
                    DocData.Detail[i].Tax = DocData.PriceCalc.BaseTaxPercent.ToString();
                }
            }

            // ChangeTax runs after every row's rate is updated so totals are computed from the new
            // rates.
            ChangeTax();
        } // end of button_Tax_Click

        private void tbx_Claim_Leave(object sender, System.EventArgs e)
        {
             // The handler does nothing while FlgDataLock is false, and btnReadGousei_Click clears
             // that flag, so recalculation here waits until the flag is set true again.
             if (!FlgDataLock) return;

             // 前ゼロを消して変換
             LordeVexData commonData = new LordeVexData();
             ((TextBox)sender).Text = commonData.FormatNumberString(((TextBox)sender).Text, 17, 0);

             Decimal decTmp = commonData.StrToDec(((TextBox)sender).Text, 17);

             // The reformatted text is checked, so a field left empty skips the tax recalculation.
             if (((TextBox)sender).Text != "")
             {
                ChangeTax();
            }
        } // end of tbx_Claim_Leave

    } // end of FrmMain
}
