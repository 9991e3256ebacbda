/*
 * Defines serializable layout items that draw text, lines, filled rectangles, stamp boxes and
 * pictures onto a GDI+ Graphics, for both screen and print. The base class holds the shared state:
 * an enabled flag, a type code, a name, display text and a position rectangle. It also supplies
 * outline and translucent-fill helpers keyed on the type code, plus an image helper that keeps the
 * aspect ratio. Subclasses override two Draw overloads; the second shifts the item by a frame's
 * top-left corner. After a resize, callers pass the new rectangle to SetFrameRect and then call
 * FinishResize, so an item can adjust values that depend on its size.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.IO;

namespace LordeVex
{
    #region ●基本オブジェクトクラス

    //■■基本オブジェクトクラス
    [Serializable]
    public class BasedObj
    {
        public bool Enable;                             //使用可否
        /// <summary>
        /// Selects the colours in DrawBase and FillBase: 1, 2 and 3 give green, red and blue
        /// shades, and any other value gives black.
        /// </summary>
        public int DataType;
        public string DataName = "";                    //オブジェクト名
        public string DrawText = "";                    //表示テキスト
        /// <summary>
        /// Item rectangle in the Graphics' current units. The framed Draw overloads add the frame's
        /// top-left corner to a copy of it, and subclasses read its edges directly.
        /// </summary>
        public RectangleF Position = new Rectangle(0, 0, 0, 0);  //オブジェクトの座標

        public BasedObj()
        {
        }
        
        //コンストラクタ
        public BasedObj(string DataName, bool Enable)
        {
            this.DataName = DataName;
            this.Enable = Enable;
        }

        //描画処理
        public virtual void Draw(Graphics g, float ratio, bool Printing, bool DrawAll)
        {
        }

        //フレーム付き描画処理
        public virtual void Draw(Graphics g, float ratio, bool Printing, bool DrawAll, RectangleF Frame)
        {
        }

        //基本矩形線描画
        public virtual void DrawBase(Graphics g, float ratio)
        {
            // Black is the fallback for any DataType outside 1 to 3.
            Color col = Color.Black;

            switch (DataType)
            {
                case 1: col = Color.Green; break;
                case 2: col = Color.Red; break;
                case 3: col = Color.Blue; break;
            }

            // A zero-width pen in GDI+ draws a one-pixel line whatever the page scale, so the
            // outline stays thin at any zoom.
            Pen drawPen = new Pen(col, 0);
            g.DrawRectangle(drawPen, Position.Left, Position.Top, Position.Width, Position.Height);
            drawPen.Dispose();
        }

        //基本矩形塗りつぶし
        public virtual void FillBase(Graphics g, float ratio)
        {
            Color col = Color.Black;

            switch (DataType)
            {
                case 1: col = Color.LightGreen; break;
                case 2: col = Color.LightSalmon; break;
                case 3: col = Color.LightBlue; break;
            }

            // Alpha 128 makes the fill roughly half transparent, so what lies underneath still
            // shows; unknown DataType values give a translucent black.
            SolidBrush drawbrs = new SolidBrush(Color.FromArgb(128, col));
            g.FillRectangle(drawbrs, Position);
            drawbrs.Dispose();
        }

        //オブジェクトのフレーム座標取得
        public virtual RectangleF GetFrameRect()
        {
            return Position;
        }

        //オブジェクトのフレーム座標と高さ設定
        public virtual void SetFrameRect(RectangleF pos)
        {
            // TextObj overrides this and keeps its own height, so callers should not assume the
            // height they pass is stored.
            Position = pos;
        }

        //画像表示補助処理
        public virtual void DrawImage(Graphics g, float x, float y, float w, float h, string name)
        {
            // A missing file draws nothing and raises nothing.
            if (System.IO.File.Exists(name))
            {
                // A Bitmap loaded from a file keeps that file open until it is disposed, so it is
                // released right after drawing.
                Bitmap image1 = new Bitmap(name);
                int image1_w = image1.Width;
                int image1_h = image1.Height;

                // Images that fit are drawn at their own size and only centred. Larger ones are
                // shrunk, never enlarged, by the larger of the two overflow ratios, which keeps
                // the aspect ratio.
                if ((image1_w > w) || (image1_h > h))
                {
                    float ratio_x = image1_w / w;
                    float ratio_y = image1_h / h;
                    // Example: a 400x200 image in a 100x100 box gives ratio_x 4 and ratio_y 2, so
                    // it becomes 100x50 and is drawn 25 units below y.
                    if (ratio_x >= ratio_y)
                    {
                        image1_w = (int)w;
                        image1_h = (int)(image1_h / ratio_x);
                    }
                    else
                    {
                        image1_w = (int)(image1_w / ratio_y);
                        image1_h = (int)h;
                    }
                }
                // Centres the result in the box; on the axis that was scaled to fill, the offset
                // is zero.
                g.DrawImage(image1, x + (w - image1_w) / 2, y + (h - image1_h) / 2, image1_w, image1_h);
                image1.Dispose();
            }
        }

        //サイズ変更後の補正
        public virtual void FinishResize()
        {
        }
    }

    #endregion

    #region ●設定オブジェクトクラス群

    #region ・テキスト設定
    //■■テキスト設定
    [Serializable]
    public class TextObj : BasedObj
    {
        /// <summary>
        /// The same family is used both to test which styles exist and to build the font.
        /// </summary>
        public string FontName = "ＭＳ 明朝";                 //フォント名
        /// <summary>
        /// Nominal size in Position units: it sets the line feed directly and, once converted, the
        /// font size in points.
        /// </summary>
        public float FontSize = 10;                           //フォントサイズ
        /// <summary>
        /// Extra styles OR-ed onto whichever base style the family supports.
        /// </summary>
        public FontStyle FontStyle;                           //フォントスタイル
        public Color FontColor = Color.Black;                 //フォント色
        public bool MultiLine;                                //複数行フラグ
        /// <summary>
        /// When true, each line is drawn from the rectangle's top-left point with no wrapping or
        /// clipping; when false, it is laid out inside the rectangle.
        /// </summary>
        public bool NoClip;                                   //フォントはみ出し前回
        /// <summary>
        /// Extra line gap as a percentage of FontSize; 0 advances exactly one FontSize per line.
        /// </summary>
        public int LineSpacing;                                  //複数行間隔

        /// <summary>
        /// Any value other than L, C or R leaves StringFormat's default near alignment.
        /// </summary>
        public string Alignment = "L";                        //文字位置 L,C,R

        //コンストラクタ
        public TextObj()
        {
         }

        //描画
        public override void Draw(Graphics g, float ratio, bool Printing, bool DrawAll)
        {
            // When printing, empty text draws nothing. On screen the item still shows DataName as
            // a placeholder.
            if(Printing && ( DrawText == "")){
                return;
            }

            FontFamily sampleFontFamily = new FontFamily(FontName);
            FontStyle sampleFontStyle;

            // GDI+ throws when a font is built with a style its family lacks. The code therefore
            // takes the first available of Regular, Italic, Bold and Strikeout, and falls back to
            // Underline.
            if (sampleFontFamily.IsStyleAvailable(FontStyle.Regular)) 
                sampleFontStyle = FontStyle.Regular;
            else if (sampleFontFamily.IsStyleAvailable(FontStyle.Italic)) 
                sampleFontStyle = FontStyle.Italic;
            else if (sampleFontFamily.IsStyleAvailable(FontStyle.Bold)) 
                sampleFontStyle = FontStyle.Bold;
            else if (sampleFontFamily.IsStyleAvailable(FontStyle.Strikeout)) 
                sampleFontStyle = FontStyle.Strikeout;
            else                                                              
                sampleFontStyle = FontStyle.Underline;

            // Regular is zero, so a family with Regular simply gets the stored FontStyle. For
            // example, an italic-only family with FontStyle Bold gives Bold|Italic.
            sampleFontStyle |= FontStyle;

            float ratefont = FontSize;
            // Converts FontSize to points for the Font constructor. When printing it divides by
            // ratio and multiplies by 72/25.4, the points per millimetre: FontSize 10 with ratio 1
            // gives about 28.35 pt. On screen with a ratio other than 1 it scales by 72/DpiY, so
            // 10 at 96 dpi gives 7.5 pt. On screen with ratio 1 the value is used as is.
            if (Printing)
            {
                ratefont = FontSize / ratio * 72 / 25.4f;
            }
            else if (ratio != 1)
            {
                ratefont = FontSize * 72 / g.DpiY;
            }
            Font DrawFont = new Font(FontName, ratefont, sampleFontStyle);
            // The feed stays in Position units and uses the unconverted FontSize: FontSize 10 with
            // LineSpacing 20 advances each line by 12.
            float feed = FontSize * (100 + LineSpacing) / 100;

            SolidBrush drawbrs = new SolidBrush(FontColor);

            DrawMultiLine(g, DrawFont, FontColor, Position, feed);
            DrawFont.Dispose();
            drawbrs.Dispose();
            sampleFontFamily.Dispose();
        }

        //フレーム付き描画
        public override void Draw(Graphics g, float ratio, bool Printing, bool DrawAll, RectangleF Frame)
        {
            // Matches the frameless Draw except that the text rectangle is moved by the frame's
            // top-left corner; font logic has to be kept the same in both.
            if(Printing && ( DrawText == "")){
                return;
            }

            FontFamily sampleFontFamily = new FontFamily(FontName);
            FontStyle sampleFontStyle;

            if (sampleFontFamily.IsStyleAvailable(FontStyle.Regular)) 
                sampleFontStyle = FontStyle.Regular;
            else if (sampleFontFamily.IsStyleAvailable(FontStyle.Italic)) 
                sampleFontStyle = FontStyle.Italic;
            else if (sampleFontFamily.IsStyleAvailable(FontStyle.Bold)) 
                sampleFontStyle = FontStyle.Bold;
            else if (sampleFontFamily.IsStyleAvailable(FontStyle.Strikeout)) 
                sampleFontStyle = FontStyle.Strikeout;
            else                                                              
                sampleFontStyle = FontStyle.Underline;

            sampleFontStyle |= FontStyle;

            float ratefont = FontSize;
            if (Printing)
            {
                ratefont = FontSize / ratio * 72 / 25.4f;
            }
            else if (ratio != 1)
            {
                ratefont = FontSize * 72 / g.DpiY;
            }
            Font DrawFont = new Font(FontName, ratefont, sampleFontStyle);
            float feed = FontSize * (100 + LineSpacing) / 100;
            // RectangleF is a struct, so offsetting this copy leaves the stored Position
            // unchanged.
            RectangleF DrawRect = Position;
            DrawRect.Offset(Frame.Left, Frame.Top);

            SolidBrush drawbrs = new SolidBrush(FontColor);

            DrawMultiLine(g, DrawFont, FontColor, DrawRect, feed);
            DrawFont.Dispose();
            drawbrs.Dispose();
            sampleFontFamily.Dispose();
        }

        //複数行描画処理
        private void DrawMultiLine(Graphics g, Font DrawFont, Color col, RectangleF DrawRect, float feed)
        {
            SolidBrush drawbrs = new SolidBrush(col);
            StringFormat sf = new StringFormat();
            switch (Alignment)
            {
                case "L": sf.Alignment = StringAlignment.Near; break;
                case "C": sf.Alignment = StringAlignment.Center; break;
                case "R": sf.Alignment = StringAlignment.Far; break;
            }
            // NoClip lets glyphs that overhang the layout rectangle still show.
            sf.FormatFlags = StringFormatFlags.NoClip;

            // Empty DrawText falls back to DataName, so an unfilled item still shows something on
            // screen.
            string DrawTxt = DrawText;
            if (DrawTxt == "")
            {
                DrawTxt = DataName;
            }

            // ReadLine splits on CR, LF or CRLF. Each line gets its own DrawString call, so the
            // spacing follows feed rather than the font's own line height.
            StringReader sr = new StringReader(DrawTxt);
            string strWk;
            while (true)
            {
                strWk = sr.ReadLine();
                if (strWk == null)
                    break;
                if (NoClip)
                {
                    g.DrawString(strWk, DrawFont, drawbrs, DrawRect.Location, sf);
                }
                else
                {
                    g.DrawString(strWk, DrawFont, drawbrs, DrawRect, sf);
                }
                // Only Y moves and the height stays fixed, so in clipped mode each later line is
                // laid out in a box of the original height placed lower down.
                DrawRect.Y += feed;
            }
            drawbrs.Dispose();
            sf.Dispose();
        }

        //座標とサイズ設定
        public override void SetFrameRect(RectangleF pos)
        {
            // Only X, Y and Width are copied; Height keeps its previous value.
            Position.X = pos.X;
            Position.Y = pos.Y;
            Position.Width = pos.Width;
        }

        //サイズ変更後の補正
        public override void FinishResize()
        {
            // For single-line text, FontSize takes the box height, so resizing the box resizes the
            // text. Multi-line text keeps its FontSize.
            if (!MultiLine)
            {
                FontSize = Position.Height;
            }
        }
    }
    #endregion

    #region ・図設定
    //■■図設定
    [Serializable]
    public class FigureObj : BasedObj
    {
        /// <summary>
        /// Only Line and Rect are drawn here; any other value draws nothing.
        /// </summary>
        public FigureType Type;                           //図種別
        public float LineWidth = 0.1f;                    //線幅
        public Color LineColor = Color.Transparent;       //線色
        public Color FillColor = Color.Transparent;       //塗色
        public DashStyle LineStyle;                       //線スタイル
        /// <summary>
        /// 0 forces black for both line and fill, 1 suppresses black fills, and other values use
        /// the stored colours.
        /// </summary>
        public int ColorFlag = 1;                         //色指定フラグ(0:黒 1:白カラー画像 2:カラー)
        /// <summary>
        /// Lines are drawn only when this is 0.
        /// </summary>
        public int ItemType;                              //補助タイプ

        //コンストラクタ
        public FigureObj()
        {
        }

        //描画処理
        public override void Draw(Graphics g, float ratio, bool Printing, bool DrawAll)
        {
            switch (Type)
            {
                case FigureType.Line:
                    if (ItemType == 0)
                    {
                        Pen LinePen = new Pen((ColorFlag == 0) ? Color.Black : LineColor, LineWidth);
                        LinePen.DashStyle = LineStyle;
                        // The line runs from Position's top-left to its bottom-right, so a
                        // horizontal line needs zero height and a vertical one zero width.
                        g.DrawLine(LinePen, Position.Left, Position.Top, Position.Right, Position.Bottom);
                        LinePen.Dispose();
                    }
                    break;

                case FigureType.Rect:
                    // Color equality compares the name as well as the ARGB value, so
                    // FromArgb(0,0,0) is not equal to the named Black. Checking both makes either
                    // form skip the fill when ColorFlag is 1.
                    if ((ColorFlag == 1) && ((FillColor == Color.FromArgb(0,0,0)) || (FillColor == Color.Black)))
                    {
                    }
                    else
                    {
                        // Only the interior is filled; rectangles get no outline.
                        SolidBrush fillbrush = new SolidBrush((ColorFlag == 0) ? Color.Black : FillColor);
                        g.FillRectangle(fillbrush, Position.Left, Position.Top, Position.Width, Position.Height);
                        fillbrush.Dispose();
                    }
                    break;
            }
        }

    }
    #endregion

    #region ・社判設定
    //■■社判設定
    [Serializable]
    public class StampObj : BasedObj
    {
        /// <summary>
        /// Pen width for both boxes around the title and the stamp area.
        /// </summary>
        public float LineWidth;                          //罫線幅
        public string FontName = "ＭＳ 明朝";            //フォント名
        public string StampName = "";                    //社判ファイル名
        /// <summary>
        /// The title band of this height sits on top of a stamp area of StampHeight, both
        /// Position.Width wide; Position.Height is not used for the layout.
        /// </summary>
        public float TitleHeight = 1f;                   //タイトル帯の高さ
        public float StampHeight = 2f;                   //捺印部の高さ

        //コンストラクタ
        public StampObj()
        {
        }

        //基本矩形線描画
        public override void DrawBase(Graphics g, float ratio)
        {
            base.DrawBase(g, ratio);
        }

        //描画処理
        public override void Draw(Graphics g, float ratio, bool Printing, bool DrawAll)
        {
            // When printing, empty text draws nothing at all, including the image and the boxes.
            if (Printing && (DrawText == ""))
            {
                return;
            }

            string msg;
            msg = DrawText;
            if (msg == "")
            {
                msg = DataName;
            }

            // The title font starts at two thirds of the band height.
            float FontSize = TitleHeight * 2 / 3;
            Font msgFont = new Font(FontName, FontSize);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            SizeF strSize = g.MeasureString(msg, msgFont);
            // If the text is wider than 80% of the box, the font shrinks in proportion. For
            // example, TitleHeight 1.5 gives 1.0; with width 10 and a measured width of 12 the
            // limit is 8, so the size becomes 1.0*8/12, about 0.67.
            if (strSize.Width > Position.Width * 4 / 5)
            {
                FontSize = FontSize * (Position.Width * 4 / 5) / strSize.Width;
                msgFont.Dispose();
                msgFont = new Font(FontName, FontSize);
            }

            RectangleF rect = Position;
            rect.Height = TitleHeight;
            // The title is centred both ways inside the band.
            g.DrawString(msg, msgFont, Brushes.Black, rect, sf);
            msgFont.Dispose();

            // The image is fitted into the area below the band through DrawImage.
            DrawImage(g, Position.X, Position.Y + TitleHeight, Position.Width, StampHeight, StampName);

            Pen LinePen = new Pen(Color.Black, LineWidth);
            // Outlines are drawn last, so they sit on top of the title and the image.
            g.DrawRectangle(LinePen, Position.X, Position.Y, Position.Width, TitleHeight);
            g.DrawRectangle(LinePen, Position.X, Position.Y + TitleHeight, Position.Width, StampHeight);
            LinePen.Dispose();
       }

        //フレーム付き描画
        public override void Draw(Graphics g, float ratio, bool Printing, bool DrawAll, RectangleF Frame)
        {
            // Matches the frameless Draw except that all drawing uses Position moved by the
            // frame's corner. Font fitting still uses Position.Width, which the offset does not
            // change.
            if (Printing && (DrawText == ""))
            {
                return;
            }
            string msg;
            msg = DrawText;
            if (msg == "")
            {
                msg = DataName;
            }

            float FontSize = TitleHeight * 2 / 3;
            Font msgFont = new Font(FontName, FontSize);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            SizeF strSize = g.MeasureString(msg, msgFont);
            if (strSize.Width > Position.Width*4/5)
            {
                FontSize = FontSize * (Position.Width*4/5) / strSize.Width;
                msgFont.Dispose();
                msgFont = new Font(FontName, FontSize);
            }

            RectangleF PrintPos = Position;
            PrintPos.Offset(Frame.Left, Frame.Top);

            RectangleF rect = PrintPos;
            rect.Height = TitleHeight;
            g.DrawString(msg, msgFont, Brushes.Black, rect, sf);
            msgFont.Dispose();

            DrawImage(g, PrintPos.X, PrintPos.Y + TitleHeight, PrintPos.Width, StampHeight, StampName);

            Pen LinePen = new Pen(Color.Black, LineWidth);
            g.DrawRectangle(LinePen, PrintPos.X, PrintPos.Y, PrintPos.Width, TitleHeight);
            g.DrawRectangle(LinePen, PrintPos.X, PrintPos.Y + TitleHeight, PrintPos.Width, StampHeight);
            LinePen.Dispose();
        }
    }
    #endregion

    #region ・挿絵設定
    //■■挿絵設定
    [Serializable]
    public class IllustObj : BasedObj
    {
        /// <summary>
        /// Path of the picture file; when it is empty, a text placeholder may be shown instead.
        /// </summary>
        public string ImageName = "";                    //画像名

        //コンストラクタ
        public IllustObj()
        {
        }

        //基本矩形線描画
        public override void DrawBase(Graphics g, float ratio)
        {
            base.DrawBase(g, ratio);
        }

        //描画処理
        public override void Draw(Graphics g, float ratio, bool Printing, bool DrawAll)
        {
            // A set image is drawn both on screen and in print. Otherwise the placeholder appears
            // only on screen, and only when DrawAll is true.
            if (ImageName != "")
            {
                DrawImage(g, Position.X, Position.Y, Position.Width, Position.Height, ImageName);
            }
            else
            {
                if (!Printing)
                {
                    if (DrawAll)
                    {
                        string msg;
                        msg = DrawText;
                        if (msg == "")
                        {
                            msg = DataName;
                            // These two names are replaced by bracketed display labels; the framed
                            // overload does not do this.
                            if (msg == "syahan") { msg = "(社判)"; }
                            else if (msg == "kaisyain") { msg = "(会社印)"; }
                        }
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        SolidBrush drawbrs = new SolidBrush(Color.Black);
                        // Font size is 3 times max(1, Height/20): a box 100 units high gives 15,
                        // and anything under 20 high gives 3.
                        float FontSize = Position.Height / 20;
                        if (FontSize < 1)
                        {
                            FontSize = 1;
                        }
                        Font msgFont = new Font("ＭＳ 明朝", 3 * FontSize);
                        g.DrawString(msg, msgFont, drawbrs, Position, sf);
                        msgFont.Dispose();
                        drawbrs.Dispose();
                    }
                }
            }
        }

        //フレーム付き描画
        public override void Draw(Graphics g, float ratio, bool Printing, bool DrawAll, RectangleF Frame)
        {
            // Draws at Position moved by the frame corner. The placeholder size still comes from
            // Position.Height, and DataName is shown without the label mapping.
            RectangleF PrintPos = Position;
            PrintPos.Offset(Frame.Left, Frame.Top);

            if (ImageName != "")
            {
                DrawImage(g, PrintPos.X, PrintPos.Y, PrintPos.Width, PrintPos.Height, ImageName);
            }
            else
            {
                if (!Printing)
                {
                    if (DrawAll)
                    {
                        string msg;
                        msg = DrawText;
                        if (msg == "")
                        {
                            msg = DataName;
                        }
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        SolidBrush drawbrs = new SolidBrush(Color.Black);
                        float FontSize = Position.Height / 20;
                        if (FontSize < 1)
                        {
                            FontSize = 1;
                        }
                        Font msgFont = new Font("ＭＳ 明朝", 3 * FontSize);
                        g.DrawString(msg, msgFont, drawbrs, PrintPos, sf);
                        msgFont.Dispose();
                        drawbrs.Dispose();
                    }
                }
            }
        }
    }
    #endregion

    #region ・抬頭設定
    //■■抬頭設定
    [Serializable]
    public class HeaderObj : BasedObj
    {
        /// <summary>
        /// Holds only an image name and overrides no drawing, so the base class's empty Draw
        /// methods apply.
        /// </summary>
        public string ImageName = "";                    //画像名

        //コンストラクタ
        public HeaderObj()
        {
        }
    }
    #endregion

    #endregion
}
