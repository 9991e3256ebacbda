/*
 * Draws a name into its Position rectangle in one of three layouts, chosen in Draw from
 * bCompanyData and JointNames. The first is an affiliation block of company, division and position
 * with the name at double size. The second spreads a single name evenly over the frame. The third
 * is a joint list in which each line's surname, given name and honorific sit in shared, aligned
 * slots. For each layout, a measuring method turns character and Shift_JIS byte counts into a
 * millimetre size, scales it by the FontSize mode, caps it at FontSizeMax and converts it to
 * points. It then passes both values to a drawing overload of the same name; FontSize below 3
 * means vertical writing in each of these.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;

namespace LordeVex
{
    [Serializable()]
    public class NameObj : BaseObj
    {
        public string FontName = "ＭＳ 明朝";
        public FontStyle FonyStyle = FontStyle.Regular;
        /// <summary>
        /// This is a layout mode, not a size: below 3 selects vertical writing, and modes 0, 1, 3
        /// and 4 also shrink the computed size.
        /// </summary>
        public int FontSize = 1;
        public Color FontColor = Color.Black;
        /// <summary>
        /// This is an upper bound in points on the computed size; 512 caps it at about 180.6 mm.
        /// </summary>
        public int FontSizeMax = 512;

        /// <summary>
        /// When true, Draw uses the affiliation layout and ignores JointNames.
        /// </summary>
        public bool bCompanyData = false;
        public string CompanyName = "";
        public string DivisionName = "";
        public string PositionName = "";

        /// <summary>個人名</summary>
        public List<string> JointNames = null;

        public NameObj()
        {
            DataName = "NameObj";
        }

        public NameObj(string[] ParamList)
        {
            DataName = "NameObj";
            ParamSet(ref ParamList);
        }

        /// <summary>
        /// 文字列で初期化
        /// Name,30,30,50,50,ＭＳ 明朝,0,0,0,0,0
        /// Name,x,y,w,h,font,bold,italic,str#,bSender,MaxSize
        /// </summary>
        /// <param name="ParamList">各項目を格納したStringの配列</param>
        public override void ParamSet(ref string[] ParamList)
        {
            // Position starts at index 1, and nonzero fields 6 and 7 set bold and italic. Field 10
            // is optional, so a ten-field line keeps the default cap of 512.
            SetParamPosition(ParamList, 1, ref this.Position);
            FontName = ParamList[5];
            FonyStyle = (StrToInt(ParamList[6]) == 0) ? FontStyle.Regular : FontStyle.Bold;
            if (StrToInt(ParamList[7]) != 0) { FonyStyle |= FontStyle.Italic; }
            FontSize = StrToInt(ParamList[8]);
            bSenderData = (StrToInt(ParamList[9]) != 0);
            if (ParamList.Length > 10)
            {
                FontSizeMax = StrToInt(ParamList[10]);
            }
        }

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ParamGet()
        {
            // All eleven fields are written, but the affiliation texts, bCompanyData and
            // JointNames are not part of the line.
            string str = "Name";
            str = GetParamPosition(Position, str);
            str += "," + FontName;
            str += ((FonyStyle & FontStyle.Bold) == FontStyle.Bold) ? ",1" : ",0";
            str += ((FonyStyle & FontStyle.Italic) == FontStyle.Italic) ? ",1" : ",0";
            str += "," + FontSize.ToString();
            str += bSenderData ? ",1" : ",0";
            str += "," + FontSizeMax.ToString();
            return str;
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g, float ratio, bool Printing)
        {
            // The affiliation check comes before the empty-text check, so that layout is attempted
            // even when DrawText is empty.
            if (bCompanyData)
            {
                DrawCompanyName(g, ratio);
                return;
            }

            if (DrawText == null || DrawText == "")
            {
                return;
            }

            if (JointNames == null)
            {
                DrawPersonalName(g, ratio);
            }
            else
            {
                DrawPersonalNameRenmei(g, ratio);
            }
        }

        /// <summary>
        /// 所属等描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawCompanyName(Graphics g, float ratio)
        {
            // The starting minimums of 2 keep the size divisors nonzero even when every text is
            // empty.
            int MaxByte = 2;
            int MaxChar = 2;
            int LineCount = 1;
            int size;
            //会社名
            if (CompanyName != "")
            {
                if (CompanyName.Length > MaxChar)
                {
                    MaxChar = CompanyName.Length;
                }
                size = Encoding.GetEncoding("Shift_JIS").GetByteCount(CompanyName);
                if (size > MaxByte)
                {
                    MaxByte = size;
                }
                LineCount++;
            }
            //部署
            if (DivisionName != "")
            {
                if (DivisionName.Length > MaxChar)
                {
                    MaxChar = DivisionName.Length;
                }
                size = Encoding.GetEncoding("Shift_JIS").GetByteCount(DivisionName);
                if (size > MaxByte)
                {
                    MaxByte = size;
                }
                LineCount++;
            }
            //会社名 or 部門 + 役職 + 氏名
            if (PositionName.Length > 4)
            {
                if (PositionName.Length > MaxChar)
                {
                    MaxChar = PositionName.Length;
                }
                size = Encoding.GetEncoding("Shift_JIS").GetByteCount(PositionName);
                if (size > MaxByte)
                {
                    MaxByte = size;
                }
                if (DrawText.Length * 2 > MaxChar)
                {
                    MaxChar = DrawText.Length * 2;
                }
                size = Encoding.GetEncoding("Shift_JIS").GetByteCount(DrawText);
                if (size * 2 > MaxByte)
                {
                    MaxByte = size * 2;
                }
                LineCount += 3;
            }
            else
            {
                if (DrawText.Length * 2 + PositionName.Length + 1 > MaxChar)
                {
                    MaxChar = DrawText.Length * 2 + PositionName.Length + 1;
                }
                size = Encoding.GetEncoding("Shift_JIS").GetByteCount(PositionName) + 1
                    + Encoding.GetEncoding("Shift_JIS").GetByteCount(DrawText) * 2;
                if (size > MaxByte)
                {
                    MaxByte = size;
                }
                LineCount += 2;
            }

            float fontW;
            float fontH;
            // Vertically, lines share the width and characters the height. Horizontally, the width
            // per byte is doubled to give the room for one full-width character: Width 84 with 21
            // bytes gives 8 mm.
            if (FontSize < 3)
            {
                //縦書きフォント
                fontW = Position.Width / LineCount;
                fontH = Position.Height / MaxChar;
            }
            else
            {
                //横書きフォント
                fontW = Position.Width / MaxByte * 2f;
                fontH = Position.Height / LineCount;
            }
            float fontzoom = (fontW < fontH) ? fontW : fontH;
            // Modes 1 and 4 shrink the size to 90% and modes 0 and 3 to 80%; every other mode
            // keeps it unchanged.
            switch (FontSize)
            {
                case 1:
                case 4:
                    fontzoom *= 0.9f;    //90%
                    break;
                case 0:     //漢宗行書UB
                case 3:
                    fontzoom *= 0.8f;    //80％
                    break;
            }
            // The cap is converted from points to millimetres, e.g. FontSizeMax 36 gives 12.7 mm.
            float fontmm = FontSizeMax * 25.4f / 72f;
            if (fontzoom > fontmm)
            {
                fontzoom = fontmm;
            }
            // Millimetres become points at 72 per inch, so 12.7 mm gives 36 pt; at any ratio other
            // than 1, the device's vertical DPI replaces 25.4.
            float fontpt = fontzoom * 72f / 25.4f;
            if (ratio != 1)
            {
                fontpt = (fontzoom * 72f / g.DpiY);         //VisualBasic
            }
            DrawCompanyName(g, Position, fontzoom, fontpt);
        }

        /// <summary>
        /// 会社名描画(複数行)
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="DrawRect">描画矩形</param>
        /// <param name="size">フォントサイズ(ミリ)</param>
        private void DrawCompanyName(Graphics g, RectangleF DrawRect, float size, float point)
        {
            string fontstr = FontName;
            FontStyle style = FontStyle.Regular;
            if (!GetSafeFontStyle(ref fontstr, ref style)) { return; }
            style |= FonyStyle;
            Font fnt = new Font(fontstr, point, style);
            // This second font is twice the base size and is used only for the name's characters.
            Font sfnt = new Font(fontstr, point * 2, style);
            StringFormat strfmt = new StringFormat();
            strfmt.FormatFlags = (System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip);
            if (FontSize < 3)
            {
                strfmt.FormatFlags |= StringFormatFlags.DirectionVertical;
            }
            SolidBrush b = new SolidBrush(FontColor);

            if (FontSize < 3)
            {
                // The vertical layout starts one character in from the right edge. Company and
                // division each take a column, stepping left by 1.25 characters and starting one
                // character lower than the column before.
                float x = DrawRect.Right - size;
                float y = DrawRect.Top;
                if (CompanyName != "")
                {
                    // Vertical strings are converted to full-width forms before drawing, while the
                    // horizontal branch draws them unchanged.
                    g.DrawString(Strings.StrConv(CompanyName, VbStrConv.Wide, 1041), fnt, b, x, y, strfmt);
                    x -= size * 1.25f;
                    y += size;
                }
                if (DivisionName != "")
                {
                    g.DrawString(Strings.StrConv(DivisionName, VbStrConv.Wide, 1041), fnt, b, x, y, strfmt);
                    x -= size * 1.25f;
                    y += size;
                }
                if (PositionName.Length > 4)
                {
                    // With a long position, its column restarts at the top and the double-width
                    // name column sits 2.5 characters further left.
                    y = DrawRect.Top;
                    g.DrawString(Strings.StrConv(PositionName, VbStrConv.Wide, 1041), fnt, b, x, y, strfmt);
                    x -= size * 2.5f;
                    // The name's characters are spread so the last double-size one ends at the
                    // bottom. Top 0, bottom 100, size 5 and four characters give (100 - 10) / 3 =
                    // 30, placing them at 0, 30, 60 and 90.
                    float fontLineInterval = (DrawRect.Bottom - y - size * 2) / (DrawText.Length - 1);
                    //2011.2.26 補正
                    x -= 0.5f;
                    y -= 0.5f;
                    for (int i = 0; i < DrawText.Length; i++)
                    {
                        g.DrawString(Strings.StrConv(DrawText.Substring(i, 1), VbStrConv.Wide, 1041), sfnt, b, x, y, strfmt);
                        y += fontLineInterval;
                    }
                }
                else
                {
                    // With a short position, the name column starts below the position's
                    // characters plus a 0.4-character gap. Its interval therefore only covers the
                    // height that remains.
                    x -= size * 0.6f;
                    y = DrawRect.Top;
                    g.DrawString(Strings.StrConv(PositionName, VbStrConv.Wide, 1041), fnt, b, x, y, strfmt);
                    x -= size * 0.6f;
                    y += PositionName.Length * size + size * 0.4f;
                    float fontLineInterval = (DrawRect.Bottom - y - size * 2) / (DrawText.Length - 1);
                    //2011.2.26 補正
                    x -= 0.5f;
                    y -= 0.5f;
                    for (int i = 0; i < DrawText.Length; i++)
                    {
                        g.DrawString(Strings.StrConv(DrawText.Substring(i, 1), VbStrConv.Wide, 1041), sfnt, b, x, y, strfmt);
                        y += fontLineInterval;
                    }
                }
            }
            else
            {
                // The horizontal layout puts the company at top left and indents the division by
                // one character, each row 1.25 characters apart. x then returns to the left edge
                // for the position.
                float x = DrawRect.Left;
                float y = DrawRect.Top;
                if (CompanyName != "")
                {
                    g.DrawString(CompanyName, fnt, b, x, y, strfmt);
                    x += size;
                    y += size * 1.25f;
                }
                if (DivisionName != "")
                {
                    g.DrawString(DivisionName, fnt, b, x, y, strfmt);
                    y += size * 1.25f;
                }
                x = DrawRect.Left;
                if (PositionName.Length > 4)
                {
                    g.DrawString(PositionName, fnt, b, x, y, strfmt);
                    y += size * 1.5f;
                    // With a long position, the name sits 1.5 characters below it and is spread so
                    // its last double-width character ends at the right edge.
                    float fontLineInterval = (DrawRect.Right - x - size * 2) / (DrawText.Length - 1);
                    //2011.2.26 補正
                    x -= 0.25f;
                    for (int i = 0; i < DrawText.Length; i++)
                    {
                        string s = DrawText.Substring(i, 1);
                        g.DrawString(s, sfnt, b, x, y, strfmt);
                        x += fontLineInterval;
                    }
                }
                else
                {
                    // With a short position, position and name share a row. The name starts half a
                    // character past the position's end, is raised 0.6 characters and is spread to
                    // the right edge.
                    y += size * 1.2f;
                    g.DrawString(PositionName, fnt, b, x, y, strfmt);
                    x += PositionName.Length * size + size * 0.5f;
                    y -= size * 0.6f;
                    float fontLineInterval = (DrawRect.Right - x - size * 2) / (DrawText.Length - 1);
                    x -= 0.25f;
                    for (int i = 0; i < DrawText.Length; i++)
                    {
                        string s = DrawText.Substring(i, 1);
                        g.DrawString(s, sfnt, b, x, y, strfmt);
                        x += fontLineInterval;
                    }
                }
            }
            sfnt.Dispose();
            fnt.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// 個人名描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ratio"></param>
        private void DrawPersonalName(Graphics g, float ratio)
        {
            // Whitespace is removed for the drawn text and the character count, but the byte count
            // below comes from the original DrawText, spaces included.
            string DrawString = "";
            foreach (char c in DrawText)
            {
                if (!char.IsWhiteSpace(c)) { DrawString += c; }
            }

            int MaxByte = 2;
            int MaxChar = 2;
            int LineCount = 1;
            if (MaxChar < DrawString.Length) { MaxChar = DrawString.Length; }
            int size = Encoding.GetEncoding("Shift_JIS").GetByteCount(DrawText);
            if (size > MaxByte) { MaxByte = size; }

            float fontW;
            float fontH;
            // The single name is one line, so in vertical mode its characters share the height. In
            // horizontal mode its bytes share the width, doubled to full-width cells.
            if (FontSize < 3)
            {
                //縦書きフォント
                fontW = Position.Width / LineCount;
                fontH = Position.Height / MaxChar;
            }
            else
            {
                //横書きフォント
                fontW = Position.Width / MaxByte * 2f;
                fontH = Position.Height / LineCount;
            }
            float fontmm = (fontW < fontH) ? fontW : fontH;
            switch (FontSize)
            {
                case 1:
                case 4:
                    fontmm *= 0.9f;    //90%
                    break;
                case 0:     //漢宗行書UB
                case 3:
                    fontmm *= 0.8f;    //80％
                    break;
            }
            float fontmmMax = FontSizeMax * 25.4f / 72f;
            if (fontmm > fontmmMax)
            {
                fontmm = fontmmMax;
            }
            float fontpt = fontmm * 72f / 25.4f;
            if (ratio != 1)
            {
                fontpt = (fontmm * 72f / g.DpiY);         //VisualBasic
            }

            DrawPersonalName(g, Position, fontmm, fontpt, DrawString);
        }

        /// <summary>
        /// 個人名描画
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="DrawRect">描画矩形</param>
        /// <param name="size">文字のサイズ(ミリ)</param>
        /// <param name="text">描画文字の文字数</param>
        private void DrawPersonalName(Graphics g, RectangleF DrawRect, float size, float point, string text)
        {
            string fontstr = FontName;
            FontStyle style = FontStyle.Regular;
            if (!GetSafeFontStyle(ref fontstr, ref style)) { return; }
            style |= FonyStyle;
            Font fnt = new Font(fontstr, point, style);
            StringFormat strfmt = new StringFormat();
            strfmt.FormatFlags = (System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip);
            if (FontSize < 3)
            {
                strfmt.FormatFlags |= StringFormatFlags.DirectionVertical;
            }

            SolidBrush b = new SolidBrush(FontColor);

            if (FontSize < 3)
            {
                float x = DrawRect.Right - size - 0.5f;
                float y = DrawRect.Top - 0.5f;
                // Characters are spread so the first starts at the top and the last ends at the
                // bottom: Height 60, size 10 and three characters give 50 / 2 = 25, at 0, 25 and
                // 50. With one character the interval is infinite, but it is only added after that
                // character is drawn.
                float FontLineInterval = (DrawRect.Height - size) / (text.Length - 1);
                for (int i = 0; i < text.Length; i++)
                {
                    g.DrawString(Strings.StrConv(text.Substring(i, 1), VbStrConv.Wide, 1041), fnt, b, x, y, strfmt);
                    y += FontLineInterval;
                }
            }
            else
            {
                float y = DrawRect.Top;
                float x = DrawRect.Left - 0.25f;
                // The horizontal branch spreads the characters across the width in the same way,
                // without full-width conversion.
                float FontLineInterval = (DrawRect.Width - size) / (text.Length - 1);
                for (int i = 0; i < text.Length; i++)
                {
                    g.DrawString(text.Substring(i, 1), fnt, b, x, y, strfmt);
                    x += FontLineInterval;
                }
            }
            fnt.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// 個人名描画(連名)
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ratio"></param>
        private void DrawPersonalNameRenmei(Graphics g, float ratio)
        {
            List<List<string>> LineData = new List<List<string>>();
            //連名情報取得
            LineData.Add(SplitWord(DrawText));
            foreach (string JointName in JointNames)
            {
                LineData.Add(SplitWord(JointName));
            }
            //最大文字数
            int MaxCharSei = 0;
            int MaxCharMei = 0;
            int MaxCharKei = 0;
            int MaxByteSei = 0;
            int MaxByteMei = 0;
            int MaxByteKei = 0;
            int size;
            foreach (List<string> Line in LineData)
            {
                //姓名敬称3つに切り分けられた場合
                if (Line.Count == 3)
                {
                    if (MaxCharSei < Line[0].Length) { MaxCharSei = Line[0].Length; }
                    if (MaxCharMei < Line[1].Length) { MaxCharMei = Line[1].Length; }
                    if (MaxCharKei < Line[2].Length) { MaxCharKei = Line[2].Length; }
                    //長さ
                    size = Encoding.GetEncoding("Shift_JIS").GetByteCount(Line[0]);
                    if (MaxByteSei < size) { MaxByteSei = size; }
                    size = Encoding.GetEncoding("Shift_JIS").GetByteCount(Line[1]);
                    if (MaxByteMei < size) { MaxByteMei = size; }
                    size = Encoding.GetEncoding("Shift_JIS").GetByteCount(Line[2]);
                    if (MaxByteKei < size) { MaxByteKei = size; }
                }
                else
                {
                    if (MaxCharMei < Line[0].Length) { MaxCharMei = Line[0].Length; }
                    //長さ
                    size = Encoding.GetEncoding("Shift_JIS").GetByteCount(Line[0]);
                    if (MaxByteMei < size) { MaxByteMei = size; }
                    if (Line.Count > 1)
                    {
                        //敬称
                        if (MaxCharKei < Line[1].Length) { MaxCharKei = Line[1].Length; }
                        //長さ
                        size = Encoding.GetEncoding("Shift_JIS").GetByteCount(Line[1]);
                        if (MaxByteKei < size) { MaxByteKei = size; }
                    }
                }
            }
            // The slot widths add up to the widest possible line: maxima of 2, 3 and 2 characters
            // give 7, even if no single line has all three.
            int MaxChar = MaxCharSei + MaxCharMei + MaxCharKei;
            int MaxByte = MaxByteSei + MaxByteMei + MaxByteKei;
            if (MaxChar < 2) { MaxChar = 2; }
            if (MaxByte < 2) { MaxByte = 2; }

            //行数
            int LineLength = LineData.Count;

            float fontW;
            float fontH;
            // Vertically, lines share the width and slot characters the height; horizontally, slot
            // bytes, doubled to full-width cells, share the width and lines the height.
            if (FontSize < 3)
            {
                //縦書きフォント
                fontW = Position.Width / LineLength;
                fontH = Position.Height / MaxChar;
            }
            else
            {
                //横書きフォント
                fontW = Position.Width / MaxByte * 2f;
                fontH = Position.Height / LineLength;
            }
            float fontmm = (fontW < fontH) ? fontW : fontH;
            switch (FontSize)
            {
                case 1:
                case 4:
                    fontmm *= 0.9f;    //90%
                    break;
                case 0:     //漢宗行書UB
                case 3:
                    fontmm *= 0.8f;    //80％
                    break;
            }
            float fontmmMax = FontSizeMax * 25.4f / 72f;
            if (fontmm > fontmmMax)
            {
                fontmm = fontmmMax;
            }
            float fontpt = fontmm * 72f / 25.4f;
            if (ratio != 1)
            {
                fontpt = (fontmm * 72f / g.DpiY);         //VisualBasic
            }

            DrawPersonalNameRenmei(g, Position, fontmm, fontpt, LineData, MaxCharSei, MaxCharMei, MaxCharKei, MaxByteSei, MaxByteMei, MaxByteKei);
        }

        /// <summary>
        /// 文字列から姓名敬称を切り分け
        /// </summary>
        /// <param name="text">元の文字列</param>
        /// <returns>切り分けたリスト</returns>
        private static List<string> SplitWord(string text)
        {
            List<string> SplitWords = new List<string>();
            // Every whitespace character ends a word, so doubled spaces give an empty entry: "A
            // B" yields "A", "" and "B", a three-part line. A trailing space adds nothing, because
            // only a non-empty final word is kept.
            string str = "";
            foreach (char c in text)
            {
                if (char.IsWhiteSpace(c))
                {
                    SplitWords.Add(str);
                    str = "";
                }
                else
                {
                    str += c;
                }
            }
            if (str != "") { SplitWords.Add(str); }
            return SplitWords;
        }

        /// <summary>
        /// 個人名描画(連名)
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="DrawRect">描画矩形</param>
        /// <param name="size">文字のサイズ(ミリ)</param>
        /// <param name="LineData">行データ</param>
        private void DrawPersonalNameRenmei(Graphics g, RectangleF DrawRect,
            float size, float point, List<List<string>> LineData,
            int MaxCharSei, int MaxCharMei, int MaxCharKei,
            int MaxByteSei, int MaxByteMei, int MaxByteKei)
        {
            string fontstr = FontName;
            FontStyle style = FontStyle.Regular;
            if (!GetSafeFontStyle(ref fontstr, ref style)) { return; }
            style |= FonyStyle;
            Font fnt = new Font(fontstr, point, style);
            StringFormat strfmt = new StringFormat();
            strfmt.FormatFlags = (System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip);
            if (FontSize < 3)
            {
                strfmt.FormatFlags |= StringFormatFlags.DirectionVertical;
            }
            SolidBrush b = new SolidBrush(FontColor);

            if (FontSize < 3)
            {
                // This is the gap between character cells that lets the longest possible stack
                // fill the height: Height 80, size 10 and 7 slot characters give 70 / 6 - 10 ≈
                // 1.67.
                float spc = (DrawRect.Height - size) / (MaxCharSei + MaxCharMei + MaxCharKei - 1) - size;
                // Each line is a column that starts at the right edge and steps left by 1.25
                // characters.
                float x = DrawRect.Right - size - 0.5f;
                foreach (List<string> Line in LineData)
                {
                    float y = DrawRect.Top - 0.5f;
                    if (Line.Count == 3)
                    {
                        y = DrawWordTate(g, fnt, b, strfmt, x, y, size, spc, MaxCharSei, Line[0]);
                        y = DrawWordTate(g, fnt, b, strfmt, x, y, size, spc, MaxCharMei, Line[1]);
                        y = DrawWordTate(g, fnt, b, strfmt, x, y, size, spc, MaxCharKei, Line[2]);
                    }
                    else
                    {
                        // A line without a surname skips the surname slot, so its given name
                        // starts at the same height as on the other lines.
                        y += (spc + size) * MaxCharSei;
                        y = DrawWordTate(g, fnt, b, strfmt, x, y, size, spc, MaxCharMei, Line[0]);
                        y = DrawWordTate(g, fnt, b, strfmt, x, y, size, spc, MaxCharKei, Line.Count > 1 ? Line[1] : "");
                    }
                    x -= size * 1.25f;
                }
            }
            else
            {
                // The width left after all slot characters, counted as bytes / 2 full-width cells,
                // is shared among the gaps: Width 100, size 10, 14 bytes and 7 characters give
                // (100 - 70) / 6 = 5.
                float spc = (DrawRect.Width - size * (MaxByteSei + MaxByteMei + MaxByteKei) / 2f) / (MaxCharSei + MaxCharMei + MaxCharKei - 1);
                float y = DrawRect.Top;
                foreach (List<string> Line in LineData)
                {
                    float x = DrawRect.Left - 0.5f;
                    if (Line.Count == 3)
                    {
                        x = DrawWordYoko(g, fnt, b, strfmt, x, y, size, spc, MaxCharSei, MaxByteSei, Line[0]);
                        x = DrawWordYoko(g, fnt, b, strfmt, x, y, size, spc, MaxCharMei, MaxByteMei, Line[1]);
                        x = DrawWordYoko(g, fnt, b, strfmt, x, y, size, spc, MaxCharKei, MaxByteKei, Line[2]);
                    }
                    else
                    {
                        // A line without a surname skips that slot's width so its given name lines
                        // up with the others.
                        x += MaxByteSei * size / 2f + spc * MaxCharSei;
                        x = DrawWordYoko(g, fnt, b, strfmt, x, y, size, spc, MaxCharMei, MaxByteMei, Line[0]);
                        x = DrawWordYoko(g, fnt, b, strfmt, x, y, size, spc, MaxCharKei, MaxByteKei, Line.Count > 1 ? Line[1] : "");
                    }
                    // Each line is a row 1.25 characters below the previous one.
                    y += size * 1.25f;
                }
            }
            fnt.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// 連名検証の単語描画(縦書き)
        /// </summary>
        /// <param name="g">描画対象</param>
        /// <param name="Font">描画フォント</param>
        /// <param name="DrawBrush">描画フォントブラシ</param>
        /// <param name="sf">描画フォーマット</param>
        /// <param name="x">描画左上X座標</param>
        /// <param name="y">描画左上Y座標</param>
        /// <param name="size">フォントサイズ(Point)</param>
        /// <param name="spc">最小フォント幅(Point)</param>
        /// <param name="MaxSize">この単語以降の最大文字数</param>
        /// <param name="text">描画対象の単語</param>
        /// <returns>最終描画終端</returns>
        private float DrawWordTate(Graphics g, Font Font, SolidBrush DrawBrush, StringFormat sf,
            float x, float y, float size, float spc, int MaxSize, string text)
        {
            // The returned end is fixed by MaxSize, not by the word, so the next word starts at
            // the same place on every line.
            float ed = y + (size + spc) * MaxSize;
            //すでに最大文字と連名の最大文字が一致しているか
            if (text.Length == MaxSize)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    g.DrawString(Strings.StrConv(text.Substring(i, 1), VbStrConv.Wide, 1041), Font, DrawBrush, x, y, sf);
                    y += size + spc;
                }
            }
            else
            {
                // A shorter word is centred, with equal gaps before, between and after its
                // characters. Size 10, spc 2 and MaxSize 3 give a 34-unit slot, and a
                // two-character word gets gaps of (34 - 20) / 3 ≈ 4.67. An empty word draws
                // nothing.
                float MaxPoint = (spc + size) * (MaxSize - 1) + size;
                float PerSpc = (MaxPoint - size * text.Length) / (text.Length + 1);
                y += PerSpc;
                for (int i = 0; i < text.Length; i++)
                {
                    g.DrawString(Strings.StrConv(text.Substring(i, 1), VbStrConv.Wide, 1041), Font, DrawBrush, x, y, sf);
                    y += size + PerSpc;
                }
            }
            return ed;
        }

        /// <summary>
        /// 連名検証の単語描画(横書き)
        /// </summary>
        /// <param name="g">描画対象</param>
        /// <param name="Font">描画フォント</param>
        /// <param name="DrawBrush">描画フォントブラシ</param>
        /// <param name="sf">描画フォーマット</param>
        /// <param name="x">描画左上X座標</param>
        /// <param name="y">描画左上Y座標</param>
        /// <param name="size">フォントサイズ(Point)</param>
        /// <param name="spc">最小フォント幅(Point)</param>
        /// <param name="MaxSize">この単語以降の最大文字数</param>
        /// <param name="text">描画対象の単語</param>
        /// <returns>最終描画終端</returns>
        private float DrawWordYoko(Graphics g, Font Font, SolidBrush DrawBrush, StringFormat sf,
            float x, float y, float size, float spc, int MaxSize, int MaxByte, string text)
        {
            // The slot end covers MaxByte/2 full-width cells plus one gap for each of MaxSize
            // characters, and is returned so the next word aligns across lines.
            float ed = x + (size * MaxByte / 2f + spc * MaxSize);
            if (text.Length == MaxSize)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    string s = text.Substring(i, 1);
                    g.DrawString(s, Font, DrawBrush, x, y, sf);
                    // A word that fills the slot is drawn unconverted. A character that full-width
                    // conversion would change is half-width and advances half a cell; other
                    // characters advance a whole cell, plus the gap in both cases.
                    if (s != Strings.StrConv(s, VbStrConv.Wide, 1041))
                    {
                        x += (size / 2f) + spc;
                    }
                    else
                    {
                        x += size + spc;
                    }
                }
            }
            else
            {
                // A shorter word shares the slot's spare width in equal gaps, measured from its
                // byte count. It is then drawn as full-width characters that advance one cell
                // each.
                float MaxPoint = size * MaxByte / 2f + spc * (MaxSize - 1);
                int ByteSize = Encoding.GetEncoding("Shift_JIS").GetByteCount(text);
                float PerSpc = (MaxPoint - size * ByteSize / 2f) / (text.Length + 1);
                x += PerSpc;
                for (int i = 0; i < text.Length; i++)
                {
                    g.DrawString(Strings.StrConv(text.Substring(i, 1), VbStrConv.Wide, 1041), Font, DrawBrush, x, y, sf);
                    x += size + PerSpc;
                }
            }
            return ed;
        }
    }
}
