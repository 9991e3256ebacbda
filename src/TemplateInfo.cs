/*
 * Holds one page template as lists of positioned drawing items, and reads, writes, lays out and
 * draws those lists. The load methods read a template file as Shift_JIS text, and SetTemplate
 * turns each comma-separated record into a FigureObj, TextObj, StampObj, IllustObj or HeaderObj
 * appended to EditDataList, while SetHeader fills HeaderDataList from a separate file the same
 * way. GetTemplate writes EditDataList and then FixedDataList back out in the "...Obj" record
 * forms that SetTemplate reads. For drawing, SetParameterText stores key lines that DrawObjects
 * matches against each item's DataName to fill in text, stamp names and image names, and each
 * enabled HeaderObj draws every HeaderDataList item inside its own position. The ReplaceFont flag
 * is shared state that the load methods set only around their parse calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using System.Windows.Forms;


namespace LordeVex
{
        /// <summary>
        /// Page template model. Sizes follow an A4 sheet of 210 by 297, the unit used by every
        /// record position, and positions on screen or on paper come from scaling this model to the
        /// output size.
        /// </summary>
        [Serializable]
    public class TemplateInfo
        {
            /// <summary>
            /// Sheet used by Print for scaling to the paper. It starts as portrait A4 and is
            /// replaced only by a Dir record in SetTemplate.
            /// </summary>
            public Rectangle SheetSize = new Rectangle(0, 0, 210, 297);
            /// <summary>
            /// Area that DrawTemplate fits to the screen. It starts equal to SheetSize, and
            /// SelectEditData, SetEditWidth and SetEditHegtht can shrink it so the view shows only
            /// part of the sheet while Print still uses the whole of SheetSize.
            /// </summary>
            public Rectangle EditSize = new Rectangle(0, 0, 210, 297);
            /// <summary>
            /// 1 means landscape and any other Dir value gives 0 (portrait). GetTemplate writes it
            /// back as the Dir record.
            /// </summary>
            public int SheetDir = 0;

            /// <summary>
            /// Receives every item parsed by SetTemplate, in file order. That order is the drawing
            /// order, and SelectObj searches it backwards so the last matching item wins a hit
            /// test.
            /// </summary>
            public List<BasedObj> EditDataList = new List<BasedObj>();  // 編集可能な項目(編集位置調整時は、こちらへ移動させる)
            /// <summary>
            /// Filled by SelectEditData and used as scratch space by LoadTemplateData2. DrawObjects
            /// never draws it, but GetTemplate writes it after EditDataList, so on reload its items
            /// come back inside EditDataList.
            /// </summary>
            public List<BasedObj> FixedDataList = new List<BasedObj>(); // 編集不可な項目
            /// <summary>
            /// Filled only by SetHeader. These items are never drawn on their own, only once for
            /// each enabled HeaderObj in EditDataList, with that HeaderObj's Position passed to
            /// Draw.
            /// </summary>
            public List<BasedObj> HeaderDataList = new List<BasedObj>();    // 申請書・見積書用の編集不可な項目

            /// <summary>
            /// Font given to every shorthand record (Text, Frame1/2/3, Stamp, Bikou), to every
            /// stamp, and to TextObj/FrameObj records while ReplaceFont is true.
            /// </summary>
            public string DefFontName = "ＭＳ 明朝";
            /// <summary>
            /// Read by the parsers. The load methods set it just before parsing and put it back to
            /// false afterwards, so a direct call to SetTemplate or SetHeader uses whatever value
            /// was left.
            /// </summary>
            bool ReplaceFont = false;
            /// <summary>
            /// Affects only "Line" records: when true, an optional eighth field is parsed into
            /// ItemType; when false, ItemType stays 0 even if the field is present.
            /// </summary>
            public bool hideComment = false;

            /// <summary>
            /// Text that DrawObjects draws for items whose DataName is "f-bikou". A matching
            /// parameter line with at least four fields is still required before it is used.
            /// </summary>
            public string TxtBikou=""; 
            /// <summary>
            /// Read at parse time: "Line" records always take this colour, and FigureObj lines take
            /// it when their ColorFlag is non-zero. It must therefore be set before loading.
            /// </summary>
            public Color UserLineColor = Color.Black;
            /// <summary>
            /// Read at parse time as the fill of RowRect records and of FigureObj rectangles with a
            /// non-zero ColorFlag.
            /// </summary>
            public Color UserRectColor = Color.Black;


            /// <summary>
            /// Passed to Trim to strip double quotes from both ends of quoted fields. Every leading
            /// and trailing quote is removed, not just one pair.
            /// </summary>
            private string delim = "\"";

        /// <summary>
        /// Leaves the defaults in place: a portrait A4 sheet, matching edit area and empty lists.
        /// </summary>
        public TemplateInfo()
        {
        }
        /// <summary>
        /// Replaces EditDataList with the records of one template file. If the name is empty, the
        /// file is missing or reading fails, nothing changes, including the lists.
        /// </summary>
        public void LoadTemplateData(String FileName, Graphics g, bool bReplaceFont) 
        {


            String alltext = "";
            // Only a successful read reaches SetTemplate. A failed read leaves alltext as "" and
            // the lists as they were.
            if (LoadTemplateFile(FileName, ref alltext))
            {
                this.ReplaceFont = bReplaceFont;
                // bClear is true, so items from any earlier load are dropped first.
                SetTemplate(alltext, g, true);
                this.ReplaceFont = false;
            }
        }
 
        /// <summary>
        /// Loads the same template twice so the page holds two copies, the second moved down by
        /// offset. Example: with offset 148.5, an item at Y 20 appears once at 20 and once at
        /// 168.5. The result in EditDataList is the unshifted copy followed by the shifted one.
        /// </summary>
        public void LoadTemplateData2(String FileName, Graphics g, float offset, bool bReplaceFont)
        {
            String alltext = "";
            if (LoadTemplateFile(FileName, ref alltext))
            {
                this.ReplaceFont = bReplaceFont;
                // First pass: these objects become the shifted copy.
                SetTemplate(alltext, g, true);
                // Each object is changed in place and its reference is handed to FixedDataList.
                // EditDataList still holds the same references until the next SetTemplate clears
                // it.
                for (int i = 0; i < EditDataList.Count; i++)
                {
                    BasedObj obj = EditDataList[i];
                    // Only Y moves, so both copies keep the same X, width and height.
                    obj.Position.Y += offset;
                    // Renaming keeps the two title fields apart in parameter lookups. Every other
                    // DataName stays the same in both copies, so both get the same parameter text.
                    if (obj.ToString() == "LordeVex.TextObj" && obj.DataName == "title")
                    {
                        obj.DataName = "title2";
                    }
                    // FixedDataList is not cleared first, so any items already in it before the
                    // call are also moved into EditDataList below.
                    FixedDataList.Add(obj);
                }
                // Second pass: bClear empties EditDataList and parses a fresh, unshifted copy from
                // the same text.
                SetTemplate(alltext, g, true);

                // Appending after the fresh parse puts the shifted copy later in the draw order,
                // above the first copy.
                for (int i = 0; i < FixedDataList.Count; i++)
                {
                    EditDataList.Add(FixedDataList[i]);
                }
                // Emptied so GetTemplate and SelectEditData don't see these items twice.
                FixedDataList.Clear();

                this.ReplaceFont = false;
            }
        }

        /// <summary>
        /// Builds a page from a header template plus a body template. The header file replaces
        /// EditDataList, and the body file's records are appended after it. If the header file
        /// can't be read, the body file is not read either.
        /// </summary>
        public void LoadTemplateData(String HeaderFileName, String BodyFileName, Graphics g, bool bReplaceFont)
        {
            String alltext = "";
            // Header用のテンプレートファイルを読み込んでデータを作る

            if (LoadTemplateFile(HeaderFileName, ref alltext))
            {
                this.ReplaceFont = bReplaceFont;
                // Header records use the caller's bReplaceFont choice.
                SetTemplate(alltext, g, true);

                // Body用のテンプレートファイルを読み込んで、データを追加する
                this.ReplaceFont = true;
                // Reset so a failed body read leaves an empty string rather than the header text.
                alltext = "";
                if (LoadTemplateFile(BodyFileName, ref alltext))
                {
                    // bClear false appends to the header items. ReplaceFont was forced true just
                    // above, so body TextObj/FrameObj records always use DefFontName, whatever
                    // font the file names.
                    SetTemplate(alltext, g, false);
                }
                this.ReplaceFont = false;
            }
        }
        /// <summary>
        /// Replaces HeaderDataList with the records of a header file, parsed by SetHeader.
        /// EditDataList is not touched.
        /// </summary>
        public void LoadHeaderData(String FileName, Graphics g, bool bReplaceFont)
        {
            String alltext = "";
            if (LoadTemplateFile(FileName, ref alltext))
            {
                this.ReplaceFont = bReplaceFont;
                SetHeader(alltext, g, true);
                this.ReplaceFont = false;
            }
        }

        /// <summary>
        /// Reads a whole file into text and reports success. It returns false for an empty name, a
        /// missing file (File.Exists is false for null too) or any exception while opening or
        /// reading; text is then left as it was.
        /// </summary>
        private bool LoadTemplateFile(String FileName, ref String text)
        {
            bool rval = true;

            if (FileName != "" && File.Exists(FileName))
            {
                StreamReader sr = null;
                try
                {
                    // The encoding lookup is inside the try, so a platform without Shift_JIS
                    // support ends in the catch and a false result.
                    sr = new StreamReader(FileName, Encoding.GetEncoding("Shift_JIS"));
                    text = sr.ReadToEnd();
                }
                catch
                {
                    // The exception is dropped, and callers see only the false result.
                    rval = false;
                }
                finally
                {
                    // Runs on success and failure alike, so the file handle is closed either way.
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
            }
            else
            {
                rval = false;
            }
            return rval;
        }

        /// <summary>
        /// Parses template text line by line. Blank lines and lines starting with ';' are skipped,
        /// and a line needs at least one comma. Fields are split on every ',', including commas
        /// inside quotes. A field that fails float.Parse or Int32.Parse throws out of this method,
        /// and items added before it stay in EditDataList.
        /// TextObj の文字だけは、後ろの 12 項目を除いた残りを ',' でつなぎ直す (文字の ',' を読み戻す)。
        /// </summary>
        public void SetTemplate(String alltext, Graphics g, bool bClear)
        {
            // With bClear true, earlier items are discarded. With false, the records are appended,
            // as LoadTemplateData does for a body file.
            if (bClear)
            {
                EditDataList.Clear();
            }
            System.IO.StringReader sr = new System.IO.StringReader(alltext);
            // Peek returns -1 only at the end of the text, so every line is visited, including a
            // last line with no newline.
            while (sr.Peek() > -1)
            {
                String textline = sr.ReadLine();
                // Trimming first means an indented ';' still marks a comment and a blank-looking
                // line is skipped.
                textline = textline.Trim();
                if (textline.Length > 0)
                {
                    if (textline.Substring(0, 1) != ";")
                    {
                        String[] fds;
                        // Splits on every comma, without regard to quotes, unlike GetCSV. Only the
                        // TextObj branch below puts text commas back.
                        fds = textline.Split(',');

                        // A line with no comma, such as "Sheet" alone, yields one field and is
                        // ignored.
                        if (fds.Length > 1)
                        {
                            // Only the tag is trimmed. Numeric fields tolerate spaces because
                            // float.Parse and Int32.Parse allow leading and trailing white space,
                            // but string and flag fields are compared as they stand. Numbers are
                            // parsed with the current culture.
                            string f0 = fds[0].Trim();
                            // The size field is not read, so SheetSize comes only from Dir.
                            if (f0 == "Sheet")
                            {
                                //;      Sheet  用紙サイズを指定
                                //useage Sheet, サイズ
                                //e.g.   Sheet, A4
                            }
                            else if (f0 == "Dir")
                            {
                                // Dir    用紙の向きを指定
                                // useage  Dir, 1
                                //e.g.   Dir, 1
                                if (fds[1] == "1")
                                {
                                    // fds[1] is compared without trimming, so only "Dir,1" exactly
                                    // selects landscape, while "Dir, 1" gives portrait.
                                    // GetTemplate writes the form with no space.
                                    this.SheetDir = 1;
                                    // Landscape swaps the A4 sides, and both the sheet and the
                                    // edit area are reset.
                                    this.SheetSize = new Rectangle(0, 0, 297, 210); // A4横
                                    this.EditSize = new Rectangle(0, 0, 297, 210); // A4横
                                }
                                else
                                {
                                    this.SheetDir = 0;
                                    this.SheetSize = new Rectangle(0, 0, 210, 297); // A4縦
                                    this.EditSize = new Rectangle(0, 0, 210, 297); // A4縦
                                }
                            }
                            else if (f0 == "FigureObj")
                            {
                                // Needs the tag plus twelve values. Shorter records are skipped
                                // silently, and unknown tags fall through every branch and are
                                // ignored the same way.
                                if (fds.Length >= 13)
                                {
                                    // 図形データ
                                    // (FigureObj)  
                                    // 種類, X, Y, Width, Height, 線幅, 塗りパターン, 線色, 塗り色, カラー番号,itemtype ,有効フラグ
                                    // FigureType,  Float, Float, Float, Float, Float, Int, Int, Int, Int, Int, Int
                                    //  1, 10.0, 20.0, 0.2, Solid, 0, 0, 3, True
                                    string name = fds[1];
                                    // Any field that fails to parse throws out of SetTemplate, and
                                    // the records already added stay in the list.
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float width = float.Parse(fds[4]);
                                    float height = float.Parse(fds[5]);
                                    float lw = float.Parse(fds[6]);
                                    // Cast to DashStyle below, so 0 is Solid and other values
                                    // follow that enum's numbering.
                                    int LineStyleType = Int32.Parse(fds[7]);
                                    // Fields 8 and 9 (the line and fill colours that GetTemplate
                                    // writes) are skipped. Colour is rebuilt from this flag alone:
                                    // 0 gives black, and any other value gives the user colour.
                                    int ColorFlag = Int32.Parse(fds[10]);
                                    int itemType = Int32.Parse(fds[11]);
                                    // Must be exactly "True", with no spaces, for the item to be
                                    // enabled; anything else disables it.
                                    String EnableStr = fds[12];

                                    FigureObj obj = new FigureObj();

                                    // fds[1] is not trimmed. GetTemplate writes the enum name
                                    // "Line" or "Rect" right after the comma, and any value other
                                    // than exactly "Line" becomes a rectangle.
                                    if (name == "Line")
                                    {
                                        obj.DataName = "Line";
                                        obj.Type = FigureType.Line;
                                        
                                        // Example: ColorFlag 0 draws black; ColorFlag 3 draws
                                        // UserLineColor as it was at load time.
                                        obj.LineColor = (ColorFlag == 0 ? Color.Black : UserLineColor);
                                        obj.FillColor = Color.Transparent;
                                    }
                                    else
                                    {
                                        obj.DataName = "Rect";
                                        obj.Type = FigureType.Rect;
                                        // A rectangle is drawn as fill only: no outline colour,
                                        // and its fill follows ColorFlag the same way a line's
                                        // colour does.
                                        obj.LineColor = Color.Transparent;
                                        obj.FillColor = (ColorFlag == 0 ? Color.Black : UserRectColor); 
                                    }
                                    obj.Enable = (EnableStr == "True");
                                    obj.LineWidth = lw;
                                    obj.LineStyle = (DashStyle)LineStyleType;
                                    // For a line, the rectangle holds the start point plus the
                                    // offset to the end point, so width and height can be zero or
                                    // negative.
                                    obj.Position = new RectangleF(x1, y1, width, height);
                                    obj.ColorFlag = ColorFlag;
                                    obj.ItemType = itemType;

                                    EditDataList.Add(obj);
                                }
                            }
                            else if (f0 == "TextObj")
                            {
                                // 文字に ',' があると区切りで分かれるので、後ろの 12 項目を残して文字へつなぎ直す
                                if (fds.Length > 14)
                                {
                                    // Rejoins text that contained commas. Example:
                                    // TextObj,"a,b",1,2,3,4,"F",2.6,0,0xFF000000,L,False,False,True
                                    // splits into 15 fields. Join takes 15 − 13 = 2 pieces from
                                    // index 1, giving "a,b" with its quotes; RemoveRange drops the
                                    // one leftover piece at index 2; and 14 fields remain. Commas
                                    // inside the font name are not handled this way.
                                    List<String> items = new List<String>(fds);
                                    items[1] = String.Join(",", fds, 1, fds.Length - 13);
                                    items.RemoveRange(2, fds.Length - 14);
                                    fds = items.ToArray();
                                }
                                // Needs the tag plus thirteen values once any rejoin is done.
                                if (fds.Length >= 14)
                                {
                                    // テキストデータ
                                    // (TextObj)
                                    // テキスト,  X, Y, Width, Height, フォント名, フォントサイズ, フォントスタイル, フォント色, 
                                    // 配置LCR, NoClip, MultiLine, Enable
                                    // String,  Float, Float, Float, Float, String, Float, Int, String, Int, Bool, Bool, Bool, Bool
                                    // "申請書", 26.40, 8.90, 43.90, 4.56, "MS 明朝", 2.67, 1,  0x000000, R, False, False, True

                                    string DrawText = fds[1].Trim();
                                    // The text was trimmed of spaces and, below, of quotes, so
                                    // leading or trailing spaces and quote marks in the text
                                    // itself do not survive a load.
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    string FontNameStr = fds[6];
                                    float FontSize = float.Parse(fds[7]);
                                    int FontStyleType = Int32.Parse(fds[8]);
                                    // Hex colour text, converted by ARGB2Color with the alpha
                                    // forced to 255.
                                    String FontColorStr = fds[9];
                                    // Kept as a string. CalcPosition and the drawing code look
                                    // only for "R" and "C", and any other value is treated as
                                    // left.
                                    string LCRstr = fds[10].Trim();
                                    String NoClip = fds[11];
                                    String MultiLine = fds[12];
                                    string EnableStr = fds[13];

                                    TextObj dr = new TextObj();
                                    // The DataName "Text" marks fixed text. DrawObjects never
                                    // replaces its DrawText from parameter lines, and GetTemplate
                                    // writes it back as a TextObj record.
                                    dr.DataName = "Text";
                                    dr.Enable = (EnableStr == "True");
                                    dr.DrawText = DrawText.Trim(delim.ToCharArray());
                                    dr.Position = new RectangleF(x1, y1, Width, Height);
                                    // ReplaceFont discards the file's font name in favour of
                                    // DefFontName.
                                    if (ReplaceFont)
                                    {
                                        dr.FontName = this.DefFontName;
                                    }
                                    else
                                    {
                                        dr.FontName = FontNameStr.Trim(delim.ToCharArray());
                                    }
                                    dr.FontSize = FontSize;
                                    // Cast straight to the FontStyle flags, so 4 is Underline and
                                    // 5 is Bold plus Underline.
                                    dr.FontStyle = (FontStyle)FontStyleType;
                                    dr.FontColor = ARGB2Color(FontColorStr);
                                    dr.Alignment = LCRstr;
                                    // Same exact-"True" rule as Enable: " True" or "true" reads as
                                    // false.
                                    if (NoClip != "True")
                                    {
                                        dr.NoClip = false;
                                    }
                                    else
                                    {
                                        dr.NoClip = true;
                                    }
                                    if (MultiLine != "True")
                                    {
                                        dr.MultiLine = false;
                                    }
                                    else
                                    {
                                        dr.MultiLine = true;
                                    }

                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "FrameObj")
                            {
                                // Same layout as TextObj, but the second field is a key name, not
                                // text, and commas are not rejoined here.
                                if (fds.Length >= 14)
                                {
                                    // 見出しデータ
                                    // (TextObj)
                                    // テキスト, X, Y, Width, Height, フォント名, フォントサイズ, フォントスタイル, フォント色, 
                                    // 配置LCR, NoClip, MultiLine, Enable
                                    // String, Float, Float, Float, Float, String, Float, Int, String, Int, Bool, Bool, Bool, Bool
                                    // "frame1", 42.02, 68.20, 80, 4.30,  "ＭＳ 明朝", 2.40, 0, 0x000000, L, False, False, True
                                    string name = fds[1].Trim();
                                    // The record's key becomes the DataName, and DrawText starts
                                    // empty. DrawObjects fills the text from the parameter line
                                    // that matches this key.
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    String FontNameStr = fds[6];
                                    float FontSize = float.Parse(fds[7]);
                                    int FontStyleType = Int32.Parse(fds[8]);
                                    string FontColorStr = fds[9];
                                    string LCRstr = fds[10].Trim();
                                    string NoClip = fds[11];
                                    string MultiLine = fds[12];
                                    string EnableStr = fds[13];

                                    TextObj dr = new TextObj();
                                    // DataName is trimmed of spaces and quotes, so the key matched
                                    // against parameter lines has neither.
                                    dr.DataName = name.Trim(delim.ToCharArray());
                                    dr.Enable = (EnableStr == "True");
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);
                                    if (ReplaceFont)
                                    {
                                        dr.FontName = this.DefFontName;
                                    }
                                    else
                                    {
                                        dr.FontName = FontNameStr.Trim(delim.ToCharArray());
                                    }
                                    dr.FontSize = FontSize;
                                    dr.FontStyle = (FontStyle)FontStyleType;
                                    dr.FontColor = ARGB2Color(FontColorStr);
                                    dr.Alignment = LCRstr;
                                    dr.NoClip = false;
                                    if (NoClip != "True")
                                    {
                                        dr.NoClip = false;
                                    }
                                    else
                                    {
                                        dr.NoClip = true;
                                    }
                                    if (MultiLine != "True")
                                    {
                                        dr.MultiLine = false;
                                    }
                                    else
                                    {
                                        dr.MultiLine = true;
                                    }

                                    // Rewritten by GetTemplate as a FrameObj record, because
                                    // DataName is not "Text".
                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "StampObj")
                            {
                                // Needs the tag plus nine values. Unlike the shorthand Stamp
                                // record, the height is read directly and is not derived from
                                // TitleHeight plus StampHeight.
                                if (fds.Length >= 10)
                                {
                                    // 印鑑データ
                                    // (StampObj)
                                    // タイプ, X, Y, Width, Height, タイトル高さ, 印鑑高さ, 線幅, Enable
                                    // DataName, Float, Float, Float, Float, Float, Float, Float, Bool
                                    // StampType, 0.30, 0.60, 1.60, 1.76, 0.56, 1.20, 0.004, True

                                    string DataName = fds[1].Trim();
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    float TitleHeight = float.Parse(fds[6]);
                                    float StampHeight = float.Parse(fds[7]);
                                    float LineWidth = float.Parse(fds[8]);
                                    string EnableStr = fds[9];

                                    // DrawText and StampName are filled later by DrawObjects from
                                    // the parameter line whose key matches this DataName.
                                    StampObj dr = new StampObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());

                                    dr.Enable = (EnableStr == "True");
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);
                                    dr.TitleHeight = TitleHeight;
                                    dr.StampHeight = StampHeight;
                                    dr.LineWidth = LineWidth;
                                    // A stamp always gets DefFontName, whatever ReplaceFont says.
                                    dr.FontName = this.DefFontName;

                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "IllustObj")
                            {
                                // Needs the tag plus six values. ImageName is not set here;
                                // DrawObjects sets it from the matching parameter line.
                                if (fds.Length >= 7)
                                {
                                    // 図形データ
                                    // (IllustObj)
                                    // タイプ, X, Y, Width, Height, Enable
                                    // DataName, Float, Float, Float, Float, Bool
                                    //  IllustType, 0.30, 0.86, 0.44, 1.79, True

                                    string DataName = fds[1].Trim();
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    string EnableStr = fds[6];

                                    IllustObj dr = new IllustObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());
                                    dr.Enable = (EnableStr == "True");
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);

                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "HeaderObj")
                            {
                                // Needs the tag plus six values. A HeaderObj only marks a region:
                                // DrawObjects draws the HeaderDataList items into its Position.
                                if (fds.Length >= 7)
                                {
                                    // 図形データ
                                    // (HeaderObj)
                                    // タイプ, X, Y, Width, Height, Enable
                                    // DataName, Float, Float, Float, Float, Bool
                                    //  HeaderType, 0.30, 0.86, 0.44, 1.79, True


                                    string DataName = fds[1].Trim();
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    string EnableStr = fds[6];

                                    HeaderObj dr = new HeaderObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());
                                    dr.Enable = (EnableStr == "True");
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);

                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "Line")
                            {
                                // Shorthand straight line given by two endpoints. The optional
                                // eighth field is read only while hideComment is true.
                                if (fds.Length >= 7)
                                {
                                    // 直線
                                    // float x1, float y1, float x2, float y2, float LineWidth, int ColorFlag
                                    // ;        X1,      Y1,      X2,     Y2, LineWidth, 
                                    // Line,     210,       4,     210,  283,       0.2,      0

                                    float x1 = float.Parse(fds[1]);
                                    // Example: "Line, 210, 4, 210, 283, 0.2, 0" gives start (210,
                                    // 4) and a Position of (210, 4, 0, 279), a vertical line with
                                    // zero width.
                                    float y1 = float.Parse(fds[2]);
                                    float x2 = float.Parse(fds[3]);
                                    float y2 = float.Parse(fds[4]);
                                    float LineWidth = float.Parse(fds[5]);
                                    int ColorFlag = Int32.Parse(fds[6]);

                                    int itemType = 0;
                                    if (this.hideComment)
                                    {
                                        // 見出し用の場合 ⇒ ItemTypeを拾って、hideCommnet=trueの場合は非表示にする
                                        if (fds.Length >= 8)
                                        {
                                            // Still parsed as an integer, so a non-numeric eighth
                                            // field throws when hideComment is true.
                                            itemType = Int32.Parse(fds[7]);
                                        }
                                    }


                                    FigureObj obj = new FigureObj();
                                    obj.DataName = "Line";
                                    obj.Enable = true;
                                    obj.Type = FigureType.Line;
                                    obj.ColorFlag = ColorFlag;
                                    // The colour is UserLineColor whatever ColorFlag holds; the
                                    // flag is only stored, and GetTemplate writes it back.
                                    obj.LineColor = UserLineColor;
                                    obj.LineWidth = LineWidth;
                                    obj.FillColor = Color.Transparent;
                                    // Width and height are x2 − x1 and y2 − y1 and can be
                                    // negative. SelectObj's second pass allows for such shapes
                                    // when hit testing.
                                    obj.Position = new RectangleF(x1, y1, x2 - x1, y2 - y1);
                                    obj.ItemType = itemType;
                                    EditDataList.Add(obj);

                                }
                            }
                            else if (f0 == "RowRect")
                            {
                                // Filled rectangle from two corners. ItemType is left at the
                                // FigureObj default.
                                if (fds.Length >= 6)
                                {
                                    // 線入り四角
                                    // float x1, float y1, float x2, float y2, int ColorFlag
                                    //        X1,      Y1,      X2,      Y2,  ColorFlag
                                    //  RowRect,     210,       4,     210,        0

                                    float x1 = float.Parse(fds[1]);
                                    float y1 = float.Parse(fds[2]);
                                    float x2 = float.Parse(fds[3]);
                                    float y2 = float.Parse(fds[4]);
                                    int ColorFlag = Int32.Parse(fds[5]);

                                    FigureObj obj = new FigureObj();
                                    obj.DataName = "Rect";
                                    obj.Enable = true;
                                    obj.Type = FigureType.Rect;
                                    obj.ColorFlag = ColorFlag;
                                    // Fill only: outline transparent with width 0, and the fill
                                    // taken from UserRectColor at load time.
                                    obj.LineColor = Color.Transparent;
                                    obj.LineWidth = 0;
                                    obj.FillColor = UserRectColor;
                                    // Corner order is kept as given, so a record with x2 < x1
                                    // produces a negative width.
                                    obj.Position = new RectangleF(x1, y1, x2 - x1, y2 - y1);
                                    EditDataList.Add(obj);

                                }
                            }
                            else if (f0 == "Text")
                            {
                                // Shorthand text with no box size: the width is measured from the
                                // text and the height equals the font size.
                                if (fds.Length >= 6)
                                {
                                    // 文字データ（右寄せか左寄せのみ）
                                    // Text, 文字, X1, Y1, フォントサイズ, 左右位置, ItemType

                                    // LEFT
                                    // Text, "ALBEVO-Proj #", 10,   13,  3.5, L

                                    string DrawText = fds[1].Trim();
                                    // Field 2 is an anchor point whose meaning depends on the
                                    // alignment letter (see CalcPosition).
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float FontSize = float.Parse(fds[4]);
                                    string LCRstr = fds[5].Trim();

                                    if (fds.Length >= 7)
                                    {
                                        // A present seventh field must still parse as an integer,
                                        // or the whole SetTemplate call throws.
                                        Int32.Parse(fds[6]); // ItemType (未使用)
                                    }

                                    TextObj dr = new TextObj();
                                    dr.DataName = "Text";
                                    dr.Enable = true;
                                    dr.DrawText = DrawText.Trim(delim.ToCharArray());
                                    dr.FontName = this.DefFontName;
                                    dr.FontSize = FontSize;
                                    dr.Alignment = LCRstr;
                                    dr.NoClip = false;
                                    // The only place SetTemplate uses g, so the Graphics passed to
                                    // the load methods matters only for templates that contain
                                    // Text records.
                                    float Width = CaltTextWidth(dr, g);
                                    // The box height equals FontSize, so with a font size of 3.5
                                    // the box is 3.5 tall.
                                    float Height = dr.FontSize;
                                    // Example: "R" with x1 100 and a measured width of 20 gives a
                                    // box from X 80 to 100.
                                    dr.Position = CalcPosition(LCRstr, x1, y1, Width, Height);
                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "Frame1") // 13 ポイント前後 固定幅
                            {
                                // Shorthand key field: a fixed-width box whose text comes later
                                // from the parameter line matching the second field.
                                if (fds.Length >= 6)
                                {
                                    // 見出し
                                    // Frame, " " ,X1,Y1, フォント Size,左右位置
                                    // Frame1,"申請書",  26.4, 5.4,  5, R

                                    string Title = fds[1].Trim();
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float FontSize = float.Parse(fds[4]);
                                    string LCRstr = fds[5].Trim();

                                    TextObj dr = new TextObj();
                                    dr.DataName = Title.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    dr.FontName = this.DefFontName;
                                    dr.FontSize = FontSize;
                                    dr.Alignment = LCRstr;
                                    dr.NoClip = false;
                                    // Example: FontSize 4 gives width 76; with "C" and x1 100 the
                                    // box starts at X 62.
                                    float Width = dr.FontSize * 19; // 19文字分幅をとる
                                    float Height = dr.FontSize;
                                    dr.Position = CalcPosition(LCRstr, x1, y1, Width, Height);
                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "Frame2") // 7.8ポイント前後！
                            {
                                // Needs the tag plus seven values: key, X, Y, width, height, line
                                // space and alignment.
                                if (fds.Length >= 8)
                                {
                                    string Title = fds[1].Trim();
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    float LineSpace = float.Parse(fds[6]);
                                    // The Height field sets both the font size and the box height.
                                    // Example: Height 2.6 gives FontSize 2.6 and a box 2.6 tall.
                                    float FontSize = Height;
                                    String LCRstr = fds[7].Trim();
                                    TextObj dr = new TextObj();
                                    dr.DataName = Title.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    dr.FontName = this.DefFontName;
                                    dr.FontSize = FontSize;
                                    float w1 = Width;
                                    float h1 = FontSize ;
                                    // Unlike Frame1 and Frame3, CalcPosition is not applied, so x1
                                    // is always the left edge whatever the alignment letter.
                                    dr.Position = new RectangleF(x1, y1, w1, h1);
                                    dr.Alignment = LCRstr;
                                    dr.NoClip = false;
                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "Frame3") // アンダーラインの引いた文字と思われる
                            {
                                // Like Frame1 but underlined, with a 21-character width. Example:
                                // FontSize 3 gives a width of 63.
                                if (fds.Length >= 6)
                                {
                                    string Title = fds[1].Trim();
                                    Title = Title.Trim(delim.ToCharArray());
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float FontSize = float.Parse(fds[4]);
                                    string LCRstr = fds[5].Trim();

                                    TextObj dr = new TextObj();
                                    dr.DataName = Title.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    dr.FontName = this.DefFontName;
                                    dr.FontSize = FontSize;
                                    dr.Alignment = LCRstr;
                                    dr.NoClip = false;
                                    // Replaces any style with Underline only. GetTemplate writes
                                    // this style back, so a reloaded FrameObj stays underlined.
                                    dr.FontStyle = FontStyle.Underline;

                                    float Width = dr.FontSize * 21; // 21文字分幅をとる + アンダーライン分少しパディングが必要 
                                    float Height = dr.FontSize;

                                    dr.Position = CalcPosition(LCRstr, x1, y1, Width, Height);
                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "Stamp")
                            {
                                // Shorthand stamp: the height is derived, not given.
                                if (fds.Length >= 8)
                                {
                                    // 印鑑データ
                                    // Stamp,D0,X1, Y1, W,TitleH, StampH, LineWidth
                                    // Stamp,"0",55.9,13.2,5.3,1,1.8,0.004

                                    string DataName = fds[1].Trim();
                                    // Quotes are stripped here, so a key written as "0" with its
                                    // quotes becomes 0.
                                    DataName = DataName.Trim(delim.ToCharArray());
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float TitleHeight = float.Parse(fds[5]);
                                    float StampHeight = float.Parse(fds[6]);
                                    float LineWidth = float.Parse(fds[7]);

                                    StampObj dr = new StampObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    // Example: Stamp,"0",55.9,13.2,5.3,1,1.8,0.004 gives the box
                                    // (55.9, 13.2, 5.3, 2.8), where 2.8 is 1 + 1.8.
                                    dr.Position = new RectangleF(x1, y1, Width, TitleHeight + StampHeight);
                                    dr.TitleHeight = TitleHeight;
                                    dr.StampHeight = StampHeight;
                                    dr.LineWidth = LineWidth;
                                    dr.FontName = this.DefFontName;

                                    EditDataList.Add(dr);
                                }
                                
                            }
                            else if (f0 == "Image")
                            {
                                // Shorthand image box. It becomes an IllustObj whose ImageName
                                // DrawObjects looks up by this key.
                                if (fds.Length >= 6)
                                {
                                    // 絵柄
                                    // Image,D0,X1, Y1, W,H
                                    // Image,"0",26.7,13.2,4.6,6.8
                                    
                                    string DataName = fds[1].Trim();
                                    DataName = DataName.Trim(delim.ToCharArray());
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);

                                    IllustObj dr = new IllustObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);
                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "Bikou")
                            {
                                // Multi-line text box with an explicit size. Its text comes from
                                // parameter lines, or from TxtBikou when the key is "f-bikou".
                                if (fds.Length >= 8)
                                {
                                    // 備考欄
                                    // Bikou,D0,X1, Y1, W,H, FontSize, 配置
                                    // Bikou,"0",26.5,13.2,8.9,16.8, 3.5 , L
                                    
                                    string DataName = fds[1].Trim();
                                    DataName = DataName.Trim(delim.ToCharArray());
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    float FontSize = float.Parse(fds[6]);
                                    string LCRstr = fds[7].Trim();

                                    TextObj dr = new TextObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    dr.FontName = this.DefFontName;
                                    dr.FontSize = FontSize;
                                    float w1 = Width;
                                    float h1 = Height;
                                    // Width and height are taken directly: no CalcPosition, and x1
                                    // is the left edge.
                                    dr.Position = new RectangleF(x1, y1, w1, h1);
                                    dr.Alignment = LCRstr;
                                    dr.NoClip = false;
                                    // The only shorthand record that enables multi-line text.
                                    // GetTemplate writes it as a FrameObj with MultiLine True, so
                                    // this survives a reload.
                                    dr.MultiLine = true;
                                    EditDataList.Add(dr);
                                }
                            }
                            else if (f0 == "Header")
                            {
                                // Shorthand header region. It is saved back as a HeaderObj record.
                                if (fds.Length >= 6)
                                {
                                    // ヘッダー
                                    // Header,D0,X1, Y1, W,H
                                    // Header,"0",26.7,13.2,4.6,6.8

                                    string DataName = fds[1].Trim();
                                    DataName = DataName.Trim(delim.ToCharArray());
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);

                                    HeaderObj dr = new HeaderObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);
                                    EditDataList.Add(dr);
                                }
                            }

                        }
                    }
                }
            }
            // StringReader holds no OS resource, so closing it just ends its use.
            sr.Close();

        }
        /// <summary>
        /// Fills HeaderDataList with the same line rules as SetTemplate but accepts only FrameObj,
        /// StampObj, IllustObj, Frame1, Stamp and Image records. Dir is ignored, so a header file
        /// never changes the orientation, and g is never used.
        /// </summary>
        public void SetHeader(String alltext, Graphics g, bool bClear)
        {
            // With bClear false, header items are appended to those already loaded.
            if (bClear)
            {
                HeaderDataList.Clear();
            }
            System.IO.StringReader sr = new System.IO.StringReader(alltext);
            while (sr.Peek() > -1)
            {
                String textline = sr.ReadLine();
                textline = textline.Trim();
                if (textline.Length > 0)
                {
                    if (textline.Substring(0, 1) != ";")
                    {
                        String[] fds;
                        fds = textline.Split(',');

                        // As in SetTemplate, a line with no comma and any unknown or too-short
                        // record are skipped silently.
                        if (fds.Length > 1)
                        {
                            string f0 = fds[0].Trim();
                            if (f0 == "Sheet")
                            {
                                //;      Sheet  用紙サイズを指定
                                //useage Sheet, サイズ
                                //e.g.   Sheet, A4
                            }
                            else if (f0 == "Dir")
                            {
                                // Dir    用紙の向きを指定
                                // useage  Dir, 1
                                //e.g.   Dir, 1
                            }
                            else if (f0 == "FrameObj")
                            {
                                // Same parsing as the FrameObj branch of SetTemplate, honouring
                                // ReplaceFont, but the item goes into HeaderDataList.
                                if (fds.Length >= 14)
                                {
                                    // 見出しデータ
                                    // (TextObj)
                                    // テキスト, X, Y, Width, Height, フォント名, フォントサイズ, フォントスタイル, フォント色, 
                                    // 配置LCR, NoClip, MultiLine, Enable
                                    // String, Float, Float, Float, Float, String, Float, Int, String, Int, Bool, Bool, Bool, Bool
                                    // "frame1", 42.02, 68.20, 80, 4.30,  "ＭＳ 明朝", 2.40, 0, 0x000000, L, False, False, True
                                    string name = fds[1].Trim();
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    String FontNameStr = fds[6];
                                    float FontSize = float.Parse(fds[7]);
                                    int FontStyleType = Int32.Parse(fds[8]);
                                    string FontColorStr = fds[9];
                                    string LCRstr = fds[10].Trim();
                                    string NoClip = fds[11];
                                    string MultiLine = fds[12];
                                    string EnableStr = fds[13];

                                    TextObj dr = new TextObj();
                                    dr.DataName = name.Trim(delim.ToCharArray());
                                    dr.Enable = (EnableStr == "True");
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);
                                    if (ReplaceFont)
                                    {
                                        dr.FontName = this.DefFontName;
                                    }
                                    else
                                    {
                                        dr.FontName = FontNameStr.Trim(delim.ToCharArray());
                                    }
                                    dr.FontSize = FontSize;
                                    dr.FontStyle = (FontStyle)FontStyleType;
                                    dr.FontColor = ARGB2Color(FontColorStr);
                                    dr.Alignment = LCRstr;
                                    dr.NoClip = false;
                                    if (NoClip != "True")
                                    {
                                        dr.NoClip = false;
                                    }
                                    else
                                    {
                                        dr.NoClip = true;
                                    }
                                    if (MultiLine != "True")
                                    {
                                        dr.MultiLine = false;
                                    }
                                    else
                                    {
                                        dr.MultiLine = true;
                                    }

                                    // Header items are drawn only through HeaderObj regions in
                                    // EditDataList, each time one of those is drawn.
                                    HeaderDataList.Add(dr);
                                }
                            }
                            else if (f0 == "StampObj")
                            {
                                // Stamp layout matches SetTemplate's StampObj, including
                                // DefFontName whatever ReplaceFont says.
                                if (fds.Length >= 10)
                                {
                                    // 印鑑データ
                                    // (StampObj)
                                    // タイプ, X, Y, Width, Height, タイトル高さ, 印鑑高さ, 線幅, Enable
                                    // DataName, Float, Float, Float, Float, Float, Float, Float, Bool
                                    // StampType, 0.30, 0.60, 1.60, 1.76, 0.56, 1.20, 0.004, True

                                    string DataName = fds[1].Trim();
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    float TitleHeight = float.Parse(fds[6]);
                                    float StampHeight = float.Parse(fds[7]);
                                    float LineWidth = float.Parse(fds[8]);
                                    string EnableStr = fds[9];

                                    StampObj dr = new StampObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());

                                    dr.Enable = (EnableStr == "True");
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);
                                    dr.TitleHeight = TitleHeight;
                                    dr.StampHeight = StampHeight;
                                    dr.LineWidth = LineWidth;
                                    dr.FontName = this.DefFontName;

                                    HeaderDataList.Add(dr);
                                }
                            }
                            else if (f0 == "IllustObj")
                            {
                                // Header images named "syahan" or "kaisyain" are drawn in the
                                // first pass of DrawObjects, and all others in the second.
                                if (fds.Length >= 7)
                                {
                                    // 図形データ
                                    // (IllustObj)
                                    // タイプ, X, Y, Width, Height, Enable
                                    // DataName, Float, Float, Float, Float, Bool
                                    //  IllustType, 0.30, 0.86, 0.44, 1.79, True

                                    string DataName = fds[1].Trim();
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);
                                    string EnableStr = fds[6];

                                    IllustObj dr = new IllustObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());
                                    dr.Enable = (EnableStr == "True");
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);

                                    HeaderDataList.Add(dr);
                                }
                            }

                            

                            else if (f0 == "Frame1") // key 
                            {
                                // Same fixed 19-character box as in SetTemplate, placed by the
                                // alignment letter.
                                if (fds.Length >= 6)
                                {
                                    // 見出し
                                    // Frame, " " ,X1,Y1, フォント Size,左右位置
                                    // Frame1,"申請書",  26.4, 5.4,  5, R

                                    string Title = fds[1].Trim();
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float FontSize = float.Parse(fds[4]);
                                    string LCRstr = fds[5].Trim();

                                    TextObj dr = new TextObj();
                                    dr.DataName = Title.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    dr.FontName = this.DefFontName;
                                    dr.FontSize = FontSize;
                                    dr.Alignment = LCRstr;
                                    dr.NoClip = false;
                                    float Width = dr.FontSize * 19; // 19文字分幅をとる
                                    float Height = dr.FontSize;
                                    dr.Position = CalcPosition(LCRstr, x1, y1, Width, Height);

                                    HeaderDataList.Add(dr);
                                }
                            }
                        
                            else if (f0 == "Stamp") // key
                            {
                                // Height is TitleHeight plus StampHeight, as in SetTemplate.
                                if (fds.Length >= 8)
                                {
                                    // 印鑑データ
                                    // Stamp,D0,X1, Y1, W,TitleH, StampH, LineWidth
                                    // Stamp,"0",55.9,13.2,5.3,1,1.8,0.004

                                    string DataName = fds[1].Trim();
                                    DataName = DataName.Trim(delim.ToCharArray());
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float TitleHeight = float.Parse(fds[5]);
                                    float StampHeight = float.Parse(fds[6]);
                                    float LineWidth = float.Parse(fds[7]);

                                    StampObj dr = new StampObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, TitleHeight + StampHeight);
                                    dr.TitleHeight = TitleHeight;
                                    dr.StampHeight = StampHeight;
                                    dr.LineWidth = LineWidth;
                                    dr.FontName = this.DefFontName;

                                    HeaderDataList.Add(dr);
                                }

                            }
                            else if (f0 == "Image") // key
                            {
                                // Image box whose ImageName comes from the matching parameter line
                                // at draw time.
                                if (fds.Length >= 6)
                                {
                                    // 絵柄
                                    // Image,D0,X1, Y1, W,H
                                    // Image,"0",26.7,13.2,4.6,6.8

                                    string DataName = fds[1].Trim();
                                    DataName = DataName.Trim(delim.ToCharArray());
                                    float x1 = float.Parse(fds[2]);
                                    float y1 = float.Parse(fds[3]);
                                    float Width = float.Parse(fds[4]);
                                    float Height = float.Parse(fds[5]);

                                    IllustObj dr = new IllustObj();
                                    dr.DataName = DataName.Trim(delim.ToCharArray());
                                    dr.Enable = true;
                                    dr.DrawText = "";
                                    dr.Position = new RectangleF(x1, y1, Width, Height);
                                    HeaderDataList.Add(dr);
                                }
                            }

                        }
                    }
                }
            }
            sr.Close();

        }
        /// <summary>
        /// Turns an anchor point into a box. "R" makes x1 the right edge, "C" makes it the centre,
        /// and anything else (including "L", lower case or an empty string) makes it the left edge.
        /// Y is always the top.
        /// </summary>
        private RectangleF CalcPosition(string LCR, float x1, float y1, float Width, float Height)
        {
            if (LCR == "R")
            {
                // Example: x1 50, width 30 gives X 20.
                return new RectangleF(x1 - Width, y1, Width, Height); // 右寄せ
            }
            else if (LCR == "C")
            {
                // Example: x1 50, width 30 gives X 35.
                return new RectangleF(x1 - (Width / 2), y1, Width, Height); // 中央
            }
            else
            {
                return new RectangleF(x1, y1, Width, Height); // 左寄せ
            }
        }

        // テキストの幅を求める
        private float CaltTextWidth(TextObj Obj, Graphics g)
        {
            //Fontオブジェクトの作成
            Font drawFont = new Font(Obj.FontName, Obj.FontSize * 10);

            //描画する文字列の大きさを計測する
            Size strSize = TextRenderer.MeasureText(g, Obj.DrawText, drawFont);
            // The text is measured with a font at ten times FontSize, then disposed.
            drawFont.Dispose();

            // Keeps the measured width-to-height ratio and scales it to FontSize. Example:
            // FontSize 3.5 is measured at size 35; a result of 200 by 50 pixels gives a width of
            // 3.5 × 200 / 50 = 14. Empty text gives a width of 0.
            float Width = Obj.FontSize * strSize.Width / strSize.Height;

            return Width;

        }
        /// <summary>
        /// Splits the page at a vertical limit. Items whose bottom is above limit stay editable,
        /// and the others go to FixedDataList, which is not cleared first. An item whose bottom
        /// equals limit counts as fixed because the comparison is strict.
        /// </summary>
        public void SelectEditData(float limit)
        {
            // Truncates and adds 5. Example: limit 120.7 gives an edit height of 125, so
            // DrawTemplate zooms to that band.
            EditSize.Height = (int)limit + 5; // エリア長をごまかす

            // Builds a new list instead of removing items in place, so the original order is kept
            // in both lists.
            var ndatalist = EditDataList;
            EditDataList = new List<BasedObj>();
            for (int i = 0; i < ndatalist.Count; i++)
            {
                BasedObj obj = ndatalist[i];
                // Bottom is Y plus Height, so a line drawn upward, with a negative height, counts
                // by its upper point.
                if (obj.Position.Bottom < limit)
                {
                    EditDataList.Add(obj);
                }
                else
                {
                    FixedDataList.Add(obj);
                }
            }
        }
        /// <summary>
        /// Truncates and adds 5, as for the height. Example: 180.2 gives a width of 185.
        /// </summary>
        public void SetEditWidth(float limit)
        {
            EditSize.Width = (int)limit + 5; // エリア長をごまかす

        }

        /// <summary>
        /// Height-only version of the adjustment made by SelectEditData, with no change to which
        /// list holds the items.
        /// </summary>
        public void SetEditHegtht(float limit)
        {
            EditSize.Height = (int)limit + 5; // エリア長をごまかす

        }
        /// <summary>
        /// Serialises the template into the text that SetTemplate reads. Every item is written in
        /// its "...Obj" long form, so shorthand records come back as long-form records with their
        /// computed positions.
        /// </summary>
        public String GetTemplate() // 申請書
        {
            var strbuilder = new StringBuilder();
            var strwriter = new StringWriter(strbuilder);

            // Lines starting with ';' and the Sheet line are skipped when read back, so only Dir
            // and the item records matter on reload.
            strwriter.WriteLine(";");
            strwriter.WriteLine(";  TEMPLATE for KMNS3");
            strwriter.WriteLine(";");
            strwriter.WriteLine("Sheet,A4");
            // Written with no space after the comma, which is the exact form SetTemplate needs to
            // recognise landscape.
            strwriter.WriteLine("Dir," + SheetDir.ToString());
            strwriter.WriteLine("");

            for (int i = 0; i < this.EditDataList.Count; i++)
            {
                BasedObj obj = this.EditDataList[i]; // 編集可能な項目
                AnalizeObject(strwriter, obj);
            }
            // Fixed items are written after the editable ones, and on reload all of them land in
            // EditDataList.
            for (int i = 0; i < this.FixedDataList.Count; i++)
            {
                BasedObj obj = this.FixedDataList[i]; //　編集不可な項目
                AnalizeObject(strwriter, obj);
            }
            // Each record ends with StringWriter's newline, which ReadLine in SetTemplate accepts.
            return strbuilder.ToString();
        }

        /// <summary>
        /// Writes one record according to the object's ToString() result. An object whose
        /// ToString() matches none of the five names writes nothing.
        /// </summary>
        private void AnalizeObject(StringWriter wr, BasedObj SaveObj)
        {
            if (SaveObj.ToString() == "LordeVex.FigureObj")
            {
                String str = "";
                FigureObj obj = (FigureObj)SaveObj;
                // Type is written by its enum name, e.g. "Line" or "Rect", which SetTemplate
                // compares against "Line".
                str = str + "FigureObj," + obj.Type + ",";
                // Numbers use ToString with the current culture, matching float.Parse on reload
                // only under the same culture settings.
                str = str + obj.Position.X.ToString() + ",";
                str = str + obj.Position.Y.ToString() + ",";
                str = str + obj.Position.Width.ToString() + ",";
                str = str + obj.Position.Height.ToString() + ",";
                str = str + obj.LineWidth.ToString() + ",";
                str = str + (((int)obj.LineStyle)).ToString() + ",";
                // Both colours are written, but SetTemplate skips these two fields and rebuilds
                // the colours from ColorFlag.
                str = str + Color2ARGB(obj.LineColor) + ",";
                str = str + Color2ARGB(obj.FillColor) + ",";
                str = str + obj.ColorFlag.ToString() + ",";
                str = str + obj.ItemType.ToString() + ",";
                // bool.ToString gives "True" or "False", matching the exact "True" test in
                // SetTemplate.
                str = str + obj.Enable.ToString();
                wr.WriteLine(str);
            }
            else if (SaveObj.ToString() == "LordeVex.TextObj")
            {
                String str = "";
                TextObj obj = (TextObj)SaveObj;
                // TextObj items named "Text" keep their text. All other TextObj items (Frame1,
                // Frame2, Frame3, Bikou and FrameObj) are written as FrameObj records with their
                // key instead of their current text, so filled-in parameter text is not saved.
                if (obj.DataName == "Text")
                {
                    // Commas in the text are allowed because SetTemplate rejoins the surplus
                    // fields.
                    str = str + "TextObj," + "\"" + obj.DrawText + "\"" + ",";
                }
                else
                {
                    str = str + "FrameObj," + "\"" + obj.DataName + "\"" + ",";
                }
                str = str + obj.Position.X.ToString() + ",";
                str = str + obj.Position.Y.ToString() + ",";
                str = str + obj.Position.Width.ToString() + ",";
                str = str + obj.Position.Height.ToString() + ",";
                // The font name is quoted and written as the item currently holds it, so
                // DefFontName set during load is what gets saved.
                str = str + "\"" + obj.FontName.ToString() + "\"" + ",";
                str = str + obj.FontSize.ToString() + ",";
                str = str + (((int)obj.FontStyle)).ToString() + ",";
                str = str + Color2ARGB(obj.FontColor) + ",";
                // The alignment letter is written as stored, including any value other than L, C
                // or R.
                str = str + obj.Alignment.ToString() + ",";
                str = str + obj.NoClip.ToString() + ",";
                str = str + obj.MultiLine.ToString() + ",";
                str = str + obj.Enable.ToString();
                wr.WriteLine(str);
            }
            else if (SaveObj.ToString() == "LordeVex.StampObj")
            {
                String str = "";
                StampObj obj = (StampObj)SaveObj;
                // The stamp's current DrawText and StampName are not written, only its key and
                // geometry.
                str = str + "StampObj," + "\"" + obj.DataName + "\"" + ",";
                str = str + obj.Position.X.ToString() + ",";
                str = str + obj.Position.Y.ToString() + ",";
                str = str + obj.Position.Width.ToString() + ",";
                str = str + obj.Position.Height.ToString() + ",";
                // Position height is written separately from these two, so a reload keeps the
                // stored height.
                str = str + obj.TitleHeight.ToString() + ",";
                str = str + obj.StampHeight.ToString() + ",";
                str = str + obj.LineWidth.ToString() + ",";
                str = str + obj.Enable.ToString();
                wr.WriteLine(str);
            }
            else if (SaveObj.ToString() == "LordeVex.IllustObj")
            {
                String str = "";
                IllustObj obj = (IllustObj)SaveObj;
                // ImageName is not written, only the key that DrawObjects looks up again.
                str = str + "IllustObj," + "\"" + obj.DataName + "\"" + ",";
                str = str + obj.Position.X.ToString() + ",";
                str = str + obj.Position.Y.ToString() + ",";
                str = str + obj.Position.Width.ToString() + ",";
                str = str + obj.Position.Height.ToString() + ",";
                str = str + obj.Enable.ToString();
                wr.WriteLine(str);
            }
            else if (SaveObj.ToString() == "LordeVex.HeaderObj")
            {
                String str = "";
                HeaderObj obj = (HeaderObj)SaveObj;
                // HeaderObj records hold only a key and a box; the HeaderDataList contents are not
                // written here.
                str = str + "HeaderObj," + "\"" + obj.DataName + "\"" + ",";
                str = str + obj.Position.X.ToString() + ",";
                str = str + obj.Position.Y.ToString() + ",";
                str = str + obj.Position.Width.ToString() + ",";
                str = str + obj.Position.Height.ToString() + ",";
                str = str + obj.Enable.ToString();
                wr.WriteLine(str);
            }
        }
        /// <summary>
        /// Formats as 0x plus eight hex digits in A, R, G, B order. Example: Color.Black gives
        /// "0xFF000000".
        /// </summary>
        private String Color2ARGB(Color col)
        {
            return "0x" + 
                col.A.ToString("X2") + 
                col.R.ToString("X2") + 
                col.G.ToString("X2") + 
                col.B.ToString("X2");
        }
        private Color ARGB2Color(String ARGBstr)
        {
            // Convert.ToInt32 with base 16 accepts the 0x prefix and reads eight digits as a
            // signed value, so "0xFF000000" works. The outer FromArgb then forces alpha to 255, so
            // a transparent colour such as "0x00FFFFFF" loads as opaque white.
            return Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(ARGBstr, 16)));
        }
        /// <summary>
        /// Splits a line on commas outside double quotes and keeps the quote marks in each item.
        /// Example: a,"b,c",d gives a, "b,c" and d. An empty string gives one empty item, and a
        /// trailing comma adds a final empty item.
        /// </summary>
        public static string[] GetCSV(string s)
        {
            ArrayList splitArray = new ArrayList();
            // A quote opens quote mode anywhere in an item, not only at its start, and the next
            // quote closes it.
            bool quoteMode = false;
            String currentItem = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (quoteMode)
                {
                    currentItem = currentItem + s[i];
                    // The closing quote is added to the item before quote mode ends, so callers
                    // strip quotes with Trim.
                    if (s[i] == '"')
                    {
                        quoteMode = false;
                    }
                }
                else if (s[i] == ',')
                {
                    // The delimiting comma is dropped, and the current item is saved even if it is
                    // empty.
                    splitArray.Add(currentItem);
                    currentItem = "";
                }
                else
                {
                    currentItem = currentItem + s[i];
                    if (s[i] == '"')
                    {
                        quoteMode = true;
                    }
                }
            }
            // The last item is added after the loop, so there is always at least one item.
            splitArray.Add(currentItem);
            return (string[])splitArray.ToArray(System.Type.GetType("System.String"));
        }

        /// <summary>
        /// Fits EditSize into outerBounds with one scale for both axes, anchored at the top-left
        /// corner. DrawBase runs first for each enabled editable item when not printing, then
        /// DrawObjects.
        /// </summary>
        public void DrawTemplate(Graphics g, RectangleF outerBounds, bool Printing, bool DrawAll)
        {
            float ratio = 1; //W/H
                        float sheetW = outerBounds.Width;
            float sheetH = outerBounds.Height;
            // Example: bounds 420 by 800 with an edit area of 210 by 297 gives Xratio 2 and Yratio
            // about 2.69.
            float Xratio = sheetW / EditSize.Width;
            float Yratio = sheetH / EditSize.Height;

            g.ResetTransform();
            // The smaller ratio wins, so the whole edit area fits; in the example the ratio is 2
            // and the width fills the bounds.
            if (Xratio <= Yratio)
            {
                sheetH = (int)(EditSize.Height * Xratio + 0.5); // A4
                ratio = Xratio;
            }
            else
            {
                sheetW = (int)(EditSize.Width * Yratio + 0.5); // A4
                ratio = Yratio;
            }
            // Translate is added before Scale, so item coordinates are scaled first and then
            // shifted by the bounds origin in device units.
            g.TranslateTransform(outerBounds.X, outerBounds.Y);
            g.ScaleTransform(ratio, ratio);

            // When Printing is true only this DrawBase pass is skipped: DrawObjects below still
            // receives false.
            if (!Printing)
            {
                for (int i = 0; i < this.EditDataList.Count; i++)
                {
                    BasedObj obj = this.EditDataList[i];
                    if (obj.Enable)
                    {
                        obj.DrawBase(g, ratio);
                    }
                }
            }

            // DrawObjects resets the transform when it finishes, so the reset after it only guards
            // that state.
            DrawObjects(g, ratio, false, DrawAll);
            g.ResetTransform();
        }
        /// <summary>
        /// Returns the topmost enabled editable item containing (x, y) in template units, or null.
        /// FixedDataList and HeaderDataList items are never returned.
        /// </summary>
        public BasedObj SelectObj(float x, float y)
        {
            // First pass: exact frame rectangles, last item first, with left and top edges
            // inclusive and right and bottom exclusive.
            for (int i = EditDataList.Count-1; i >= 0; i--)
            {
                BasedObj obj = EditDataList[i];
                if (obj.Enable)
                {
                    RectangleF bounds = obj.GetFrameRect();
                    if (bounds.X <= x && x < (bounds.X + bounds.Width) && bounds.Y <= y && y < (bounds.Y + bounds.Height))
                    {
                        return obj;
                    }
                }
            }

            // Second pass runs only when nothing was hit: frames with negative size are flipped
            // and thin frames are widened so lines can be picked.
            for (int i = EditDataList.Count - 1; i >= 0; i--)
            {
                BasedObj obj = EditDataList[i];
                if (obj.Enable)
                {
                    RectangleF bounds = obj.GetFrameRect();
                    // Example: X 50 with width −10 becomes X 40 with width 10. Bounds is a local
                    // copy, so the item itself is not changed.
                    if (bounds.Width < 0)
                    {
                        float tmp = -bounds.Width;
                        bounds.X = bounds.Right;
                        bounds.Width = tmp;
                    }
                    // At least 0.5 wide: a vertical line (210, 4, 0, 279) can never be hit in the
                    // first pass, but here x from 210 up to 210.5 hits it.
                    if (bounds.Width < 0.5)
                    {
                        bounds.Width = 0.5f;
                    }
                     if (bounds.Height < 0)
                    {
                        float tmp = -bounds.Height;
                        bounds.Y =bounds.Bottom;
                        bounds.Height = tmp;
                    }
                    if (bounds.Height < 0.5)
                    {
                        bounds.Height = 0.5f;
                    }

                    if (bounds.X <= x && x < (bounds.X + bounds.Width) && bounds.Y <= y && y < (bounds.Y + bounds.Height))
                    {
                        return obj;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Parameter lines from the last SetParameterText call. They are looked up by key each time
        /// DrawObjects runs.
        /// </summary>
        private List<String> ParamLines = new List<String>();
        /// <summary>
        /// Replaces the parameter lines with the trimmed, non-empty lines of text. An empty text
        /// leaves no lines, so no parameter-driven values are filled in.
        /// </summary>
        public void SetParameterText(String text)
        {
            ParamLines.Clear();
            System.IO.StringReader sr = new System.IO.StringReader(text);
            while (sr.Peek() > -1)
            {
                String textline = sr.ReadLine();
                textline = textline.Trim();
                if (textline.Length > 0)
                {
                    ParamLines.Add(textline);
                }
            }
            sr.Close();
        }
        /// <summary>
        /// Returns the first stored line that starts with Key, compared case-sensitively, and has a
        /// comma or space right after it, or "" when none matches. Example: key "name" matches
        /// "name,Foo" and "name Foo" but not "name2,Foo", nor "name" alone, which fails the length
        /// test.
        /// </summary>
        private String GetParamLine(String Key)
        {
            String text = "";
            int len = Key.Length;
            foreach (string line in ParamLines)
            {
                if (line.Length > len)
                {
                    if (line.Length > len && line.Substring(0, len) == Key) 
                    {       // マッチした                       
                        // Stops a key from matching a longer key that shares its start.
                        if (line.Substring(len, 1) == "," || line.Substring(len, 1) == " ") 
                        {       // キーの直後がカンマか空白の場合のみ採用する
                            // The whole line is returned, key included, so callers read values
                            // from index 1 onward after GetCSV.
                            text = line;
                            break;
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Prints the page. It scales SheetSize, not EditSize, to the paper and draws through
        /// DrawObjects with Printing true and no DrawBase pass.
        /// </summary>
        public void Print(PrintPageEventArgs e)
        {
            Graphics g = e.Graphics; // PrintPageEventArgs
            // PageBounds covers the whole sheet, including the unprintable margins.
            Rectangle bounds = e.PageBounds; // 用紙全体の領域
            
            float ratio = 1; //W/H

            float sheetW = bounds.Width;
            float sheetH = bounds.Height;
            // Example: for an A4 page of 827 by 1169 hundredths of an inch, Xratio is 827 / 210 ≈
            // 3.94 and Yratio is 1169 / 297 ≈ 3.94.
            float Xratio = sheetW / this.SheetSize.Width;
            float Yratio = sheetH / this.SheetSize.Height;

            g.ResetTransform();
            // The smaller ratio is kept so the whole sheet fits on the paper.
            if (Xratio <= Yratio)
            {
                sheetH = (int)(this.SheetSize.Height * Xratio + 0.5); // A4
                // アドレスで印刷時の左上端が用紙の原点になっている！
                g.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);  // 描画原点を用紙の左上に持ってくる
           
            
            
                g.ScaleTransform(Xratio, Xratio);
                ratio = Xratio;
            }
            else
            {
                sheetW = (int)(this.SheetSize.Width * Yratio + 0.5); // A4
                // Added before the scale, so the hard margins are subtracted in page units, not in
                // template units.
                g.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);  // 描画原点を用紙の左上に持ってくる
            
                g.ScaleTransform(Yratio, Yratio);
                ratio = Yratio;
            }

            // DrawAll is always false when printing. DrawObjects resets the transform at its end.
            DrawObjects(g, ratio, true, false);
        }

        /// <summary>
        /// Draws the enabled EditDataList items in two passes, filling in parameter values just
        /// before each item is drawn. The first pass draws only IllustObj items named "syahan" or
        /// "kaisyain", including those inside HeaderObj regions, so they sit beneath everything
        /// else. The second pass draws all the rest. Values are written into the shared objects and
        /// persist after drawing.
        /// </summary>
        public void DrawObjects(Graphics g, float ratio,  bool Printing, bool DrawAll)
        {
            for (int i = 0; i < EditDataList.Count; i++)
            {
                BasedObj obj = EditDataList[i]; // EditDataList
                if (obj.Enable)
                {
                    // A HeaderObj is not drawn itself. Each enabled HeaderDataList item is drawn
                    // into its Position instead, so two HeaderObj items draw the header twice.
                    if (obj.ToString() == "LordeVex.HeaderObj")
                    {
                        for (int j = 0; j < HeaderDataList.Count; j++)
                        {
                                BasedObj layer = HeaderDataList[j];    // 変種要素
                                if (layer.Enable)
                                {
                                    if (layer.ToString() == "LordeVex.IllustObj") // key
                                    {
                                        // Only these two keys are drawn in the first pass, and
                                        // other header images wait for the second.
                                        if (layer.DataName == "syahan" || layer.DataName == "kaisyain")
                                        {
                                            layer.DrawText = "";
                                            // Without a matching line, ImageName keeps its earlier
                                            // value, so a previous image can still be drawn.
                                            String AddParam = GetParamLine(layer.DataName);
                                            if (AddParam != "") // キー指定用の処理
                                            {
                                                var fds = GetCSV(AddParam);
                                                // A line with only the key gives one field and
                                                // leaves ImageName unchanged.
                                                if (fds.Length >= 2)
                                                {
                                                    var tmpStr = fds[1].Trim();
                                                    tmpStr = tmpStr.Trim(delim.ToCharArray());
                                                    var il = (IllustObj)(layer);
                                                    il.ImageName = tmpStr;
                                                }
                                            }

                                            // The extra Position argument places the header item
                                            // relative to this HeaderObj.
                                            layer.Draw(g, ratio, Printing, DrawAll, obj.Position); // HeaderObj内を差し換える                               
                                            
                                        }
                                        
                                    }
                                }

                            
                        }
                    }
                    else
                    {
                        // 社判と会社印
                        if (obj.ToString() == "LordeVex.IllustObj")
                        {
                            // Outside header regions, the same two keys are the only items drawn
                            // in this pass.
                            if (obj.DataName == "syahan" || obj.DataName=="kaisyain")
                            {
                                obj.DrawText = "";

                                String AddParam = GetParamLine(obj.DataName);
                                if (AddParam != "") // キー指定用の処理
                                {
                                    var fds = GetCSV(AddParam);
                                    if (fds.Length >= 2)
                                    {
                                        var tmpStr = fds[1].Trim();
                                        tmpStr = tmpStr.Trim(delim.ToCharArray());
                                        var il = (IllustObj)(obj);
                                        il.ImageName = tmpStr;
                                    }
                                }
                                // Other top-level items are left for the second pass.
                                obj.Draw(g, ratio, Printing, DrawAll);
                            }
                        }
                    }
                }
            }


            // Second pass over the same list, in the same order, so later items are drawn on top.
            for (int i = 0; i < EditDataList.Count; i++)
            {
                BasedObj obj = EditDataList[i];
                if (obj.Enable)
                {
                    if (obj.ToString() == "LordeVex.HeaderObj")
                    {
                        for (int j = 0; j < HeaderDataList.Count; j++)
                        {
                            BasedObj layer = HeaderDataList[j];
                            if (layer.Enable)
                            {
                                // Key text items take field 1 of their parameter line. The fixed
                                // "Text" items skip this branch and are drawn as they are.
                                if (layer.ToString() == "LordeVex.TextObj" && layer.DataName != "Text")  // key
                                {
                                    // 見出しの処理
                                    String AddParam = GetParamLine(layer.DataName);
                                    if (AddParam != "") // キー指定用の処理
                                    {
                                        var fds = GetCSV(AddParam);
                                        // At least four fields are needed; otherwise DrawText
                                        // keeps whatever it held before, possibly text from an
                                        // earlier draw.
                                        if (fds.Length >= 4)
                                        {
                                            String AddStr = fds[1].Trim();
                                            if (layer.DataName== "f-bikou")// param.csvの5文字制限を超えるため、備考だけ個別に扱う
                                            {
                                                // For this key, TxtBikou replaces the parameter
                                                // value, which must still be present.
                                                AddStr = TxtBikou;
                                            }
                                            else
                                            {
                                                AddStr = AddStr.Trim(delim.ToCharArray());
                                            }
                                            layer.DrawText = AddStr;
                                        }
                                    }
                                }
                                else if (layer.ToString() == "LordeVex.StampObj")
                                {
                                    // A stamp is cleared first, so unlike text it draws empty when
                                    // no matching line is found.
                                    layer.DrawText = "";
                                    // 印鑑の判子の処理
                                    String AddParam = GetParamLine(layer.DataName);
                                    if (AddParam != "") // キー指定用の処理(key)
                                    {
                                        var fds = GetCSV(AddParam);
                                        // Field 1 becomes the stamp's text and field 2 its
                                        // StampName; at least three fields are needed.
                                        if (fds.Length >= 3)
                                        {
                                            String tmpStr = fds[1].Trim();
                                            tmpStr = tmpStr.Trim(delim.ToCharArray());

                                            String tmpStr2 = fds[2].Trim();
                                            tmpStr2 = tmpStr2.Trim(delim.ToCharArray());

                                            layer.DrawText = tmpStr;

                                            var so = (StampObj)(layer);
                                            so.StampName = tmpStr2;
                                        }
                                    }
                                }
                                else if (layer.ToString() == "LordeVex.IllustObj")
                                {
                                    if (layer.DataName == "syahan" || layer.DataName == "kaisyain")
                                    {
                                        // Already drawn in the first pass; continue also skips the
                                        // Draw call below for this layer.
                                        continue; // 社判と会社印は描画済み
                                    }
                                    layer.DrawText = "";
                                    String AddParam = GetParamLine(layer.DataName);
                                    if (AddParam != "") // キー指定用の処理
                                    {
                                        var fds = GetCSV(AddParam);
                                        if (fds.Length >= 2)
                                        {
                                            var tmpStr = fds[1].Trim();
                                            tmpStr = tmpStr.Trim(delim.ToCharArray());
                                            var il = (IllustObj)(layer);
                                            il.ImageName = tmpStr;
                                        }
                                    }
                                }
                                // Every other enabled layer is drawn, including FrameObj text that
                                // had no parameter line.
                                layer.Draw(g, ratio, Printing, DrawAll, obj.Position); // HeaderObj内を差し換える
                            }
                        }
                    }
                    else
                    {
                        // Keyで指定できるもの...ユーザー名と本部名,絵柄も社判と会社印以外は記述を変える(key)
                        if (obj.ToString() == "LordeVex.TextObj" && obj.DataName != "Text")
                        {
                            // Example line "user,Taro,x,y" splits into four fields, and the text
                            // becomes Taro with quotes stripped.
                            String AddParam = GetParamLine(obj.DataName);
                            if (AddParam != "") // キー指定用の処理
                            {
                                var fds = GetCSV(AddParam);
                                if (fds.Length >= 4)
                                {
                                    String AddStr = fds[1].Trim();
                                    // Same rule as for header text: TxtBikou is used, but only
                                    // when the parameter line exists with four fields or more.
                                    if (obj.DataName == "f-bikou") // 備考
                                    {
                                        AddStr = TxtBikou;
                                    }
                                    else 
                                    {
                                        AddStr=AddStr.Trim(delim.ToCharArray());
                                    }
                                    obj.DrawText = AddStr;
                                }
                            }
                        }
                        else if (obj.ToString() == "LordeVex.StampObj")
                        {
                            // Example parameter line: PINNAME,TEST_NAME,3,13.4,8.2,30,C gives text
                            // TEST_NAME and StampName 3; the remaining fields are not read here.
                            obj.DrawText = "";
                            // 印影の判子の処理 : PINNAME,TEST_NAME,3,13.4,8.2,30,C

                            String AddParam = GetParamLine(obj.DataName);
                            if (AddParam != "") // キー指定用の処理(key)
                            {
                                var fds = GetCSV(AddParam);
                                if (fds.Length >= 3)
                                {
                                    String tmpStr = fds[1].Trim();
                                    tmpStr = tmpStr.Trim(delim.ToCharArray());

                                    String tmpStr2 = fds[2].Trim();
                                    tmpStr2 = tmpStr2.Trim(delim.ToCharArray());

                                    obj.DrawText = tmpStr;

                                    var so = (StampObj)(obj);
                                    so.StampName = tmpStr2;
                                }
                            }
                        }
                        else if (obj.ToString() == "LordeVex.IllustObj")
                        {
                            // Skipped here because the first pass drew them; continue also avoids
                            // the Draw call below.
                            if (obj.DataName == "syahan" || obj.DataName == "kaisyain")
                            {
                                continue; // 社判と会社印は描画済み
                            }
                            // ImageName is not cleared, so without a parameter line the earlier
                            // image stays.
                            obj.DrawText = "";
                            String AddParam = GetParamLine(obj.DataName);
                            if (AddParam != "") // キー指定用の処理
                            {
                                var fds = GetCSV(AddParam);
                                if (fds.Length >= 2)
                                {
                                    var tmpStr = fds[1].Trim();
                                    tmpStr = tmpStr.Trim(delim.ToCharArray());
                                    var il = (IllustObj)(obj);
                                    il.ImageName = tmpStr;
                                }
                                
                                
                            }
                        }
                        // FigureObj items and fixed "Text" items reach this call unchanged.
                        obj.Draw(g, ratio, Printing, DrawAll); //　ユーザー名、本部名など
                    }
                }
            }
            // Clears the caller's transform, so DrawTemplate and Print both end with an identity
            // transform.
            g.ResetTransform();

        }
        /// <summary>
        /// True when an enabled item in EditDataList has exactly this DataName. Disabled items,
        /// FixedDataList and HeaderDataList are not searched.
        /// </summary>
        public bool SerachKey(String KeyName) // key
        {
            for (int i = 0; i < EditDataList.Count; i++)
            {
                BasedObj obj = EditDataList[i];
                if (obj.Enable)
                {
                    // Ordinal, case-sensitive comparison, so "Title" does not match "title".
                    if(obj.DataName==KeyName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }  
}
