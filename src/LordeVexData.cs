/*
 * Provides the data-handling helpers for quotation documents and environment settings. It fills
 * new documents and environment records with default values and resolves the per-user folders
 * under the roaming ApplicationData folder, creating them as needed. It saves and loads objects
 * with BinaryFormatter, and reads and writes Shift_JIS CSV text to and from DataTables and combo
 * boxes. The folder paths live in static fields: SetFilePath fills them, and each folder getter
 * calls it first while they are still null. ReadEnvData upgrades older serialized environment
 * types by starting from InitEnvData defaults and copying the fields each older type has.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using System.Data;
using System.Globalization;

namespace LordeVex
{
    /// <summary>
    /// Instances hold no state of their own; every path field is static, so any instance sees the
    /// folders resolved through another. Several methods report failure through a false or null
    /// result. The CSV parsers, ReadFromBitmap, SaveCsvFromDt and the conversion methods let
    /// exceptions reach the caller.
    /// </summary>
    public class LordeVexData
    {
        //ローカルファイルが保存されているフォルダへのフルパスを保持
        private static String CorpusPath;
        /// <summary>
        /// Application root: ApplicationData, then CORPUS, then the application name from
        /// resources. While it is null, SetFilePath has not run or did not find the ApplicationData
        /// folder.
        /// </summary>
        private static String LordeVexPath;
        /// <summary>
        /// SetFilePath only computes the Files, Image, Data and Layout paths. The Image, Data and
        /// Layout getters create their folder on demand, while the Files getter never creates it.
        /// </summary>
        private static String FilesPath;
        private static String ImagePath;
        private static String DataPath;
        private static String LayoutPath;
        /// <summary>
        /// Separator used to build most paths here; SavePrtData and ReadPrtData insert a literal
        /// backslash instead.
        /// </summary>
        private static Char sc = System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// Resets a document to an empty quotation dated today and always returns true. It
        /// allocates a fresh 100-row Detail array, so earlier rows are dropped. The environment's
        /// tax rate goes both into each row's Tax string and into PriceCalc.BaseTaxPercent. EnvInfo
        /// is only read, although it is passed by ref.
        /// </summary>
        public bool InitDocData(ref TypeOfDocument5 docData, ref TypeOfEnvironment6 EnvInfo)
        {
            string defaultDate = "";
            string defaultJYear = "";
            string defaultMonth = "";
            string defaultDay = "";

            //初期値を現在の日付にする
            defaultDate = ToJpCalendarString( DateTime.Today, ref defaultJYear, ref defaultMonth, ref defaultDay );

            docData.FileInfo.Version = 256;			//ファイルのバージョン
            docData.FileInfo.memo = "";				//ユーザメモ

            // Year and TransDate both receive the whole era-formatted string from
            // ToJpCalendarString, with era name, era year, month and day, not a bare year.
            docData.Transaction.Year = defaultDate;	//年はシステム日付
            docData.Transaction.Code = "";			//見積書に表示するコード
            docData.Transaction.ReceiptNo = "";		//伝票番号
            docData.Transaction.Post = "";			//顧客郵便番号
            docData.Transaction.Addr1 = "";			//顧客住所1
            docData.Transaction.Addr2 = "";			//顧客住所2
            docData.Transaction.CompanyName = "";	//顧客会社名
            docData.Transaction.Keisho = "御中";	//敬称の初期値
            docData.Transaction.TelNo = "";			//電話番号
            docData.Transaction.FaxNo = "";			//FAX番号
            docData.Transaction.TransDate = defaultDate;	//受け渡し期日
            docData.Transaction.TransPlace = "";			//納入場所
            docData.Transaction.Precondition = "";			//支払条件
            docData.Transaction.Expire = "";				//有効期限
            docData.Transaction.isPrtTransDate = true;		//印刷 有り
            docData.Transaction.isPrtTransPlace = true;		//印刷 有り
            docData.Transaction.isPrtPrecondition = true;	//印刷 有り
            docData.Transaction.isPrtExpire = true;			//印刷 有り
            docData.Transaction.Note1 = "";					//備考1
            docData.Transaction.Note2 = "";					//備考2
            docData.Transaction.Belong = "";				//相手側の所属部署
            docData.Transaction.CustomerName = "";			//相手側の社員名
            docData.Transaction.Kana = "";					//相手側の社員の読み仮名
            docData.Transaction.Position = "";				//相手側の社員の役職

            // Exactly 100 rows are allocated, the same fixed size the document conversions below
            // use. The rows are written field by field right after allocation, which runs only
            // because TypeOfTransactionDetail5 elements exist as values in the new array.
            docData.Detail = new TypeOfTransactionDetail5[100];
            for (int i = 0; i < 100; i++)
            {
                docData.Detail[i].ItemName = "";			//品名
                // Quantity, unit price and price are held as text, starting at "0" rather than
                // empty.
                docData.Detail[i].Count = "0";				//数量
                docData.Detail[i].Unit = "";				//単位
                docData.Detail[i].UnitPrice = "0";			//単価
                docData.Detail[i].Price = "0";				//価格
                docData.Detail[i].Note = "";				//備考
                // The rate is turned into text at this moment, so a later change to the
                // environment rate does not alter rows that already exist.
                docData.Detail[i].Tax = EnvInfo.TaxPercent.ToString();				//消費税を明細ごとに設定する
            }

            docData.PriceCalc.BeforeClaimed = 0.0m; //前回請求額
            docData.PriceCalc.BeforeReceived = 0.0m;//前回入金額
            docData.PriceCalc.TaxCalculation = TaxCalculationBasis.RowBase; //消費税計算の基準
            docData.PriceCalc.TaxRound = RoundProcessing.RoundDown; //消費税の切り捨て、四捨五入、切り上げ
            docData.PriceCalc.isTaxIncluded = false;//消費税込みの価格
            docData.PriceCalc.BaseTaxPercent = EnvInfo.TaxPercent; //消費税

            return (true);
        }

        /// <summary>
        /// Overwrites each scalar setting with its default and always returns true. The three
        /// list-width arrays are handled differently: each is allocated and filled only while it is
        /// null, so calling this on a record that already has arrays keeps its column widths. Every
        /// Change_TypeOfEnvironment6 overload relies on this by initialising a new record here
        /// before copying what the older format provides.
        /// </summary>
        public bool InitEnvData(ref TypeOfEnvironment6 EnvData)
        {
            //見積書情報を設定する
            EnvData.Post = ""; ;						//会社の郵便番号
            EnvData.Address1 = "";						//会社の住所1
            EnvData.Address2 = "";						//同住所2
            EnvData.CompanyName = "";					//会社名
            EnvData.Belong = "";						//所属部課
            EnvData.Position = "";						//役職
            EnvData.Representative = "";				//社長の名前
            EnvData.Tel1 = "";							//会社のTELNO
            EnvData.Tel2 = "";							//会社のFAXNO
            EnvData.BankName = "";						//振込先金融機関
            EnvData.AccountNo = "";						//振込口座番号
            EnvData.AccountName = "";					//振込口座名
            EnvData.isUseAddrStamp = false;				//所属のハンコあり
            EnvData.FNameAddrStamp = "";				//所属のハンコのDIB、BMPへのフルパス
            EnvData.isUseCompanyStamp = false;			//社長印あり
            EnvData.FNameCorpStamp = "";				//社長印のDIB、BMPへのフルパス
            EnvData.CompanyStampWidth = 25;				//社長印の幅
            EnvData.CompanyStampHeight = 25;			//社長印の高さ
            EnvData.CompanyStamp1X = 160;				//社長印のX座標
            EnvData.CompanyStamp1Y = 40;				//社長印のY座標
            EnvData.CompanyStamp2X = 140;				//社長印のX座標
            EnvData.CompanyStamp2Y = 80;				//社長印のY座標
            EnvData.CompanyStamp3X = 160;				//社長印のX座標
            EnvData.CompanyStamp3Y = 40;				//社長印のY座標
            // Default rate; InitDocData copies it into every detail row and into BaseTaxPercent of
            // a new document.
            EnvData.TaxPercent = 8;						//消費税
            EnvData.CorpNameSize = 16;					//会社名のポイント
            EnvData.PriceRound = RoundProcessing.RoundDown;	//金額計算の切り捨て、四捨五入、切り上げ
            EnvData.isCodePrint = false;				//コード印刷あり
            EnvData.isPricePrint = true;				//金額印刷あり
            EnvData.isTaxPrint = false;					//消費税印刷あり
            EnvData.isBlankPrint = true;				//改行印刷あり
            // Opaque colour: alpha 255 with red 100, green 170, blue 200.
            EnvData.BackColor = Color.FromArgb(255, 100, 170, 200);		//背景色
            EnvData.StampFName1 = "";     //部署の判子画像ファイルへのフルパス
            EnvData.StampFname2 = "";     //会社の判子画像ファイルへのフルパス
            EnvData.StampFname3 = "";     //社長の判子画像ファイルへのフルパス
            EnvData.titleUkewatashi = "受渡期日";
            EnvData.titleNonyu = "納入場所";
            EnvData.titleShiharai = "支払条件";
            EnvData.titleYoukou = "有効期限";
            EnvData.titleHinmei = "品名";
            EnvData.titleSuryo = "数量";
            EnvData.titleTani = "単位";
            EnvData.titleTanka = "単価";
            EnvData.titleKingaku = "金額";
            EnvData.titlebikou = "備考";

            //プレビュー位置
            EnvData.PreviewState = FormWindowState.Maximized;
            EnvData.PreviewLocation = new Point(0, 0);
            EnvData.PreviewWidth = 1024;
            EnvData.PreviewHeight = 768;

            EnvData.includeTax = false;
            EnvData.printOfficer = true;
            EnvData.printColor = 0;
            EnvData.LandScape = false;
            EnvData.printStampFrame = false;	//角印の枠線印刷
            EnvData.printCheckStamp = 0;		//検印欄
            EnvData.printOfficerStamp = 0;		//部課印
            EnvData.CheckStampTitle = "検　印";		//検印欄見出し
            EnvData.printRevenueStamp = false;		//印紙

            EnvData.printKomeMark = true;		//米印を印刷するかどうか
            EnvData.hideComment = false;		//コメントを隠す

            EnvData.CheckStamp2Title = "担当者";		//担当者欄見出し
            EnvData.CheckStamp3Title = "承　認";		//承認欄見出し

            EnvData.StdTempMitumoriTate = "";
            EnvData.StdTempMitumoriYoko = "";
            EnvData.StdTempJyuryouTate = "";
            EnvData.StdTempJyuryouYoko = "";
            EnvData.StdTempRyousyuu = "";
            EnvData.StdTempGouSei = "";
            EnvData.StdTempGouSeiMeisai = "";
            EnvData.TempEditorMaxMized = false;
            EnvData.TempEditorPos = new Rectangle(0, 0, 0, 0);

            // Twelve customer-list column widths: the first is 50, the other eleven are 100.
            if (EnvData.PrnCustomerListWidth == null)
            {
                EnvData.PrnCustomerListWidth = new int[12];
                EnvData.PrnCustomerListWidth[0] = 50;
                EnvData.PrnCustomerListWidth[1] = 100;
                EnvData.PrnCustomerListWidth[2] = 100;
                EnvData.PrnCustomerListWidth[3] = 100;
                EnvData.PrnCustomerListWidth[4] = 100;
                EnvData.PrnCustomerListWidth[5] = 100;
                EnvData.PrnCustomerListWidth[6] = 100;
                EnvData.PrnCustomerListWidth[7] = 100;
                EnvData.PrnCustomerListWidth[8] = 100;
                EnvData.PrnCustomerListWidth[9] = 100;
                EnvData.PrnCustomerListWidth[10] = 100;
                EnvData.PrnCustomerListWidth[11] = 100;
            }
            // Eleven slots are allocated, but only indexes 0 to 4 are set to 150; indexes 5 to 10
            // stay 0.
            if (EnvData.ShousaiListWidth == null)
            {
                EnvData.ShousaiListWidth = new int[11];
                EnvData.ShousaiListWidth[0] = 150;
                EnvData.ShousaiListWidth[1] = 150;
                EnvData.ShousaiListWidth[2] = 150;
                EnvData.ShousaiListWidth[3] = 150;
                EnvData.ShousaiListWidth[4] = 150;
            }

            // Also eleven slots; indexes 0 to 5 get 50, 150, 130, 150, 130 and 130, and indexes 6
            // to 10 stay 0. The TypeOfEnvironment5 conversion copies exactly 11 entries into this
            // array.
            if (EnvData.GouseiListWidth == null)
            {
                EnvData.GouseiListWidth = new int[11];
                EnvData.GouseiListWidth[0] = 50;
                EnvData.GouseiListWidth[1] = 150;
                EnvData.GouseiListWidth[2] = 130;
                EnvData.GouseiListWidth[3] = 150;
                EnvData.GouseiListWidth[4] = 130;
                EnvData.GouseiListWidth[5] = 130;
            }

            return (true);
        }

        /// <summary>
        /// Builds ApplicationData, CORPUS and the application name into the root path, creates
        /// those two levels if they are missing, then derives the four subfolder paths without
        /// creating them. If the ApplicationData folder does not exist, nothing is assigned and the
        /// static paths keep their previous values, which are null on first use. CreateDirectory
        /// exceptions are not caught here, and the getters call this outside their own try blocks,
        /// so such errors reach their callers.
        /// </summary>
        public void SetFilePath()
        {
            //データファイルのパスを設定する
            String appplicationDataPath;
            appplicationDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (Directory.Exists(appplicationDataPath))
            {
                CorpusPath = appplicationDataPath + sc + "CORPUS";
                if (!Directory.Exists(CorpusPath))
                {
                    Directory.CreateDirectory(CorpusPath);
                }
                // The application's folder name comes from the ApplicationName resource string, so
                // changing that resource moves every stored file to a different folder.
                LordeVexPath = CorpusPath + sc + Properties.Resources.ApplicationName;
                if (!Directory.Exists(LordeVexPath))
                {
                    Directory.CreateDirectory(LordeVexPath);
                }
                FilesPath = LordeVexPath + sc + "Files";
                ImagePath = LordeVexPath + sc + "Image";
                DataPath = LordeVexPath + sc + "Data";
                LayoutPath = LordeVexPath + sc + "Layout";
            }
        }
        /// <summary>
        /// Returns the Files path without checking or creating the folder, unlike the Image, Data
        /// and Layout getters. The null test covers both this path and the root, so SetFilePath
        /// reruns if either is unset.
        /// </summary>
        public String GetFilesFolderPath()
        {
            //FILESFOLDERまでのパスを返す
            if ((FilesPath == null) || (LordeVexPath == null))
            {
                SetFilePath();
            }
            return (FilesPath);
        }

        /// <summary>
        /// Resolves the Image path, running SetFilePath when needed, and creates the folder on
        /// first use. If creation throws, the exception is only written to the console and null is
        /// returned, so callers must handle a null path.
        /// </summary>
        public String GetImageFolderPath()
        {
            //IMAGEFOLDERまでのパスを返す
            if ((ImagePath == null) || (LordeVexPath == null))
            {
                SetFilePath();
            }
            if (!Directory.Exists(ImagePath))
            {
                try
                {
                    // Builds the folder from LordeVexPath plus the name again instead of
                    // ImagePath; both give the same path because SetFilePath built ImagePath the
                    // same way.
                    Directory.CreateDirectory(LordeVexPath + sc + "Image");
                }
                catch (System.Exception e)
                {
                    Console.WriteLine("{0} Exception caught.", e);
                    return (null);
                }
            }
            return (ImagePath);
        }

        /// <summary>
        /// Same pattern as GetImageFolderPath, for the Data folder. EnvInfo.dat, the combo-box CSV
        /// lists and the print settings are all located through this method, so a null result
        /// reaches each of those callers.
        /// </summary>
        public String GetDataFolderPath()
        {
            //DATAFOLDERまでのパスを返す
            if ((DataPath == null) || (LordeVexPath == null))
            {
                SetFilePath();
            }
            if (!Directory.Exists(DataPath))
            {
                try
                {
                    Directory.CreateDirectory(LordeVexPath + sc + "Data");
                }
                catch (System.Exception e)
                {
                    Console.WriteLine("{0} Exception caught.", e);
                    return (null);
                }
            }
            return (DataPath);
        }

        /// <summary>
        /// Same pattern again for the Layout folder: resolve the paths, create the folder if
        /// missing, return null if that fails.
        /// </summary>
        public String GetLayoutFolderPath()
        {
            //LAYOUTFOLDERまでのパスを返す
            if ((LayoutPath == null) || (LordeVexPath == null))
            {
                SetFilePath();
            }
            if (!Directory.Exists(LayoutPath))
            {
                try
                {
                    Directory.CreateDirectory(LordeVexPath + sc + "Layout");
                }
                catch (System.Exception e)
                {
                    Console.WriteLine("{0} Exception caught.", e);
                    return (null);
                }
            }
            return (LayoutPath);
        }
        /// <summary>
        /// Returns the application root, resolving it on first call. SetFilePath creates this
        /// folder itself, so it existed when it was resolved.
        /// </summary>
        public String GetLordeVexPath()
        {
            if (LordeVexPath == null)
            {
                SetFilePath();
            }
            return (LordeVexPath);
        }

        /// <summary>
        /// Plain concatenation with the platform separator. A FolderPath that already ends in a
        /// separator gets a doubled one, and a null FolderPath yields just the separator and the
        /// file name.
        /// </summary>
        public String GetFilePath(String FolderPath, String Filename)
        {
            //FolderPathにFileNameをくっつけたパスを返す
            return (FolderPath + sc + Filename);
        }

        /// <summary>
        /// Takes the text after the last separator and cuts its last four characters, which removes
        /// an extension of a dot plus three letters. Example: a path ending in EnvInfo.dat gives
        /// EnvInfo. A longer or missing extension loses other characters instead, and a name of
        /// fewer than four characters makes Remove throw ArgumentOutOfRangeException.
        /// </summary>
        public String GetFileName(String FullPath)
        {
            //フルパスからファイル名を返す
            string[] PathAry = FullPath.Split(sc);
            String FileName = PathAry[PathAry.Length - 1];
            FileName = FileName.Remove(FileName.Length - 4, 4);
            return (FileName);
        }

        /// <summary>
        /// Overwrites toPath if it exists. Any failure, such as a missing source or a locked
        /// target, becomes a false result.
        /// </summary>
        public bool FileCopy(String fromPath, String toPath)
        {
            //引数で指定されたファイルをコピーする
            try
            {
                System.IO.File.Copy(fromPath, toPath, true);
                return (true);
            }
            catch
            {
                return (false);
            }
        }
        /// <summary>
        /// Writes obj with BinaryFormatter, replacing any existing file because of FileMode.Create.
        /// The object and everything it references must be marked serializable; otherwise Serialize
        /// throws and the method returns false.
        /// </summary>
        public bool SaveToBinaryFile(String path, Object obj)
        {
            //オブジェクトをバイナリ形式でファイルに保存する
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(
                        path,
                        System.IO.FileMode.Create,
                        System.IO.FileAccess.Write);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f =
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                f.Serialize(fs, obj);
                fs.Close();
                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Always writes BMP data, whatever extension path has; GDI+ errors become false.
        /// </summary>
        public bool SaveToBitmap(String path, System.Drawing.Bitmap bmp)
        {
            //オブジェクトをBitmap形式でファイルに保存する
            try
            {
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                return (true);
            }
            catch
            {
                return (false);
            }
        }
        /// <summary>
        /// Returns null both when the file is missing and when opening or deserializing fails, so
        /// callers cannot tell a missing file from an unreadable one. The stream is opened in a
        /// using declaration, so it is disposed on every exit from the try block.
        /// </summary>
        public Object ReadFromBinaryFile(String path)
        {
            // path ファイルからオブジェクトを読み出す
            if (!System.IO.File.Exists(path))
            {
                return null;
            }

            try
            {
                // 読めないファイルでも閉じる
                using System.IO.FileStream fs = new System.IO.FileStream(path,
                    System.IO.FileMode.Open,
                    System.IO.FileAccess.Read);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                // ファイルの内容をオブジェクトに逆シリアル化
                bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                // With the Simple assembly style, the assembly version recorded in the file need
                // not match the loaded one. Type lookup then goes through the
                // Version1ToVersion2DeserializationBinder set here.
                bf.Binder = new Version1ToVersion2DeserializationBinder();
                fs.Position = 0;
                // The result comes back as a plain object; ReadEnvData chooses the conversion from
                // its runtime type name.
                Object data = bf.Deserialize(fs);
                fs.Close();

                return data;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the other readers, this catches nothing: a missing or invalid file throws from
        /// the Bitmap constructor. GDI+ keeps the file open while the returned Bitmap lives, so it
        /// has to be disposed before the same path is overwritten.
        /// </summary>
        public Bitmap ReadFromBitmap(String path)
        {
            //Bitmap型を読み込んで返す
            return (new System.Drawing.Bitmap(path));
        }
        /// <summary>
        /// Stores each combo-box item as one row of a single-column table named data and writes it
        /// as CSV with a header line. fname is appended to the Data folder path with no separator,
        /// so it must begin with one. Items are stored through ToString, so ReadComboList gives
        /// them back as strings.
        /// </summary>
        public bool SaveComboList(String fname, ref ComboBox cmb)
        {
            DataTable dt = new DataTable();
            dt.Reset();
            dt.Columns.Add("data");
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                dt.Rows.Add(cmb.Items[i].ToString());
            }

            String dirPath = GetDataFolderPath();
            String fPath = dirPath + fname;

            return (SaveCsvFromDt(fPath, dt));
        }

        /// <summary>
        /// Reads a list written by SaveComboList back into the combo box; each line after the
        /// header fills the single data column. The box is cleared and refilled even when reading
        /// failed, so a missing file leaves it empty, and the false result only reports the
        /// failure.
        /// </summary>
        public bool ReadComboList(String fname, ref ComboBox cmb)
        {
            DataTable dt = new DataTable();
            dt.Reset();
            dt.Columns.Add("data");

            String dirPath = GetDataFolderPath();
            String fPath = dirPath + fname;

            bool ret = ReadCsvToDt(fPath, ref dt);
            // 読んだ行でコンボボックスを入れ替える
            cmb.Items.Clear();
            // Each row becomes one item, in file order.
            foreach (DataRow dr in dt.Rows)
            {
                cmb.Items.Add(dr[0].ToString());
            }
            return (ret);
        }

        /// <summary>
        /// Writes the table as comma-separated Shift_JIS text, overwriting csvPath, with CRLF after
        /// every line including the last. The first line holds each column's Caption. No exception
        /// is caught, so I/O errors reach the caller; otherwise the result is always true.
        /// </summary>
        public bool SaveCsvFromDt(String csvPath, DataTable dt)
        {
            //文字コードを指定する
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            System.IO.StreamWriter sr = new System.IO.StreamWriter(csvPath, false, enc);

            //1行目に項目名を付ける
            int iColCount = dt.Columns.Count;
            int iLastCol = iColCount - 1;

            // A field is quoted when it contains a quote, comma, CR or LF, or starts or ends with
            // a space or tab, and inner quotes are doubled. Example: say "hi", ok is written as
            // "say ""hi"", ok". Leading and trailing blanks need quoting because the parsers below
            // skip leading blanks and trim trailing whitespace from unquoted fields.
            for (int i = 0; i < iColCount; i++)
            {
                //ヘッダの取得
                String header = dt.Columns[i].Caption;

                //""で囲む必要があるか。フィールド中に「"」「,」「改行」「スペース」「タブ」のいずれかがあれば、""で囲む。
                if (header.IndexOf('"') > -1 ||
                    header.IndexOf(',') > -1 ||
                    header.IndexOf('\r') > -1 ||
                    header.IndexOf('\n') > -1 ||
                    header.StartsWith(" ") ||
                    header.StartsWith("\t") ||
                    header.EndsWith(" ") ||
                    header.EndsWith("\t"))
                {
                    //"を""とする
                    if (header.IndexOf('"') > -1)
                    {
                        header = header.Replace("\"", "\"\"");
                    }
                    //全体を"で囲む
                    header = "\"" + header + "\"";
                }
                //ヘッダの書き込み
                sr.Write(header);

                // A comma follows every column except the last, so a one-column table produces no
                // commas at all.
                if (iLastCol > i)
                {
                    sr.Write(',');
                }
            }
            sr.Write("\r\n");

            //1行目を除いてデータを書き込む
            foreach (DataRow dr in dt.Rows)
            {
                // Values come from dr[i].ToString(), so DBNull is written as an empty field and
                // other types in their current-culture text form.
                for (int i = 0; i < iColCount; i++)
                {
                    //フィールドを取得する
                    String field = dr[i].ToString();

                    //""で囲む必要があるか。フィールド中に「"」「,」「改行」「スペース」「タブ」のいずれかがあれば、""で囲む。
                    if (field.IndexOf('"') > -1 ||
                        field.IndexOf(',') > -1 ||
                        field.IndexOf('\r') > -1 ||
                        field.IndexOf('\n') > -1 ||
                        field.StartsWith(" ") ||
                        field.StartsWith("\t") ||
                        field.EndsWith(" ") ||
                        field.EndsWith("\t"))
                    {
                        //"を""とする
                        if (field.IndexOf('"') > -1)
                        {
                            field = field.Replace("\"", "\"\"");
                        }
                        //全体を"で囲む
                        field = "\"" + field + "\"";
                    }

                    //フィールドの書き込み
                    sr.Write(field);

                    if (iLastCol > i)
                    {
                        sr.Write(',');
                    }
                }
                sr.Write("\r\n");
            }

            sr.Close();
            return true;
        }

        /// <summary>
        /// Reads the whole file as Shift_JIS and hands it to CsvTextToDt, which skips the first
        /// line as a header and appends the rest to dt. Any exception returns false: a missing
        /// file, a quote with no closing partner, or a line with more fields than dt has columns.
        /// Rows appended before the failure remain in dt.
        /// </summary>
        public bool ReadCsvToDt(String fPath, ref DataTable dt)
        {
            String csvText = "";
            try
            {
                // The using block closes the reader even when parsing throws.
                using (StreamReader file = new StreamReader(fPath, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    csvText = file.ReadToEnd();
                    CsvTextToDt(csvText, ref dt);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses CSV text into an ArrayList of lines, each an ArrayList of field strings; no line
        /// is treated as a header. Quoted fields may hold commas, doubled quotes and line breaks,
        /// matching what SaveCsvFromDt writes. Empty input still yields one line holding one empty
        /// field. A quote with no closing partner throws ApplicationException.
        /// </summary>
        public static ArrayList CsvToArrayList(string csvText)
        {
            //文字列の前後にある改行を削除しておく
            csvText = csvText.Trim(new char[] { '\r', '\n' });

            //CSVの各行の項目を格納するArrayListを作成
            ArrayList destLines = new ArrayList();

            //CSVの1行の項目を格納するArrayListを作成
            ArrayList destItems = new ArrayList();

            // index marks where the current field starts and lastIndex where it ends. After a
            // field, lastIndex rests on the comma or LF that ended it, and the for loop's index++
            // steps past that delimiter.
            int stringLength = csvText.Length;
            int index = 0;
            int lastIndex = 0;
            string item = "";
            //CSVの文字列の最後まで解析
            for (; ; index++)
            {
                //空白を読み飛ばす
                while (index < stringLength &&
                   (csvText[index] == ' ' || csvText[index] == '\t'))
                {
                    index++;
                }
                //項目の始めが「"」なら、対応する「"」まで、二重の「""」は「"」とし
                //文字列を項目とする。二重の「""」は「"」とする処理に注意すること。
                if (index < stringLength && csvText[index] == '"')
                {
                    lastIndex = index;
                    while (true)
                    {
                        // Searches for the closing quote. A quote followed by another quote is an
                        // escaped pair, so the scan steps over both and keeps searching. Example:
                        // in "a""b",c the first quote found is followed by a quote and is skipped;
                        // the next is followed by a comma and closes the field.
                        lastIndex = csvText.IndexOf('\"', lastIndex + 1);
                        if (lastIndex < 0)
                            throw new ApplicationException("\"が不正");
                        else if (lastIndex + 1 == stringLength ||
                            csvText[lastIndex + 1] != '\"')
                            break;
                        else
                            lastIndex++;
                    }
                    // Cuts the span including both quotes, then strips them and turns each doubled
                    // quote into one, giving a"b for the example above.
                    item = csvText.Substring(index, lastIndex - index + 1);
                    item = item.Substring(1, item.Length - 2).Replace("\"\"", "\"");
                    //末尾の「"」の後にある文字を読み飛ばす
                    lastIndex++;
                    while (lastIndex < stringLength &&
                        csvText[lastIndex] != ',' &&
                        csvText[lastIndex] != '\n')
                    {
                        // Anything between the closing quote and the next comma or LF is
                        // discarded, including the CR of a CRLF line end.
                        lastIndex++;
                    }
                }
                else    //「"」でない場合は、「,」か改行までを次の項目の値とする
                {
                    // An unquoted field ends at a comma or LF; a CR is not a delimiter here and
                    // stays in the field until it is trimmed.
                    lastIndex = index;
                    while (lastIndex < stringLength &&
                        csvText[lastIndex] != ',' &&
                        csvText[lastIndex] != '\n')
                    {
                        lastIndex++;
                    }
                    // The TrimEnd that follows gets an empty array, which .NET treats as "trim all
                    // whitespace", so trailing spaces, tabs and the CR of a CRLF line end are
                    // removed.
                    item = csvText.Substring(index, lastIndex - index);
                    //末尾の空白を除去する
                    item = item.TrimEnd(new char[] { });
                }
                //項目の値をCSVの行の項目を格納するArrayListに格納
                destItems.Add(item);

                //","の場合は、同じ行の次の項目の解析を行う
                if (lastIndex < stringLength && csvText[lastIndex] == ',')
                {
                    // Leaving index on the comma lets the loop increment move to the first
                    // character of the next field.
                    index = lastIndex;
                }
                else
                {   //","出ない場合はその行の解析を終了し、ArrayListに格納し
                    //内容をクリアーして次の行を解析する
                    destItems.TrimToSize();
                    // The finished line is stored and a new list is started rather than cleared,
                    // because destLines now holds the old one.
                    destLines.Add(destItems);
                    destItems = new ArrayList(destItems.Count);

                    //改行で終わっていない解析完了
                    if (lastIndex >= stringLength)
                    {
                        // The loop ends only here, when the last field has reached the end of the
                        // text; a line break instead continues with the next line.
                        break;
                    }

                    //改行の場合は、改行の次の行から解析
                    index = lastIndex;
                }
            }

            destLines.TrimToSize();

            return destLines;
        }

        //CSV文字列をDataTableに読み込む　1行目はヘッダとして読み飛ばす
        public static bool CsvTextToDt(string csvText, ref DataTable dt)
        {
            //文字列の前後にある改行を削除しておく
            csvText = csvText.Trim(new char[] { '\r', '\n' });

            //CSVの1行の項目を格納する配列を作成
            String[] destItems = new String[dt.Columns.Count];

            // Uses the same scanning rules as CsvToArrayList, but writes fields into one reused
            // array sized to dt's column count and turns each finished line after the first into a
            // new DataRow. A line with more fields than columns throws IndexOutOfRangeException
            // when its extra field is stored. An unmatched quote throws ApplicationException. The
            // method returns true whenever it reaches the end.
            int stringLength = csvText.Length;
            int index = 0;
            int lastIndex = 0;
            //CSVの文字列の最後まで解析
            String item = "";

            // itemCount is the array slot for the next field of the current line; rowCount counts
            // finished lines, header included.
            int itemCount = 0;
            int rowCount = 0;

            for (; ; index++)
            {
                //空白を読み飛ばす
                while (index < stringLength &&
                   (csvText[index] == ' ' || csvText[index] == '\t'))
                {
                    index++;
                }
                //項目の始めが「"」なら、対応する「"」まで、二重の「""」は「"」とし
                //文字列を項目とする。二重の「""」は「"」とする処理に注意すること。
                if (index < stringLength && csvText[index] == '"')
                {
                    lastIndex = index;
                    while (true)
                    {
                        // Closing-quote search as in CsvToArrayList: doubled quotes are skipped as
                        // escapes.
                        lastIndex = csvText.IndexOf('\"', lastIndex + 1);
                        if (lastIndex < 0)
                            throw new ApplicationException("\"が不正");
                        else if (lastIndex + 1 == stringLength ||
                            csvText[lastIndex + 1] != '\"')
                            break;
                        else
                            lastIndex++;
                    }
                    item = csvText.Substring(index, lastIndex - index + 1);
                    item = item.Substring(1, item.Length - 2).Replace("\"\"", "\"");
                    //末尾の「"」の後にある文字を読み飛ばす
                    lastIndex++;
                    while (lastIndex < stringLength &&
                        csvText[lastIndex] != ',' &&
                        csvText[lastIndex] != '\n')
                    {
                        lastIndex++;
                    }
                }
                else    //「"」でない場合は、「,」か改行までを次の項目の値とする
                {
                    lastIndex = index;
                    while (lastIndex < stringLength &&
                        csvText[lastIndex] != ',' &&
                        csvText[lastIndex] != '\n')
                    {
                        lastIndex++;
                    }
                    item = csvText.Substring(index, lastIndex - index);
                    //末尾の空白の除去
                    item = item.TrimEnd(new char[] { });
                }



                //項目の値をCSVの行の項目を格納する配列に格納
                    destItems[itemCount] = item;
                // Moves to the next slot; it is reset to 0 when the line ends.
                itemCount = itemCount + 1;

                //","の場合は、同じ行の次の項目の解析を行う
                if (lastIndex < stringLength && csvText[lastIndex] == ',' )
                {
                    index = lastIndex;
                }
                else
                {   //","出ない場合はその行の解析を終了し、テーブルに格納し
                    //内容をクリアーして次の行を解析する
                    rowCount = rowCount+1;
                    // rowCount is 1 after the header line, so rows are stored from the second line
                    // on. Example: with one column, the text header, a, b on three lines gives two
                    // rows, a and b.
                    if (2 <= rowCount) {
                        //１行目はヘッダなので読み飛ばす
                        DataRow dr2 = dt.NewRow();
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // Column i receives field i of the line, matched by position, not by
                            // header name.
                            dr2[i] = destItems[i];
                        }
                        dt.Rows.Add(dr2);


                    }
                    itemCount = 0;

                    //改行で終わっていない解析完了
                    if (lastIndex >= stringLength)
                    {
                        // The last line is stored just above before the loop stops here, because
                        // after the initial trim it has no line break after it.
                        break;
                    }

                    //改行の場合は、改行の次の行から解析
                    index = lastIndex;
                }


            }


            return true;
        }

        /// <summary>
        /// Formats the date in the Japanese imperial calendar: gg is the era name and yy the
        /// two-digit year within the era, then month and day without leading zeros. The culture is
        /// created with user overrides enabled, so the system's regional settings can influence the
        /// result.
        /// </summary>
        public string ToJpCalendarString(DateTime dtime)
        {
            System.Globalization.CultureInfo ci =
                new System.Globalization.CultureInfo("ja-JP", true);
            ci.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();

            return dtime.ToString("ggyy年M月d日", ci);
        }

        /// <summary>
        /// Returns the same string as the one-argument overload. It also fills strYY with the era
        /// and era year, and strMM and strDD with month and day as plain numbers without leading
        /// zeros. Month and day come straight from the DateTime, since they are the same in both
        /// calendars.
        /// </summary>
        public string ToJpCalendarString(DateTime dtime, ref string strYY, ref string strMM, ref string strDD)
        {
            System.Globalization.CultureInfo ci =
                new System.Globalization.CultureInfo("ja-JP", true);
            ci.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();

            String str = dtime.ToString("ggyy年M月d日", ci);
            strYY = dtime.ToString("ggyy", ci);
            strMM = dtime.Month.ToString();
            strDD = dtime.Day.ToString();

            return str;
        }

        /// <summary>
        /// Returns the two-digit Gregorian year, month and day separated by slashes, each
        /// zero-padded by the D2 format; the year is taken modulo 100.
        /// </summary>
        public String GetYYMMDD()
        {
            String strYY = string.Format("{0:D2}", System.DateTime.Today.Year % 100);
            String strMM = string.Format("{0:D2}", System.DateTime.Today.Month);
            String strDD = string.Format("{0:D2}", System.DateTime.Today.Day);

            return strYY + "/" + strMM + "/" + strDD;
        }

        /// <summary>
        /// Rewrites numeric text as a whole number with group separators; the N0 format rounds away
        /// any fraction. Example: "1234.6" becomes "1,235". Empty input stays empty, while text
        /// that Double.Parse rejects, null included, becomes "0". Parsing and formatting follow the
        /// current culture.
        /// </summary>
        public String NumberFilter(String num)
        {
            if (num == "")
            {
                return ("");
            }
            try
            {
                double d = Double.Parse(num);
                return (string.Format("{0:N0}", d));
            }
            catch
            {
                return ("0");
            }
        }

        /// <summary>
        /// Extracts a decimal from loosely typed text. Characters other than digits, minus and
        /// period are dropped and only the first period is kept. The value is negative only when a
        /// minus is the first kept character; any other minus is discarded. Example: "¥-1,234.5.6"
        /// keeps "-1234.56" and returns -1234.56. Empty text, or text with no digit left, returns
        /// 0, and a null str throws.
        /// </summary>
        public decimal StrToDec(string str, int TextLen)
        {
            if (str.Length == 0)
            {
                return (0.0m);
            }
            else
            {
                String strSeisu = "";
                String strSyosu = "";
                // The accepted characters; anything else, such as group separators and currency
                // signs, is skipped.
                String numChars = "-1234567890.";
                String chrStr = "";

                int nCount = 0;
                int nPlus = 1;
                int nPoint = 0;

                nCount = 0;
                while (nCount < str.Length)
                {
                    int nPos;
                    nPos = numChars.IndexOf(str[nCount]);
                    if (nPos >= 0)
                    {
                        //中に'.'とかが複数あると、処理が破綻するのでひと工夫してある
                        if (str[nCount] == '.')
                        {
                            if (nPoint <= 0)
                            {
                                chrStr = chrStr + str[nCount];
                            }
                            nPoint++;
                        }
                        else
                        {
                            chrStr = chrStr + str[nCount];
                        }
                    }
                    nCount++;
                }
                if (chrStr == "")
                {
                    return (0.0m);
                }
                if (chrStr[0] == '-')
                {
                    nPlus = -1;
                }
                bool bPoint = false;

                // The second pass removes every minus and splits at the first period into integer
                // and fraction parts.
                nCount = 0;
                while (nCount < chrStr.Length)
                {
                    if (chrStr[nCount] != '-')
                    {
                        if (bPoint == true)
                        {
                            strSyosu = strSyosu + chrStr[nCount];
                        }
                        else
                        {
                            if (chrStr[nCount] == '.')
                            {
                                bPoint = true;
                            }
                            else
                            {
                                strSeisu = strSeisu + chrStr[nCount];
                            }
                        }
                    }
                    nCount++;
                }
                // The period is put back only in front of fraction digits, so "12." ends up as
                // "12".
                if (strSyosu.Length > 0) strSyosu = "." + strSyosu;
                chrStr = strSeisu + strSyosu;
                if (chrStr == "")
                {
                    return (0.0m);  //"-" や "." だけ
                }
                // TextLen caps the digit text, after the sign was removed, by cutting from the
                // right. Example: "123456" with TextLen 4 becomes "1234", so too long input is
                // shortened rather than rejected. A TextLen of 0 leaves empty text, and
                // decimal.Parse then throws FormatException.
                if (chrStr.Length > TextLen)
                {
                    chrStr = chrStr.Substring(0, TextLen);
                }

                decimal dec = decimal.Parse(chrStr);
                dec = dec * nPlus;

                return (dec);
            }
        }

        /// <summary>
        /// Formats with the N format and DecLen decimals, giving group separators and exactly
        /// DecLen rounded decimal places. Example: 1234.5 with DecLen 2 gives "1,234.50".
        /// </summary>
        public string DecToStr(decimal decVal, int DecLen)
        {
            string strFormat;

            strFormat = "{0:N" + DecLen.ToString() + "}";

            return (string.Format(strFormat, decVal));
        }

        //数字の桁数を調整する
        public string FormatNumberString(string str, int strLen, int decLen)
        {
            //text->decimal
            decimal dec = StrToDec(str, strLen);

            //decimal->text
            string str1 = DecToStr(dec, decLen);

            //'.'を探す
            int nPos;
            // Normalises numeric text. StrToDec cleans it and caps it at strLen characters, and
            // DecToStr formats it with separators and decLen decimals. Trailing zeros after the
            // period are then cut, and so is the period itself if nothing else remains. Example
            // with decLen 2: "1234.500" gives "1,234.50" and then "1,234.5"; "12" gives "12.00"
            // and then "12".
            nPos = str1.IndexOf('.');

            int n1;
            if (nPos >= 0)
            {
                n1 = str1.Length - 1;
                int n2;
                n2 = 0;
                // Walks back from the end toward the period. Each 0 is counted for removal; the
                // period is counted too and ends the walk; any other digit stops the walk earlier,
                // so significant decimals and the period stay. n2 is the number of characters cut.
                for (int i = n1; i >= nPos; i--)
                {
                    if (str1[i] == '.' )
                    {
                        n2++;
                        //'.'の後の数字がなかったら'.'も削除する
                        break;
                    }
                    else if (str1[i] == '0')
                    {
                        n2++;
                    }
                    else
                    {
                        break;
                    }
                }
                int n3;
                n3 = str1.Length - n2;
                str1 = str1.Substring(0, n3);
            }

            // If the formatted text, which now includes separators, is still longer than strLen,
            // the last character is dropped and the text is formatted again until it fits. Example
            // with strLen 8: "1,234,567" has 9 characters and becomes "1,234,56", which StrToDec
            // reads as 123456 and formats as "123,456".
            while (str1.Length > strLen)
            {
                int n;
                n = str1.Length - 1;
                str1 = str1.Substring(0, n);

                str1 = FormatNumberString(str1, strLen, decLen);
            }
            // An empty input that normalised to "0" is returned empty again, so blank entries stay
            // blank; text that reads as zero, such as "0", still returns "0".
            if (str == "")
            {
                if (str1 == "0")
                {
                    str1 = "";
                }
            }

            return (str1);
        }

        /// <summary>
        /// Trims trailing zeros the same way as FormatNumberString, but starts from a decimal. If
        /// the result is longer than strLen, it simply cuts characters from the right without
        /// reformatting, so separators stay where they fall. Example with strLen 5 and decLen 0:
        /// 1234567 gives "1,234,567" and then "1,234".
        /// </summary>
        public string FormatNumberStringFromDecimal(decimal Dec, int strLen, int decLen)
        {
            //decimal->text
            string str1 = DecToStr(Dec, decLen);

            //'.'を探す
            int nPos;
            nPos = str1.IndexOf('.');

            int n1;
            if (nPos >= 0)
            {
                n1 = str1.Length - 1;
                int n2;
                n2 = 0;
                for (int i = n1; i >= nPos; i--)
                {
                    if (str1[i] == '.')
                    {
                        n2++;
                        //'.'の後の数字がなかったら'.'も削除する
                        break;
                    }
                    else if (str1[i] == '0')
                    {
                        n2++;
                    }
                    else
                    {
                        break;
                    }
                }
                int n3;
                n3 = str1.Length - n2;
                str1 = str1.Substring(0, n3);
            }
            if (str1.Length > strLen)
            {
                str1 = str1.Substring(0, strLen);
            }
            return (str1);
        }
        /// <summary>
        /// Counts display width in half-width columns by examining each UTF-16 code unit. A code
        /// unit with high byte 0 counts 1. One with high byte 0xFF counts 1 when its low byte is
        /// between 0x61 and 0x9F, and 2 otherwise. Two code units matched explicitly below count 1,
        /// and any other counts 2. Example: "A" followed by one ideographic character gives 3. A
        /// character outside the basic plane is two code units and counts 4.
        /// </summary>
        public int AnkLen(string str)
        {
            int nLen = 0;

            byte[] bt;
            bt = System.Text.Encoding.Unicode.GetBytes(str);

            // Stepping by 2 works because Encoding.Unicode is little-endian UTF-16, two bytes per
            // code unit, so bt[i] is the low byte and bt[i + 1] the high byte.
            for (int i = 0; i < bt.Length; i += 2)
            {
                if (bt[i + 1] == 0)
                {
                    nLen++;
                }
                else if (bt[i + 1] == 255)
                {
                    if ((bt[i] >= 0x61) && (bt[i] <= 0x9F))
                    {
                        nLen++;
                    }
                    else
                    {
                        nLen = nLen + 2;
                    }
                }
                else if ((bt[i + 1] == 194) && (bt[i] == 165))
                {
                    nLen = nLen + 1;
                }
                else if ((bt[i + 1] == 32) && (bt[i] == 62))
                {
                    nLen = nLen + 1;
                }
                else
                {
                    nLen = nLen + 2;
                }
            }
            return (nLen);
        }

        /// <summary>
        /// Returns the longest leading part of str whose width, counted as in AnkLen, does not
        /// exceed num. Example: for "a", an ideographic character and "b", num 2 gives "a" and num
        /// 3 gives the first two characters. A string narrower than num comes back unchanged, and
        /// num 0 or less gives an empty string.
        /// </summary>
        public string HalfString(string str, int num)
        {
            int nLen = 0;
            int nHalfPos = 0;
            string RetStr = str;    //幅が num に届かなければ全体を返す

            byte[] bt;
            bt = System.Text.Encoding.Unicode.GetBytes(str);

            for (int i = 0; i < bt.Length; i += 2)
            {
                if (bt[i + 1] == 0)
                {
                    nLen++;
                }
                else if (bt[i + 1] == 255)
                {
                    if ((bt[i] >= 0x61) && (bt[i] <= 0x9F))
                    {
                        nLen++;
                    }
                    else
                    {
                        nLen = nLen + 2;
                    }
                }
                else if ((bt[i + 1] == 194) && (bt[i] == 165))
                {
                    nLen = nLen + 1;
                }
                else if ((bt[i + 1] == 32) && (bt[i] == 62))
                {
                    nLen = nLen + 1;
                }
                else
                {
                    nLen = nLen + 2;
                }

                // nHalfPos is the byte length taken so far, two bytes per code unit, so cuts
                // always fall between code units.
                nHalfPos = nHalfPos + 2;

                // Once the width reaches num the cut is made. On an exact hit the current
                // character stays; when a two-column character overshoots, stepping back two bytes
                // leaves it out.
                if (num <= nLen)
                {
                    if (num < nLen)
                    {
                        nHalfPos = nHalfPos - 2;
                    }
                    RetStr = System.Text.Encoding.Unicode.GetString(bt, 0, nHalfPos);
                    break;
                }
            }
            return (RetStr);
        }

        /// <summary>
        /// Copies the grid's rows into a new table with dt's schema and then points the caller's dt
        /// at it; the old table object itself is not modified. Table columns are filled by position
        /// from the grid's cells but addressed by the grid column's Name. The grid's first
        /// dt.Columns.Count columns must therefore be named after table columns, or the indexer
        /// throws.
        /// </summary>
        public void DGV2DT(ref DataGridView dgv, ref DataTable dt)
        {
            int i;
            int j;

            DataTable tmpDt = dt.Clone();

            int colCnt = dt.Columns.Count;
            int rowCnt = dgv.Rows.Count;

            i = 0;
            while (i < rowCnt)
            {
                DataRow dr = tmpDt.NewRow();

                j = 0;
                while (j < colCnt)
                {
                    dr[dgv.Columns[j].Name.ToString()] = dgv.Rows[i].Cells[j].Value;
                    j++;
                }
                tmpDt.Rows.Add(dr);
                i++;
            }

            // Assigning through ref replaces the caller's variable; other references to the
            // previous table still see its old rows.
            dt = tmpDt;
        }

        /// <summary>
        /// Upgrades the oldest environment format: defaults from InitEnvData first, then the
        /// company, stamp, tax, rounding, font and column-title fields that TypeOfEnvironment has.
        /// Fields it lacks, such as Belong, Position, isPricePrint, isTaxPrint, BackColor, the
        /// preview and template settings, keep their defaults.
        /// </summary>
        public TypeOfEnvironment6 Change_TypeOfEnvironment6(TypeOfEnvironment EnvInfo)
        {
            TypeOfEnvironment6 EnvData = new TypeOfEnvironment6();
            InitEnvData(ref EnvData);
            //見積書情報を設定する
            EnvData.Post = EnvInfo.Post;											//会社の郵便番号
            EnvData.Address1 = EnvInfo.Address1;									//会社の住所1
            EnvData.Address2 = EnvInfo.Address2;									//同住所2
            EnvData.CompanyName = EnvInfo.CompanyName;								//会社名
            EnvData.Representative = EnvInfo.Representative;						//社長の名前
            EnvData.Tel1 = EnvInfo.Tel1;											//会社のTELNO
            EnvData.Tel2 = EnvInfo.Tel2;											//会社のFAXNO
            EnvData.BankName = EnvInfo.BankName;									//振込先金融機関
            EnvData.AccountNo = EnvInfo.AccountNo;									//振込口座番号
            EnvData.AccountName = EnvInfo.AccountName;								//振込口座名
            EnvData.isUseAddrStamp = EnvInfo.isUseAddrStamp;						//所属のハンコあり
            EnvData.FNameAddrStamp = EnvInfo.FNameAddrStamp;						//所属のハンコのDIB、BMPへのフルパス
            EnvData.isUseCompanyStamp = EnvInfo.isUseCompanyStamp;					//社長印あり
            EnvData.FNameCorpStamp = EnvInfo.FNameCorpStamp;						//社長印のDIB、BMPへのフルパス
            EnvData.CompanyStampWidth = EnvInfo.CompanyStampWidth;					//社長印の幅
            EnvData.CompanyStampHeight = EnvInfo.CompanyStampHeight;				//社長印の高さ
            EnvData.CompanyStamp1X = EnvInfo.CompanyStamp1X;						//社長印のX座標
            EnvData.CompanyStamp1Y = EnvInfo.CompanyStamp1Y;						//社長印のY座標
            EnvData.CompanyStamp2X = EnvInfo.CompanyStamp2X;						//社長印のX座標
            EnvData.CompanyStamp2Y = EnvInfo.CompanyStamp2Y;						//社長印のY座標
            EnvData.CompanyStamp3X = EnvInfo.CompanyStamp3X;						//社長印のX座標
            EnvData.CompanyStamp3Y = EnvInfo.CompanyStamp3Y;						//社長印のY座標
            EnvData.TaxPercent = EnvInfo.TaxPercent;								//消費税
            EnvData.CorpNameSize = EnvInfo.CorpNameSize;							//会社名のポイント
            EnvData.PriceRound = EnvInfo.PriceRound;								//金額計算の切り捨て、四捨五入、切り上げ
            EnvData.isCodePrint = EnvInfo.isCodePrint;								//コード印刷あり
            EnvData.FontType = EnvInfo.FontType;									//フォント
            EnvData.StampFName1 = EnvInfo.StampFName1;								//部署のハンコ画像ファイルへのフルパス
            EnvData.StampFname2 = EnvInfo.StampFname2;								//会社のハンコ画像ファイルへのフルパス
            EnvData.StampFname3 = EnvInfo.StampFname3;								//社長のハンコ画像ファイルへのフルパス
            EnvData.titleUkewatashi = EnvInfo.titleUkewatashi;
            EnvData.titleNonyu = EnvInfo.titleNonyu;
            EnvData.titleShiharai = EnvInfo.titleShiharai;
            EnvData.titleYoukou = EnvInfo.titleYoukou;
            EnvData.titleHinmei = EnvInfo.titleHinmei;
            EnvData.titleSuryo = EnvInfo.titleSuryo;
            EnvData.titleTani = EnvInfo.titleTani;
            EnvData.titleTanka = EnvInfo.titleTanka;
            EnvData.titleKingaku = EnvInfo.titleKingaku;
            EnvData.titlebikou = EnvInfo.titlebikou;
            return (EnvData);
        }

        /// <summary>
        /// Copies exactly the same field set as the TypeOfEnvironment overload, so
        /// TypeOfEnvironment2 records get the same defaults for everything else.
        /// </summary>
        public TypeOfEnvironment6 Change_TypeOfEnvironment6(TypeOfEnvironment2 EnvInfo2)
        {
            TypeOfEnvironment6 EnvData = new TypeOfEnvironment6();
            InitEnvData(ref EnvData);
            //見積書情報を設定する
            EnvData.Post = EnvInfo2.Post;											//会社の郵便番号
            EnvData.Address1 = EnvInfo2.Address1;									//会社の住所1
            EnvData.Address2 = EnvInfo2.Address2;									//同住所2
            EnvData.CompanyName = EnvInfo2.CompanyName;								//会社名
            EnvData.Representative = EnvInfo2.Representative;						//社長の名前
            EnvData.Tel1 = EnvInfo2.Tel1;											//会社のTELNO
            EnvData.Tel2 = EnvInfo2.Tel2;											//会社のFAXNO
            EnvData.BankName = EnvInfo2.BankName;									//振込先金融機関
            EnvData.AccountNo = EnvInfo2.AccountNo;									//振込口座番号
            EnvData.AccountName = EnvInfo2.AccountName;								//振込口座名
            EnvData.isUseAddrStamp = EnvInfo2.isUseAddrStamp;						//所属のハンコあり
            EnvData.FNameAddrStamp = EnvInfo2.FNameAddrStamp;						//所属のハンコのDIB、BMPへのフルパス
            EnvData.isUseCompanyStamp = EnvInfo2.isUseCompanyStamp;					//社長印あり
            EnvData.FNameCorpStamp = EnvInfo2.FNameCorpStamp;						//社長印のDIB、BMPへのフルパス
            EnvData.CompanyStampWidth = EnvInfo2.CompanyStampWidth;					//社長印の幅
            EnvData.CompanyStampHeight = EnvInfo2.CompanyStampHeight;				//社長印の高さ
            EnvData.CompanyStamp1X = EnvInfo2.CompanyStamp1X;						//社長印のX座標
            EnvData.CompanyStamp1Y = EnvInfo2.CompanyStamp1Y;						//社長印のY座標
            EnvData.CompanyStamp2X = EnvInfo2.CompanyStamp2X;						//社長印のX座標
            EnvData.CompanyStamp2Y = EnvInfo2.CompanyStamp2Y;						//社長印のY座標
            EnvData.CompanyStamp3X = EnvInfo2.CompanyStamp3X;						//社長印のX座標
            EnvData.CompanyStamp3Y = EnvInfo2.CompanyStamp3Y;						//社長印のY座標
            EnvData.TaxPercent = EnvInfo2.TaxPercent;								//消費税
            EnvData.CorpNameSize = EnvInfo2.CorpNameSize;							//会社名のポイント
            EnvData.PriceRound = EnvInfo2.PriceRound;								//金額計算の切り捨て、四捨五入、切り上げ
            EnvData.isCodePrint = EnvInfo2.isCodePrint;								//コード印刷あり
            EnvData.FontType = EnvInfo2.FontType;									//フォント
            EnvData.StampFName1 = EnvInfo2.StampFName1;								//部署のハンコ画像ファイルへのフルパス
            EnvData.StampFname2 = EnvInfo2.StampFname2;								//会社のハンコ画像ファイルへのフルパス
            EnvData.StampFname3 = EnvInfo2.StampFname3;								//社長のハンコ画像ファイルへのフルパス
            EnvData.titleUkewatashi = EnvInfo2.titleUkewatashi;
            EnvData.titleNonyu = EnvInfo2.titleNonyu;
            EnvData.titleShiharai = EnvInfo2.titleShiharai;
            EnvData.titleYoukou = EnvInfo2.titleYoukou;
            EnvData.titleHinmei = EnvInfo2.titleHinmei;
            EnvData.titleSuryo = EnvInfo2.titleSuryo;
            EnvData.titleTani = EnvInfo2.titleTani;
            EnvData.titleTanka = EnvInfo2.titleTanka;
            EnvData.titleKingaku = EnvInfo2.titleKingaku;
            EnvData.titlebikou = EnvInfo2.titlebikou;
            return (EnvData);
        }

        /// <summary>
        /// Extends the earlier field set with Belong, Position, the price, tax and blank-line print
        /// switches, the preview window, stamp and check-box settings, the template names and three
        /// list widths. BackColor, StdTempGouSeiMeisai and the three arrays that InitEnvData
        /// creates keep their defaults.
        /// </summary>
        public TypeOfEnvironment6 Change_TypeOfEnvironment6(TypeOfEnvironment3 EnvInfo3)
        {
            TypeOfEnvironment6 EnvData = new TypeOfEnvironment6();
            InitEnvData(ref EnvData);
            //見積書情報を設定する
            EnvData.Post = EnvInfo3.Post;											//会社の郵便番号
            EnvData.Address1 = EnvInfo3.Address1;									//会社の住所1
            EnvData.Address2 = EnvInfo3.Address2;									//同住所2
            EnvData.CompanyName = EnvInfo3.CompanyName;								//会社名
            EnvData.Belong = EnvInfo3.Belong;										//所属部課
            EnvData.Position = EnvInfo3.Position;									//役職
            EnvData.Representative = EnvInfo3.Representative;						//社長の名前
            EnvData.Tel1 = EnvInfo3.Tel1;											//会社のTELNO
            EnvData.Tel2 = EnvInfo3.Tel2;											//会社のFAXNO
            EnvData.BankName = EnvInfo3.BankName;									//振込先金融機関
            EnvData.AccountNo = EnvInfo3.AccountNo;									//振込口座番号
            EnvData.AccountName = EnvInfo3.AccountName;								//振込口座名
            EnvData.isUseAddrStamp = EnvInfo3.isUseAddrStamp;						//所属のハンコあり
            EnvData.FNameAddrStamp = EnvInfo3.FNameAddrStamp;						//所属のハンコのDIB、BMPへのフルパス
            EnvData.isUseCompanyStamp = EnvInfo3.isUseCompanyStamp;					//社長印あり
            EnvData.FNameCorpStamp = EnvInfo3.FNameCorpStamp;						//社長印のDIB、BMPへのフルパス
            EnvData.CompanyStampWidth = EnvInfo3.CompanyStampWidth;					//社長印の幅
            EnvData.CompanyStampHeight = EnvInfo3.CompanyStampHeight;				//社長印の高さ
            EnvData.CompanyStamp1X = EnvInfo3.CompanyStamp1X;						//社長印のX座標
            EnvData.CompanyStamp1Y = EnvInfo3.CompanyStamp1Y;						//社長印のY座標
            EnvData.CompanyStamp2X = EnvInfo3.CompanyStamp2X;						//社長印のX座標
            EnvData.CompanyStamp2Y = EnvInfo3.CompanyStamp2Y;						//社長印のY座標
            EnvData.CompanyStamp3X = EnvInfo3.CompanyStamp3X;						//社長印のX座標
            EnvData.CompanyStamp3Y = EnvInfo3.CompanyStamp3Y;						//社長印のY座標
            EnvData.TaxPercent = EnvInfo3.TaxPercent;								//消費税
            EnvData.CorpNameSize = EnvInfo3.CorpNameSize;							//会社名のポイント
            EnvData.PriceRound = EnvInfo3.PriceRound;								//金額計算の切り捨て、四捨五入、切り上げ
            EnvData.isCodePrint = EnvInfo3.isCodePrint;								//コード印刷あり
            EnvData.FontType = EnvInfo3.FontType;									//フォント

            EnvData.isPricePrint = EnvInfo3.isPricePrint;									//金額印刷あり
            EnvData.isTaxPrint = EnvInfo3.isTaxPrint;										//消費税印刷あり
            EnvData.isBlankPrint = EnvInfo3.isBlankPrint;									//空白行印刷あり
            EnvData.StampFName1 = EnvInfo3.StampFName1;								//部署のハンコ画像ファイルへのフルパス
            EnvData.StampFname2 = EnvInfo3.StampFname2;								//会社のハンコ画像ファイルへのフルパス
            EnvData.StampFname3 = EnvInfo3.StampFname3;								//社長のハンコ画像ファイルへのフルパス
            EnvData.titleUkewatashi = EnvInfo3.titleUkewatashi;
            EnvData.titleNonyu = EnvInfo3.titleNonyu;
            EnvData.titleShiharai = EnvInfo3.titleShiharai;
            EnvData.titleYoukou = EnvInfo3.titleYoukou;
            EnvData.titleHinmei = EnvInfo3.titleHinmei;
            EnvData.titleSuryo = EnvInfo3.titleSuryo;
            EnvData.titleTani = EnvInfo3.titleTani;
            EnvData.titleTanka = EnvInfo3.titleTanka;
            EnvData.titleKingaku = EnvInfo3.titleKingaku;
            EnvData.titlebikou = EnvInfo3.titlebikou;
            EnvData.PreviewState = EnvInfo3.PreviewState;
            EnvData.PreviewLocation = EnvInfo3.PreviewLocation;
            EnvData.PreviewWidth = EnvInfo3.PreviewWidth;
            EnvData.PreviewHeight = EnvInfo3.PreviewHeight;
            EnvData.includeTax = EnvInfo3.includeTax;
            EnvData.printOfficer = EnvInfo3.printOfficer;
            EnvData.printColor = EnvInfo3.printColor;
            EnvData.LandScape = EnvInfo3.LandScape;

            EnvData.printStampFrame = EnvInfo3.printStampFrame;
            EnvData.printCheckStamp = EnvInfo3.printCheckStamp;
            EnvData.printOfficerStamp = EnvInfo3.printOfficerStamp;
            EnvData.CheckStampTitle = EnvInfo3.CheckStampTitle;
            EnvData.printRevenueStamp = EnvInfo3.printRevenueStamp;

            EnvData.printKomeMark = EnvInfo3.printKomeMark;
            EnvData.hideComment = EnvInfo3.hideComment;


            EnvData.CheckStamp2Title = EnvInfo3.CheckStamp2Title;
            EnvData.CheckStamp3Title = EnvInfo3.CheckStamp3Title;

            EnvData.StdTempMitumoriTate = EnvInfo3.StdTempMitumoriTate;
            EnvData.StdTempMitumoriYoko = EnvInfo3.StdTempMitumoriYoko;
            EnvData.StdTempJyuryouTate = EnvInfo3.StdTempJyuryouTate;
            EnvData.StdTempJyuryouYoko = EnvInfo3.StdTempJyuryouYoko;
            EnvData.StdTempRyousyuu = EnvInfo3.StdTempRyousyuu;
            EnvData.StdTempGouSei = EnvInfo3.StdTempGouSei;
            EnvData.TempEditorMaxMized = EnvInfo3.TempEditorMaxMized;
            EnvData.TempEditorPos = EnvInfo3.TempEditorPos;

            EnvData.CustomerListWidth = EnvInfo3.CustomerListWidth;
            EnvData.ItemListWidth = EnvInfo3.ItemListWidth;
            EnvData.Item2ListWidth = EnvInfo3.Item2ListWidth;

            return (EnvData);
        }

        /// <summary>
        /// The fullest conversion: everything the TypeOfEnvironment3 overload copies, plus
        /// BackColor and the three arrays that InitEnvData creates; StdTempGouSeiMeisai still keeps
        /// its default.
        /// </summary>
        public TypeOfEnvironment6 Change_TypeOfEnvironment6(TypeOfEnvironment5 EnvInfo5)
        {
            TypeOfEnvironment6 EnvData = new TypeOfEnvironment6();
            InitEnvData(ref EnvData);
            //見積書情報を設定する
            EnvData.Post = EnvInfo5.Post;											//会社の郵便番号
            EnvData.Address1 = EnvInfo5.Address1;									//会社の住所1
            EnvData.Address2 = EnvInfo5.Address2;									//同住所2
            EnvData.CompanyName = EnvInfo5.CompanyName;								//会社名
            EnvData.Belong = EnvInfo5.Belong;										//所属部課
            EnvData.Position = EnvInfo5.Position;									//役職
            EnvData.Representative = EnvInfo5.Representative;						//社長の名前
            EnvData.Tel1 = EnvInfo5.Tel1;											//会社のTELNO
            EnvData.Tel2 = EnvInfo5.Tel2;											//会社のFAXNO
            EnvData.BankName = EnvInfo5.BankName;									//振込先金融機関
            EnvData.AccountNo = EnvInfo5.AccountNo;									//振込口座番号
            EnvData.AccountName = EnvInfo5.AccountName;								//振込口座名
            EnvData.isUseAddrStamp = EnvInfo5.isUseAddrStamp;						//所属のハンコあり
            EnvData.FNameAddrStamp = EnvInfo5.FNameAddrStamp;						//所属のハンコのDIB、BMPへのフルパス
            EnvData.isUseCompanyStamp = EnvInfo5.isUseCompanyStamp;					//社長印あり
            EnvData.FNameCorpStamp = EnvInfo5.FNameCorpStamp;						//社長印のDIB、BMPへのフルパス
            EnvData.CompanyStampWidth = EnvInfo5.CompanyStampWidth;					//社長印の幅
            EnvData.CompanyStampHeight = EnvInfo5.CompanyStampHeight;				//社長印の高さ
            EnvData.CompanyStamp1X = EnvInfo5.CompanyStamp1X;						//社長印のX座標
            EnvData.CompanyStamp1Y = EnvInfo5.CompanyStamp1Y;						//社長印のY座標
            EnvData.CompanyStamp2X = EnvInfo5.CompanyStamp2X;						//社長印のX座標
            EnvData.CompanyStamp2Y = EnvInfo5.CompanyStamp2Y;						//社長印のY座標
            EnvData.CompanyStamp3X = EnvInfo5.CompanyStamp3X;						//社長印のX座標
            EnvData.CompanyStamp3Y = EnvInfo5.CompanyStamp3Y;						//社長印のY座標
            EnvData.TaxPercent = EnvInfo5.TaxPercent;								//消費税
            EnvData.CorpNameSize = EnvInfo5.CorpNameSize;							//会社名のポイント
            EnvData.PriceRound = EnvInfo5.PriceRound;								//金額計算の切り捨て、四捨五入、切り上げ
            EnvData.isCodePrint = EnvInfo5.isCodePrint;								//コード印刷あり
            EnvData.FontType = EnvInfo5.FontType;									//フォント

            EnvData.isPricePrint = EnvInfo5.isPricePrint;									//金額印刷あり
            EnvData.isTaxPrint = EnvInfo5.isTaxPrint;										//消費税印刷あり
            EnvData.isBlankPrint = EnvInfo5.isBlankPrint;									//空白行印刷あり
            EnvData.BackColor = EnvInfo5.BackColor;									//背景色
            EnvData.StampFName1 = EnvInfo5.StampFName1;								//部署のハンコ画像ファイルへのフルパス
            EnvData.StampFname2 = EnvInfo5.StampFname2;								//会社のハンコ画像ファイルへのフルパス
            EnvData.StampFname3 = EnvInfo5.StampFname3;								//社長のハンコ画像ファイルへのフルパス
            EnvData.titleUkewatashi = EnvInfo5.titleUkewatashi;
            EnvData.titleNonyu = EnvInfo5.titleNonyu;
            EnvData.titleShiharai = EnvInfo5.titleShiharai;
            EnvData.titleYoukou = EnvInfo5.titleYoukou;
            EnvData.titleHinmei = EnvInfo5.titleHinmei;
            EnvData.titleSuryo = EnvInfo5.titleSuryo;
            EnvData.titleTani = EnvInfo5.titleTani;
            EnvData.titleTanka = EnvInfo5.titleTanka;
            EnvData.titleKingaku = EnvInfo5.titleKingaku;
            EnvData.titlebikou = EnvInfo5.titlebikou;
            EnvData.PreviewState = EnvInfo5.PreviewState;
            EnvData.PreviewLocation = EnvInfo5.PreviewLocation;
            EnvData.PreviewWidth = EnvInfo5.PreviewWidth;
            EnvData.PreviewHeight = EnvInfo5.PreviewHeight;
            EnvData.includeTax = EnvInfo5.includeTax;
            EnvData.printOfficer = EnvInfo5.printOfficer;
            EnvData.printColor = EnvInfo5.printColor;
            EnvData.LandScape = EnvInfo5.LandScape;

            EnvData.printStampFrame = EnvInfo5.printStampFrame;
            EnvData.printCheckStamp = EnvInfo5.printCheckStamp;
            EnvData.printOfficerStamp = EnvInfo5.printOfficerStamp;
            EnvData.CheckStampTitle = EnvInfo5.CheckStampTitle;
            EnvData.printRevenueStamp = EnvInfo5.printRevenueStamp;

            EnvData.printKomeMark = EnvInfo5.printKomeMark;
            EnvData.hideComment = EnvInfo5.hideComment;


            EnvData.CheckStamp2Title = EnvInfo5.CheckStamp2Title;
            EnvData.CheckStamp3Title = EnvInfo5.CheckStamp3Title;

            EnvData.StdTempMitumoriTate = EnvInfo5.StdTempMitumoriTate;
            EnvData.StdTempMitumoriYoko = EnvInfo5.StdTempMitumoriYoko;
            EnvData.StdTempJyuryouTate = EnvInfo5.StdTempJyuryouTate;
            EnvData.StdTempJyuryouYoko = EnvInfo5.StdTempJyuryouYoko;
            EnvData.StdTempRyousyuu = EnvInfo5.StdTempRyousyuu;
            EnvData.StdTempGouSei = EnvInfo5.StdTempGouSei;
            EnvData.TempEditorMaxMized = EnvInfo5.TempEditorMaxMized;
            EnvData.TempEditorPos = EnvInfo5.TempEditorPos;

            EnvData.CustomerListWidth = EnvInfo5.CustomerListWidth;
            EnvData.ItemListWidth = EnvInfo5.ItemListWidth;
            EnvData.Item2ListWidth = EnvInfo5.Item2ListWidth;

            // InitEnvData has just allocated these arrays, so the null checks are not taken here.
            // The loops then copy element by element into the new arrays rather than sharing
            // EnvInfo5's. The source arrays must hold at least 12, 11 and 11 entries, otherwise
            // IndexOutOfRangeException is thrown.
            if (EnvData.PrnCustomerListWidth == null)
            {
                EnvData.PrnCustomerListWidth = new int[12];
            }
            for (int i = 0; i < 12; i++)
            {
                EnvData.PrnCustomerListWidth[i] = EnvInfo5.PrnCustomerListWidth[i];
            }
            if (EnvData.ShousaiListWidth == null)
            {
                EnvData.ShousaiListWidth = new int[11];
            }
            for (int i = 0; i < 11; i++)
            {
                EnvData.ShousaiListWidth[i] = EnvInfo5.ShousaiListWidth[i];
            }
            if (EnvData.GouseiListWidth == null)
            {
                EnvData.GouseiListWidth = new int[11];
            }
            for (int i = 0; i < 11; i++)
            {
                EnvData.GouseiListWidth[i] = EnvInfo5.GouseiListWidth[i];
            }

            return (EnvData);
        }

        /// <summary>
        /// Applies the same field rules as CsvToArrayList but puts every field of every line into
        /// one flat list, so line boundaries are lost. Example: "a,b" followed by a line "c" gives
        /// a, b, c. Empty input yields one empty string.
        /// </summary>
        public static List<string> CsvToList(string csvText)
        {
            //文字列の前後にある改行を削除しておく
            csvText = csvText.Trim(new char[] { '\r', '\n' });

            //CSVの各項目を格納するListを作成
            List<string> destLines = new List<string>();

            int stringLength = csvText.Length;
            int index = 0;
            int lastIndex = 0;
            string item = "";
            //CSVの文字列の最後まで解析
            for (; ; index++)
            {
                //空白を読み飛ばす
                while (index < stringLength &&
                   (csvText[index] == ' ' || csvText[index] == '\t'))
                {
                    index++;
                }
                //項目の始めが「"」なら、対応する「"」まで、二重の「""」は「"」とし
                //文字列を項目とする。二重の「""」は「"」とする処理に注意すること。
                if (index < stringLength && csvText[index] == '"')
                {
                    lastIndex = index;
                    while (true)
                    {
                        // Same closing-quote search: doubled quotes are skipped as escapes, and a
                        // missing closing quote throws ApplicationException.
                        lastIndex = csvText.IndexOf('\"', lastIndex + 1);
                        if (lastIndex < 0)
                            throw new ApplicationException("\"が不正");
                        else if (lastIndex + 1 == stringLength ||
                            csvText[lastIndex + 1] != '\"')
                            break;
                        else
                            lastIndex++;
                    }
                    item = csvText.Substring(index, lastIndex - index + 1);
                    item = item.Substring(1, item.Length - 2).Replace("\"\"", "\"");
                    //末尾の「"」の後にある文字を読み飛ばす
                    lastIndex++;
                    while (lastIndex < stringLength &&
                        csvText[lastIndex] != ',' &&
                        csvText[lastIndex] != '\n')
                    {
                        lastIndex++;
                    }
                }
                else    //「"」でない場合は、「,」か改行までを次の項目の値とする
                {
                    lastIndex = index;
                    while (lastIndex < stringLength &&
                        csvText[lastIndex] != ',' &&
                        csvText[lastIndex] != '\n')
                    {
                        lastIndex++;
                    }
                    item = csvText.Substring(index, lastIndex - index);
                    // Without arguments, TrimEnd removes trailing whitespace, including the CR of
                    // a CRLF line end, just as the empty array does in the other parsers.
                    item = item.TrimEnd();
                }
                //項目の値をListに格納
                destLines.Add(item);

                //","の場合は、同じ行の次の項目の解析を行う
                if (lastIndex < stringLength && csvText[lastIndex] == ',')
                {
                    index = lastIndex;
                }
                else
                {   //","出ない場合はその行の解析を終了し、次の行を解析する

                    //改行で終わっていない解析完了
                    if (lastIndex >= stringLength)
                    {
                        // A line break only moves on to the next field; the list receives no
                        // marker for it.
                        break;
                    }

                    //改行の場合は、改行の次の行から解析
                    index = lastIndex;
                }
            }

            return destLines;
        }
        /// <summary>
        /// Serialises the print settings to name inside the Data folder, joined with a literal
        /// backslash rather than sc. SaveToBinaryFile already turns its own errors into false; this
        /// catch covers failures while the folder is being resolved.
        /// </summary>
        public bool SavePrtData(PrtData data, String name)
        {
            //プリント環境データをDataフォルダに保存する
            try
            {
                String datafolder = GetDataFolderPath();
                datafolder = datafolder + "\\" + name;

                return SaveToBinaryFile(datafolder, data);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Loads EnvInfo.dat from the Data folder and leaves env untouched when the file is missing
        /// or cannot be deserialised. The switch compares the short runtime type name and sends
        /// each listed older type to its Change_TypeOfEnvironment6 overload.
        /// </summary>
        public void ReadEnvData(ref TypeOfEnvironment6 env)
        {
            //環境データ (EnvInfo.dat) を読み出す。古い形式は型名で見分けて最新形式に変換する
            object obj = ReadFromBinaryFile(GetFilePath(GetDataFolderPath(), "EnvInfo.dat"));
            if (obj == null)
            {
                return;
            }
            switch (obj.GetType().Name)
            {
                case "TypeOfEnvironment":
                    env = Change_TypeOfEnvironment6((TypeOfEnvironment)obj);
                    break;
                case "TypeOfEnvironment2":
                    env = Change_TypeOfEnvironment6((TypeOfEnvironment2)obj);
                    break;
                case "TypeOfEnvironment3":
                    env = Change_TypeOfEnvironment6((TypeOfEnvironment3)obj);
                    break;
                case "TypeOfEnvironment5":
                    env = Change_TypeOfEnvironment6((TypeOfEnvironment5)obj);
                    break;
                default:
                    // Current-format files arrive here; any other type makes this cast throw
                    // InvalidCastException.
                    env = (TypeOfEnvironment6)obj;
                    break;
            }
        }

        /// <summary>
        /// Loads print settings from name in the Data folder. If the file is absent, only
        /// printOfficer is set to true and false is returned. If it exists, the result of
        /// ReadFromBinaryFile is cast to PrtData and true is returned. A failing cast is caught,
        /// gives false and leaves data unchanged.
        /// </summary>
        public bool ReadPrtData(ref PrtData data, String name)
        {
            //プリント環境データをDataフォルダから読み出す
            try
            {
                String datafolder = GetDataFolderPath();
                datafolder = datafolder + "\\" + name;

                if (System.IO.File.Exists(datafolder))
                {
                    data = (PrtData)ReadFromBinaryFile(datafolder);
                    return true;
                }
                data.printOfficer = true;
                return (false);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Converts the first document format. Detail values pass through ToString into a new
        /// 100-row array in the same order. A source with more than 100 rows throws
        /// IndexOutOfRangeException, and a shorter one leaves the remaining rows at default values.
        /// FileInfo and PriceCalc are assigned as whole values. CustomerName and Belong are set
        /// empty, and any other Transaction fields of the new type keep their defaults.
        /// </summary>
        public TypeOfDocument3 Change_TypeOfDocument3(TypeOfDocument old_Document)
        {
            TypeOfDocument3 Document = new TypeOfDocument3();
            Document.Detail = new TypeOfTransactionDetail3[100];
            int n = 0;
            foreach (TypeOfTransactionDetail td in old_Document.Detail)
            {
                //変換
                Document.Detail[n].ItemName = td.ItemName;
                // For non-string values, ToString follows the current culture.
                Document.Detail[n].Count = td.Count.ToString();
                Document.Detail[n].Unit = td.Unit;
                Document.Detail[n].UnitPrice = td.UnitPrice.ToString();
                Document.Detail[n].Price = td.Price.ToString();
                Document.Detail[n].Note = td.Note;
                n++;
            }
            //該当無し項目
            Document.FileInfo = old_Document.FileInfo;
            Document.PriceCalc = old_Document.PriceCalc;

            //同じ項目を持つ変数
            Document.Transaction.Year = old_Document.Transaction.Year;
            Document.Transaction.Month = old_Document.Transaction.Month;
            Document.Transaction.Day = old_Document.Transaction.Day;
            Document.Transaction.Code = old_Document.Transaction.Code;
            Document.Transaction.ReceiptNo = old_Document.Transaction.ReceiptNo;
            Document.Transaction.Post = old_Document.Transaction.Post;
            Document.Transaction.Addr1 = old_Document.Transaction.Addr1;
            Document.Transaction.Addr2 = old_Document.Transaction.Addr2;
            Document.Transaction.CompanyName = old_Document.Transaction.CompanyName;
            Document.Transaction.Keisho = old_Document.Transaction.Keisho;
            Document.Transaction.TelNo = old_Document.Transaction.TelNo;
            Document.Transaction.FaxNo = old_Document.Transaction.FaxNo;
            Document.Transaction.TransDate = old_Document.Transaction.TransDate;
            Document.Transaction.TransPlace = old_Document.Transaction.TransPlace;
            Document.Transaction.Precondition = old_Document.Transaction.Precondition;
            Document.Transaction.Expire = old_Document.Transaction.Expire;
            Document.Transaction.isPrtTransDate = old_Document.Transaction.isPrtTransDate;
            Document.Transaction.isPrtTransPlace = old_Document.Transaction.isPrtTransPlace;
            Document.Transaction.isPrtPrecondition = old_Document.Transaction.isPrtPrecondition;
            Document.Transaction.isPrtExpire = old_Document.Transaction.isPrtExpire;
            Document.Transaction.Note1 = old_Document.Transaction.Note1;
            Document.Transaction.Note2 = old_Document.Transaction.Note2;

            //初期化
            Document.Transaction.CustomerName = "";
            Document.Transaction.Belong = "";
            return (Document);
        }

        /// <summary>
        /// Converts format 3 to format 5 in the same way: 100 rows, values through ToString, and
        /// more than 100 source rows throws. PriceCalc fields are copied one by one except
        /// BaseTaxPercent. Transaction fields that InitDocData sets but this method does not copy,
        /// Kana and Position, keep default values.
        /// </summary>
        public TypeOfDocument5 Change_TypeOfDocument5(TypeOfDocument3 old_Document)
        {
            TypeOfDocument5 Document = new TypeOfDocument5();
            Document.Detail = new TypeOfTransactionDetail5[100];
            int n = 0;
            foreach (TypeOfTransactionDetail3 td in old_Document.Detail)
            {
                //変換
                Document.Detail[n].ItemName = td.ItemName;
                Document.Detail[n].Count = td.Count.ToString();
                Document.Detail[n].Unit = td.Unit;
                Document.Detail[n].UnitPrice = td.UnitPrice.ToString();
                Document.Detail[n].Price = td.Price.ToString();
                Document.Detail[n].Note = td.Note;
                // A fixed "5" is written into every row, whatever the environment's TaxPercent is,
                // unlike InitDocData.
                Document.Detail[n].Tax = "5";
                n++;
            }
            //該当無し項目
            Document.FileInfo = old_Document.FileInfo;
            // Set to 0 rather than the environment's TaxPercent that InitDocData uses; the rate
            // exists only in each row's Tax string.
            Document.PriceCalc.BaseTaxPercent = 0;

            //同じ項目を持つ変数
            Document.PriceCalc.BeforeClaimed = old_Document.PriceCalc.BeforeClaimed;
            Document.PriceCalc.BeforeReceived = old_Document.PriceCalc.BeforeReceived;
            Document.PriceCalc.isTaxIncluded = old_Document.PriceCalc.isTaxIncluded;
            Document.PriceCalc.TaxCalculation = old_Document.PriceCalc.TaxCalculation;
            Document.PriceCalc.TaxRound = old_Document.PriceCalc.TaxRound;
            Document.Transaction.Year = old_Document.Transaction.Year;
            Document.Transaction.Month = old_Document.Transaction.Month;
            Document.Transaction.Day = old_Document.Transaction.Day;
            Document.Transaction.Code = old_Document.Transaction.Code;
            Document.Transaction.ReceiptNo = old_Document.Transaction.ReceiptNo;
            Document.Transaction.Post = old_Document.Transaction.Post;
            Document.Transaction.Addr1 = old_Document.Transaction.Addr1;
            Document.Transaction.Addr2 = old_Document.Transaction.Addr2;
            Document.Transaction.CompanyName = old_Document.Transaction.CompanyName;
            Document.Transaction.Keisho = old_Document.Transaction.Keisho;
            Document.Transaction.TelNo = old_Document.Transaction.TelNo;
            Document.Transaction.FaxNo = old_Document.Transaction.FaxNo;
            Document.Transaction.TransDate = old_Document.Transaction.TransDate;
            Document.Transaction.TransPlace = old_Document.Transaction.TransPlace;
            Document.Transaction.Precondition = old_Document.Transaction.Precondition;
            Document.Transaction.Expire = old_Document.Transaction.Expire;
            Document.Transaction.isPrtTransDate = old_Document.Transaction.isPrtTransDate;
            Document.Transaction.isPrtTransPlace = old_Document.Transaction.isPrtTransPlace;
            Document.Transaction.isPrtPrecondition = old_Document.Transaction.isPrtPrecondition;
            Document.Transaction.isPrtExpire = old_Document.Transaction.isPrtExpire;
            Document.Transaction.Note1 = old_Document.Transaction.Note1;
            Document.Transaction.Note2 = old_Document.Transaction.Note2;

            Document.Transaction.CustomerName = old_Document.Transaction.CustomerName;
            Document.Transaction.Belong = old_Document.Transaction.Belong;
            return (Document);
        }
    }
}
