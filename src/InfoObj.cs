/*
 * Draws a block of text into its Position rectangle, sized so the longest line and the number of
 * lines fit. Text runs either in vertical columns that advance right to left or in horizontal
 * rows. Settings travel as a comma-separated line that ParamSet reads and ParamGet writes in the
 * same layout. Draw measures the text and computes a font, then DrawMultiLine lays out the lines.
 * Both share the FontSize mode, where values below 3 mean vertical writing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;

namespace LordeVex
{
    [Serializable()]
    public class InfoObj : BaseObj
    {
        public string FontName = "ＭＳ 明朝";
        public FontStyle FonyStyle = FontStyle.Regular;
        /// <summary>
        /// This is a layout mode, not a size: any value below 3 selects vertical writing in Draw
        /// and DrawMultiLine.
        /// </summary>
        public int FontSize = 1;
        public Color FontColor = Color.Black;
        public int FontSizeMax = 512;

        public InfoObj()
        {
            DataName = "InfoObj";
        }

        public InfoObj(string[] ParamList)
        {
            DataName = "InfoObj";
            ParamSet(ref ParamList);
        }

        /// <summary>
        /// 文字列で初期化
        /// Info,x,y,w,h,font,bold,italic,str#,bSender,MaxSize
        /// </summary>
        /// <param name="ParamList">各項目を格納したStringの配列</param>
        public override void ParamSet(ref string[] ParamList)
        {
            // Index 0 is the tag, and the position fields start at index 1. Any nonzero value in
            // fields 6 and 7 turns on bold and italic. Field 10 is optional, so a line without it
            // keeps the default 512.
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
            string str = "Info";
            str = GetParamPosition(Position, str);
            str += "," + FontName;
            // All eleven fields are always written, so ParamSet can read the result back; bold
            // plus italic gives ",1,1".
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
            if (DrawText == null || DrawText == "")
            {
                return;
            }

            //#分割
            List<string> RowList = SplitLine(DrawText);
            //最大文字数
            int MaxByte = 0;
            int MaxText = 0;
            int size;
            //行の中で最大の文字数を算出
            foreach (string text in RowList)
            {
                size = text.Length;
                if (MaxText < size)
                {
                    MaxText = size;
                }
                // Shift_JIS counts a half-width character as one byte and a full-width one as two,
                // so the byte count measures width in half-width units.
                size = Encoding.GetEncoding("Shift_JIS").GetByteCount(text);
                if (MaxByte < size)
                {
                    MaxByte = size;
                }
            }

            float fontW;
            float fontH;
            // In vertical mode each line is a column: the width is shared among lines and the
            // height among the characters of the longest line. Horizontal example: Width 60,
            // Height 30, two lines and at most 12 bytes give fontW 5 and fontH 15. The smaller
            // value, 5, becomes 4.75 mm, about 13.46 pt.
            if (FontSize < 3)
            {
                //縦書きフォント
                fontW = Position.Width / RowList.Count;
                fontH = Position.Height / MaxText;
            }
            else
            {
                //横書きフォント
                fontW = Position.Width / MaxByte;
                fontH = Position.Height / RowList.Count;
            }
            float fontzoom = (fontW < fontH) ? fontW : fontH;
            fontzoom *= 0.95f;  //５パーセント掛ける
            float fontpt = fontzoom * 72f / 25.4f;
            // At any ratio other than 1, the millimetre size is divided by the device's vertical
            // DPI instead of 25.4.
            if (ratio != 1)
            {
                fontpt = (fontzoom * 72f / g.DpiY);         //VisualBasic
            }
            string fontstr = FontName;
            FontStyle style = FontStyle.Regular;
            // GetSafeFontStyle may adjust the font name and style, and if it returns false nothing
            // is drawn; the object's own bold and italic are added afterwards.
            if (!GetSafeFontStyle(ref fontstr, ref style)) { return; }
            style |= FonyStyle;
            Font fnt = new Font(fontstr, fontpt, style);

            // The line pitch equals the font size in millimetres, e.g. 4.75 in the example above.
            float feed = fontzoom * (100f + 0) / 100f;

            DrawMultiLine(g, fnt, FontColor, Position, feed);

            fnt.Dispose();
        }

        /// <summary>
        /// 複数行描画
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="DrawFont">フォント</param>
        /// <param name="DrawRect">描画矩形</param>
        /// <param name="feed">行移動間隔(縦書きの場合横)</param>
        private void DrawMultiLine(Graphics g, Font DrawFont, Color col, RectangleF DrawRect, float feed)
        {
            SolidBrush b = new SolidBrush(col);
            StringFormat strfmt = new StringFormat();
            // NoWrap and NoClip keep each line in one row or column and let it run past the
            // rectangle instead of being cut.
            strfmt.FormatFlags = (System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip);
            strfmt.Alignment = StringAlignment.Near;
            if (FontSize < 3)
            {
                strfmt.LineAlignment = StringAlignment.Far;
                strfmt.FormatFlags |= StringFormatFlags.DirectionVertical;
            }

            // These lines come from ReadLine, which splits at carriage returns and line feeds, and
            // not from the SplitLine result Draw used for sizing. Vertical lines step left by feed
            // and horizontal lines step down.
            System.IO.StringReader sr = new System.IO.StringReader(DrawText);
            while (true)
            {
                string line = sr.ReadLine();
                if (line == null) break;

                g.DrawString(line, DrawFont, b, DrawRect, strfmt);

                if (FontSize < 3)
                {
                    DrawRect.X -= feed;
                }
                else
                {
                    DrawRect.Y += feed;
                }
            }
            b.Dispose();
            strfmt.Dispose();
        }
    }
}
