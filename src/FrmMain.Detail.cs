/*
 * Builds the main form's ten on-screen detail rows, loads the settings and the customer, history,
 * item and unit tables, and keeps the working document DocData in step with the screen. The scroll
 * bar's value is the 1-based detail number shown in the top row, so each row handler turns its
 * control's Tag (the display row) into a detail index as Value - 1 + Tag. Typing in a detail
 * control copies the screen into DocData at once. A change to a count or unit price also
 * recomputes that row's amount and then the totals through ChangeTax. Code-made screen writes are
 * wrapped in bFilling so that Data_TextChanged and ChangeTax ignore them and do not copy a
 * half-written screen back into DocData.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LordeVex
{
	/// <summary>
	/// メイン画面の状態、読込と明細行の表示・計算
	/// </summary>
	public partial class FrmMain
	{
		private const string cnNEW_HISTORY = "* 未保存 *";	// 未保存の伝票の履歴上の名前 (frmFileSave2 が同じ文字列を見る)
		/// <summary>
		/// Sizes the control arrays. AddControl and GetDocData index DocData.Detail from the top
		/// row up to ten past it, so Detail must hold at least Value - 1 + ROWS entries.
		/// </summary>
		private const int ROWS = 10;						// 画面に出す明細行の数

		private TypeOfDocument5 DocData;			// 作業中の伝票
		private TypeOfEnvironment6 EnvInfo;			// 環境設定
		private DataTable dtHistory = new DataTable();		// 履歴 (History.dat)
		private DataTable dtCustomer = new DataTable();		// 取引先 (Customer.dat)
		private DataTable dtItemList = new DataTable();		// 品目 (ItemList.dat)
		private DataTable dtUnitList = new DataTable();		// 単位 (UnitList.dat)
		private string StrCurFileName = cnNEW_HISTORY;		// 作業中のファイル名 (拡張子なし)
		private DataRow currectHistoryRow = null;			// 作業中ファイルの履歴行の写し
		private bool FlgDataLock = false;					// 編集が始まったら true
		private string chkYear = "", chkCode = "", chkName = "";	// 前回の保存・読込時の日付・コード・会社名
		private static string[,] LayoutLst;					// [フォルダ, 標準, サンプル]
		/// <summary>
		/// Display row 0 to 9, not a detail index. AddControl and Row_Enter paint this row's number
		/// red.
		/// </summary>
		private int index = 0;								// 現在の明細行 (表示行)
		private DateTime prev_time;							// 前回クリックの時刻
		private object prev_obj = null;						// 前回クリックのコントロール
		private int GouseiFormat = 0;						// 合計請求書の書式 (0:明細なし 1:明細あり)
		/// <summary>
		/// Both Data_TextChanged and ChangeTax return without doing anything while this is true.
		/// </summary>
		private bool bFilling = false;						// 画面へ書き込み中 (入力イベントを無視する)

		// 明細行のコントロール (表示行ごと)
		private Label[] lblSeqs = new Label[ROWS];
		private ComboBox[] cmbItems = new ComboBox[ROWS];
		private TextBox[] tbxCounts = new TextBox[ROWS];
		private ComboBox[] cmbUnits = new ComboBox[ROWS];
		private TextBox[] tbxUnitPrices = new TextBox[ROWS];
		private TextBox[] tbxPrices = new TextBox[ROWS];
		private TextBox[] tbxBikous = new TextBox[ROWS];
		private CheckBox[] chkNoTax = new CheckBox[ROWS];

		public FrmMain()
		{
			InitializeComponent();
			CreateRows();

			// Column sets are fixed here, before ReadFiles fills the tables.
			dtHistory.Columns.AddRange(Columns("ファイル名", "最終更新", "見積", "納品", "請求", "受領", "領収",
				"合計請求", "メモ", "会社名", "会社ID", "伝票日付", "合計金額"));
			dtCustomer.Columns.AddRange(Columns("コード", "会社名", "郵便番号", "住所1", "住所2", "TEL", "FAX",
				"所属", "担当者", "役職", "読み"));
			dtItemList.Columns.AddRange(Columns("コード", "品名", "数量", "単位", "単価", "備考"));
			dtUnitList.Columns.AddRange(Columns("単位"));

			LordeVexData oLordeVex = new LordeVexData();
			// EnvInfo gets its defaults first, and ReadFiles then reads it from the data folder.
			// CreateNewFile comes later because InitDocData and AddControl's column headings both
			// read it.
			EnvInfo = new TypeOfEnvironment6();
			oLordeVex.InitEnvData(ref EnvInfo);
			ReadFiles(true);
			// 伝票の保存先 (読出・保存の一覧が最初から探す)
			Directory.CreateDirectory(oLordeVex.GetFilesFolderPath());

			CreateNewFile(true);
			this.BackColor = EnvInfo.BackColor;
		}

		/// <summary>
		/// Makes one DataColumn per name, in the order given and with the default string type. For
		/// example, Columns("単位") gives a one-column set.
		/// </summary>
		private static DataColumn[] Columns(params string[] names)
		{
			DataColumn[] cols = new DataColumn[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				cols[i] = new DataColumn(names[i]);
			}
			return cols;
		}

		// 明細行のコントロールを作る
		private void CreateRows()
		{
			for (int i = 0; i < ROWS; i++)
			{
				// Rows are 26 pixels apart from y = 250, so row 0 sits at 250 and row 9 at 484.
				int y = 250 + 26 * i;
				lblSeqs[i] = new Label();
				lblSeqs[i].Location = new Point(10, y + 3);
				lblSeqs[i].Size = new Size(30, 18);
				lblSeqs[i].TextAlign = ContentAlignment.MiddleRight;
				cmbItems[i] = new ComboBox();
				cmbItems[i].SetBounds(42, y, 250, 23);
				// MouseDown is wired here rather than a double-click event, so the handler runs on
				// every press.
				cmbItems[i].MouseDown += new MouseEventHandler(cmbItem_MouseDoubleClick);
				tbxCounts[i] = NewPriceBox(294, y, 70);
				cmbUnits[i] = new ComboBox();
				cmbUnits[i].SetBounds(366, y, 60, 23);
				cmbUnits[i].DropDown += new EventHandler(cmbUnit_DropDown);
				tbxUnitPrices[i] = NewPriceBox(428, y, 100);
				tbxPrices[i] = new TextBox();
				tbxPrices[i].SetBounds(530, y, 110, 23);
				// The amount box is read-only and skipped by Tab. It is left out of the row array
				// below, so it gets no Tag and no Enter or TextChanged handler. In this code only
				// sumPrice and AddControl write it.
				tbxPrices[i].ReadOnly = true;
				tbxPrices[i].TabStop = false;
				tbxPrices[i].TextAlign = HorizontalAlignment.Right;
				tbxBikous[i] = new TextBox();
				tbxBikous[i].SetBounds(642, y, 150, 23);
				chkNoTax[i] = new CheckBox();
				chkNoTax[i].SetBounds(815, y, 40, 23);
				chkNoTax[i].CheckedChanged += new EventHandler(chkNoTax_CheckedChanged);

				Control[] row = { cmbItems[i], tbxCounts[i], cmbUnits[i], tbxUnitPrices[i], tbxBikous[i], chkNoTax[i] };
				for (int j = 0; j < row.Length; j++)
				{
					// Tag holds the display row that every handler maps back to a detail index.
					row[j].Tag = i;
					// Tab order runs across a row and then down. Row 2's item combo is 220 and its
					// check box 225, and row 3 starts at 230, so the step of ten keeps the rows
					// apart.
					row[j].TabIndex = 200 + i * 10 + j;
					row[j].Enter += new EventHandler(Row_Enter);
					// The check box has its own CheckedChanged handler and takes no part in the
					// screen-to-DocData copy.
					if (!(row[j] is CheckBox))
					{
						row[j].TextChanged += new EventHandler(Data_TextChanged);
					}
				}
				this.Controls.Add(lblSeqs[i]);
				this.Controls.AddRange(row);
				this.Controls.Add(tbxPrices[i]);
			}
		}

		/// <summary>
		/// Used for the count and unit price boxes. On leaving, Price_Leave recomputes the row
		/// amount.
		/// </summary>
		private TextBox NewPriceBox(int x, int y, int width)
		{
			TextBox tbx = new TextBox();
			tbx.SetBounds(x, y, width, 23);
			tbx.TextAlign = HorizontalAlignment.Right;
			tbx.Enter += new EventHandler(PriceTextBox_Enter);
			tbx.Leave += new EventHandler(Price_Leave);
			return tbx;
		}

		/// <summary>
		/// データフォルダから環境設定、取引先、履歴、品目、単位を読み込む (保存と同じパスで)
		/// </summary>
		private void ReadFiles(bool bInit)
		{
			LordeVexData oLordeVex = new LordeVexData();
			string strFolder = oLordeVex.GetDataFolderPath();

			// EnvInfo is read before the tables, and all four tables come from the same data
			// folder.
			oLordeVex.ReadEnvData(ref EnvInfo);

			// 読み直しで行が重ならないよう空にしてから読む
			dtCustomer.Clear();
			dtHistory.Clear();
			dtItemList.Clear();
			dtUnitList.Clear();
			oLordeVex.ReadCsvToDt(strFolder + @"\Customer.dat", ref dtCustomer);
			oLordeVex.ReadCsvToDt(strFolder + @"\History.dat", ref dtHistory);
			oLordeVex.ReadCsvToDt(strFolder + @"\ItemList.dat", ref dtItemList);
			oLordeVex.ReadCsvToDt(strFolder + @"\UnitList.dat", ref dtUnitList);
		}

		/// <summary>
		/// 新しい伝票にする
		/// </summary>
		private void CreateNewFile(bool bClear)
		{
			// Gives a fresh DocData from the current settings. The header is then shown, the view
			// goes back to detail 1 and the totals are recalculated.
			new LordeVexData().InitDocData(ref DocData, ref EnvInfo);
			StrCurFileName = cnNEW_HISTORY;
			SetDocData();
			// Setting Value to 1 raises ValueChanged only when it was not already 1, so
			// AddControl(1) is called anyway to redraw the rows.
			vScrollBar1.Value = 1;
			AddControl(1);
			// Runs after SetDocData and AddControl have cleared bFilling, so it is not skipped.
			ChangeTax();
		}

		/// <summary>
		/// 伝票の見出しと前回請求額・入金額を画面に出す
		/// </summary>
		private void SetDocData()
		{
			LordeVexData oLordeVex = new LordeVexData();
			// Header writes happen under bFilling so that the screen is not copied back while half
			// filled.
			bFilling = true;
			tbxTransDate.Text = DocData.Transaction.Year;
			tbxCode.Text = DocData.Transaction.Code;
			tbxReceiptNo.Text = DocData.Transaction.ReceiptNo;
			tbxPost.Text = DocData.Transaction.Post;
			tbxAddr1.Text = DocData.Transaction.Addr1;
			tbxAddr2.Text = DocData.Transaction.Addr2;
			tbxCompanyName.Text = DocData.Transaction.CompanyName;
			cmbKeisho.Text = DocData.Transaction.Keisho;
			tbxTelNo.Text = DocData.Transaction.TelNo;
			tbxFaxNo.Text = DocData.Transaction.FaxNo;
			tbxBelong.Text = DocData.Transaction.Belong;
			tbxCustomerName.Text = DocData.Transaction.CustomerName;
			tbxPosition.Text = DocData.Transaction.Position;
			tbxKana.Text = DocData.Transaction.Kana;
			tbxUkewatashi.Text = DocData.Transaction.TransDate;
			tbxNonyu.Text = DocData.Transaction.TransPlace;
			tbxShiharai.Text = DocData.Transaction.Precondition;
			tbxYoukou.Text = DocData.Transaction.Expire;
			chkUkewatashi.Checked = DocData.Transaction.isPrtTransDate;
			chkNonyu.Checked = DocData.Transaction.isPrtTransPlace;
			chkShiharai.Checked = DocData.Transaction.isPrtPrecondition;
			chkYoukou.Checked = DocData.Transaction.isPrtExpire;
			tbxNote1.Text = DocData.Transaction.Note1;
			tbxNote2.Text = DocData.Transaction.Note2;
			tbxBeforeClaimed.Text = oLordeVex.FormatNumberStringFromDecimal(DocData.PriceCalc.BeforeClaimed, 17, 0);
			tbxBeforeReceived.Text = oLordeVex.FormatNumberStringFromDecimal(DocData.PriceCalc.BeforeReceived, 17, 0);
			bFilling = false;

			// 保存時に日付・コード・会社名が変わったかを見るための控え
			chkYear = tbxTransDate.Text;
			chkCode = tbxCode.Text;
			chkName = tbxCompanyName.Text;
		}

		/// <summary>
		/// 画面の内容を伝票に取り込む (税率は chkNoTax と税率更新が直接書く)
		/// </summary>
		private void GetDocData()
		{
			LordeVexData oLordeVex = new LordeVexData();
			DocData.Transaction.Year = tbxTransDate.Text;
			DocData.Transaction.Code = tbxCode.Text;
			DocData.Transaction.ReceiptNo = tbxReceiptNo.Text;
			DocData.Transaction.Post = tbxPost.Text;
			DocData.Transaction.Addr1 = tbxAddr1.Text;
			DocData.Transaction.Addr2 = tbxAddr2.Text;
			DocData.Transaction.CompanyName = tbxCompanyName.Text;
			DocData.Transaction.Keisho = cmbKeisho.Text;
			DocData.Transaction.TelNo = tbxTelNo.Text;
			DocData.Transaction.FaxNo = tbxFaxNo.Text;
			DocData.Transaction.Belong = tbxBelong.Text;
			DocData.Transaction.CustomerName = tbxCustomerName.Text;
			DocData.Transaction.Position = tbxPosition.Text;
			DocData.Transaction.Kana = tbxKana.Text;
			DocData.Transaction.TransDate = tbxUkewatashi.Text;
			DocData.Transaction.TransPlace = tbxNonyu.Text;
			DocData.Transaction.Precondition = tbxShiharai.Text;
			DocData.Transaction.Expire = tbxYoukou.Text;
			DocData.Transaction.isPrtTransDate = chkUkewatashi.Checked;
			DocData.Transaction.isPrtTransPlace = chkNonyu.Checked;
			DocData.Transaction.isPrtPrecondition = chkShiharai.Checked;
			DocData.Transaction.isPrtExpire = chkYoukou.Checked;
			DocData.Transaction.Note1 = tbxNote1.Text;
			DocData.Transaction.Note2 = tbxNote2.Text;
			DocData.PriceCalc.BeforeClaimed = oLordeVex.StrToDec(tbxBeforeClaimed.Text, 17);
			DocData.PriceCalc.BeforeReceived = oLordeVex.StrToDec(tbxBeforeReceived.Text, 17);

			// Only the ten visible rows are copied back, at the scroll offset, and the amount is
			// copied from the screen too. With Value 5, row 0 goes to Detail[4] and row 9 to
			// Detail[13]. Off-screen details stay as they are.
			for (int i = 0; i < ROWS; i++)
			{
				int idx = vScrollBar1.Value - 1 + i;
				DocData.Detail[idx].ItemName = cmbItems[i].Text;
				DocData.Detail[idx].Count = tbxCounts[i].Text;
				DocData.Detail[idx].Unit = cmbUnits[i].Text;
				DocData.Detail[idx].UnitPrice = tbxUnitPrices[i].Text;
				DocData.Detail[idx].Price = tbxPrices[i].Text;
				DocData.Detail[idx].Note = tbxBikous[i].Text;
			}
		}

		/// <summary>
		/// 明細 iSetNo 行目からを表示行に出す (見出しは環境設定から)
		/// </summary>
		private void AddControl(int iSetNo)
		{
			// Headings are refreshed from EnvInfo on each call, so a settings change shows on the
			// next scroll or new document.
			lblHinmei.Text = EnvInfo.titleHinmei;
			lblSuryo.Text = EnvInfo.titleSuryo;
			lblTani.Text = EnvInfo.titleTani;
			lblTanka.Text = EnvInfo.titleTanka;
			lblKingaku.Text = EnvInfo.titleKingaku;
			lblBikou.Text = EnvInfo.titlebikou;
			chkUkewatashi.Text = EnvInfo.titleUkewatashi;
			chkNonyu.Text = EnvInfo.titleNonyu;
			chkShiharai.Text = EnvInfo.titleShiharai;
			chkYoukou.Text = EnvInfo.titleYoukou;

			bFilling = true;
			for (int i = 0; i < ROWS; i++)
			{
				// iSetNo is 1-based: AddControl(1) shows Detail[0] to Detail[9], numbered 1 to 10.
				TypeOfTransactionDetail5 detail = DocData.Detail[iSetNo - 1 + i];
				lblSeqs[i].Text = (iSetNo + i).ToString();
				lblSeqs[i].ForeColor = (i == index) ? Color.Red : Color.Black;
				cmbItems[i].Text = detail.ItemName;
				tbxCounts[i].Text = detail.Count;
				cmbUnits[i].Text = detail.Unit;
				tbxUnitPrices[i].Text = detail.UnitPrice;
				tbxPrices[i].Text = detail.Price;
				tbxBikous[i].Text = detail.Note;
				// 表示で行の税率を書き換えないよう外しておく
				chkNoTax[i].CheckedChanged -= new EventHandler(chkNoTax_CheckedChanged);
				// The box is checked exactly when the row's Tax string is empty.
				chkNoTax[i].Checked = (detail.Tax == "");
				chkNoTax[i].CheckedChanged += new EventHandler(chkNoTax_CheckedChanged);
			}
			bFilling = false;
		}

		/// <summary>
		/// 明細 idx の金額 = 数量 × 単価 (環境設定の端数処理で整数に)
		/// </summary>
		private void sumPrice(int idx)
		{
			CalcPrice(idx);
			// Turns the detail index back into a display row. An off-screen detail, such as idx 12
			// with Value 1, which gives row 12, has its amount updated in DocData only.
			int row = idx - (vScrollBar1.Value - 1);
			if (0 <= row && row < ROWS)
			{
				bFilling = true;
				tbxPrices[row].Text = DocData.Detail[idx].Price;
				bFilling = false;
			}
			// Totals are redone even when the row is off screen.
			ChangeTax();
		}

		/// <summary>
		/// 全明細の金額を計算し直す (端数処理の変更時)
		/// </summary>
		private void RecalcAllPrice()
		{
			// Only the amounts in DocData change. The rows and totals on screen are not redrawn
			// here.
			for (int i = 0; i < DocData.Detail.Length; i++)
			{
				CalcPrice(i);
			}
		}

		private void CalcPrice(int idx)
		{
			LordeVexData oLordeVex = new LordeVexData();
			// The amount is count times unit price before rounding to a whole number.
			decimal price = oLordeVex.StrToDec(DocData.Detail[idx].Count, 17) * oLordeVex.StrToDec(DocData.Detail[idx].UnitPrice, 17);
			// With 3 × 33.5 = 100.5, RoundOff gives 101 because halves go away from zero, RoundUp
			// gives 101, and the default truncation gives 100. RoundUp moves away from zero, so
			// -100.5 becomes -101. Truncation moves toward zero, so -100.5 becomes -100.
			switch (EnvInfo.PriceRound)
			{
				case RoundProcessing.RoundOff:
					price = Math.Round(price, 0, MidpointRounding.AwayFromZero);
					break;
				case RoundProcessing.RoundUp:
					price = (price < 0) ? Math.Floor(price) : Math.Ceiling(price);
					break;
				default:
					price = Math.Truncate(price);
					break;
			}
			DocData.Detail[idx].Price = oLordeVex.FormatNumberStringFromDecimal(price, 17, 0);
		}

		/// <summary>
		/// 小計・消費税・請求額 (前回請求額 − 入金額 を含む) を計算して表示する
		/// </summary>
		private void ChangeTax()
		{
			if (bFilling)
			{
				return;
			}
			LordeVexData oLordeVex = new LordeVexData();
			// The two boxes are read first so that the calculation uses what is on screen, even
			// before DocData has been updated from them.
			DocData.PriceCalc.BeforeClaimed = oLordeVex.StrToDec(tbxBeforeClaimed.Text, 17);
			DocData.PriceCalc.BeforeReceived = oLordeVex.StrToDec(tbxBeforeReceived.Text, 17);

			decimal carry = 0, subtotal = 0, tax = 0, claim = 0;
			new Keisan().ChangeTax(DocData, EnvInfo, ref carry, ref subtotal, ref tax, ref claim);

			// Results are written under bFilling, so ChangeTax's own guard ignores any change
			// event these writes raise.
			bFilling = true;
			tbxSmallSum.Text = oLordeVex.FormatNumberStringFromDecimal(subtotal, 17, 0);
			tbxTax.Text = oLordeVex.FormatNumberStringFromDecimal(tax, 17, 0);
			tbx_Claim.Text = oLordeVex.FormatNumberStringFromDecimal(claim, 17, 0);
			bFilling = false;
		}

		/// <summary>
		/// Event-handler form of ChangeTax, for wiring to control events.
		/// </summary>
		private void ChangeTax(object sender, EventArgs e)
		{
			ChangeTax();
		}

		private static int GetDoubleClickTime()
		{
			// Returns the system double-click interval in milliseconds.
			return SystemInformation.DoubleClickTime;
		}

		// 入力はそのまま伝票に入れる (印刷ボタンは画面を読まずに DocData を渡す)
		// 数量・単価が変わればその行の金額と合計も (品目選択の単価を含む)
		private void Data_TextChanged(object sender, EventArgs e)
		{
			if (!bFilling)
			{
				// Each keystroke copies the whole header and the visible rows into DocData, so
				// scrolling away loses nothing.
				GetDocData();
				// Only the count and unit price boxes trigger a recalculation. Item, unit and note
				// changes just update DocData.
				if (Array.IndexOf(tbxCounts, sender) >= 0 || Array.IndexOf(tbxUnitPrices, sender) >= 0)
				{
					sumPrice(vScrollBar1.Value - 1 + (int)((Control)sender).Tag);
				}
			}
		}

		private void vScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			// Redraws the rows from the new top detail. Edits already went into DocData while
			// typing.
			AddControl(vScrollBar1.Value);
		}

		// 入った行を現在行にする (品目選択が使う)
		private void Row_Enter(object sender, EventArgs e)
		{
			index = (int)((Control)sender).Tag;
			for (int i = 0; i < ROWS; i++)
			{
				lblSeqs[i].ForeColor = (i == index) ? Color.Red : Color.Black;
			}
		}

		private void Price_Leave(object sender, EventArgs e)
		{
			// Also recomputes the row when focus leaves a count or unit price box, even if the
			// text did not change.
			sumPrice(vScrollBar1.Value - 1 + (int)((Control)sender).Tag);
		}

		// 単位の候補は単位リストから
		private void cmbUnit_DropDown(object sender, EventArgs e)
		{
			// The list is rebuilt from column 0 of dtUnitList on every drop-down, so units
			// reloaded by ReadFiles show at once. The typed text is saved and put back around the
			// rebuild.
			ComboBox cmb = (ComboBox)sender;
			string strUnit = cmb.Text;
			cmb.Items.Clear();
			foreach (DataRow row in dtUnitList.Rows)
			{
				cmb.Items.Add(row[0].ToString());
			}
			cmb.Text = strUnit;
		}
	}
}
