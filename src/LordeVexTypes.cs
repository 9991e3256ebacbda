/*
 * Defines the shapes the program saves and reads with binary serialization: three generations of
 * slip documents, five generations of environment settings and the print-dialog settings, plus
 * enums and colour constants shared by calculation and printing. Readers such as the detail form
 * detect an older stored document type by name and convert it to the newest. The binder resolves
 * stored type names by their short name inside this assembly, so these types must keep their names
 * in the LordeVex namespace. Only value types pass the binder.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace LordeVex
{
    // 端数処理 (EnvInfo.PriceRound, PriceCalc.TaxRound)。保存ファイルには数値で入る
    public enum RoundProcessing
    {
        /// <summary>
        /// Values are 0, 1 and 2 in declaration order; since saved files hold these numbers,
        /// reordering or inserting members changes how existing files are read.
        /// </summary>
        RoundDown,      //切り捨て
        RoundOff,       //四捨五入
        RoundUp         //切り上げ
    }

    // 消費税計算の基準
    public enum TaxCalculationBasis
    {
        /// <summary>
        /// RowBase rounds tax on each detail row; TotalBase groups row prices by rate and rounds
        /// once per rate, as Keisan.ChangeTax does.
        /// </summary>
        RowBase,        //明細行ごと
        TotalBase       //税率ごとの合計で
    }

    // 図形の種類。名前がそのまま .tpf に書かれる
    public enum FigureType
    {
        /// <summary>
        /// Because the member name itself is written, renaming a member changes the saved text.
        /// </summary>
        Line,
        Rect
    }

    // 帳票の種類 (ボタン 01-06 の順)
    public enum LayoutFormatType
    {
        Mitumori,       //見積書
        Nouhin,         //納品書
        Seikyu,         //請求書
        Zyuryo,         //受領書
        Chumon,         //注文書
        Hachu           //発注書
    }

    // フォントの選択
    public static class FontSample
    {
        public const typeFontType FontMin = typeFontType.Mincho;
    }

    // 印刷色 (4 橙, 5 黄, 6 紫) の塗りと線
    public static class Constants
    {
        /// <summary>
        /// Each fill is a pale tint, and the matching Line colour is a darker shade of the same hue
        /// for borders.
        /// </summary>
        public static readonly Color colorOrange = Color.FromArgb(255, 224, 192);
        public static readonly Color colorLineOrange = Color.FromArgb(255, 128, 0);
        public static readonly Color colorYellow = Color.FromArgb(255, 255, 192);
        public static readonly Color colorLineYellow = Color.FromArgb(192, 192, 0);
        public static readonly Color colorPurple = Color.FromArgb(255, 192, 255);
        public static readonly Color colorLinePurple = Color.FromArgb(128, 0, 128);
    }

    // 保存された型を同じ短い名前の LordeVex の型に結び付ける (古いアセンブリのファイル用)。
    // 文書・設定の型 (構造体と列挙) とその中の Color, Point, Rectangle, FormWindowState のほかは作らない
    public class Version1ToVersion2DeserializationBinder : SerializationBinder
    {
        /// <summary>
        /// The framework value types that the settings structs contain; they are matched by full
        /// name because they live outside this assembly.
        /// </summary>
        private static readonly Type[] FrameworkTypes = { typeof(Color), typeof(Point), typeof(Rectangle), typeof(FormWindowState) };

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the text after the last dot is kept, so the stored namespace is ignored:
            // OldApp.Data.TypeOfDocument3 resolves to LordeVex.TypeOfDocument3, and a LordeVex
            // type with the same short name wins over a framework type.
            string shortName = typeName.Substring(typeName.LastIndexOf('.') + 1);
            Type type = Assembly.GetExecutingAssembly().GetType("LordeVex." + shortName)
                ?? Array.Find(FrameworkTypes, t => t.FullName == typeName);
            // Classes are refused, and an array passes only when its element type is a value type;
            // enums count as value types and pass.
            if (type == null || !(type.IsArray ? type.GetElementType() : type).IsValueType)
            {
                // Throwing here makes the whole deserialization fail instead of returning a
                // partial object.
                throw new SerializationException("読めない型です: " + typeName);
            }
            return type;
        }
    }

    //==================== 見積書データ (*.EM1) ====================

    [Serializable]
    public struct TypeOfFileInfo
    {
        /// <summary>
        /// Every document generation embeds this struct unchanged, so Version and memo carry across
        /// conversions.
        /// </summary>
        public int Version;             //ファイルのバージョン
        public string memo;             //ユーザメモ
    }

    /// <summary>
    /// Field names and types are part of what a binary-serialized file records, so renaming,
    /// retyping, adding or removing a field changes what this struct can read from existing files;
    /// used by TypeOfDocument and TypeOfDocument3.
    /// </summary>
    [Serializable]
    public struct TypeOfPriceCalc
    {
        public decimal BeforeClaimed;   //前回請求額
        public decimal BeforeReceived;  //前回入金額
        public TaxCalculationBasis TaxCalculation;
        public RoundProcessing TaxRound;
        public bool isTaxIncluded;      //消費税込みの価格
    }

    /// <summary>
    /// Newest price settings, read by Keisan: BeforeClaimed minus BeforeReceived is the
    /// carried-over balance, TaxCalculation and TaxRound steer CalcTax, and isTaxIncluded decides
    /// whether tax is extracted from prices or added to them.
    /// </summary>
    [Serializable]
    public struct TypeOfPriceCalc5
    {
        public decimal BeforeClaimed;   //前回請求額
        public decimal BeforeReceived;  //前回入金額
        public TaxCalculationBasis TaxCalculation;
        public RoundProcessing TaxRound;
        public bool isTaxIncluded;      //消費税込みの価格
        /// <summary>
        /// Keisan takes the rate from each detail row's Tax text, not from this field.
        /// </summary>
        public int BaseTaxPercent;      //消費税率
    }

    /// <summary>
    /// Oldest slip header; TypeOfTransaction3 has the same field list plus Belong and CustomerName.
    /// </summary>
    [Serializable]
    public struct TypeOfTransaction
    {
        /// <summary>
        /// The detail form shows only this field as the issue date; Month and Day are not displayed
        /// there.
        /// </summary>
        public string Year;             //伝票日付 (文字列全体)
        public string Month;
        public string Day;
        public string Code;
        public string ReceiptNo;        //伝票番号
        public string Post;
        public string Addr1;
        public string Addr2;
        public string CompanyName;
        public string Keisho;           //敬称
        public string TelNo;
        public string FaxNo;
        public string TransDate;        //受渡期日
        public string TransPlace;       //納入場所
        public string Precondition;     //支払条件
        public string Expire;           //有効期限
        public bool isPrtTransDate;
        public bool isPrtTransPlace;
        public bool isPrtPrecondition;
        public bool isPrtExpire;
        public string Note1;
        public string Note2;
    }

    [Serializable]
    public struct TypeOfTransaction3
    {
        public string Year;
        public string Month;
        public string Day;
        public string Code;
        public string ReceiptNo;
        public string Post;
        public string Addr1;
        public string Addr2;
        public string CompanyName;
        public string Keisho;
        public string TelNo;
        public string FaxNo;
        public string TransDate;
        public string TransPlace;
        public string Precondition;
        public string Expire;
        public bool isPrtTransDate;
        public bool isPrtTransPlace;
        public bool isPrtPrecondition;
        public bool isPrtExpire;
        public string Note1;
        public string Note2;
        public string Belong;           //相手側の所属部署
        public string CustomerName;     //相手側の担当者
    }

    /// <summary>
    /// Same as TypeOfTransaction3 plus Kana and Position; the detail form reads Year, Code,
    /// CompanyName and ReceiptNo from it.
    /// </summary>
    [Serializable]
    public struct TypeOfTransaction5
    {
        public string Year;
        public string Month;
        public string Day;
        public string Code;
        public string ReceiptNo;
        public string Post;
        public string Addr1;
        public string Addr2;
        public string CompanyName;
        public string Keisho;
        public string TelNo;
        public string FaxNo;
        public string TransDate;
        public string TransPlace;
        public string Precondition;
        public string Expire;
        public bool isPrtTransDate;
        public bool isPrtTransPlace;
        public bool isPrtPrecondition;
        public bool isPrtExpire;
        public string Note1;
        public string Note2;
        public string Belong;
        public string CustomerName;
        public string Kana;             //担当者の読み仮名
        public string Position;         //担当者の役職
    }

    /// <summary>
    /// The only generation storing Count, UnitPrice and Price as decimals; converting to
    /// TypeOfTransactionDetail3 turns them into text.
    /// </summary>
    [Serializable]
    public struct TypeOfTransactionDetail
    {
        public string ItemName;
        public decimal Count;           //数値で保存 (旧形式)
        public string Unit;
        public decimal UnitPrice;
        public decimal Price;
        public string Note;
    }

    /// <summary>
    /// Amounts are text from this generation on, so a blank cell can be stored as "" instead of 0;
    /// Keisan parses the text and treats unparsable values as 0.
    /// </summary>
    [Serializable]
    public struct TypeOfTransactionDetail3
    {
        public string ItemName;
        public string Count;
        public string Unit;
        public string UnitPrice;
        public string Price;
        public string Note;
    }

    /// <summary>
    /// Newest detail row: Keisan sums Price and groups by Tax, and the detail form hides rows whose
    /// text fields are empty and whose numeric fields are empty or "0".
    /// </summary>
    [Serializable]
    public struct TypeOfTransactionDetail5
    {
        public string ItemName;         //品名
        public string Count;            //数量
        public string Unit;             //単位
        public string UnitPrice;        //単価
        public string Price;            //金額
        public string Note;             //備考
        /// <summary>
        /// Parsed with the invariant culture, so "10" and "8.5" are rates while "", "0", negative
        /// values or text such as "10%" make the row tax-free.
        /// </summary>
        public string Tax;              //税率 ("" は非課税)
    }

    /// <summary>
    /// The detail form matches this type by the literal name "TypeOfDocument", so renaming the
    /// struct breaks that check as well as binding of saved files.
    /// </summary>
    [Serializable]
    public struct TypeOfDocument
    {
        public TypeOfFileInfo FileInfo;
        public TypeOfTransaction Transaction;
        public TypeOfTransactionDetail[] Detail;
        public TypeOfPriceCalc PriceCalc;
    }

    /// <summary>
    /// Middle generation with string detail rows and the old TypeOfPriceCalc, matched by the detail
    /// form under the literal name "TypeOfDocument3".
    /// </summary>
    [Serializable]
    public struct TypeOfDocument3
    {
        public TypeOfFileInfo FileInfo;
        public TypeOfTransaction3 Transaction;
        public TypeOfTransactionDetail3[] Detail;
        public TypeOfPriceCalc PriceCalc;
    }

    /// <summary>
    /// The shape readers convert to and that Keisan and the detail form consume; a default value
    /// has a null Detail, which Keisan treats as no rows.
    /// </summary>
    [Serializable]
    public struct TypeOfDocument5
    {
        public TypeOfFileInfo FileInfo;
        public TypeOfTransaction5 Transaction;
        public TypeOfTransactionDetail5[] Detail;   //100 行
        public TypeOfPriceCalc5 PriceCalc;
    }

    //==================== 環境設定 (EnvInfo.dat) ====================

    [Serializable]
    public struct TypeOfEnvironment
    {
        /// <summary>
        /// Oldest settings generation; TypeOfEnvironment2 repeats this field list exactly, so the
        /// two differ only by type name in a saved file.
        /// </summary>
        public string Post, Address1, Address2, CompanyName, Representative;
        public string Tel1, Tel2, BankName, AccountNo, AccountName;
        public bool isUseAddrStamp;
        public string FNameAddrStamp;
        public bool isUseCompanyStamp;
        public string FNameCorpStamp;
        public int CompanyStampWidth, CompanyStampHeight;
        public int CompanyStamp1X, CompanyStamp1Y, CompanyStamp2X, CompanyStamp2Y, CompanyStamp3X, CompanyStamp3Y;
        public int TaxPercent;
        public int CorpNameSize;
        public RoundProcessing PriceRound;
        public bool isCodePrint;
        public typeFontType FontType;
        public string StampFName1, StampFname2, StampFname3;
        public string titleUkewatashi, titleNonyu, titleShiharai, titleYoukou, titleHinmei;
        public string titleSuryo, titleTani, titleTanka, titleKingaku, titlebikou;
    }

    /// <summary>
    /// Identical in fields to TypeOfEnvironment; a file is read into whichever type its stored
    /// short name selects through the binder.
    /// </summary>
    [Serializable]
    public struct TypeOfEnvironment2
    {
        public string Post, Address1, Address2, CompanyName, Representative;
        public string Tel1, Tel2, BankName, AccountNo, AccountName;
        public bool isUseAddrStamp;
        public string FNameAddrStamp;
        public bool isUseCompanyStamp;
        public string FNameCorpStamp;
        public int CompanyStampWidth, CompanyStampHeight;
        public int CompanyStamp1X, CompanyStamp1Y, CompanyStamp2X, CompanyStamp2Y, CompanyStamp3X, CompanyStamp3Y;
        public int TaxPercent;
        public int CorpNameSize;
        public RoundProcessing PriceRound;
        public bool isCodePrint;
        public typeFontType FontType;
        public string StampFName1, StampFname2, StampFname3;
        public string titleUkewatashi, titleNonyu, titleShiharai, titleYoukou, titleHinmei;
        public string titleSuryo, titleTani, titleTanka, titleKingaku, titlebikou;
    }

    /// <summary>
    /// Adds Belong and Position to the company block, more print switches, preview and editor
    /// window placement, standard template names and list column widths.
    /// </summary>
    [Serializable]
    public struct TypeOfEnvironment3
    {
        public string Post, Address1, Address2, CompanyName, Belong, Position, Representative;
        public string Tel1, Tel2, BankName, AccountNo, AccountName;
        public bool isUseAddrStamp;
        public string FNameAddrStamp;
        public bool isUseCompanyStamp;
        public string FNameCorpStamp;
        public int CompanyStampWidth, CompanyStampHeight;
        public int CompanyStamp1X, CompanyStamp1Y, CompanyStamp2X, CompanyStamp2Y, CompanyStamp3X, CompanyStamp3Y;
        public int TaxPercent;
        public int CorpNameSize;
        public RoundProcessing PriceRound;
        public bool isCodePrint, isPricePrint, isTaxPrint, isBlankPrint;
        public typeFontType FontType;
        public string StampFName1, StampFname2, StampFname3;
        public string titleUkewatashi, titleNonyu, titleShiharai, titleYoukou, titleHinmei;
        public string titleSuryo, titleTani, titleTanka, titleKingaku, titlebikou;
        /// <summary>
        /// FormWindowState, Point and Rectangle here, and Color in later generations, are the
        /// framework types the binder accepts by full name.
        /// </summary>
        public FormWindowState PreviewState;
        public Point PreviewLocation;
        public int PreviewWidth, PreviewHeight;
        public bool includeTax, printOfficer;
        public int printColor;
        public bool LandScape, printStampFrame;
        public int printCheckStamp, printOfficerStamp;
        public string CheckStampTitle, CheckStamp2Title, CheckStamp3Title;
        public bool printRevenueStamp, printKomeMark, hideComment;
        public string StdTempMitumoriTate, StdTempMitumoriYoko, StdTempJyuryouTate, StdTempJyuryouYoko;
        public string StdTempRyousyuu, StdTempGouSei;
        public bool TempEditorMaxMized;
        public Rectangle TempEditorPos;
        public int[] CustomerListWidth, ItemListWidth, Item2ListWidth;
    }

    /// <summary>
    /// Same as TypeOfEnvironment3 plus BackColor and three more column-width arrays.
    /// </summary>
    [Serializable]
    public struct TypeOfEnvironment5
    {
        public string Post, Address1, Address2, CompanyName, Belong, Position, Representative;
        public string Tel1, Tel2, BankName, AccountNo, AccountName;
        public bool isUseAddrStamp;
        public string FNameAddrStamp;
        public bool isUseCompanyStamp;
        public string FNameCorpStamp;
        public int CompanyStampWidth, CompanyStampHeight;
        public int CompanyStamp1X, CompanyStamp1Y, CompanyStamp2X, CompanyStamp2Y, CompanyStamp3X, CompanyStamp3Y;
        public int TaxPercent;
        public int CorpNameSize;
        public RoundProcessing PriceRound;
        public bool isCodePrint, isPricePrint, isTaxPrint, isBlankPrint;
        public typeFontType FontType;
        public Color BackColor;
        public string StampFName1, StampFname2, StampFname3;
        public string titleUkewatashi, titleNonyu, titleShiharai, titleYoukou, titleHinmei;
        public string titleSuryo, titleTani, titleTanka, titleKingaku, titlebikou;
        public FormWindowState PreviewState;
        public Point PreviewLocation;
        public int PreviewWidth, PreviewHeight;
        public bool includeTax, printOfficer;
        public int printColor;
        public bool LandScape, printStampFrame;
        public int printCheckStamp, printOfficerStamp;
        public string CheckStampTitle, CheckStamp2Title, CheckStamp3Title;
        public bool printRevenueStamp, printKomeMark, hideComment;
        public string StdTempMitumoriTate, StdTempMitumoriYoko, StdTempJyuryouTate, StdTempJyuryouYoko;
        public string StdTempRyousyuu, StdTempGouSei;
        public bool TempEditorMaxMized;
        public Rectangle TempEditorPos;
        public int[] CustomerListWidth, ItemListWidth, Item2ListWidth;
        public int[] PrnCustomerListWidth, ShousaiListWidth, GouseiListWidth;
    }

    /// <summary>
    /// Same fields as TypeOfEnvironment5 grouped by topic, plus StdTempGouSeiMeisai; this is the
    /// settings type ChangeTax receives.
    /// </summary>
    [Serializable]
    public struct TypeOfEnvironment6
    {
        //自社情報
        public string Post, Address1, Address2, CompanyName, Belong, Position, Representative;
        public string Tel1, Tel2, BankName, AccountNo, AccountName;
        //判子
        public bool isUseAddrStamp;
        public string FNameAddrStamp;
        public bool isUseCompanyStamp;
        public string FNameCorpStamp;
        public int CompanyStampWidth, CompanyStampHeight;
        public int CompanyStamp1X, CompanyStamp1Y, CompanyStamp2X, CompanyStamp2Y, CompanyStamp3X, CompanyStamp3Y;
        public string StampFName1, StampFname2, StampFname3;
        //消費税・金額
        public int TaxPercent;
        public RoundProcessing PriceRound;
        public bool includeTax;
        //印刷
        public bool isCodePrint, isPricePrint, isTaxPrint, isBlankPrint;
        public bool printOfficer, LandScape, printStampFrame, printRevenueStamp, printKomeMark, hideComment;
        public int printColor, printCheckStamp, printOfficerStamp;
        //見た目
        public int CorpNameSize;
        public Color BackColor;
        public typeFontType FontType;   //未設定は明朝
        //見出し
        public string titleUkewatashi, titleNonyu, titleShiharai, titleYoukou, titleHinmei;
        public string titleSuryo, titleTani, titleTanka, titleKingaku, titlebikou;
        public string CheckStampTitle, CheckStamp2Title, CheckStamp3Title;
        //プレビュー画面
        public FormWindowState PreviewState;
        public Point PreviewLocation;
        public int PreviewWidth, PreviewHeight;
        //標準テンプレートのファイル名
        public string StdTempMitumoriTate, StdTempMitumoriYoko, StdTempJyuryouTate, StdTempJyuryouYoko;
        public string StdTempRyousyuu, StdTempGouSei, StdTempGouSeiMeisai;
        //テンプレートエディタ
        public bool TempEditorMaxMized;
        public Rectangle TempEditorPos;
        //一覧の列幅
        public int[] CustomerListWidth, ItemListWidth, Item2ListWidth;
        public int[] PrnCustomerListWidth, ShousaiListWidth, GouseiListWidth;
    }

    //==================== その他 ====================

    // 印刷ダイアログごとの前回の設定 (<TYPE>.dat)
    [Serializable]
    public struct PrtData
    {
        /// <summary>
        /// Marked serializable like the other saved structs, so its field names are part of the
        /// saved form.
        /// </summary>
        public string Text;
        public string txtPrtTitle;      //タイトル
        public string txtPrtComment;    //コメント
        public string txtPrtSumTitle;   //合計金額の見出し
        public bool printOfficer;       //担当者を印刷
        public bool hideComment;        //コメントを隠す
        /// <summary>
        /// Codes 4 to 6 select the orange, yellow and purple pairs in Constants; the other codes
        /// have no entry there.
        /// </summary>
        public int printColor;          //0 黒,1 赤,2 緑,3 青,4 橙,5 黄,6 紫
    }

    // 取引先 (保存しない)
    public struct TypeOfCustomerInfo3
    {
        /// <summary>
        /// Without the Serializable attribute, binary serialization refuses this struct, so it
        /// lives only in memory.
        /// </summary>
        public string Code, Name, Post, Addr1, Addr2, Tel, Fax;
        public string Belong, Tantou, Kana, Position;
    }

    // 合計請求の明細行ごとの伝票情報
    public struct GouseiInfoData
    {
        /// <summary>
        /// Lets one combined list hold rows of several slips, each row tagged with its slip's date
        /// and number and Start set where a new slip begins.
        /// </summary>
        public bool Start;              //伝票の先頭行
        public string Year;             //伝票日付
        public string ReceiptNo;        //伝票番号
    }
}
