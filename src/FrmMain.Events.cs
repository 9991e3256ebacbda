/*
 * Handles the main form's events: keeping the history table dtHistory in step with the current
 * file name and rewriting History.dat after its changes, trimming text boxes to a half-width
 * length, swapping button images, filling a detail line from the item picker, applying backups and
 * layouts, and running list printing. The list-print handler loops through condition, customer and
 * result dialogs, and reads each matching .EM1 file. Objects of type TypeOfDocument or
 * TypeOfDocument3 in those files are converted to TypeOfDocument5 before their amounts are
 * totalled. EnvInfo is shared state: dialogs read and write its list widths, and it is saved to
 * EnvInfo.dat on a confirmed close and after a layout change.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;


using Ionic.Zip;

namespace LordeVex {
	public partial class FrmMain : System.Windows.Forms.Form {

		#region 【履歴】リストのマージ
		/// <summary>
		/// Records the current file in the history. A row already holding the current name is
		/// dropped, then any row still named cnNEW_HISTORY takes the current name and the GetYYMMDD
		/// stamp. Only when no such row existed is a new row appended. The table is then rewritten
		/// to History.dat.
		/// </summary>
		private void MergeHistory()
		{
			bool bExist = false;
			LordeVexData oLordeVex = new LordeVexData();
			string timeStr = oLordeVex.GetYYMMDD();

			// 同じファイル名を削除
			foreach (DataRow row in dtHistory.Rows)
			{
				// The break leaves the loop right after the delete, so only the first matching row
				// is removed and the enumeration does not go on over a collection the delete may
				// have changed.
				if (row["ファイル名"].ToString() == this.StrCurFileName)
				{
					row.Delete();
					break;
				}
			}

			// 未保存の行を現在のファイル名に置き換える
			foreach (DataRow row in dtHistory.Rows)
			{
				// Every placeholder row is renamed, not only the first, and bExist keeps a second
				// row for the same file from being appended below.
				if (row["ファイル名"].ToString() == cnNEW_HISTORY)
				{
					row["ファイル名"] = this.StrCurFileName;
					row["最終更新"] = timeStr;
					bExist = true;
				}
			}

			// 無ければ追加
			if (!bExist)
			{
				string strCompanyName = DocData.Transaction.CompanyName;
				// The new row gets ten values by position: file name, date stamp, seven empty
				// strings and the company name taken from DocData.
				dtHistory.Rows.Add(new object[] { this.StrCurFileName,
											timeStr,
											"", "", "", "", "", "", "", 
											strCompanyName });
			}

			// 履歴を保存
			string strDataFolderPath = oLordeVex.GetDataFolderPath();
			string strHistoryPath = strDataFolderPath + @"\History.dat";
			// The whole table is written in one call, so History.dat reflects both the delete and
			// the rename made above.
			oLordeVex.SaveCsvFromDt(strHistoryPath, dtHistory);
		}
		#endregion

		#region 【履歴】リストのひとつを削除する
		/// <summary>
		/// Removes the first history row whose file name equals DelFName and rewrites History.dat.
		/// When no row matches, nothing is deleted and the file is not written.
		/// </summary>
		private void DelHistory(string DelFName)
		{
			LordeVexData oLordeVex;
			string strDataFolderPath;
			string strHistoryPath;

			foreach (DataRow row in dtHistory.Rows)
			{
				if (row["ファイル名"].ToString() == DelFName)
				{
					row.Delete();

					// 履歴を保存
					oLordeVex = new LordeVexData();
					strDataFolderPath = oLordeVex.GetDataFolderPath();
					strHistoryPath = strDataFolderPath + @"\History.dat";
					oLordeVex.SaveCsvFromDt(strHistoryPath, dtHistory);

					break;
				}
			}
		}
		#endregion

		#region 【No.】欄のチェックと文字数制限
		/// <summary>
		/// Trims the No. box to 14 units as measured by AnkLen when focus leaves it.
		/// </summary>
		private void tbxReceiptNo_Leave(object sender, System.EventArgs e)
		{
			// 文字数制限
			chkTextBoxLenFromObj(ref sender, 14);
		}
		#endregion

		#region 【FrmMain_FormClosing】フォームが閉じる時
		/// <summary>
		/// Asks before the form closes. Any answer but Yes cancels the close and returns before
		/// anything is saved. On Yes only EnvInfo is written to EnvInfo.dat; the open document is
		/// not saved here.
		/// </summary>
		private void FrmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// 作業終了のメッセージを表示
			System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("作業を終了します。未保存のデータは消えますがよろしいですか？", "警告",
				System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);

			if (result != System.Windows.Forms.DialogResult.Yes)
			{
				// フォームを閉じさせないようにする
				e.Cancel = true;
				return;
			}

			LordeVexData oLordeVex = new LordeVexData();
			// ファイルをバイナリデータで保存
			string strDataFolderPath = oLordeVex.GetDataFolderPath();

			string strEnvPath = oLordeVex.GetFilePath(strDataFolderPath, @"EnvInfo.dat");
			// This is the same file that btnLayout_Click writes after a layout change.
			oLordeVex.SaveToBinaryFile(strEnvPath, EnvInfo);

			this.FlgDataLock = true;
		}
		#endregion

		#region 【会社情報】それぞれの欄に文字数制限を掛ける
		private void tbxAddr1_Leave(object sender, System.EventArgs e)
		{
			// 文字数制限
			chkTextBoxLenFromObj(ref sender, 36);
		}
		private void tbxAddr2_Leave(object sender, System.EventArgs e)
		{
			// 文字数制限
			chkTextBoxLenFromObj(ref sender, 36);
		}
		private void tbxCompanyName_Leave(object sender, System.EventArgs e)
		{
			// 文字数制限
			chkTextBoxLenFromObj(ref sender, 36);
		}
		/// <summary>
		/// Replaces obj.Text with HalfString(obj.Text, HalfCnt) only when AnkLen exceeds HalfCnt.
		/// With HalfCnt 36, a value measuring 40 is cut, while one measuring exactly 36 stays as it
		/// is.
		/// </summary>
		private void chkTextBoxLen(ref TextBox obj, int HalfCnt)
		{
			LordeVexData oLordeVex = new LordeVexData();

			if (oLordeVex.AnkLen(obj.Text) > HalfCnt)
			{
				obj.Text = oLordeVex.HalfString(obj.Text, HalfCnt);
			}
		}
		/// <summary>
		/// Performs the same check as chkTextBoxLen on an event sender. Because of the casts, a
		/// sender that is not a TextBox raises InvalidCastException.
		/// </summary>
		private void chkTextBoxLenFromObj(ref object obj, int HalfCnt)
		{
			LordeVexData oLordeVex = new LordeVexData();

			if (oLordeVex.AnkLen(((TextBox)obj).Text) > HalfCnt)
			{
				((TextBox)obj).Text = oLordeVex.HalfString(((TextBox)obj).Text, HalfCnt);
			}
		}

		#endregion

		#region 【取引先】
		/// <summary>
		/// Stores the chosen customer name and ID on the current file's history row, then rewrites
		/// History.dat. A null or empty name returns at once, leaving the table and the file
		/// untouched.
		/// </summary>
		private void UpdCustomer(string name, string id)
		{
			if (String.IsNullOrEmpty(name))
				return;

			bool bInserted = false;
			LordeVexData oLordeVex = new LordeVexData();
			string timeStr = oLordeVex.GetYYMMDD();

			// "名前"を追加
			foreach (DataRow row in dtHistory.Rows)
			{
				if (row["ファイル名"].ToString() == this.StrCurFileName)
				{
					row["会社名"] = name;
					row["会社ID"] = id;
					bInserted = true;
					break;
				}
			}

			// 無ければ追加
			if (!bInserted)
			{
				// "* 新規作成"列を無理矢理作る
				try
				{
					// When no row has the current file name, a row of the file name, stamp and
					// nine empty strings is appended. Any exception in this block is swallowed,
					// and History.dat is still saved below.
					dtHistory.Rows.Add(new object[] { this.StrCurFileName, timeStr,
											"", "", "", "", "", "", "", "", "" });

					// The row just added is found again by file name, so the company columns are
					// set by name rather than by position.
					foreach (DataRow row in dtHistory.Rows)
					{
						if (row["ファイル名"].ToString() == this.StrCurFileName)
						{
							row["会社名"] = name;
							row["会社ID"] = id;
							break;
						}
					}
				}
				catch
				{ }
			}

			// 履歴を再保存
			string strDataFolderPath = oLordeVex.GetDataFolderPath();
			string strHistoryPath = strDataFolderPath + @"\History.dat";
			oLordeVex.SaveCsvFromDt(strHistoryPath, dtHistory);
		}
		#endregion

		#region ボタンのイメージを触りに行くイベントメソッド
		/// <summary>
		/// Each MouseEnter shows a button's "a" image and the matching MouseLeave restores its "b"
		/// image. The pairs below follow the same pattern.
		/// </summary>
		private void btnPrt01_MouseEnter(object sender, System.EventArgs e)
		{
			btnPrt01.Image = global::LordeVex.Properties.Resources.btn_mitsumori2a;
		}

		private void btnPrt01_MouseLeave(object sender, System.EventArgs e)
		{
			btnPrt01.Image = global::LordeVex.Properties.Resources.btn_mitsumori2b;
		}

		private void btnPrt02_MouseEnter(object sender, System.EventArgs e)
		{
			btnPrt02.Image = global::LordeVex.Properties.Resources.btn_nouhin2a;
		}
		private void btnPrt02_MouseLeave(object sender, System.EventArgs e)
		{
			btnPrt02.Image = global::LordeVex.Properties.Resources.btn_nouhin2b;
		}

		private void btnPrt03_MouseEnter(object sender, System.EventArgs e)
		{
			btnPrt03.Image = global::LordeVex.Properties.Resources.btn_seikyuu2a;
		}
		private void btnPrt03_MouseLeave(object sender, System.EventArgs e)
		{
			btnPrt03.Image = global::LordeVex.Properties.Resources.btn_seikyuu2b;
		}

		private void btnPrt04_MouseEnter(object sender, System.EventArgs e)
		{
			btnPrt04.Image = global::LordeVex.Properties.Resources.btn_jyuryo2a;
		}
		private void btnPrt04_MouseLeave(object sender, System.EventArgs e)
		{
			btnPrt04.Image = global::LordeVex.Properties.Resources.btn_jyuryo2b;
		}

		private void btnPrt05_MouseEnter(object sender, System.EventArgs e)
		{
			btnPrt05.Image = global::LordeVex.Properties.Resources.btn_cyumon2a;
		}
		private void btnPrt05_MouseLeave(object sender, System.EventArgs e)
		{
			btnPrt05.Image = global::LordeVex.Properties.Resources.btn_cyumon2b;
		}

		private void btnPrt06_MouseEnter(object sender, System.EventArgs e)
		{
			btnPrt06.Image = global::LordeVex.Properties.Resources.btn_hacyuu2a;
		}
		private void btnPrt06_MouseLeave(object sender, System.EventArgs e)
		{
			btnPrt06.Image = global::LordeVex.Properties.Resources.btn_hacyuu2b;
		}

		private void btnPrt10_MouseEnter(object sender, System.EventArgs e)
		{
			btnPrt10.Image = global::LordeVex.Properties.Resources.btn_ryousyuu2a;
		}
		private void btnPrt10_MouseLeave(object sender, System.EventArgs e)
		{
			btnPrt10.Image = global::LordeVex.Properties.Resources.btn_ryousyuu2b;
		}

		private void btnReadGousei_MouseEnter(object sender, System.EventArgs e)
		{
			btnReadGousei.Image = global::LordeVex.Properties.Resources.btn_goukei2a;
		}
		private void btnReadGousei_MouseLeave(object sender, System.EventArgs e)
		{
			btnReadGousei.Image = global::LordeVex.Properties.Resources.btn_goukei2b;
		}

		private void btnPrt30_MouseEnter(object sender, System.EventArgs e)
		{
			btnPrt30.Image = global::LordeVex.Properties.Resources.btn_atena2a;
		}
		private void btnPrt30_MouseLeave(object sender, System.EventArgs e)
		{
			btnPrt30.Image = global::LordeVex.Properties.Resources.btn_atena2b;
		}

		/// <summary>
		/// Unlike the others, btnEnd uses Enter and Leave, which fire on keyboard focus changes,
		/// not on pointer movement.
		/// </summary>
		private void btnEnd_Enter(object sender, System.EventArgs e)
		{
			btnEnd.Image = global::LordeVex.Properties.Resources.btn_exit3a;
		}
		private void btnEnd_Leave(object sender, System.EventArgs e)
		{
			btnEnd.Image = global::LordeVex.Properties.Resources.btn_exit3b;
		}

		#endregion

		#region 品目ダブルクリック（品目名）
		/// <summary>
		/// ItemSelect fills the line given by this.index, whichever box raised the event.
		/// </summary>
		private void tbxItemCnt01_DoubleClick(object sender, System.EventArgs e)
		{
			ItemSelect();
		}

		// 連続２回のクリックを判断して動作する
		private void cmbItem_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// 連続２回クリックを判定
			DateTime now = DateTime.Now;
			// prev_time is updated on every call, so the next event is timed from this one.
			TimeSpan span = now - prev_time;
			prev_time = now;
			// This counts as a double click only when the same control raised both events and the
			// gap is above 0 and at most GetDoubleClickTime milliseconds. With a limit of 500, a
			// gap of 300 ms passes and a gap of 600 ms does not.
			if (prev_obj == sender &&
				span.TotalMilliseconds > 0 &&
				span.TotalMilliseconds <= GetDoubleClickTime())
			{

				ItemSelect();

			}
			prev_obj = sender;
		}

		// 品目選択モジュール
		private void ItemSelect()
		{
			using frmItemList2 frm = new frmItemList2();

			// The picker gets this same DataTable, so frm.selectItem indexes dtItemList.Rows
			// directly.
			frm.dtItem = this.dtItemList;					// 品目リストを渡す
			frm.GridViewWidth = EnvInfo.Item2ListWidth;

			if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					// スクロール位置と行インデックスから明細の番号を求める
					int vidx = this.vScrollBar1.Value;
					// The detail number is the scrollbar value plus the on-screen row minus one. A
					// scroll value of 3 and row 2 give Detail[4].
					int idx = vidx + this.index - 1;

					// Each chained assignment writes the same text to the on-screen control and to
					// the document. Item columns 1, 3, 4 and 5 supply the name, unit, unit price
					// and note. If an index is out of range, the empty catch hides it and any
					// fields already written stay.
					DocData.Detail[idx].ItemName = this.cmbItems[index].Text =
												dtItemList.Rows[frm.selectItem][1].ToString();
					DocData.Detail[idx].Unit = this.cmbUnits[index].Text =
												dtItemList.Rows[frm.selectItem][3].ToString();
					DocData.Detail[idx].UnitPrice = this.tbxUnitPrices[index].Text =
												dtItemList.Rows[frm.selectItem][4].ToString();
					DocData.Detail[idx].Note = this.tbxBikous[index].Text =
												dtItemList.Rows[frm.selectItem][5].ToString();
				}
				catch
				{ }
			}

			// The grid width is copied back whatever the dialog returned, so a resized picker is
			// remembered even after Cancel.
			EnvInfo.Item2ListWidth = frm.GridViewWidth;
		}
		#endregion

		#region Buttonがクリックされたイベント
		/// <summary>
		/// A backup is applied only when the dialog returns OK and its Result is 2. The item list,
		/// history and environment are then cleared and reloaded through ReadFiles(false).
		/// </summary>
		private void btnBackup_Click(object sender, System.EventArgs e)
		{
			using frm_BackupSelect frm = new frm_BackupSelect();

			// 指定したバックアップを適用する
			if (System.Windows.Forms.DialogResult.OK == frm.ShowDialog() && frm.Result == 2)
			{
				LordeVexData oLordeVex = new LordeVexData();
				dtItemList.Clear();
				dtHistory.Clear();
				// EnvInfo is replaced and initialised before ReadFiles runs, and the form's back
				// colour is taken from it only after ReadFiles returns.
				this.EnvInfo = new TypeOfEnvironment6();
				oLordeVex.InitEnvData(ref this.EnvInfo);

				var path = oLordeVex.GetDataFolderPath();
				ReadFiles(false);

				this.BackColor = EnvInfo.BackColor;
			}
		}
		#endregion

		#region Clickで0だったら空白に
		/// <summary>
		/// Blanks a price box that shows exactly "0" when it gets focus. ChangeTax is detached
		/// around the edit so that clearing the text does not start a recalculation. The
		/// remove-then-add pair leaves ChangeTax attached afterwards even if it was not attached
		/// before.
		/// </summary>
		private void PriceTextBox_Enter(object sender, System.EventArgs e)
		{
			this.FlgDataLock = true;
			// テキストボックスの入力で税金などを再計算する
			((TextBox)sender).TextChanged -= new EventHandler(ChangeTax);
			if (((TextBox)sender).Text == "0")
			{
				((TextBox)sender).Text = String.Empty;
			}
			((TextBox)sender).TextChanged += new EventHandler(ChangeTax);
		}
		#endregion

		private void priceTextBox1_TextChanged(object sender, System.EventArgs e)
		{
		}

		#region レイアウトの変更
		private void btnLayout_Click(object sender, System.EventArgs e)
		{
			// レイアウト変更
			FormLayoutSelect formLayout = new FormLayoutSelect();
			if (formLayout.ShowDialog() == DialogResult.OK)
			{
				int x = 0;

				// Layout type and orientation select a row of LayoutLst. The quote family (quote,
				// delivery note, invoice, order, purchase order) gives 0 or 1 and the receipt
				// acknowledgement (受領書) gives 2 or 3 for portrait or landscape, while receipt,
				// combined invoice and itemised combined invoice map to 4, 5 and 6. Any other type
				// keeps 0.
				switch (formLayout.LayoutType)
				{
					case 0: // 見積書・納品書・請求書・注文書・発注書
						if (formLayout.LandScale)
						{
							x = 1;
						}
						else
						{
							x = 0;
						}
						break;
					case 1: // 受領書
						if (formLayout.LandScale)
						{
							x = 3;
						}
						else
						{
							x = 2;
						}
						break;
					case 2:	// 領収書
						x = 4;
						break;
					case 3: // 合計請求書
						x = 5;
						break;
					case 4: // 合計請求書（明細）
						x = 6;
						break;
				}

				// レイアウトフォルダパスを作る
				var oLordeVex = new LordeVexData();
				char cSep = System.IO.Path.DirectorySeparatorChar;

				// Row x of LayoutLst supplies the layout subfolder in column 0 and the initial
				// file name in column 1.
				string oLayoutFolder = oLordeVex.GetLayoutFolderPath() + cSep + LayoutLst[x, 0];

				using FormLayoutManage formMng = new FormLayoutManage();

				// 該当するレイアウトディレクトリ名を渡す
				formMng.EnvInfo = this.EnvInfo;
				// The manager dialog receives the live EnvInfo and DocData. Its EnvInfo is taken
				// back and saved to EnvInfo.dat whatever ShowDialog returns.
				formMng.DocData = this.DocData;
				formMng.DataType = x;
				formMng.LayoutFolder = oLayoutFolder;
				formMng.InitialFileName = LayoutLst[x, 1];

				formMng.ShowDialog();
				this.EnvInfo = formMng.EnvInfo;

				// バイナリデータで保存
				string strDataFolderPath = oLordeVex.GetDataFolderPath();

				string strEnvPath = oLordeVex.GetFilePath(strDataFolderPath, @"EnvInfo.dat");
				oLordeVex.SaveToBinaryFile(strEnvPath, this.EnvInfo);
			}
		}
		#endregion

		#region 【一覧印刷】ウインドウ
		private void btnPrt40_MouseEnter(object sender, System.EventArgs e)
		{
			btnPrt40.Image = global::LordeVex.Properties.Resources.btn_itirann2a;
		}
		private void btnPrt40_MouseLeave(object sender, System.EventArgs e)
		{
			btnPrt40.Image = global::LordeVex.Properties.Resources.btn_itirann2b;
		}
		/// <summary>
		/// Runs list printing as a loop: the condition dialog, an optional customer choice, then a
		/// result list that reopens after each detail view. The choices are kept in locals across
		/// passes, so each dialog reopens with the previous values. Cancel on the condition or
		/// result dialog ends the handler. No customer chosen, or no rows in the final search,
		/// starts a new pass.
		/// </summary>
		private void btnPrt40_Click(object sender, System.EventArgs e)
		{
			int iSelectType = 1;
			int iSelectList = 1;
			// Both dates start as the DateTime default (MinValue) and are passed to the condition
			// dialog that way on the first pass.
			DateTime dtStartDate = new DateTime();
			DateTime dtEndDate = new DateTime();
			int nMonthType = 1;
			string strShortName = "";

			var oLordeVex = new LordeVexData();

			while (true)
			{
				// 一覧印刷条件設定ウインドウ
				using frmListConditions frmCond = new frmListConditions();
				frmCond.nType = iSelectType;

				frmCond.nList = iSelectList;
				frmCond.startDate = dtStartDate;
				frmCond.endDate = dtEndDate;
				frmCond.nMonthType = nMonthType;
				if (frmCond.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				iSelectType = frmCond.nType;
				iSelectList = frmCond.nList;
				dtStartDate = frmCond.startDate;
				dtEndDate = frmCond.endDate;
				// 指定日の開始時刻と終了時刻を足しこむ
				string start = dtStartDate.ToShortDateString() + " 00:00:00";
				// The start is widened to midnight and the end to 23:59:59, so documents dated on
				// the last day fall inside the range. A range from day A to day B becomes A
				// 00:00:00 through B 23:59:59, using the current culture for both the string and
				// the Parse.
				string end = dtEndDate.ToShortDateString() + " 23:59:59";
				dtStartDate = System.DateTime.Parse(start);

				dtEndDate = System.DateTime.Parse(end);

				nMonthType = frmCond.nMonthType;

				// 取引先一覧を開く
				strShortName = "";
				if (iSelectList == 1)
				{
					using frmEnvCustomer frmCust = new frmEnvCustomer();
					TypeOfCustomerInfo3 infoCustomer = new TypeOfCustomerInfo3();

					// 取引先選択
					string searchMeisaiStr;
					// Type 1 selects invoice rows (請求 or 合計請求 not empty); any other type selects
					// quote rows (見積 not empty).
					if (iSelectType == 1)
					{
						searchMeisaiStr = "[請求] <> '' OR [合計請求] <> ''";
					}
					else
					{
						searchMeisaiStr = "[見積] <> ''";
					}
					// This first pass only collects the company names that have a matching
					// document in the date range, so the customer list offers just those. Rows
					// whose .EM1 file is missing are skipped.
					DataRow[] rows = dtHistory.Select(searchMeisaiStr);
					int rsLen = rows.Length;
					if (rsLen == 0)
					{
						MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}

					List<string> strCompanyList = new List<string>();

					for (int i = 0; i < rsLen; i++)
					{
						string FileName = rows[i][0].ToString();
						string strFilesFolderPath = oLordeVex.GetFilesFolderPath();
						string oPath = oLordeVex.GetFilePath(strFilesFolderPath, FileName + ".EM1");

						if (File.Exists(oPath))
						{
							TypeOfDocument5 TmpDocData = new TypeOfDocument5();

							// The stored object is handled in three cases: TypeOfDocument is
							// converted through TypeOfDocument3 to TypeOfDocument5,
							// TypeOfDocument3 is converted directly, and any other object is cast
							// straight to TypeOfDocument5.
							object obj = oLordeVex.ReadFromBinaryFile(oPath);
							Type objType = obj.GetType();
							if (objType.Name == "TypeOfDocument")
							{
								TypeOfDocument TmpForm = (TypeOfDocument)obj;
								TypeOfDocument3 TmpForm3 = new TypeOfDocument3();
								TmpForm3 = oLordeVex.Change_TypeOfDocument3(TmpForm);
								TmpDocData = oLordeVex.Change_TypeOfDocument5(TmpForm3);
							}
							else if (objType.Name == "TypeOfDocument3")
							{
								TypeOfDocument3 TmpForm3 = (TypeOfDocument3)obj;
								TmpDocData = oLordeVex.Change_TypeOfDocument5(TmpForm3);
							}
							else
							{
								TmpDocData = (TypeOfDocument5)obj;
							}

							string companyName = TmpDocData.Transaction.CompanyName;

							// 日付をパースできる？
							DateTime dtCheck;
							try
							{
								// When the document date column cannot be parsed, the invoice or
								// quote column for the chosen type is tried instead.
								// どちらも読めない行は dtCheck が DateTime.MinValue のままで範囲外になる
								dtCheck = DateTime.Parse(rows[i]["伝票日付"].ToString());
							}
							catch
							{
								if (iSelectType == 1)
								{
									DateTime.TryParse(rows[i]["請求"].ToString(), out dtCheck);
								}
								else
								{
									DateTime.TryParse(rows[i]["見積"].ToString(), out dtCheck);
								}
							}

							// Both ends of the range are inclusive.
							if (dtStartDate <= dtCheck && dtCheck <= dtEndDate)
							{
								strCompanyList.Add(companyName);
							}
						}
					}

					// EffectiveCompanies limits which customers the list offers. When nothing
					// matched, the handler ends instead of opening an empty list.
					frmCust.EffectiveCompanies = null;
					if (strCompanyList.Count > 0)
					{
						frmCust.EffectiveCompanies = strCompanyList;
					}
					else
					{
						MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}
					frmCust.dtCustomer = dtCustomer;
					frmCust.infoCustomer = infoCustomer;
					frmCust.bSelect = true;
					frmCust.bListMode = true;
					frmCust.GridViewWidth = EnvInfo.CustomerListWidth;
					frmCust.ShowDialog();
					EnvInfo.CustomerListWidth = frmCust.GridViewWidth;
					this.dtCustomer = frmCust.dtCustomer;
					// Closing the customer list without a choice goes back to the condition
					// dialog. The customer table and the grid width are taken back before that.
					if (frmCust.bSelected == false)
					{
						continue;
					}

					infoCustomer = frmCust.infoCustomer;
					strShortName = infoCustomer.Name;
				}

				//選択した条件で取得
				string searchStr;
				if (strShortName.Length > 0)
				{
					if (iSelectType == 1)
					{
						// The parentheses make the AND added below apply to both invoice columns.
						// Without them, AND would bind only to [合計請求].
						searchStr = "( [請求] <> '' OR [合計請求] <> '' )";
					}
					else
					{
						searchStr = "[見積] <> ''";
					}
					// Single quotes are doubled so the name stays one string literal in the Select
					// filter; A'B becomes 'A''B'.
					searchStr += String.Format(" AND [会社名] = '{0}'", strShortName.Replace("'", "''"));
				}
				else
				{
					if (iSelectType == 1)
					{
						searchStr = "[請求] <> '' OR [合計請求] <> ''";
					}
					else
					{
						searchStr = "[見積] <> ''";
					}
				}

				// 見つかった検索結果を一覧表に塗りこむ
				DataRow[] rs = dtHistory.Select(searchStr, "");

				// 見つかった伝票の数を知る
				int rsLen2 = rs.Length;
				if (rsLen2 == 0)
				{
					MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					continue;
				}

				// 抽出した結果を内部保持用リストに溜める
				System.Data.DataTable dt = new DataTable();
				dt.Columns.Add("発行日");
				dt.Columns.Add("取引先コード");
				dt.Columns.Add("取引先名");
				dt.Columns.Add("伝票番号");
				dt.Columns.Add("金額");

				List<string> alSheetPath = new List<string>();

				// 該当する伝票を１枚ずつ調べるループ
				decimal dGoukei = 0;
				// saveCount counts the rows added to dt, and alSheetPath gets exactly one path for
				// each of those rows.
				int saveCount = 0;
				for (int i = 0; i < rsLen2; i++)
				{
					string FileName = rs[i][0].ToString();
					string strFilesFolderPath = oLordeVex.GetFilesFolderPath();
					string oPath = oLordeVex.GetFilePath(strFilesFolderPath, FileName + ".EM1");

					if (File.Exists(oPath))
					{
						// 個別伝票データを読み込む
						TypeOfDocument5 TmpDocData = new TypeOfDocument5();

						object obj = oLordeVex.ReadFromBinaryFile(oPath);
						Type objType = obj.GetType();
						if (objType.Name == "TypeOfDocument")
						{
							TypeOfDocument TmpForm = (TypeOfDocument)obj;
							TypeOfDocument3 TmpForm3 = new TypeOfDocument3();
							TmpForm3 = oLordeVex.Change_TypeOfDocument3(TmpForm);
							TmpDocData = oLordeVex.Change_TypeOfDocument5(TmpForm3);
						}
						else if (objType.Name == "TypeOfDocument3")
						{
							TypeOfDocument3 TmpForm3 = (TypeOfDocument3)obj;
							TmpDocData = oLordeVex.Change_TypeOfDocument5(TmpForm3);
						}
						else
						{
							TmpDocData = (TypeOfDocument5)obj;
						}

						// 発行日
						string yy = TmpDocData.Transaction.Year;
						// 取引先コード
						string no = TmpDocData.Transaction.Code;
						// 取引先名
						string companyName = TmpDocData.Transaction.CompanyName;
						// 伝票番号
						string receiptNo = TmpDocData.Transaction.ReceiptNo;

						// 渡された日付範囲に発行日が合致しているか？
						DateTime dtCheck;
						if (!DateTime.TryParse(rs[i]["伝票日付"].ToString(), out dtCheck))
						{
							// 取引先を選ぶときと同じく、伝票日付が読めなければ請求/見積の日付で見る (どちらも読めなければ範囲外)
							DateTime.TryParse(rs[i][(iSelectType == 1) ? "請求" : "見積"].ToString(), out dtCheck);
						}
						if (dtStartDate <= dtCheck && dtCheck <= dtEndDate)
						{
							Keisan clsKeisan = new Keisan();
							decimal kurikoshi = 0;
							decimal okaiage = 0;
							decimal zei = 0;
							decimal seikyu = 0;
							// The figure shown as the amount and added to the total is the okaiage
							// value returned by ChangeTax.
							clsKeisan.ChangeTax(TmpDocData, EnvInfo, ref kurikoshi, ref okaiage, ref zei, ref seikyu);

							// 金額
							string goukei = String.Format("{0:N0}", okaiage);
							dGoukei += okaiage;

							// rowに代入
							DataRow row = dt.NewRow();
							row["発行日"] = yy;
							row["取引先コード"] = no;
							row["取引先名"] = companyName;
							row["伝票番号"] = receiptNo;
							row["金額"] = goukei;

							dt.Rows.Add(row);

							// alSheetPath stays in step with the rows of dt, so the row index
							// picked in the list maps to the same file path.
							alSheetPath.Add(oPath);
							saveCount++;
						}
					}
				}

				// データが１つでもあれば、明細一覧表のformを起動して印刷
				if (saveCount > 0)
				{
					// nSelIndex passes the last picked row back into each reopened list.
					int nSelIndex = 0;
					while (true)
					{
						using frmListShousai frmShousai = new frmListShousai();
						frmShousai.strGoukei = String.Format("{0:N0}", dGoukei);
						frmShousai.nType = iSelectType;
						frmShousai.dt = dt;
						frmShousai.nSelectIndex = nSelIndex;
						frmShousai.GridViewWidth = EnvInfo.ShousaiListWidth;

						// Any result other than OK ends the whole handler after the grid width is
						// stored in EnvInfo.
						if (frmShousai.ShowDialog() != System.Windows.Forms.DialogResult.OK)
						{
							EnvInfo.ShousaiListWidth = frmShousai.GridViewWidth;
							return;
						}

						nSelIndex = frmShousai.nSelectIndex;
						string CurFileName = alSheetPath[nSelIndex];

						EnvInfo.ShousaiListWidth = frmShousai.GridViewWidth;

						using FrmSyousai frm = new FrmSyousai();

						frm.StrCurFileName = CurFileName;

						// When the detail form closes, the loop reopens the result list with the
						// same dt and total.
						frm.ShowDialog();
					}
				}
				else
				{
					MessageBox.Show("指定条件のデータは見つかりませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		private void chkNoTax_CheckedChanged(object sender, System.EventArgs e) // SelectedIndexChangedだとロードした時に上書きされてしまいます
		{
			this.FlgDataLock = true;
			if (!this.FlgDataLock)
			{
				return;
			}

			int vidx = this.vScrollBar1.Value;

			// The loop finds which row's checkbox raised the event, colours that row's number
			// label red and the others black, and stores that row in index.
			index = -1;
			for (int i = 0; i < tbxBikous.Length; i++)
			{
				lblSeqs[i].ForeColor = System.Drawing.Color.Black;
				if (chkNoTax[i].Equals(((CheckBox)sender)))
				{
					lblSeqs[i].ForeColor = System.Drawing.Color.Red;
					this.index = i;
				}
			}

			// 税額をチェックして単価を算出
			if (chkNoTax[this.index].Checked)
			{
				DocData.Detail[vidx + this.index - 1].Tax = "";
			}
			else
			{
				if (DocData.PriceCalc.BaseTaxPercent == 0)
				{
					DocData.Detail[vidx + this.index - 1].Tax = "5";
				}
				else
				{
					DocData.Detail[vidx + this.index - 1].Tax = DocData.PriceCalc.BaseTaxPercent.ToString();
				}
			}
			// sumPrice recalculates the line at the same detail index just changed.
			sumPrice(vidx + this.index - 1);

		}
	}
}
