namespace LordeVex
{
    partial class frmEnvPersonal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpCompany = new System.Windows.Forms.GroupBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.tbxCompanyName = new System.Windows.Forms.TextBox();
            this.lblPost = new System.Windows.Forms.Label();
            this.tbxPost = new System.Windows.Forms.TextBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.tbxAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.tbxAddress2 = new System.Windows.Forms.TextBox();
            this.lblTel1 = new System.Windows.Forms.Label();
            this.tbxTel1 = new System.Windows.Forms.TextBox();
            this.lblTel2 = new System.Windows.Forms.Label();
            this.tbxTel2 = new System.Windows.Forms.TextBox();
            this.lblRepresentative = new System.Windows.Forms.Label();
            this.tbxRepresentative = new System.Windows.Forms.TextBox();
            this.lblBelong = new System.Windows.Forms.Label();
            this.tbxBelong = new System.Windows.Forms.TextBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.tbxPosition = new System.Windows.Forms.TextBox();
            this.lblBankName = new System.Windows.Forms.Label();
            this.tbxBankName = new System.Windows.Forms.TextBox();
            this.lblAccountNo = new System.Windows.Forms.Label();
            this.tbxAccountNo = new System.Windows.Forms.TextBox();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.tbxAccountName = new System.Windows.Forms.TextBox();
            this.grpStamp = new System.Windows.Forms.GroupBox();
            this.lblStamp0 = new System.Windows.Forms.Label();
            this.picStamp0 = new System.Windows.Forms.PictureBox();
            this.btnStamp0 = new System.Windows.Forms.Button();
            this.btnStampClear0 = new System.Windows.Forms.Button();
            this.lblStamp1 = new System.Windows.Forms.Label();
            this.picStamp1 = new System.Windows.Forms.PictureBox();
            this.btnStamp1 = new System.Windows.Forms.Button();
            this.btnStampClear1 = new System.Windows.Forms.Button();
            this.lblStamp2 = new System.Windows.Forms.Label();
            this.picStamp2 = new System.Windows.Forms.PictureBox();
            this.btnStamp2 = new System.Windows.Forms.Button();
            this.btnStampClear2 = new System.Windows.Forms.Button();
            this.lblStamp3 = new System.Windows.Forms.Label();
            this.picStamp3 = new System.Windows.Forms.PictureBox();
            this.btnStamp3 = new System.Windows.Forms.Button();
            this.btnStampClear3 = new System.Windows.Forms.Button();
            this.lblStamp4 = new System.Windows.Forms.Label();
            this.picStamp4 = new System.Windows.Forms.PictureBox();
            this.btnStamp4 = new System.Windows.Forms.Button();
            this.btnStampClear4 = new System.Windows.Forms.Button();
            this.chkUseAddrStamp = new System.Windows.Forms.CheckBox();
            this.chkUseCompanyStamp = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpCompany.SuspendLayout();
            this.grpStamp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp4)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCompany
            // 
            this.grpCompany.Controls.Add(this.lblCompanyName);
            this.grpCompany.Controls.Add(this.tbxCompanyName);
            this.grpCompany.Controls.Add(this.lblPost);
            this.grpCompany.Controls.Add(this.tbxPost);
            this.grpCompany.Controls.Add(this.lblAddress1);
            this.grpCompany.Controls.Add(this.tbxAddress1);
            this.grpCompany.Controls.Add(this.lblAddress2);
            this.grpCompany.Controls.Add(this.tbxAddress2);
            this.grpCompany.Controls.Add(this.lblTel1);
            this.grpCompany.Controls.Add(this.tbxTel1);
            this.grpCompany.Controls.Add(this.lblTel2);
            this.grpCompany.Controls.Add(this.tbxTel2);
            this.grpCompany.Controls.Add(this.lblRepresentative);
            this.grpCompany.Controls.Add(this.tbxRepresentative);
            this.grpCompany.Controls.Add(this.lblBelong);
            this.grpCompany.Controls.Add(this.tbxBelong);
            this.grpCompany.Controls.Add(this.lblPosition);
            this.grpCompany.Controls.Add(this.tbxPosition);
            this.grpCompany.Controls.Add(this.lblBankName);
            this.grpCompany.Controls.Add(this.tbxBankName);
            this.grpCompany.Controls.Add(this.lblAccountNo);
            this.grpCompany.Controls.Add(this.tbxAccountNo);
            this.grpCompany.Controls.Add(this.lblAccountName);
            this.grpCompany.Controls.Add(this.tbxAccountName);
            this.grpCompany.Location = new System.Drawing.Point(12, 12);
            this.grpCompany.Name = "grpCompany";
            this.grpCompany.Size = new System.Drawing.Size(300, 362);
            this.grpCompany.TabIndex = 0;
            this.grpCompany.TabStop = false;
            this.grpCompany.Text = "自社情報";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(12, 24);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(41, 12);
            this.lblCompanyName.TabIndex = 0;
            this.lblCompanyName.Text = "会社名";
            // 
            // tbxCompanyName
            // 
            this.tbxCompanyName.Location = new System.Drawing.Point(80, 20);
            this.tbxCompanyName.Name = "tbxCompanyName";
            this.tbxCompanyName.Size = new System.Drawing.Size(206, 19);
            this.tbxCompanyName.TabIndex = 1;
            // 
            // lblPost
            // 
            this.lblPost.AutoSize = true;
            this.lblPost.Location = new System.Drawing.Point(12, 52);
            this.lblPost.Name = "lblPost";
            this.lblPost.Size = new System.Drawing.Size(53, 12);
            this.lblPost.TabIndex = 2;
            this.lblPost.Text = "郵便番号";
            // 
            // tbxPost
            // 
            this.tbxPost.Location = new System.Drawing.Point(80, 48);
            this.tbxPost.Name = "tbxPost";
            this.tbxPost.Size = new System.Drawing.Size(206, 19);
            this.tbxPost.TabIndex = 3;
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(12, 80);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(41, 12);
            this.lblAddress1.TabIndex = 4;
            this.lblAddress1.Text = "住所1";
            // 
            // tbxAddress1
            // 
            this.tbxAddress1.Location = new System.Drawing.Point(80, 76);
            this.tbxAddress1.Name = "tbxAddress1";
            this.tbxAddress1.Size = new System.Drawing.Size(206, 19);
            this.tbxAddress1.TabIndex = 5;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(12, 108);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(41, 12);
            this.lblAddress2.TabIndex = 6;
            this.lblAddress2.Text = "住所2";
            // 
            // tbxAddress2
            // 
            this.tbxAddress2.Location = new System.Drawing.Point(80, 104);
            this.tbxAddress2.Name = "tbxAddress2";
            this.tbxAddress2.Size = new System.Drawing.Size(206, 19);
            this.tbxAddress2.TabIndex = 7;
            // 
            // lblTel1
            // 
            this.lblTel1.AutoSize = true;
            this.lblTel1.Location = new System.Drawing.Point(12, 136);
            this.lblTel1.Name = "lblTel1";
            this.lblTel1.Size = new System.Drawing.Size(41, 12);
            this.lblTel1.TabIndex = 8;
            this.lblTel1.Text = "TEL";
            // 
            // tbxTel1
            // 
            this.tbxTel1.Location = new System.Drawing.Point(80, 132);
            this.tbxTel1.Name = "tbxTel1";
            this.tbxTel1.Size = new System.Drawing.Size(206, 19);
            this.tbxTel1.TabIndex = 9;
            // 
            // lblTel2
            // 
            this.lblTel2.AutoSize = true;
            this.lblTel2.Location = new System.Drawing.Point(12, 164);
            this.lblTel2.Name = "lblTel2";
            this.lblTel2.Size = new System.Drawing.Size(41, 12);
            this.lblTel2.TabIndex = 10;
            this.lblTel2.Text = "FAX";
            // 
            // tbxTel2
            // 
            this.tbxTel2.Location = new System.Drawing.Point(80, 160);
            this.tbxTel2.Name = "tbxTel2";
            this.tbxTel2.Size = new System.Drawing.Size(206, 19);
            this.tbxTel2.TabIndex = 11;
            // 
            // lblRepresentative
            // 
            this.lblRepresentative.AutoSize = true;
            this.lblRepresentative.Location = new System.Drawing.Point(12, 192);
            this.lblRepresentative.Name = "lblRepresentative";
            this.lblRepresentative.Size = new System.Drawing.Size(41, 12);
            this.lblRepresentative.TabIndex = 12;
            this.lblRepresentative.Text = "担当者";
            // 
            // tbxRepresentative
            // 
            this.tbxRepresentative.Location = new System.Drawing.Point(80, 188);
            this.tbxRepresentative.Name = "tbxRepresentative";
            this.tbxRepresentative.Size = new System.Drawing.Size(206, 19);
            this.tbxRepresentative.TabIndex = 13;
            // 
            // lblBelong
            // 
            this.lblBelong.AutoSize = true;
            this.lblBelong.Location = new System.Drawing.Point(12, 220);
            this.lblBelong.Name = "lblBelong";
            this.lblBelong.Size = new System.Drawing.Size(29, 12);
            this.lblBelong.TabIndex = 14;
            this.lblBelong.Text = "所属";
            // 
            // tbxBelong
            // 
            this.tbxBelong.Location = new System.Drawing.Point(80, 216);
            this.tbxBelong.Name = "tbxBelong";
            this.tbxBelong.Size = new System.Drawing.Size(206, 19);
            this.tbxBelong.TabIndex = 15;
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(12, 248);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(29, 12);
            this.lblPosition.TabIndex = 16;
            this.lblPosition.Text = "役職";
            // 
            // tbxPosition
            // 
            this.tbxPosition.Location = new System.Drawing.Point(80, 244);
            this.tbxPosition.Name = "tbxPosition";
            this.tbxPosition.Size = new System.Drawing.Size(206, 19);
            this.tbxPosition.TabIndex = 17;
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Location = new System.Drawing.Point(12, 276);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(41, 12);
            this.lblBankName.TabIndex = 18;
            this.lblBankName.Text = "振込先";
            // 
            // tbxBankName
            // 
            this.tbxBankName.Location = new System.Drawing.Point(80, 272);
            this.tbxBankName.Name = "tbxBankName";
            this.tbxBankName.Size = new System.Drawing.Size(206, 19);
            this.tbxBankName.TabIndex = 19;
            // 
            // lblAccountNo
            // 
            this.lblAccountNo.AutoSize = true;
            this.lblAccountNo.Location = new System.Drawing.Point(12, 304);
            this.lblAccountNo.Name = "lblAccountNo";
            this.lblAccountNo.Size = new System.Drawing.Size(53, 12);
            this.lblAccountNo.TabIndex = 20;
            this.lblAccountNo.Text = "口座番号";
            // 
            // tbxAccountNo
            // 
            this.tbxAccountNo.Location = new System.Drawing.Point(80, 300);
            this.tbxAccountNo.Name = "tbxAccountNo";
            this.tbxAccountNo.Size = new System.Drawing.Size(206, 19);
            this.tbxAccountNo.TabIndex = 21;
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Location = new System.Drawing.Point(12, 332);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(53, 12);
            this.lblAccountName.TabIndex = 22;
            this.lblAccountName.Text = "口座名義";
            // 
            // tbxAccountName
            // 
            this.tbxAccountName.Location = new System.Drawing.Point(80, 328);
            this.tbxAccountName.Name = "tbxAccountName";
            this.tbxAccountName.Size = new System.Drawing.Size(206, 19);
            this.tbxAccountName.TabIndex = 23;
            // 
            // grpStamp
            // 
            this.grpStamp.Controls.Add(this.lblStamp0);
            this.grpStamp.Controls.Add(this.picStamp0);
            this.grpStamp.Controls.Add(this.btnStamp0);
            this.grpStamp.Controls.Add(this.btnStampClear0);
            this.grpStamp.Controls.Add(this.chkUseAddrStamp);
            this.grpStamp.Controls.Add(this.lblStamp1);
            this.grpStamp.Controls.Add(this.picStamp1);
            this.grpStamp.Controls.Add(this.btnStamp1);
            this.grpStamp.Controls.Add(this.btnStampClear1);
            this.grpStamp.Controls.Add(this.chkUseCompanyStamp);
            this.grpStamp.Controls.Add(this.lblStamp2);
            this.grpStamp.Controls.Add(this.picStamp2);
            this.grpStamp.Controls.Add(this.btnStamp2);
            this.grpStamp.Controls.Add(this.btnStampClear2);
            this.grpStamp.Controls.Add(this.lblStamp3);
            this.grpStamp.Controls.Add(this.picStamp3);
            this.grpStamp.Controls.Add(this.btnStamp3);
            this.grpStamp.Controls.Add(this.btnStampClear3);
            this.grpStamp.Controls.Add(this.lblStamp4);
            this.grpStamp.Controls.Add(this.picStamp4);
            this.grpStamp.Controls.Add(this.btnStamp4);
            this.grpStamp.Controls.Add(this.btnStampClear4);
            this.grpStamp.Location = new System.Drawing.Point(324, 12);
            this.grpStamp.Name = "grpStamp";
            this.grpStamp.Size = new System.Drawing.Size(300, 362);
            this.grpStamp.TabIndex = 1;
            this.grpStamp.TabStop = false;
            this.grpStamp.Text = "印影";
            // 
            // lblStamp0
            // 
            this.lblStamp0.AutoSize = true;
            this.lblStamp0.Location = new System.Drawing.Point(12, 18);
            this.lblStamp0.Name = "lblStamp0";
            this.lblStamp0.Size = new System.Drawing.Size(197, 12);
            this.lblStamp0.TabIndex = 0;
            this.lblStamp0.Text = "住所印（自社情報の代わりに印刷）";
            // 
            // picStamp0
            // 
            this.picStamp0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picStamp0.Location = new System.Drawing.Point(12, 34);
            this.picStamp0.Name = "picStamp0";
            this.picStamp0.Size = new System.Drawing.Size(60, 48);
            this.picStamp0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStamp0.TabIndex = 1;
            this.picStamp0.TabStop = false;
            // 
            // btnStamp0
            // 
            this.btnStamp0.Location = new System.Drawing.Point(84, 34);
            this.btnStamp0.Name = "btnStamp0";
            this.btnStamp0.Size = new System.Drawing.Size(80, 23);
            this.btnStamp0.TabIndex = 2;
            this.btnStamp0.Text = "画像...";
            this.btnStamp0.UseVisualStyleBackColor = true;
            this.btnStamp0.Click += new System.EventHandler(this.btnStamp_Click);
            // 
            // btnStampClear0
            // 
            this.btnStampClear0.Location = new System.Drawing.Point(84, 59);
            this.btnStampClear0.Name = "btnStampClear0";
            this.btnStampClear0.Size = new System.Drawing.Size(80, 23);
            this.btnStampClear0.TabIndex = 3;
            this.btnStampClear0.Text = "削除";
            this.btnStampClear0.UseVisualStyleBackColor = true;
            this.btnStampClear0.Click += new System.EventHandler(this.btnStampClear_Click);
            // 
            // chkUseAddrStamp
            // 
            this.chkUseAddrStamp.AutoSize = true;
            this.chkUseAddrStamp.Location = new System.Drawing.Point(176, 38);
            this.chkUseAddrStamp.Name = "chkUseAddrStamp";
            this.chkUseAddrStamp.Size = new System.Drawing.Size(92, 16);
            this.chkUseAddrStamp.TabIndex = 4;
            this.chkUseAddrStamp.Text = "住所印を使う";
            this.chkUseAddrStamp.UseVisualStyleBackColor = true;
            // 
            // lblStamp1
            // 
            this.lblStamp1.AutoSize = true;
            this.lblStamp1.Location = new System.Drawing.Point(12, 86);
            this.lblStamp1.Name = "lblStamp1";
            this.lblStamp1.Size = new System.Drawing.Size(29, 12);
            this.lblStamp1.TabIndex = 5;
            this.lblStamp1.Text = "社印";
            // 
            // picStamp1
            // 
            this.picStamp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picStamp1.Location = new System.Drawing.Point(12, 102);
            this.picStamp1.Name = "picStamp1";
            this.picStamp1.Size = new System.Drawing.Size(60, 48);
            this.picStamp1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStamp1.TabIndex = 6;
            this.picStamp1.TabStop = false;
            // 
            // btnStamp1
            // 
            this.btnStamp1.Location = new System.Drawing.Point(84, 102);
            this.btnStamp1.Name = "btnStamp1";
            this.btnStamp1.Size = new System.Drawing.Size(80, 23);
            this.btnStamp1.TabIndex = 7;
            this.btnStamp1.Text = "画像...";
            this.btnStamp1.UseVisualStyleBackColor = true;
            this.btnStamp1.Click += new System.EventHandler(this.btnStamp_Click);
            // 
            // btnStampClear1
            // 
            this.btnStampClear1.Location = new System.Drawing.Point(84, 127);
            this.btnStampClear1.Name = "btnStampClear1";
            this.btnStampClear1.Size = new System.Drawing.Size(80, 23);
            this.btnStampClear1.TabIndex = 8;
            this.btnStampClear1.Text = "削除";
            this.btnStampClear1.UseVisualStyleBackColor = true;
            this.btnStampClear1.Click += new System.EventHandler(this.btnStampClear_Click);
            // 
            // chkUseCompanyStamp
            // 
            this.chkUseCompanyStamp.AutoSize = true;
            this.chkUseCompanyStamp.Location = new System.Drawing.Point(176, 106);
            this.chkUseCompanyStamp.Name = "chkUseCompanyStamp";
            this.chkUseCompanyStamp.Size = new System.Drawing.Size(80, 16);
            this.chkUseCompanyStamp.TabIndex = 9;
            this.chkUseCompanyStamp.Text = "社印を使う";
            this.chkUseCompanyStamp.UseVisualStyleBackColor = true;
            // 
            // lblStamp2
            // 
            this.lblStamp2.AutoSize = true;
            this.lblStamp2.Location = new System.Drawing.Point(12, 154);
            this.lblStamp2.Name = "lblStamp2";
            this.lblStamp2.Size = new System.Drawing.Size(65, 12);
            this.lblStamp2.TabIndex = 10;
            this.lblStamp2.Text = "検印欄の印";
            // 
            // picStamp2
            // 
            this.picStamp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picStamp2.Location = new System.Drawing.Point(12, 170);
            this.picStamp2.Name = "picStamp2";
            this.picStamp2.Size = new System.Drawing.Size(60, 48);
            this.picStamp2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStamp2.TabIndex = 11;
            this.picStamp2.TabStop = false;
            // 
            // btnStamp2
            // 
            this.btnStamp2.Location = new System.Drawing.Point(84, 170);
            this.btnStamp2.Name = "btnStamp2";
            this.btnStamp2.Size = new System.Drawing.Size(80, 23);
            this.btnStamp2.TabIndex = 12;
            this.btnStamp2.Text = "画像...";
            this.btnStamp2.UseVisualStyleBackColor = true;
            this.btnStamp2.Click += new System.EventHandler(this.btnStamp_Click);
            // 
            // btnStampClear2
            // 
            this.btnStampClear2.Location = new System.Drawing.Point(84, 195);
            this.btnStampClear2.Name = "btnStampClear2";
            this.btnStampClear2.Size = new System.Drawing.Size(80, 23);
            this.btnStampClear2.TabIndex = 13;
            this.btnStampClear2.Text = "削除";
            this.btnStampClear2.UseVisualStyleBackColor = true;
            this.btnStampClear2.Click += new System.EventHandler(this.btnStampClear_Click);
            // 
            // lblStamp3
            // 
            this.lblStamp3.AutoSize = true;
            this.lblStamp3.Location = new System.Drawing.Point(12, 222);
            this.lblStamp3.Name = "lblStamp3";
            this.lblStamp3.Size = new System.Drawing.Size(77, 12);
            this.lblStamp3.TabIndex = 14;
            this.lblStamp3.Text = "担当者欄の印";
            // 
            // picStamp3
            // 
            this.picStamp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picStamp3.Location = new System.Drawing.Point(12, 238);
            this.picStamp3.Name = "picStamp3";
            this.picStamp3.Size = new System.Drawing.Size(60, 48);
            this.picStamp3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStamp3.TabIndex = 15;
            this.picStamp3.TabStop = false;
            // 
            // btnStamp3
            // 
            this.btnStamp3.Location = new System.Drawing.Point(84, 238);
            this.btnStamp3.Name = "btnStamp3";
            this.btnStamp3.Size = new System.Drawing.Size(80, 23);
            this.btnStamp3.TabIndex = 16;
            this.btnStamp3.Text = "画像...";
            this.btnStamp3.UseVisualStyleBackColor = true;
            this.btnStamp3.Click += new System.EventHandler(this.btnStamp_Click);
            // 
            // btnStampClear3
            // 
            this.btnStampClear3.Location = new System.Drawing.Point(84, 263);
            this.btnStampClear3.Name = "btnStampClear3";
            this.btnStampClear3.Size = new System.Drawing.Size(80, 23);
            this.btnStampClear3.TabIndex = 17;
            this.btnStampClear3.Text = "削除";
            this.btnStampClear3.UseVisualStyleBackColor = true;
            this.btnStampClear3.Click += new System.EventHandler(this.btnStampClear_Click);
            // 
            // lblStamp4
            // 
            this.lblStamp4.AutoSize = true;
            this.lblStamp4.Location = new System.Drawing.Point(12, 290);
            this.lblStamp4.Name = "lblStamp4";
            this.lblStamp4.Size = new System.Drawing.Size(65, 12);
            this.lblStamp4.TabIndex = 18;
            this.lblStamp4.Text = "承認欄の印";
            // 
            // picStamp4
            // 
            this.picStamp4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picStamp4.Location = new System.Drawing.Point(12, 306);
            this.picStamp4.Name = "picStamp4";
            this.picStamp4.Size = new System.Drawing.Size(60, 48);
            this.picStamp4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStamp4.TabIndex = 19;
            this.picStamp4.TabStop = false;
            // 
            // btnStamp4
            // 
            this.btnStamp4.Location = new System.Drawing.Point(84, 306);
            this.btnStamp4.Name = "btnStamp4";
            this.btnStamp4.Size = new System.Drawing.Size(80, 23);
            this.btnStamp4.TabIndex = 20;
            this.btnStamp4.Text = "画像...";
            this.btnStamp4.UseVisualStyleBackColor = true;
            this.btnStamp4.Click += new System.EventHandler(this.btnStamp_Click);
            // 
            // btnStampClear4
            // 
            this.btnStampClear4.Location = new System.Drawing.Point(84, 331);
            this.btnStampClear4.Name = "btnStampClear4";
            this.btnStampClear4.Size = new System.Drawing.Size(80, 23);
            this.btnStampClear4.TabIndex = 21;
            this.btnStampClear4.Text = "削除";
            this.btnStampClear4.UseVisualStyleBackColor = true;
            this.btnStampClear4.Click += new System.EventHandler(this.btnStampClear_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(456, 386);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(544, 386);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmEnvPersonal
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(636, 424);
            this.Controls.Add(this.grpCompany);
            this.Controls.Add(this.grpStamp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnvPersonal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自社情報";
            this.Load += new System.EventHandler(this.frmEnvPersonal_Load);
            this.grpCompany.ResumeLayout(false);
            this.grpCompany.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStamp4)).EndInit();
            this.grpStamp.ResumeLayout(false);
            this.grpStamp.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpCompany;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox tbxCompanyName;
        private System.Windows.Forms.Label lblPost;
        private System.Windows.Forms.TextBox tbxPost;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.TextBox tbxAddress1;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox tbxAddress2;
        private System.Windows.Forms.Label lblTel1;
        private System.Windows.Forms.TextBox tbxTel1;
        private System.Windows.Forms.Label lblTel2;
        private System.Windows.Forms.TextBox tbxTel2;
        private System.Windows.Forms.Label lblRepresentative;
        private System.Windows.Forms.TextBox tbxRepresentative;
        private System.Windows.Forms.Label lblBelong;
        private System.Windows.Forms.TextBox tbxBelong;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.TextBox tbxPosition;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.TextBox tbxBankName;
        private System.Windows.Forms.Label lblAccountNo;
        private System.Windows.Forms.TextBox tbxAccountNo;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.TextBox tbxAccountName;
        private System.Windows.Forms.GroupBox grpStamp;
        private System.Windows.Forms.Label lblStamp0;
        private System.Windows.Forms.PictureBox picStamp0;
        private System.Windows.Forms.Button btnStamp0;
        private System.Windows.Forms.Button btnStampClear0;
        private System.Windows.Forms.Label lblStamp1;
        private System.Windows.Forms.PictureBox picStamp1;
        private System.Windows.Forms.Button btnStamp1;
        private System.Windows.Forms.Button btnStampClear1;
        private System.Windows.Forms.Label lblStamp2;
        private System.Windows.Forms.PictureBox picStamp2;
        private System.Windows.Forms.Button btnStamp2;
        private System.Windows.Forms.Button btnStampClear2;
        private System.Windows.Forms.Label lblStamp3;
        private System.Windows.Forms.PictureBox picStamp3;
        private System.Windows.Forms.Button btnStamp3;
        private System.Windows.Forms.Button btnStampClear3;
        private System.Windows.Forms.Label lblStamp4;
        private System.Windows.Forms.PictureBox picStamp4;
        private System.Windows.Forms.Button btnStamp4;
        private System.Windows.Forms.Button btnStampClear4;
        private System.Windows.Forms.CheckBox chkUseAddrStamp;
        private System.Windows.Forms.CheckBox chkUseCompanyStamp;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
