using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    public class SettingsTests
    {
        static TypeOfEnvironment6 NewEnv()
        {
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            new LordeVexData().InitEnvData(ref env);
            return env;
        }

        // FrmMain.btnSetEnv_Click と同じ開き方
        [Fact]
        public void Environment_OkReturnsChanges_CancelKeepsOld()
        {
            TypeOfEnvironment6 EnvInfo = NewEnv();
            frmEnvironment frmEnv = new frmEnvironment();
            frmEnv.EnvInfo = EnvInfo;
            DialogResult bConfirm;
            using (TestUtil.Answer(f =>
            {
                TestUtil.Field<ComboBox>(f, "cmbPriceRound").SelectedIndex = 2;
                TestUtil.Field<NumericUpDown>(f, "nudTax").Value = 10;
                TestUtil.Field<TextBox>(f, "tbxTitleHinmei").Text = "商品名";
                TestUtil.Field<CheckBox>(f, "chkCodePrint").Checked = true;
                // 色の選択ダイアログ
                using (TestUtil.Answer(c => { TestUtil.Field<ColorDialog>(f, "colorDialog1").Color = Color.FromArgb(255, 1, 2, 3); c.DialogResult = DialogResult.OK; }))
                {
                    TestUtil.Field<Button>(f, "btnBackColor").PerformClick();
                }
                TestUtil.Field<Button>(f, "btnOK").PerformClick();
            }))
            {
                bConfirm = frmEnv.ShowDialog();
            }
            RoundProcessing zRound = EnvInfo.PriceRound;
            Assert.Equal(DialogResult.OK, bConfirm);
            Assert.Equal(RoundProcessing.RoundDown, zRound);
            EnvInfo = frmEnv.EnvInfo;
            Assert.Equal(RoundProcessing.RoundUp, EnvInfo.PriceRound);
            Assert.Equal(10, EnvInfo.TaxPercent);
            Assert.Equal("商品名", EnvInfo.titleHinmei);
            Assert.True(EnvInfo.isCodePrint);
            Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), EnvInfo.BackColor.ToArgb());

            // キャンセルでは何も書き換えない
            frmEnv = new frmEnvironment();
            frmEnv.EnvInfo = EnvInfo;
            using (TestUtil.Answer(f =>
            {
                TestUtil.Field<ComboBox>(f, "cmbPriceRound").SelectedIndex = 0;
                TestUtil.Field<TextBox>(f, "tbxTitleHinmei").Text = "x";
                TestUtil.Field<Button>(f, "btnCancel").PerformClick();
            }))
            {
                bConfirm = frmEnv.ShowDialog();
            }
            Assert.Equal(DialogResult.Cancel, bConfirm);
            Assert.Equal(RoundProcessing.RoundUp, frmEnv.EnvInfo.PriceRound);
            Assert.Equal("商品名", frmEnv.EnvInfo.titleHinmei);
        }

        static MouseEventArgs Mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        // FrmMain.btnSetPersonal_Click と同じ開き方。社印の画像を選び、右半分を切り落として登録する
        [Fact]
        public void Personal_FieldsAndTrimmedStampSaved()
        {
            string root = TestUtil.DataRoot();
            string src = System.IO.Path.Combine(root, "hanko.png");
            using (Bitmap b = new Bitmap(200, 100))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.FillRectangle(Brushes.Red, 0, 0, 100, 100);
                g.FillRectangle(Brushes.Blue, 100, 0, 100, 100);
                b.Save(src, System.Drawing.Imaging.ImageFormat.Png);
            }
            TypeOfEnvironment6 EnvInfo = NewEnv();
            TypeOfDocument5 DocData = new TypeOfDocument5();
            frmEnvPersonal frmEnv = new frmEnvPersonal();
            frmEnv.EnvInfo = EnvInfo;
            frmEnv.DocData = DocData;
            Rectangle frame = Rectangle.Empty;
            DialogResult bConfirm;
            using (TestUtil.Answer(f =>
            {
                TestUtil.Field<TextBox>(f, "tbxCompanyName").Text = "株式会社テスト";
                TestUtil.Field<TextBox>(f, "tbxTel2").Text = "03-0000-0001";
                TestUtil.Field<TextBox>(f, "tbxAccountNo").Text = "普通 1234567";
                TestUtil.Field<CheckBox>(f, "chkUseCompanyStamp").Checked = true;
                using (TestUtil.Answer(t =>
                {
                    // 右下の角を画像の中央までドラッグ
                    Rectangle r = TestUtil.Field<Rectangle>(t, "MoveFrameRect");
                    TestUtil.Call(t, "pictureBox1_MouseDown", null, Mouse(r.Right, r.Bottom));
                    TestUtil.Call(t, "pictureBox1_MouseMove", null, Mouse(r.Left + r.Width / 2, r.Bottom + 20));
                    TestUtil.Call(t, "pictureBox1_MouseUp", null, Mouse(r.Left + r.Width / 2, r.Bottom + 20));
                    frame = TestUtil.Field<Rectangle>(t, "MoveFrameRect");
                    TestUtil.Field<Button>(t, "button_OK").PerformClick();
                }))
                {
                    TestUtil.Call(f, "SetStamp", 1, src);
                }
                TestUtil.Field<Button>(f, "btnOK").PerformClick();
            }))
            {
                bConfirm = frmEnv.ShowDialog();
            }
            Assert.Equal(DialogResult.OK, bConfirm);
            EnvInfo = frmEnv.EnvInfo;
            Assert.Equal("株式会社テスト", EnvInfo.CompanyName);
            Assert.Equal("03-0000-0001", EnvInfo.Tel2);
            Assert.Equal("普通 1234567", EnvInfo.AccountNo);
            Assert.True(EnvInfo.isUseCompanyStamp);
            Assert.Equal(100, frame.Width);

            // 印刷側が読む名前で Image フォルダにあり、赤い左半分だけが残る
            LordeVexData data = new LordeVexData();
            string path = data.GetFilePath(data.GetImageFolderPath(), "ComStamp.bmp");
            Assert.Equal(path, EnvInfo.FNameCorpStamp);
            using (Bitmap saved = data.ReadFromBitmap(path))
            {
                Assert.Equal(100, saved.Width);
                Assert.InRange(saved.Height, 98, 100);
                Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(95, 50).ToArgb());
            }
            Assert.False(System.IO.File.Exists(data.GetFilePath(data.GetImageFolderPath(), "AddrStamp.bmp")));
        }
    }
}
