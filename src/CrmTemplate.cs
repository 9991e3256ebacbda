/*
 * Renders a page described by a template of comma-separated drawing commands, filling its text and
 * images from keyed parameter lines, both on screen and when printing. SetTemplateText (or
 * SetTemplateFile) stores the template lines and sets the paper size from the orientation;
 * SetParameterText (or SetParameterFile) stores the parameter lines; SetSyain adds an optional
 * image. Paint and Print each build a transform that maps paper units onto the device and then
 * call DrawParts. DrawParts walks the template lines in order, splitting them with GetCSV and
 * looking up parameters by key with GetParamLine. The setters do not repaint, so their changes
 * show on the next Paint or Print.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LordeVex
{
    public partial class CrmTemplate : UserControl
    {
        /// <summary>
        /// Set only by SetTemplateText; writing it from outside does not change PaperWidth or
        /// PaperHeight, which are what drawing uses.
        /// </summary>
        public bool Landscape;
        public string TxtBikou;

        /// <summary>
        /// Box for the SetSyain image, in paper units; DrawImage centres the image inside it.
        /// </summary>
        private float syain_x;
        private float syain_y;
        private float syain_w;
        private float syain_h;
        /// <summary>
        /// Vertical offset of a second copy of the SetSyain image; zero means it is drawn once.
        /// </summary>
        private float syain_ofs;

        /// <summary>
        /// Every nonblank trimmed template line, comment lines included; DrawParts ignores lines
        /// whose first field matches no command.
        /// </summary>
        private List<string> TemplateList = new List<string>();
        private List<string> ParamLines = new List<string>();
        /// <summary>
        /// Paper size in drawing units; all template coordinates use this space, with the page
        /// running from 0 to PaperWidth by 0 to PaperHeight.
        /// </summary>
        private float PaperWidth = 210f;
        private float PaperHeight = 297f;

        /// <summary>
        /// Fill colour for RowRect entries whose colour type is not 0.
        /// </summary>
        public Color FigColor = Color.Black;
        /// <summary>
        /// Pen colour for every Line entry.
        /// </summary>
        public Color LineColor = Color.Black;
        /// <summary>
        /// Font face used for every piece of text DrawParts writes.
        /// </summary>
        public string FontName = "ＭＳ ゴシック";

        /// <summary>
        /// Empty means no SetSyain image is drawn.
        /// </summary>
        private string syain_filename = "";

        public CrmTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fits the paper into the control with margins of 18 by 19 pixels and centres it. Example
        /// at the designer size 345x403: width 327, height 384, scaleX 1.557, scaleY 1.293. Since
        /// scaleX is larger, width becomes (int)(210*1.293+0.5) = 272, the origin moves by (36, 9)
        /// and both axes scale by 1.293.
        /// </summary>
        private void CrmTemplate_Paint(object sender, PaintEventArgs e)
        {
            Rectangle bounds = this.Bounds;
            Graphics graphics = e.Graphics;
            graphics.Clear(Color.WhiteSmoke);
            // Bounds is in parent coordinates, so it is moved to the origin and only its size is
            // used.
            bounds.Offset(-bounds.Left, -bounds.Top);

            int width = bounds.Width - 18;
            int height = bounds.Height - 19;
            float scaleX = width / PaperWidth;
            float scaleY = height / PaperHeight;

            // The transform is rebuilt from identity on every paint, so scales never add up across
            // repaints.
            graphics.ResetTransform();
            if (scaleX <= scaleY)
            {
                height = (int)(PaperHeight * scaleX + 0.5);
                // The offsets use integer division, so the paper is placed on a whole pixel. The
                // translation is applied before the scale, so it stays in pixels.
                graphics.TranslateTransform((float)((bounds.Width - width) / 2), (float)((bounds.Height - height) / 2));
                graphics.ScaleTransform(scaleX, scaleX);
            }
            else
            {
                width = (int)(PaperWidth * scaleY + 0.5);
                graphics.TranslateTransform((float)((bounds.Width - width) / 2), (float)((bounds.Height - height) / 2));
                graphics.ScaleTransform(scaleY, scaleY);
            }

            Rectangle paper = new Rectangle(0, 0, (int)PaperWidth, (int)PaperHeight);
            SolidBrush paperBrush = new SolidBrush(Color.White);
            graphics.FillRectangle(paperBrush, paper);
            // A width of 0 draws a one-pixel line whatever the scale is.
            Pen borderPen = new Pen(Color.Black, 0f);
            borderPen.DashStyle = DashStyle.Solid;
            graphics.DrawRectangle(borderPen, paper);
            borderPen.Dispose();
            paperBrush.Dispose();

            // Template parts are drawn after the paper so they sit on top of it.
            DrawParts(graphics);
        }

        /// <summary>
        /// Only an exact "C" or "R" changes the alignment (centre, far); any other value, empty
        /// included, stays near. Callers trim the field first.
        /// </summary>
        private static StringFormat CreateFormat(string align)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            if (align == "C")
            {
                format.Alignment = StringAlignment.Center;
            }
            else if (align == "R")
            {
                format.Alignment = StringAlignment.Far;
            }
            return format;
        }

        /// <summary>
        /// Draws in paper units under whatever transform the caller set. Numbers are read with
        /// float.Parse and int.Parse in the current culture, and a malformed field throws out of
        /// the whole draw.
        /// </summary>
        private void DrawParts(Graphics g)
        {
            // The SetSyain image is drawn first so template parts can draw over it.
            if (syain_filename != "")
            {
                DrawImage(g, syain_x, syain_y, syain_w, syain_h, syain_filename);
                if (syain_ofs != 0f)
                {
                    DrawImage(g, syain_x, syain_y + syain_ofs, syain_w, syain_h, syain_filename);
                }
            }

            // GetCSV keeps the quote characters inside fields, so quoted fields are trimmed and
            // then stripped of quotes at both ends.
            char[] quote = "\"".ToCharArray();

            foreach (string line in TemplateList)
            {
                string[] cols = GetCSV(line);
                // Lines with no comma give one field and are skipped.
                if (cols.Length <= 1)
                {
                    continue;
                }

                // Command names are compared exactly and are case-sensitive.
                string kind = cols[0].Trim();
                if (kind == "Line")
                {
                    // Line needs at least seven fields: x1, y1, x2, y2 and pen width come from
                    // fields 1 to 5.
                    if (cols.Length >= 7)
                    {
                        float x1 = float.Parse(cols[1]);
                        float y1 = float.Parse(cols[2]);
                        float x2 = float.Parse(cols[3]);
                        float y2 = float.Parse(cols[4]);
                        float lineWidth = float.Parse(cols[5]);
                        int.Parse(cols[6]);
                        Pen pen = new Pen(LineColor, lineWidth);
                        g.DrawLine(pen, x1, y1, x2, y2);
                        pen.Dispose();
                    }
                }
                else if (kind == "RowRect")
                {
                    if (cols.Length >= 6)
                    {
                        float left = float.Parse(cols[1]);
                        float top = float.Parse(cols[2]);
                        float right = float.Parse(cols[3]);
                        float bottom = float.Parse(cols[4]);
                        int colorType = int.Parse(cols[5]);
                        // Colour type 0 fills black and any other type fills FigColor, but type 1
                        // is skipped while FigColor is black. Example: type 1 with black draws
                        // nothing; type 2 with black fills black. Right and bottom are turned into
                        // width and height by subtraction.
                        if (colorType != 1 || FigColor != Color.Black)
                        {
                            SolidBrush brush = new SolidBrush(colorType == 0 ? Color.Black : FigColor);
                            g.FillRectangle(brush, left, top, right - left, bottom - top);
                            brush.Dispose();
                        }
                    }
                }
                else if (kind == "Text")
                {
                    if (cols.Length >= 6)
                    {
                        string text = cols[1].Trim().Trim(quote);
                        float x = float.Parse(cols[2]);
                        float y = float.Parse(cols[3]);
                        float size = float.Parse(cols[4]);
                        string align = cols[5].Trim();
                        // The seventh field is optional; absent or 0 gives black text, and any
                        // other value gives white.
                        int white = 0;
                        if (cols.Length >= 7)
                        {
                            white = int.Parse(cols[6]);
                        }
                        Font font = new Font(FontName, size);
                        StringFormat format = CreateFormat(align);
                        g.DrawString(text, font, white == 0 ? Brushes.Black : Brushes.White, x, y, format);
                        font.Dispose();
                    }
                }
                else if (kind == "Frame1")
                {
                    if (cols.Length >= 6)
                    {
                        string key = cols[1].Trim().Trim(quote);
                        float x = float.Parse(cols[2]);
                        float y = float.Parse(cols[3]);
                        float defaultSize = float.Parse(cols[4]);
                        string align = cols[5].Trim();
                        // Field 1 is the key of a parameter line. That line's field 1 is the text,
                        // field 2 a colour in hexadecimal, and field 3 a size where 0 means the
                        // template's default size from field 4. A missing key draws nothing.
                        string param = GetParamLine(key);
                        if (param != "")
                        {
                            string[] values = GetCSV(param);
                            if (values.Length >= 4)
                            {
                                string text = values[1].Trim().Trim(quote);
                                // The hexadecimal value becomes a full 32-bit ARGB value, so its
                                // top byte is the alpha: FF0000FF is opaque blue.
                                Color color = Color.FromArgb(Convert.ToInt32(values[2], 16));
                                float size = float.Parse(values[3]);
                                if (size == 0f)
                                {
                                    size = defaultSize;
                                }
                                Font font = new Font(FontName, size);
                                StringFormat format = CreateFormat(align);
                                SolidBrush brush = new SolidBrush(color);
                                g.DrawString(text, font, brush, x, y, format);
                                font.Dispose();
                                brush.Dispose();
                            }
                        }
                    }
                }
                else if (kind == "Frame2")
                {
                    // Same parameter format as Frame1, but the text is laid out inside the
                    // rectangle from fields 2 to 5.
                    if (cols.Length >= 8)
                    {
                        string key = cols[1].Trim().Trim(quote);
                        float x = float.Parse(cols[2]);
                        float y = float.Parse(cols[3]);
                        float width = float.Parse(cols[4]);
                        float height = float.Parse(cols[5]);
                        float defaultSize = float.Parse(cols[6]);
                        string align = cols[7].Trim();
                        string param = GetParamLine(key);
                        if (param != "")
                        {
                            string[] values = GetCSV(param);
                            if (values.Length >= 4)
                            {
                                string text = values[1].Trim().Trim(quote);
                                Color color = Color.FromArgb(Convert.ToInt32(values[2], 16));
                                float size = float.Parse(values[3]);
                                if (size == 0f)
                                {
                                    size = defaultSize;
                                }
                                Font font = new Font(FontName, size);
                                StringFormat format = CreateFormat(align);
                                // Text that overflows the rectangle is cut and ends in an
                                // ellipsis.
                                format.Trimming = StringTrimming.EllipsisCharacter;
                                RectangleF rect = new RectangleF(x, y, width, height);
                                SolidBrush brush = new SolidBrush(color);
                                g.DrawString(text, font, brush, rect, format);
                                font.Dispose();
                                brush.Dispose();
                            }
                        }
                    }
                }
                else if (kind == "Frame3")
                {
                    // Same as Frame1, except the text is underlined.
                    if (cols.Length >= 6)
                    {
                        string key = cols[1].Trim().Trim(quote);
                        float x = float.Parse(cols[2]);
                        float y = float.Parse(cols[3]);
                        float defaultSize = float.Parse(cols[4]);
                        string align = cols[5].Trim();
                        string param = GetParamLine(key);
                        if (param != "")
                        {
                            string[] values = GetCSV(param);
                            if (values.Length >= 4)
                            {
                                string text = values[1].Trim().Trim(quote);
                                Color color = Color.FromArgb(Convert.ToInt32(values[2], 16));
                                float size = float.Parse(values[3]);
                                if (size == 0f)
                                {
                                    size = defaultSize;
                                }
                                Font font = new Font(FontName, size, FontStyle.Underline);
                                StringFormat format = CreateFormat(align);
                                SolidBrush brush = new SolidBrush(color);
                                g.DrawString(text, font, brush, x, y, format);
                                font.Dispose();
                                brush.Dispose();
                            }
                        }
                    }
                }
                else if (kind == "Bikou")
                {
                    if (cols.Length >= 8)
                    {
                        string key = cols[1].Trim().Trim(quote);
                        float x = float.Parse(cols[2]);
                        float y = float.Parse(cols[3]);
                        float width = float.Parse(cols[4]);
                        float height = float.Parse(cols[5]);
                        float size = float.Parse(cols[6]);
                        string align = cols[7].Trim();
                        // Unlike the Frame commands, the parameter line is not split: the text is
                        // everything after its first nine characters, drawn in black at the
                        // template's size. A missing key gives an empty string, which fails the
                        // length test.
                        string param = GetParamLine(key);
                        if (param.Length > 9)
                        {
                            string text = param.Substring(9);
                            Font font = new Font(FontName, size);
                            StringFormat format = CreateFormat(align);
                            RectangleF rect = new RectangleF(x, y, width, height);
                            SolidBrush brush = new SolidBrush(Color.Black);
                            g.DrawString(text, font, brush, rect, format);
                            font.Dispose();
                            brush.Dispose();
                        }
                    }
                }
                else if (kind == "Stamp")
                {
                    // Draws a title box of height titleHeight with an image box of height
                    // imageHeight directly below it. The parameter line gives the title in field 1
                    // and the image file in field 2.
                    if (cols.Length >= 8)
                    {
                        string key = cols[1].Trim().Trim(quote);
                        float x = float.Parse(cols[2]);
                        float y = float.Parse(cols[3]);
                        float width = float.Parse(cols[4]);
                        float titleHeight = float.Parse(cols[5]);
                        float imageHeight = float.Parse(cols[6]);
                        float penWidth = float.Parse(cols[7]);
                        string param = GetParamLine(key);
                        if (param != "")
                        {
                            string[] values = GetCSV(param);
                            if (values.Length >= 3)
                            {
                                string title = values[1].Trim().Trim(quote);
                                string imageFile = values[2].Trim().Trim(quote);

                                // The font starts at two thirds of the title box height and
                                // shrinks in proportion if the title is wider than four fifths of
                                // the box. Example: width 20, titleHeight 6 gives size 4; a
                                // measured width of 24 exceeds 16, so the size becomes 4*16/24 =
                                // 2.67.
                                float size = titleHeight * 2f / 3f;
                                Font font = new Font(FontName, size);
                                StringFormat format = new StringFormat();
                                format.Alignment = StringAlignment.Center;
                                format.LineAlignment = StringAlignment.Center;
                                SizeF measured = g.MeasureString(title, font);
                                if (measured.Width > width * 4f / 5f)
                                {
                                    size = size * (width * 4f / 5f) / measured.Width;
                                    font.Dispose();
                                    font = new Font(FontName, size);
                                }
                                RectangleF titleRect = new RectangleF(x, y, width, titleHeight);
                                g.DrawString(title, font, Brushes.Black, titleRect, format);
                                font.Dispose();

                                DrawImage(g, x, y + titleHeight, width, imageHeight, imageFile);

                                // The borders are drawn last so they lie over both the title and
                                // the image.
                                Pen pen = new Pen(Color.Black, penWidth);
                                g.DrawRectangle(pen, x, y, width, titleHeight);
                                g.DrawRectangle(pen, x, y + titleHeight, width, imageHeight);
                                pen.Dispose();
                            }
                        }
                    }
                }
                else if (kind == "Image")
                {
                    if (cols.Length >= 6)
                    {
                        string key = cols[1].Trim().Trim(quote);
                        float x = float.Parse(cols[2]);
                        float y = float.Parse(cols[3]);
                        float width = float.Parse(cols[4]);
                        float height = float.Parse(cols[5]);
                        string param = GetParamLine(key);
                        if (param != "")
                        {
                            string[] values = GetCSV(param);
                            // The parameter line's field 1 is the image file; it is fitted into
                            // the template's box by DrawImage.
                            if (values.Length >= 2)
                            {
                                string imageFile = values[1].Trim().Trim(quote);
                                DrawImage(g, x, y, width, height, imageFile);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits on commas outside double quotes and keeps the quote characters and spaces in each
        /// field. There is no escaping: a quote opens a quoted run and the next quote closes it.
        /// Example: Text,"a,b",10 gives three fields: Text, "a,b" with its quotes, and 10. An empty
        /// string or a trailing comma gives an empty field, so the result always has at least one
        /// element.
        /// </summary>
        public static string[] GetCSV(string s)
        {
            List<string> items = new List<string>();
            bool inQuote = false;
            string current = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (inQuote)
                {
                    current += s[i];
                    if (s[i] == '"')
                    {
                        inQuote = false;
                    }
                }
                else if (s[i] == ',')
                {
                    items.Add(current);
                    current = "";
                }
                else
                {
                    current += s[i];
                    if (s[i] == '"')
                    {
                        inQuote = true;
                    }
                }
            }
            items.Add(current);
            return items.ToArray();
        }

        /// <summary>
        /// A missing file draws nothing. The image keeps its aspect ratio and is only ever shrunk,
        /// never enlarged, then centred in the box; its pixel size is compared directly with the
        /// box in the caller's units.
        /// </summary>
        private static void DrawImage(Graphics g, float x, float y, float w, float h, string name)
        {
            if (!File.Exists(name))
            {
                return;
            }

            Bitmap bitmap = new Bitmap(name);
            int width = bitmap.Width;
            int height = bitmap.Height;
            if (width > w || height > h)
            {
                float ratioX = width / w;
                float ratioY = height / h;
                // Dividing both sides by the larger ratio makes the image fit. Example: 400x200
                // into a 100x80 box gives ratios 4 and 2.5, so the size becomes 100x50, drawn 15
                // units below the box top.
                if (ratioX >= ratioY)
                {
                    width = (int)w;
                    height = (int)(height / ratioX);
                }
                else
                {
                    width = (int)(width / ratioY);
                    height = (int)h;
                }
            }
            g.DrawImage(bitmap, x + (w - width) / 2f, y + (h - height) / 2f, width, height);
            bitmap.Dispose();
        }

        /// <summary>
        /// Returns the first parameter line that starts with Key followed by a comma or a space, so
        /// a key of "name" does not match a line starting "name2,". Matching is case-sensitive, and
        /// an empty string means not found.
        /// </summary>
        private string GetParamLine(string Key)
        {
            string result = "";
            int keyLength = Key.Length;
            foreach (string line in ParamLines)
            {
                if (line.Length > keyLength && line.Substring(0, keyLength) == Key)
                {
                    string next = line.Substring(keyLength, 1);
                    if (next == "," || next == " ")
                    {
                        result = line;
                        break;
                    }
                }
            }
            return result;
        }

        private void CrmTemplate_Resize(object sender, EventArgs e)
        {
            // Repaints so the paper is fitted again to the new size.
            this.Invalidate();
        }

        public void SetTemplateFile(string FileName)
        {
            // The whole file is read as Shift_JIS before any parsing.
            StreamReader reader = new StreamReader(FileName, Encoding.GetEncoding("Shift_JIS"));
            string text = reader.ReadToEnd();
            reader.Close();
            SetTemplateText(text);
        }

        /// <summary>
        /// Replaces the template completely and resets the orientation to portrait before scanning.
        /// </summary>
        public void SetTemplateText(string text)
        {
            Landscape = false;
            TemplateList.Clear();
            StringReader reader = new StringReader(text);
            while (reader.Peek() > -1)
            {
                string line = reader.ReadLine().Trim();
                if (line.Length > 0)
                {
                    TemplateList.Add(line);
                    if (line.Substring(0, 1) != ";")
                    {
                        // Orientation is read with a plain comma split rather than GetCSV. Any
                        // non-comment line whose first field is Dir and whose second field is
                        // exactly "1" (no spaces) makes the page landscape.
                        string[] cols = line.Split(new char[] { ',' });
                        if (cols.Length > 1)
                        {
                            string kind = cols[0].Trim();
                            if (kind == "Dir" && cols[1] == "1")
                            {
                                Landscape = true;
                            }
                        }
                    }
                }
            }
            reader.Close();

            // The paper size is set only after every line has been scanned, so a Dir line anywhere
            // in the template counts.
            if (Landscape)
            {
                PaperWidth = 297f;
                PaperHeight = 210f;
                return;
            }
            PaperWidth = 210f;
            PaperHeight = 297f;
        }

        public void SetParameterFile(string FileName)
        {
            StreamReader reader = new StreamReader(FileName, Encoding.GetEncoding("Shift_JIS"));
            string text = reader.ReadToEnd();
            reader.Close();
            // Passing null means no extra line is appended.
            SetParameterText(text, null);
        }

        /// <summary>
        /// Replaces all parameter lines with the nonblank trimmed lines of text. When honbun is not
        /// null, it is appended last without trimming, so GetParamLine finds any earlier line with
        /// the same key first.
        /// </summary>
        public void SetParameterText(string text, string honbun)
        {
            ParamLines.Clear();
            StringReader reader = new StringReader(text);
            while (reader.Peek() > -1)
            {
                string line = reader.ReadLine().Trim();
                if (line.Length > 0)
                {
                    ParamLines.Add(line);
                }
            }
            if (honbun != null)
            {
                ParamLines.Add(honbun);
            }
            reader.Close();
        }

        /// <summary>
        /// Scales the paper to the physical page using the smaller of the two ratios, and places it
        /// at the top-left with no centring. Example: page bounds of 827x1169 give ratios 3.938 and
        /// 3.936, so 3.936 is used on both axes.
        /// </summary>
        public void Print(PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle page = e.PageBounds;
            float scaleX = page.Width / PaperWidth;
            float scaleY = page.Height / PaperHeight;

            g.ResetTransform();
            // The hard margins move the origin from the printable area back to the corner of the
            // sheet. The translation comes before the scale, so it stays in page units.
            g.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
            if (scaleX <= scaleY)
            {
                g.ScaleTransform(scaleX, scaleX);
            }
            else
            {
                g.ScaleTransform(scaleY, scaleY);
            }
            DrawParts(g);
        }

        /// <summary>
        /// Only stores the values; the image is drawn at the next Paint or Print, and an empty
        /// FileName turns it off.
        /// </summary>
        public void SetSyain(string FileName, float x, float y, float w, float h, float ofs)
        {
            syain_x = x;
            syain_y = y;
            syain_w = w;
            syain_h = h;
            syain_ofs = ofs;
            syain_filename = FileName;
        }

        private void CrmTemplate_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns bit flags for which fields the template mentions anywhere in a line: 1
        /// tori-name, 2 tori-belong, 4 tori-position, 8 tori-tantou. Example: name and position
        /// give 5. Only lines starting with an apostrophe are skipped; stored lines are never
        /// empty, so reading their first character is valid.
        /// </summary>
        public int GetToriInfo()
        {
            bool hasName = false;
            bool hasBelong = false;
            bool hasPosition = false;
            bool hasTantou = false;
            foreach (string line in TemplateList)
            {
                if (string.Compare(line.Substring(0, 1), "'") != 0)
                {
                    if (line.Contains("tori-name"))
                    {
                        hasName = true;
                    }
                    if (line.Contains("tori-belong"))
                    {
                        hasBelong = true;
                    }
                    if (line.Contains("tori-position"))
                    {
                        hasPosition = true;
                    }
                    if (line.Contains("tori-tantou"))
                    {
                        hasTantou = true;
                    }
                }
            }

            int info = 0;
            if (hasName)
            {
                info++;
            }
            if (hasBelong)
            {
                info += 2;
            }
            if (hasPosition)
            {
                info += 4;
            }
            if (hasTantou)
            {
                info += 8;
            }
            return info;
        }
    }
}
