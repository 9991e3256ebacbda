/*
 * Tests LordeVexData's file formats and helpers without opening forms. They cover binary save and
 * read of documents and environments, the type binder for older assemblies, and the conversion of
 * older document and environment types. They also check defaults, print settings, the CSV round
 * trip, number and text helpers, and Keisan.ChangeTax totals under each rounding and tax-basis
 * option. Files go to the temp folder or the test data folder and are deleted within the test.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    public class DataModelTests
    {
        private readonly LordeVexData data = new LordeVexData();

        public DataModelTests()
        {
            TestUtil.DataRoot();    //データはテスト用フォルダへ
        }

        /// <summary>
        /// A new GUID per call, so tests never share a file.
        /// </summary>
        private static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "lvtest_" + Guid.NewGuid().ToString("N") + ext);
        }

        private TypeOfDocument5 NewDoc()
        {
            // Initialised like SaveDoc: the environment first, since document defaults come from
            // it.
            TypeOfDocument5 doc = new TypeOfDocument5();
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            data.InitDocData(ref doc, ref env);
            return doc;
        }

        [Fact]
        public void SavedFilesReadBack()
        {
            string path = TempFile(".EM1");
            TypeOfDocument5 doc = NewDoc();
            doc.Transaction.CompanyName = "山田商事";
            // Prices are kept as text, comma included, and must come back unchanged.
            doc.Detail[3].Price = "1,200";
            doc.PriceCalc.BeforeClaimed = 500m;
            Assert.True(data.SaveToBinaryFile(path, doc));
            TypeOfDocument5 back = (TypeOfDocument5)data.ReadFromBinaryFile(path);
            Assert.Equal("山田商事", back.Transaction.CompanyName);
            Assert.Equal("1,200", back.Detail[3].Price);
            Assert.Equal(500m, back.PriceCalc.BeforeClaimed);

            // 旧形式はそのままの型で読まれる (呼び出し側が型名で変換する)
            TypeOfDocument3 old = new TypeOfDocument3();
            // A new TypeOfDocument3 has no detail array, so one is made before saving.
            old.Detail = new TypeOfTransactionDetail3[100];
            Assert.True(data.SaveToBinaryFile(path, old));
            // The read returns the old type as it is; converting it is the caller's job.
            Assert.Equal("TypeOfDocument3", data.ReadFromBinaryFile(path).GetType().Name);

            // 環境設定 (Color, Point, Rectangle, int[] を含む)
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            env.PreviewLocation = new Point(3, 4);
            env.TempEditorPos = new Rectangle(1, 2, 30, 40);
            env.FontType = typeFontType.Gothic;
            // The same path is overwritten with an environment.
            Assert.True(data.SaveToBinaryFile(path, env));
            TypeOfEnvironment6 envBack = (TypeOfEnvironment6)data.ReadFromBinaryFile(path);
            Assert.Equal(env.BackColor.ToArgb(), envBack.BackColor.ToArgb());
            Assert.Equal(new Point(3, 4), envBack.PreviewLocation);
            Assert.Equal(new Rectangle(1, 2, 30, 40), envBack.TempEditorPos);
            Assert.Equal(typeFontType.Gothic, envBack.FontType);
            // The default GouseiListWidth[2] of 130 must survive the round trip.
            Assert.Equal(130, envBack.GouseiListWidth[2]);
            File.Delete(path);

            // Reading a file that no longer exists gives null.
            Assert.Null(data.ReadFromBinaryFile(path));
        }

        [Fact]
        public void BinderMapsTypesByShortName()
        {
            Version1ToVersion2DeserializationBinder binder = new Version1ToVersion2DeserializationBinder();
            // The assembly name given is not needed to match: the type is found by its short name
            // in this program.
            Assert.Equal(typeof(TypeOfDocument3), binder.BindToType("LordeVex5, Version=5.0.0.0", "LordeVex5.TypeOfDocument3"));
            // Framework types such as Color are bound too.
            Assert.Equal(typeof(Color), binder.BindToType("System.Drawing", "System.Drawing.Color"));

            // 文書・設定の型でないものを入れたファイルは作らずに null
            string path = TempFile(".EM1");
            // The save itself succeeds; only reading rejects a type that is neither a document nor
            // a setting.
            Assert.True(data.SaveToBinaryFile(path, new System.Collections.ArrayList { "見積" }));
            Assert.Null(data.ReadFromBinaryFile(path));
            File.Delete(path);
        }

        [Fact]
        public void TextHelpersTakeShortAndSignOnlyInput()
        {
            // 数量・単価に "-" や "." だけを入れても 0
            Assert.Equal(0m, data.StrToDec("-", 17));
            Assert.Equal(0m, data.StrToDec(".", 17));
            Assert.Equal("0", data.FormatNumberString("-", 17, 0));
            Assert.Equal(-1.5m, data.StrToDec("-1.5", 17));

            // 幅に届かない文字列はそのまま
            Assert.Equal("見積abc", data.HalfString("見積abc", 20));
            Assert.Equal("見積a", data.HalfString("見積abc", 5));

            // 保存したリストをコンボボックスに読み込む
            string name = "\\LVTEST_" + Guid.NewGuid().ToString("N") + ".csv";
            ComboBox cmb = new ComboBox();
            cmb.Items.AddRange(new object[] { "個", "式" });
            Assert.True(data.SaveComboList(name, ref cmb));
            ComboBox back = new ComboBox();
            // The old item must be replaced, not kept, when the list is read.
            back.Items.Add("古い");
            Assert.True(data.ReadComboList(name, ref back));
            Assert.Equal(new object[] { "個", "式" }, back.Items.Cast<object>());
            File.Delete(data.GetDataFolderPath() + name);
        }

        [Fact]
        public void OldDocumentsConvert()
        {
            // Version 1 details store numbers, not text.
            TypeOfDocument doc1 = new TypeOfDocument();
            doc1.Detail = new TypeOfTransactionDetail[100];
            doc1.Detail[0].ItemName = "机";
            doc1.Detail[0].Count = 2;
            doc1.Detail[0].UnitPrice = 1500;
            doc1.Detail[0].Price = 3000;
            doc1.Transaction.CompanyName = "旧商店";
            doc1.FileInfo.memo = "メモ";
            doc1.PriceCalc.BeforeClaimed = 100m;
            doc1.PriceCalc.TaxRound = RoundProcessing.RoundUp;

            // Converted in two steps, version 1 to 3 and then 3 to 5.
            TypeOfDocument5 doc5 = data.Change_TypeOfDocument5(data.Change_TypeOfDocument3(doc1));
            Assert.Equal(100, doc5.Detail.Length);
            Assert.Equal("机", doc5.Detail[0].ItemName);
            Assert.Equal("2", doc5.Detail[0].Count);
            Assert.Equal("3000", doc5.Detail[0].Price);
            // Converted rows are expected to get a 5% tax rate.
            Assert.Equal("5", doc5.Detail[0].Tax);
            Assert.Equal("旧商店", doc5.Transaction.CompanyName);
            // Fields that version 1 lacks come back empty.
            Assert.Equal("", doc5.Transaction.CustomerName);
            Assert.Equal("メモ", doc5.FileInfo.memo);
            Assert.Equal(100m, doc5.PriceCalc.BeforeClaimed);
            Assert.Equal(RoundProcessing.RoundUp, doc5.PriceCalc.TaxRound);
            // BaseTaxPercent is expected to stay 0 after conversion.
            Assert.Equal(0, doc5.PriceCalc.BaseTaxPercent);

            TypeOfDocument3 doc3 = new TypeOfDocument3();
            doc3.Detail = new TypeOfTransactionDetail3[100];
            for (int i = 0; i < 100; i++)
            {
                doc3.Detail[i].Count = doc3.Detail[i].UnitPrice = doc3.Detail[i].Price = "0";   //旧ファイルの行は埋まっている
            }
            // Only row 1 has a price; the rest keep the "0" filler.
            doc3.Detail[1].Price = "800";
            doc3.Transaction.CustomerName = "佐藤";
            doc3.Transaction.Belong = "営業部";
            doc3.PriceCalc.isTaxIncluded = true;
            doc5 = data.Change_TypeOfDocument5(doc3);
            Assert.Equal("800", doc5.Detail[1].Price);
            Assert.Equal("佐藤", doc5.Transaction.CustomerName);
            Assert.Equal("営業部", doc5.Transaction.Belong);
            Assert.True(doc5.PriceCalc.isTaxIncluded);
        }

        [Fact]
        public void OldEnvironmentsConvert()
        {
            TypeOfEnvironment e1 = new TypeOfEnvironment();
            e1.CompanyName = "旧社";
            e1.TaxPercent = 5;
            e1.FontType = typeFontType.Gothic;
            TypeOfEnvironment6 env = data.Change_TypeOfEnvironment6(e1);
            Assert.Equal("旧社", env.CompanyName);
            Assert.Equal(5, env.TaxPercent);
            Assert.Equal(typeFontType.Gothic, env.FontType);
            Assert.True(env.isPricePrint);          // v1 に無い項目は既定値
            Assert.Equal("", env.Belong);

            TypeOfEnvironment2 e2 = new TypeOfEnvironment2();
            e2.titleHinmei = "商品名";
            // Fields added in version 2 carry over.
            Assert.Equal("商品名", data.Change_TypeOfEnvironment6(e2).titleHinmei);

            TypeOfEnvironment3 e3 = new TypeOfEnvironment3();
            e3.Belong = "総務";
            e3.PreviewLocation = new Point(5, 6);
            e3.CustomerListWidth = new int[] { 1, 2 };
            env = data.Change_TypeOfEnvironment6(e3);
            Assert.Equal("総務", env.Belong);
            Assert.Equal(new Point(5, 6), env.PreviewLocation);
            // The width array from version 3 carries over.
            Assert.Equal(2, env.CustomerListWidth[1]);

            TypeOfEnvironment5 e5 = new TypeOfEnvironment5();
            e5.BackColor = Color.Red;
            e5.PrnCustomerListWidth = new int[12];
            e5.PrnCustomerListWidth[11] = 77;
            e5.ShousaiListWidth = new int[11];
            e5.GouseiListWidth = new int[11];
            e5.GouseiListWidth[0] = 9;
            env = data.Change_TypeOfEnvironment6(e5);
            Assert.Equal(Color.Red.ToArgb(), env.BackColor.ToArgb());
            Assert.Equal(77, env.PrnCustomerListWidth[11]);
            Assert.Equal(9, env.GouseiListWidth[0]);
            // Version 5 has no detail-layout name, so it becomes "".
            Assert.Equal("", env.StdTempGouSeiMeisai);
        }

        [Fact]
        public void InitGivesDefaults()
        {
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            Assert.Equal(8, env.TaxPercent);
            Assert.Equal(16, env.CorpNameSize);
            Assert.Equal(RoundProcessing.RoundDown, env.PriceRound);
            Assert.True(env.isPricePrint && env.isBlankPrint && env.printOfficer && env.printKomeMark);
            Assert.False(env.isCodePrint || env.isTaxPrint || env.hideComment);
            Assert.Equal(Color.FromArgb(255, 100, 170, 200).ToArgb(), env.BackColor.ToArgb());
            Assert.Equal(FormWindowState.Maximized, env.PreviewState);
            Assert.Equal(1024, env.PreviewWidth);
            Assert.Equal("検　印", env.CheckStampTitle);
            Assert.Equal("品名", env.titleHinmei);
            Assert.Equal(FontSample.FontMin, env.FontType);
            Assert.Equal(new[] { 50, 100 }, new[] { env.PrnCustomerListWidth[0], env.PrnCustomerListWidth[11] });
            Assert.Equal(11, env.ShousaiListWidth.Length);

            // Changed before InitDocData to show that row tax and BaseTaxPercent come from the
            // environment.
            env.TaxPercent = 10;
            TypeOfDocument5 doc = new TypeOfDocument5();
            data.InitDocData(ref doc, ref env);
            // New documents are stamped with version 256.
            Assert.Equal(256, doc.FileInfo.Version);
            Assert.Equal(data.ToJpCalendarString(DateTime.Today), doc.Transaction.Year);
            Assert.Equal("御中", doc.Transaction.Keisho);
            Assert.True(doc.Transaction.isPrtTransDate);
            Assert.Equal(100, doc.Detail.Length);
            // All 100 rows exist, and even the last has price "0".
            Assert.Equal("0", doc.Detail[99].Price);
            Assert.Equal("10", doc.Detail[0].Tax);
            Assert.Equal(10, doc.PriceCalc.BaseTaxPercent);
            Assert.Equal(TaxCalculationBasis.RowBase, doc.PriceCalc.TaxCalculation);
        }

        [Fact]
        public void PrtDataSavesAndReads()
        {
            string name = "LVTEST_" + Guid.NewGuid().ToString("N") + ".dat";
            PrtData missing = new PrtData();
            // A missing file returns false but still leaves printOfficer true, while a new PrtData
            // that is saved and read back has it false. The failed read therefore fills in
            // defaults.
            Assert.False(data.ReadPrtData(ref missing, name));
            Assert.True(missing.printOfficer);

            PrtData prt = new PrtData();
            prt.txtPrtTitle = "御 見 積 書";
            prt.txtPrtComment = "下記の通り";
            prt.printColor = 4;
            prt.hideComment = true;
            Assert.True(data.SavePrtData(prt, name));
            PrtData back = new PrtData();
            Assert.True(data.ReadPrtData(ref back, name));
            Assert.Equal("御 見 積 書", back.txtPrtTitle);
            Assert.Equal("下記の通り", back.txtPrtComment);
            Assert.Equal(4, back.printColor);
            Assert.True(back.hideComment);
            Assert.False(back.printOfficer);
            File.Delete(data.GetDataFolderPath() + "\\" + name);
        }

        [Fact]
        public void CsvListRoundTrips()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ファイル名");
            dt.Columns.Add("メモ");
            // Quotes, a comma and a CRLF inside one field, then an empty field, check quoting in
            // both directions.
            dt.Rows.Add("見積\"A\"", "一行目,続き\r\n二行目");
            dt.Rows.Add("普通", "");
            string path = TempFile(".csv");
            Assert.True(data.SaveCsvFromDt(path, dt));

            DataTable back = new DataTable();
            back.Columns.Add("ファイル名");
            back.Columns.Add("メモ");
            // The target table needs the same columns before reading.
            Assert.True(data.ReadCsvToDt(path, ref back));
            File.Delete(path);
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal("見積\"A\"", back.Rows[0][0]);
            Assert.Equal("一行目,続き\r\n二行目", back.Rows[0][1]);
            Assert.Equal("普通", back.Rows[1][0]);
            Assert.Equal("", back.Rows[1][1]);
        }

        // 明細 (金額, 税率) から伝票を作り ChangeTax の 4 つの値を返す
        private decimal[] Totals(RoundProcessing round, TaxCalculationBasis basis, bool included, params string[] rows)
        {
            TypeOfDocument5 doc = new TypeOfDocument5();
            // Rows not given keep null Price and Tax.
            doc.Detail = new TypeOfTransactionDetail5[100];
            for (int i = 0; i < rows.Length; i += 2)
            {
                // Values are paired, so pair i/2 fills that detail row.
                doc.Detail[i / 2].Price = rows[i];
                doc.Detail[i / 2].Tax = rows[i + 1];
            }
            // 10,000 claimed before minus 4,000 received gives a carry-over of 6,000.
            doc.PriceCalc.BeforeClaimed = 10000m;
            doc.PriceCalc.BeforeReceived = 4000m;
            doc.PriceCalc.TaxRound = round;
            doc.PriceCalc.TaxCalculation = basis;
            doc.PriceCalc.isTaxIncluded = included;
            decimal kurikoshi = 0, okaiage = 0, zei = 0, konkai = 0;
            // A fresh environment is passed; the document's own PriceCalc settings drive the
            // result.
            new Keisan().ChangeTax(doc, new TypeOfEnvironment6(), ref kurikoshi, ref okaiage, ref zei, ref konkai);
            return new[] { kurikoshi, okaiage, zei, konkai };
        }

        [Fact]
        public void KeisanTotals()
        {
            // 100.1 + 100.5 + 80.72、非課税 500
            string[] rows = { "1,001", "10", "1005", "10", "1009", "8", "500", "" };
            Assert.Equal(new[] { 6000m, 3515m, 280m, 9795m }, Totals(RoundProcessing.RoundDown, TaxCalculationBasis.RowBase, false, rows));
            // Round off gives 100 + 101 + 81 = 282; round up gives 101 + 101 + 81 = 283.
            Assert.Equal(282m, Totals(RoundProcessing.RoundOff, TaxCalculationBasis.RowBase, false, rows)[2]);
            Assert.Equal(283m, Totals(RoundProcessing.RoundUp, TaxCalculationBasis.RowBase, false, rows)[2]);

            // 行ごと 100.4 + 100.4 → 200、合計で 200.8 → 201
            Assert.Equal(200m, Totals(RoundProcessing.RoundOff, TaxCalculationBasis.RowBase, false, "1004", "10", "1004", "10")[2]);
            // Taxing the total instead of each row rounds 2008 × 10% = 200.8 once.
            Assert.Equal(201m, Totals(RoundProcessing.RoundOff, TaxCalculationBasis.TotalBase, false, "1004", "10", "1004", "10")[2]);

            // 税込み: 内税 100 + 80 + 90.9→90、請求額に税は足さない
            Assert.Equal(new[] { 6000m, 3180m, 270m, 9180m }, Totals(RoundProcessing.RoundDown, TaxCalculationBasis.RowBase, true, "1100", "10", "1080", "8", "1000", "10"));
        }
    }
}
