namespace LordeVex
{
    partial class FrmMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbxTransDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxReceiptNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxPost = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxTelNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxFaxNo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxAddr1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxAddr2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxCompanyName = new System.Windows.Forms.TextBox();
            this.cmbKeisho = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbxBelong = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbxPosition = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbxCustomerName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbxKana = new System.Windows.Forms.TextBox();
            this.chkUkewatashi = new System.Windows.Forms.CheckBox();
            this.tbxUkewatashi = new System.Windows.Forms.TextBox();
            this.chkNonyu = new System.Windows.Forms.CheckBox();
            this.tbxNonyu = new System.Windows.Forms.TextBox();
            this.chkShiharai = new System.Windows.Forms.CheckBox();
            this.tbxShiharai = new System.Windows.Forms.TextBox();
            this.chkYoukou = new System.Windows.Forms.CheckBox();
            this.tbxYoukou = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxNote1 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxNote2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lblHinmei = new System.Windows.Forms.Label();
            this.lblSuryo = new System.Windows.Forms.Label();
            this.lblTani = new System.Windows.Forms.Label();
            this.lblTanka = new System.Windows.Forms.Label();
            this.lblKingaku = new System.Windows.Forms.Label();
            this.lblBikou = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.label18 = new System.Windows.Forms.Label();
            this.tbxBeforeClaimed = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbxBeforeReceived = new System.Windows.Forms.TextBox();
            this.button_Tax = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.tbxSmallSum = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbxTax = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbx_Claim = new System.Windows.Forms.TextBox();
            this.btnPrt01 = new System.Windows.Forms.Button();
            this.btnPrt02 = new System.Windows.Forms.Button();
            this.btnPrt03 = new System.Windows.Forms.Button();
            this.btnPrt04 = new System.Windows.Forms.Button();
            this.btnPrt05 = new System.Windows.Forms.Button();
            this.btnPrt06 = new System.Windows.Forms.Button();
            this.btnPrt10 = new System.Windows.Forms.Button();
            this.btnReadGousei = new System.Windows.Forms.Button();
            this.btnPrt30 = new System.Windows.Forms.Button();
            this.btnPrt40 = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnSetPersonal = new System.Windows.Forms.Button();
            this.btnSetEnv = new System.Windows.Forms.Button();
            this.btnSetCustomer = new System.Windows.Forms.Button();
            this.btnItemList = new System.Windows.Forms.Button();
            this.btnHistoryList = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnLayout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "日付";
            // 
            // tbxTransDate
            // 
            this.tbxTransDate.Location = new System.Drawing.Point(60, 10);
            this.tbxTransDate.Name = "tbxTransDate";
            this.tbxTransDate.Size = new System.Drawing.Size(160, 23);
            this.tbxTransDate.TabIndex = 1;
            this.tbxTransDate.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(230, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "コード";
            // 
            // tbxCode
            // 
            this.tbxCode.Location = new System.Drawing.Point(280, 10);
            this.tbxCode.Name = "tbxCode";
            this.tbxCode.Size = new System.Drawing.Size(110, 23);
            this.tbxCode.TabIndex = 3;
            this.tbxCode.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(400, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "No.";
            // 
            // tbxReceiptNo
            // 
            this.tbxReceiptNo.Location = new System.Drawing.Point(430, 10);
            this.tbxReceiptNo.Name = "tbxReceiptNo";
            this.tbxReceiptNo.Size = new System.Drawing.Size(100, 23);
            this.tbxReceiptNo.TabIndex = 5;
            this.tbxReceiptNo.TextChanged += new System.EventHandler(this.Data_TextChanged);
            this.tbxReceiptNo.Leave += new System.EventHandler(this.tbxReceiptNo_Leave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "〒";
            // 
            // tbxPost
            // 
            this.tbxPost.Location = new System.Drawing.Point(60, 40);
            this.tbxPost.Name = "tbxPost";
            this.tbxPost.Size = new System.Drawing.Size(90, 23);
            this.tbxPost.TabIndex = 7;
            this.tbxPost.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(160, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 18);
            this.label5.TabIndex = 8;
            this.label5.Text = "TEL";
            // 
            // tbxTelNo
            // 
            this.tbxTelNo.Location = new System.Drawing.Point(195, 40);
            this.tbxTelNo.Name = "tbxTelNo";
            this.tbxTelNo.Size = new System.Drawing.Size(140, 23);
            this.tbxTelNo.TabIndex = 9;
            this.tbxTelNo.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(345, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 18);
            this.label6.TabIndex = 10;
            this.label6.Text = "FAX";
            // 
            // tbxFaxNo
            // 
            this.tbxFaxNo.Location = new System.Drawing.Point(380, 40);
            this.tbxFaxNo.Name = "tbxFaxNo";
            this.tbxFaxNo.Size = new System.Drawing.Size(140, 23);
            this.tbxFaxNo.TabIndex = 11;
            this.tbxFaxNo.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 18);
            this.label7.TabIndex = 12;
            this.label7.Text = "住所1";
            // 
            // tbxAddr1
            // 
            this.tbxAddr1.Location = new System.Drawing.Point(60, 70);
            this.tbxAddr1.Name = "tbxAddr1";
            this.tbxAddr1.Size = new System.Drawing.Size(460, 23);
            this.tbxAddr1.TabIndex = 13;
            this.tbxAddr1.TextChanged += new System.EventHandler(this.Data_TextChanged);
            this.tbxAddr1.Leave += new System.EventHandler(this.tbxAddr1_Leave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 18);
            this.label8.TabIndex = 14;
            this.label8.Text = "住所2";
            // 
            // tbxAddr2
            // 
            this.tbxAddr2.Location = new System.Drawing.Point(60, 100);
            this.tbxAddr2.Name = "tbxAddr2";
            this.tbxAddr2.Size = new System.Drawing.Size(460, 23);
            this.tbxAddr2.TabIndex = 15;
            this.tbxAddr2.TextChanged += new System.EventHandler(this.Data_TextChanged);
            this.tbxAddr2.Leave += new System.EventHandler(this.tbxAddr2_Leave);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 133);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 18);
            this.label9.TabIndex = 16;
            this.label9.Text = "会社名";
            // 
            // tbxCompanyName
            // 
            this.tbxCompanyName.Location = new System.Drawing.Point(60, 130);
            this.tbxCompanyName.Name = "tbxCompanyName";
            this.tbxCompanyName.Size = new System.Drawing.Size(390, 23);
            this.tbxCompanyName.TabIndex = 17;
            this.tbxCompanyName.TextChanged += new System.EventHandler(this.Data_TextChanged);
            this.tbxCompanyName.Leave += new System.EventHandler(this.tbxCompanyName_Leave);
            // 
            // cmbKeisho
            // 
            this.cmbKeisho.Items.AddRange(new object[] {
            "御中",
            "様"});
            this.cmbKeisho.Location = new System.Drawing.Point(456, 130);
            this.cmbKeisho.Name = "cmbKeisho";
            this.cmbKeisho.Size = new System.Drawing.Size(64, 23);
            this.cmbKeisho.TabIndex = 18;
            this.cmbKeisho.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 163);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 18);
            this.label10.TabIndex = 19;
            this.label10.Text = "所属";
            // 
            // tbxBelong
            // 
            this.tbxBelong.Location = new System.Drawing.Point(60, 160);
            this.tbxBelong.Name = "tbxBelong";
            this.tbxBelong.Size = new System.Drawing.Size(200, 23);
            this.tbxBelong.TabIndex = 20;
            this.tbxBelong.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(270, 163);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 18);
            this.label11.TabIndex = 21;
            this.label11.Text = "役職";
            // 
            // tbxPosition
            // 
            this.tbxPosition.Location = new System.Drawing.Point(310, 160);
            this.tbxPosition.Name = "tbxPosition";
            this.tbxPosition.Size = new System.Drawing.Size(140, 23);
            this.tbxPosition.TabIndex = 22;
            this.tbxPosition.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 193);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 18);
            this.label12.TabIndex = 23;
            this.label12.Text = "担当者";
            // 
            // tbxCustomerName
            // 
            this.tbxCustomerName.Location = new System.Drawing.Point(60, 190);
            this.tbxCustomerName.Name = "tbxCustomerName";
            this.tbxCustomerName.Size = new System.Drawing.Size(200, 23);
            this.tbxCustomerName.TabIndex = 24;
            this.tbxCustomerName.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(270, 193);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 18);
            this.label13.TabIndex = 25;
            this.label13.Text = "読み";
            // 
            // tbxKana
            // 
            this.tbxKana.Location = new System.Drawing.Point(310, 190);
            this.tbxKana.Name = "tbxKana";
            this.tbxKana.Size = new System.Drawing.Size(210, 23);
            this.tbxKana.TabIndex = 26;
            this.tbxKana.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // chkUkewatashi
            // 
            this.chkUkewatashi.Location = new System.Drawing.Point(540, 12);
            this.chkUkewatashi.Name = "chkUkewatashi";
            this.chkUkewatashi.Size = new System.Drawing.Size(100, 20);
            this.chkUkewatashi.TabIndex = 27;
            this.chkUkewatashi.Text = "受渡期日";
            this.chkUkewatashi.CheckedChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // tbxUkewatashi
            // 
            this.tbxUkewatashi.Location = new System.Drawing.Point(645, 10);
            this.tbxUkewatashi.Name = "tbxUkewatashi";
            this.tbxUkewatashi.Size = new System.Drawing.Size(220, 23);
            this.tbxUkewatashi.TabIndex = 28;
            this.tbxUkewatashi.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // chkNonyu
            // 
            this.chkNonyu.Location = new System.Drawing.Point(540, 42);
            this.chkNonyu.Name = "chkNonyu";
            this.chkNonyu.Size = new System.Drawing.Size(100, 20);
            this.chkNonyu.TabIndex = 29;
            this.chkNonyu.Text = "納入場所";
            this.chkNonyu.CheckedChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // tbxNonyu
            // 
            this.tbxNonyu.Location = new System.Drawing.Point(645, 40);
            this.tbxNonyu.Name = "tbxNonyu";
            this.tbxNonyu.Size = new System.Drawing.Size(220, 23);
            this.tbxNonyu.TabIndex = 30;
            this.tbxNonyu.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // chkShiharai
            // 
            this.chkShiharai.Location = new System.Drawing.Point(540, 72);
            this.chkShiharai.Name = "chkShiharai";
            this.chkShiharai.Size = new System.Drawing.Size(100, 20);
            this.chkShiharai.TabIndex = 31;
            this.chkShiharai.Text = "支払条件";
            this.chkShiharai.CheckedChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // tbxShiharai
            // 
            this.tbxShiharai.Location = new System.Drawing.Point(645, 70);
            this.tbxShiharai.Name = "tbxShiharai";
            this.tbxShiharai.Size = new System.Drawing.Size(220, 23);
            this.tbxShiharai.TabIndex = 32;
            this.tbxShiharai.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // chkYoukou
            // 
            this.chkYoukou.Location = new System.Drawing.Point(540, 102);
            this.chkYoukou.Name = "chkYoukou";
            this.chkYoukou.Size = new System.Drawing.Size(100, 20);
            this.chkYoukou.TabIndex = 33;
            this.chkYoukou.Text = "有効期限";
            this.chkYoukou.CheckedChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // tbxYoukou
            // 
            this.tbxYoukou.Location = new System.Drawing.Point(645, 100);
            this.tbxYoukou.Name = "tbxYoukou";
            this.tbxYoukou.Size = new System.Drawing.Size(220, 23);
            this.tbxYoukou.TabIndex = 34;
            this.tbxYoukou.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(540, 133);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 18);
            this.label14.TabIndex = 35;
            this.label14.Text = "備考";
            // 
            // tbxNote1
            // 
            this.tbxNote1.Location = new System.Drawing.Point(645, 130);
            this.tbxNote1.Name = "tbxNote1";
            this.tbxNote1.Size = new System.Drawing.Size(220, 23);
            this.tbxNote1.TabIndex = 36;
            this.tbxNote1.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(540, 163);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 18);
            this.label15.TabIndex = 37;
            this.label15.Text = "合計請求の備考";
            // 
            // tbxNote2
            // 
            this.tbxNote2.Location = new System.Drawing.Point(645, 160);
            this.tbxNote2.Name = "tbxNote2";
            this.tbxNote2.Size = new System.Drawing.Size(220, 23);
            this.tbxNote2.TabIndex = 38;
            this.tbxNote2.TextChanged += new System.EventHandler(this.Data_TextChanged);
            // 
            // label16
            // 
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label16.Location = new System.Drawing.Point(10, 228);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(30, 18);
            this.label16.TabIndex = 39;
            this.label16.Text = "No.";
            // 
            // lblHinmei
            // 
            this.lblHinmei.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHinmei.Location = new System.Drawing.Point(42, 228);
            this.lblHinmei.Name = "lblHinmei";
            this.lblHinmei.Size = new System.Drawing.Size(250, 18);
            this.lblHinmei.TabIndex = 40;
            this.lblHinmei.Text = "品名";
            // 
            // lblSuryo
            // 
            this.lblSuryo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSuryo.Location = new System.Drawing.Point(294, 228);
            this.lblSuryo.Name = "lblSuryo";
            this.lblSuryo.Size = new System.Drawing.Size(70, 18);
            this.lblSuryo.TabIndex = 41;
            this.lblSuryo.Text = "数量";
            // 
            // lblTani
            // 
            this.lblTani.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTani.Location = new System.Drawing.Point(366, 228);
            this.lblTani.Name = "lblTani";
            this.lblTani.Size = new System.Drawing.Size(60, 18);
            this.lblTani.TabIndex = 42;
            this.lblTani.Text = "単位";
            // 
            // lblTanka
            // 
            this.lblTanka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTanka.Location = new System.Drawing.Point(428, 228);
            this.lblTanka.Name = "lblTanka";
            this.lblTanka.Size = new System.Drawing.Size(100, 18);
            this.lblTanka.TabIndex = 43;
            this.lblTanka.Text = "単価";
            // 
            // lblKingaku
            // 
            this.lblKingaku.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblKingaku.Location = new System.Drawing.Point(530, 228);
            this.lblKingaku.Name = "lblKingaku";
            this.lblKingaku.Size = new System.Drawing.Size(110, 18);
            this.lblKingaku.TabIndex = 44;
            this.lblKingaku.Text = "金額";
            // 
            // lblBikou
            // 
            this.lblBikou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBikou.Location = new System.Drawing.Point(642, 228);
            this.lblBikou.Name = "lblBikou";
            this.lblBikou.Size = new System.Drawing.Size(150, 18);
            this.lblBikou.TabIndex = 45;
            this.lblBikou.Text = "備考";
            // 
            // label17
            // 
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label17.Location = new System.Drawing.Point(796, 228);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 18);
            this.label17.TabIndex = 46;
            this.label17.Text = "非課税";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 10;
            this.vScrollBar1.Maximum = 100;
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Value = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(858, 250);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 260);
            this.vScrollBar1.TabIndex = 47;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 528);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 18);
            this.label18.TabIndex = 48;
            this.label18.Text = "前回請求額";
            // 
            // tbxBeforeClaimed
            // 
            this.tbxBeforeClaimed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxBeforeClaimed.Location = new System.Drawing.Point(90, 525);
            this.tbxBeforeClaimed.Name = "tbxBeforeClaimed";
            this.tbxBeforeClaimed.Size = new System.Drawing.Size(130, 23);
            this.tbxBeforeClaimed.TabIndex = 349;
            this.tbxBeforeClaimed.Enter += new System.EventHandler(this.PriceTextBox_Enter);
            this.tbxBeforeClaimed.Leave += new System.EventHandler(this.tbx_Claim_Leave);
            this.tbxBeforeClaimed.TextChanged += new System.EventHandler(this.Data_TextChanged);
            this.tbxBeforeClaimed.TextChanged += new System.EventHandler(this.ChangeTax);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(235, 528);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 18);
            this.label19.TabIndex = 350;
            this.label19.Text = "入金額";
            // 
            // tbxBeforeReceived
            // 
            this.tbxBeforeReceived.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxBeforeReceived.Location = new System.Drawing.Point(295, 525);
            this.tbxBeforeReceived.Name = "tbxBeforeReceived";
            this.tbxBeforeReceived.Size = new System.Drawing.Size(130, 23);
            this.tbxBeforeReceived.TabIndex = 351;
            this.tbxBeforeReceived.Enter += new System.EventHandler(this.PriceTextBox_Enter);
            this.tbxBeforeReceived.Leave += new System.EventHandler(this.tbx_Claim_Leave);
            this.tbxBeforeReceived.TextChanged += new System.EventHandler(this.Data_TextChanged);
            this.tbxBeforeReceived.TextChanged += new System.EventHandler(this.ChangeTax);
            // 
            // button_Tax
            // 
            this.button_Tax.UseVisualStyleBackColor = true;
            this.button_Tax.Location = new System.Drawing.Point(445, 522);
            this.button_Tax.Name = "button_Tax";
            this.button_Tax.Size = new System.Drawing.Size(100, 28);
            this.button_Tax.TabIndex = 352;
            this.button_Tax.Text = "税率更新";
            this.button_Tax.Click += new System.EventHandler(this.button_Tax_Click);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 558);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 18);
            this.label20.TabIndex = 353;
            this.label20.Text = "小計";
            // 
            // tbxSmallSum
            // 
            this.tbxSmallSum.ReadOnly = true;
            this.tbxSmallSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxSmallSum.Location = new System.Drawing.Point(90, 555);
            this.tbxSmallSum.Name = "tbxSmallSum";
            this.tbxSmallSum.Size = new System.Drawing.Size(130, 23);
            this.tbxSmallSum.TabIndex = 354;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(235, 558);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 18);
            this.label21.TabIndex = 355;
            this.label21.Text = "消費税";
            // 
            // tbxTax
            // 
            this.tbxTax.ReadOnly = true;
            this.tbxTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxTax.Location = new System.Drawing.Point(295, 555);
            this.tbxTax.Name = "tbxTax";
            this.tbxTax.Size = new System.Drawing.Size(130, 23);
            this.tbxTax.TabIndex = 356;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(445, 558);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 18);
            this.label22.TabIndex = 357;
            this.label22.Text = "請求額";
            // 
            // tbx_Claim
            // 
            this.tbx_Claim.ReadOnly = true;
            this.tbx_Claim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbx_Claim.Location = new System.Drawing.Point(505, 555);
            this.tbx_Claim.Name = "tbx_Claim";
            this.tbx_Claim.Size = new System.Drawing.Size(150, 23);
            this.tbx_Claim.TabIndex = 358;
            this.tbx_Claim.Leave += new System.EventHandler(this.tbx_Claim_Leave);
            // 
            // btnPrt01
            // 
            this.btnPrt01.Image = global::LordeVex.Properties.Resources.btn_mitsumori2b;
            this.btnPrt01.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrt01.UseVisualStyleBackColor = true;
            this.btnPrt01.Location = new System.Drawing.Point(885, 10);
            this.btnPrt01.Name = "btnPrt01";
            this.btnPrt01.Size = new System.Drawing.Size(130, 40);
            this.btnPrt01.TabIndex = 359;
            this.btnPrt01.Text = "見積書";
            this.btnPrt01.Click += new System.EventHandler(this.btnPrt01_Click);
            this.btnPrt01.MouseEnter += new System.EventHandler(this.btnPrt01_MouseEnter);
            this.btnPrt01.MouseLeave += new System.EventHandler(this.btnPrt01_MouseLeave);
            // 
            // btnPrt02
            // 
            this.btnPrt02.Image = global::LordeVex.Properties.Resources.btn_nouhin2b;
            this.btnPrt02.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrt02.UseVisualStyleBackColor = true;
            this.btnPrt02.Location = new System.Drawing.Point(885, 56);
            this.btnPrt02.Name = "btnPrt02";
            this.btnPrt02.Size = new System.Drawing.Size(130, 40);
            this.btnPrt02.TabIndex = 360;
            this.btnPrt02.Text = "納品書";
            this.btnPrt02.Click += new System.EventHandler(this.btnPrt02_Click);
            this.btnPrt02.MouseEnter += new System.EventHandler(this.btnPrt02_MouseEnter);
            this.btnPrt02.MouseLeave += new System.EventHandler(this.btnPrt02_MouseLeave);
            // 
            // btnPrt03
            // 
            this.btnPrt03.Image = global::LordeVex.Properties.Resources.btn_seikyuu2b;
            this.btnPrt03.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrt03.UseVisualStyleBackColor = true;
            this.btnPrt03.Location = new System.Drawing.Point(885, 102);
            this.btnPrt03.Name = "btnPrt03";
            this.btnPrt03.Size = new System.Drawing.Size(130, 40);
            this.btnPrt03.TabIndex = 361;
            this.btnPrt03.Text = "請求書";
            this.btnPrt03.Click += new System.EventHandler(this.btnPrt03_Click);
            this.btnPrt03.MouseEnter += new System.EventHandler(this.btnPrt03_MouseEnter);
            this.btnPrt03.MouseLeave += new System.EventHandler(this.btnPrt03_MouseLeave);
            // 
            // btnPrt04
            // 
            this.btnPrt04.Image = global::LordeVex.Properties.Resources.btn_jyuryo2b;
            this.btnPrt04.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrt04.UseVisualStyleBackColor = true;
            this.btnPrt04.Location = new System.Drawing.Point(885, 148);
            this.btnPrt04.Name = "btnPrt04";
            this.btnPrt04.Size = new System.Drawing.Size(130, 40);
            this.btnPrt04.TabIndex = 362;
            this.btnPrt04.Text = "受領書";
            this.btnPrt04.Click += new System.EventHandler(this.btnPrt04_Click);
            this.btnPrt04.MouseEnter += new System.EventHandler(this.btnPrt04_MouseEnter);
            this.btnPrt04.MouseLeave += new System.EventHandler(this.btnPrt04_MouseLeave);
            // 
            // btnPrt05
            // 
            this.btnPrt05.Image = global::LordeVex.Properties.Resources.btn_cyumon2b;
            this.btnPrt05.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrt05.UseVisualStyleBackColor = true;
            this.btnPrt05.Location = new System.Drawing.Point(885, 194);
            this.btnPrt05.Name = "btnPrt05";
            this.btnPrt05.Size = new System.Drawing.Size(130, 40);
            this.btnPrt05.TabIndex = 363;
            this.btnPrt05.Text = "注文書";
            this.btnPrt05.Click += new System.EventHandler(this.btnPrt05_Click);
            this.btnPrt05.MouseEnter += new System.EventHandler(this.btnPrt05_MouseEnter);
            this.btnPrt05.MouseLeave += new System.EventHandler(this.btnPrt05_MouseLeave);
            // 
            // btnPrt06
            // 
            this.btnPrt06.Image = global::LordeVex.Properties.Resources.btn_hacyuu2b;
            this.btnPrt06.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrt06.UseVisualStyleBackColor = true;
            this.btnPrt06.Location = new System.Drawing.Point(885, 240);
            this.btnPrt06.Name = "btnPrt06";
            this.btnPrt06.Size = new System.Drawing.Size(130, 40);
            this.btnPrt06.TabIndex = 364;
            this.btnPrt06.Text = "発注書";
            this.btnPrt06.Click += new System.EventHandler(this.btnPrt06_Click);
            this.btnPrt06.MouseEnter += new System.EventHandler(this.btnPrt06_MouseEnter);
            this.btnPrt06.MouseLeave += new System.EventHandler(this.btnPrt06_MouseLeave);
            // 
            // btnPrt10
            // 
            this.btnPrt10.Image = global::LordeVex.Properties.Resources.btn_ryousyuu2b;
            this.btnPrt10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrt10.UseVisualStyleBackColor = true;
            this.btnPrt10.Location = new System.Drawing.Point(885, 286);
            this.btnPrt10.Name = "btnPrt10";
            this.btnPrt10.Size = new System.Drawing.Size(130, 40);
            this.btnPrt10.TabIndex = 365;
            this.btnPrt10.Text = "領収書";
            this.btnPrt10.Click += new System.EventHandler(this.btnPrt10_Click);
            this.btnPrt10.MouseEnter += new System.EventHandler(this.btnPrt10_MouseEnter);
            this.btnPrt10.MouseLeave += new System.EventHandler(this.btnPrt10_MouseLeave);
            // 
            // btnReadGousei
            // 
            this.btnReadGousei.Image = global::LordeVex.Properties.Resources.btn_goukei2b;
            this.btnReadGousei.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReadGousei.UseVisualStyleBackColor = true;
            this.btnReadGousei.Location = new System.Drawing.Point(885, 332);
            this.btnReadGousei.Name = "btnReadGousei";
            this.btnReadGousei.Size = new System.Drawing.Size(130, 40);
            this.btnReadGousei.TabIndex = 366;
            this.btnReadGousei.Text = "合計請求書";
            this.btnReadGousei.Click += new System.EventHandler(this.btnReadGousei_Click);
            this.btnReadGousei.MouseEnter += new System.EventHandler(this.btnReadGousei_MouseEnter);
            this.btnReadGousei.MouseLeave += new System.EventHandler(this.btnReadGousei_MouseLeave);
            // 
            // btnPrt30
            // 
            this.btnPrt30.Image = global::LordeVex.Properties.Resources.btn_atena2b;
            this.btnPrt30.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrt30.UseVisualStyleBackColor = true;
            this.btnPrt30.Location = new System.Drawing.Point(885, 378);
            this.btnPrt30.Name = "btnPrt30";
            this.btnPrt30.Size = new System.Drawing.Size(130, 40);
            this.btnPrt30.TabIndex = 367;
            this.btnPrt30.Text = "宛名・FAX";
            this.btnPrt30.Click += new System.EventHandler(this.btnPrt30_Click);
            this.btnPrt30.MouseEnter += new System.EventHandler(this.btnPrt30_MouseEnter);
            this.btnPrt30.MouseLeave += new System.EventHandler(this.btnPrt30_MouseLeave);
            // 
            // btnPrt40
            // 
            this.btnPrt40.Image = global::LordeVex.Properties.Resources.btn_itirann2b;
            this.btnPrt40.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrt40.UseVisualStyleBackColor = true;
            this.btnPrt40.Location = new System.Drawing.Point(885, 424);
            this.btnPrt40.Name = "btnPrt40";
            this.btnPrt40.Size = new System.Drawing.Size(130, 40);
            this.btnPrt40.TabIndex = 368;
            this.btnPrt40.Text = "一覧印刷";
            this.btnPrt40.Click += new System.EventHandler(this.btnPrt40_Click);
            this.btnPrt40.MouseEnter += new System.EventHandler(this.btnPrt40_MouseEnter);
            this.btnPrt40.MouseLeave += new System.EventHandler(this.btnPrt40_MouseLeave);
            // 
            // btnEnd
            // 
            this.btnEnd.Image = global::LordeVex.Properties.Resources.btn_exit3b;
            this.btnEnd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Location = new System.Drawing.Point(885, 490);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(130, 40);
            this.btnEnd.TabIndex = 369;
            this.btnEnd.Text = "終了";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            this.btnEnd.Enter += new System.EventHandler(this.btnEnd_Enter);
            this.btnEnd.Leave += new System.EventHandler(this.btnEnd_Leave);
            // 
            // btnSetPersonal
            // 
            this.btnSetPersonal.UseVisualStyleBackColor = true;
            this.btnSetPersonal.Location = new System.Drawing.Point(10, 600);
            this.btnSetPersonal.Name = "btnSetPersonal";
            this.btnSetPersonal.Size = new System.Drawing.Size(95, 32);
            this.btnSetPersonal.TabIndex = 370;
            this.btnSetPersonal.Text = "自社情報";
            this.btnSetPersonal.Click += new System.EventHandler(this.btnSetPersonal_Click);
            // 
            // btnSetEnv
            // 
            this.btnSetEnv.UseVisualStyleBackColor = true;
            this.btnSetEnv.Location = new System.Drawing.Point(110, 600);
            this.btnSetEnv.Name = "btnSetEnv";
            this.btnSetEnv.Size = new System.Drawing.Size(95, 32);
            this.btnSetEnv.TabIndex = 371;
            this.btnSetEnv.Text = "環境設定";
            this.btnSetEnv.Click += new System.EventHandler(this.btnSetEnv_Click);
            // 
            // btnSetCustomer
            // 
            this.btnSetCustomer.UseVisualStyleBackColor = true;
            this.btnSetCustomer.Location = new System.Drawing.Point(210, 600);
            this.btnSetCustomer.Name = "btnSetCustomer";
            this.btnSetCustomer.Size = new System.Drawing.Size(95, 32);
            this.btnSetCustomer.TabIndex = 372;
            this.btnSetCustomer.Text = "取引先";
            this.btnSetCustomer.Click += new System.EventHandler(this.btnSetCustomer_Click);
            // 
            // btnItemList
            // 
            this.btnItemList.UseVisualStyleBackColor = true;
            this.btnItemList.Location = new System.Drawing.Point(310, 600);
            this.btnItemList.Name = "btnItemList";
            this.btnItemList.Size = new System.Drawing.Size(95, 32);
            this.btnItemList.TabIndex = 373;
            this.btnItemList.Text = "品名・単位";
            this.btnItemList.Click += new System.EventHandler(this.btnItemList_Click);
            // 
            // btnHistoryList
            // 
            this.btnHistoryList.UseVisualStyleBackColor = true;
            this.btnHistoryList.Location = new System.Drawing.Point(410, 600);
            this.btnHistoryList.Name = "btnHistoryList";
            this.btnHistoryList.Size = new System.Drawing.Size(95, 32);
            this.btnHistoryList.TabIndex = 374;
            this.btnHistoryList.Text = "履歴";
            this.btnHistoryList.Click += new System.EventHandler(this.btnHistoryList_Click);
            // 
            // btnRead
            // 
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Location = new System.Drawing.Point(510, 600);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(95, 32);
            this.btnRead.TabIndex = 375;
            this.btnRead.Text = "読出";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnSave
            // 
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(610, 600);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 32);
            this.btnSave.TabIndex = 376;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Location = new System.Drawing.Point(710, 600);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(95, 32);
            this.btnNew.TabIndex = 377;
            this.btnNew.Text = "新規";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Location = new System.Drawing.Point(810, 600);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(95, 32);
            this.btnBackup.TabIndex = 378;
            this.btnBackup.Text = "バックアップ";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnLayout
            // 
            this.btnLayout.UseVisualStyleBackColor = true;
            this.btnLayout.Location = new System.Drawing.Point(910, 600);
            this.btnLayout.Name = "btnLayout";
            this.btnLayout.Size = new System.Drawing.Size(95, 32);
            this.btnLayout.TabIndex = 379;
            this.btnLayout.Text = "レイアウト";
            this.btnLayout.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1025, 645);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxTransDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxReceiptNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxPost);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxTelNo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbxFaxNo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbxAddr1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbxAddr2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbxCompanyName);
            this.Controls.Add(this.cmbKeisho);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbxBelong);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbxPosition);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbxCustomerName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbxKana);
            this.Controls.Add(this.chkUkewatashi);
            this.Controls.Add(this.tbxUkewatashi);
            this.Controls.Add(this.chkNonyu);
            this.Controls.Add(this.tbxNonyu);
            this.Controls.Add(this.chkShiharai);
            this.Controls.Add(this.tbxShiharai);
            this.Controls.Add(this.chkYoukou);
            this.Controls.Add(this.tbxYoukou);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbxNote1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbxNote2);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lblHinmei);
            this.Controls.Add(this.lblSuryo);
            this.Controls.Add(this.lblTani);
            this.Controls.Add(this.lblTanka);
            this.Controls.Add(this.lblKingaku);
            this.Controls.Add(this.lblBikou);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tbxBeforeClaimed);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbxBeforeReceived);
            this.Controls.Add(this.button_Tax);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.tbxSmallSum);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tbxTax);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.tbx_Claim);
            this.Controls.Add(this.btnPrt01);
            this.Controls.Add(this.btnPrt02);
            this.Controls.Add(this.btnPrt03);
            this.Controls.Add(this.btnPrt04);
            this.Controls.Add(this.btnPrt05);
            this.Controls.Add(this.btnPrt06);
            this.Controls.Add(this.btnPrt10);
            this.Controls.Add(this.btnReadGousei);
            this.Controls.Add(this.btnPrt30);
            this.Controls.Add(this.btnPrt40);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnSetPersonal);
            this.Controls.Add(this.btnSetEnv);
            this.Controls.Add(this.btnSetCustomer);
            this.Controls.Add(this.btnItemList);
            this.Controls.Add(this.btnHistoryList);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::LordeVex.Properties.Resources.program;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "見積・請求書作成";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxTransDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxReceiptNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxPost;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxTelNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxFaxNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbxAddr1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbxAddr2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbxCompanyName;
        private System.Windows.Forms.ComboBox cmbKeisho;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbxBelong;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbxPosition;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbxCustomerName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbxKana;
        private System.Windows.Forms.CheckBox chkUkewatashi;
        private System.Windows.Forms.TextBox tbxUkewatashi;
        private System.Windows.Forms.CheckBox chkNonyu;
        private System.Windows.Forms.TextBox tbxNonyu;
        private System.Windows.Forms.CheckBox chkShiharai;
        private System.Windows.Forms.TextBox tbxShiharai;
        private System.Windows.Forms.CheckBox chkYoukou;
        private System.Windows.Forms.TextBox tbxYoukou;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbxNote1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbxNote2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblHinmei;
        private System.Windows.Forms.Label lblSuryo;
        private System.Windows.Forms.Label lblTani;
        private System.Windows.Forms.Label lblTanka;
        private System.Windows.Forms.Label lblKingaku;
        private System.Windows.Forms.Label lblBikou;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbxBeforeClaimed;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbxBeforeReceived;
        private System.Windows.Forms.Button button_Tax;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbxSmallSum;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbxTax;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbx_Claim;
        private System.Windows.Forms.Button btnPrt01;
        private System.Windows.Forms.Button btnPrt02;
        private System.Windows.Forms.Button btnPrt03;
        private System.Windows.Forms.Button btnPrt04;
        private System.Windows.Forms.Button btnPrt05;
        private System.Windows.Forms.Button btnPrt06;
        private System.Windows.Forms.Button btnPrt10;
        private System.Windows.Forms.Button btnReadGousei;
        private System.Windows.Forms.Button btnPrt30;
        private System.Windows.Forms.Button btnPrt40;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnSetPersonal;
        private System.Windows.Forms.Button btnSetEnv;
        private System.Windows.Forms.Button btnSetCustomer;
        private System.Windows.Forms.Button btnItemList;
        private System.Windows.Forms.Button btnHistoryList;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnLayout;
    }
}
