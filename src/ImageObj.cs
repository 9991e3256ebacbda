/*
 * Holds a bitmap placed on the layout and draws it stretched into its Position rectangle. When no
 * bitmap is loaded, it shows a centred placeholder caption on screen and nothing on printed
 * output. The bitmap comes from a file, through the constructor or Load, or, in the derived
 * BackBmpObj, from the application's embedded resources by name. BackBmpObj also reads and writes
 * a comma-separated parameter line, and takes its size from the bitmap's pixel dimensions.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace LordeVex
{
    [Serializable()]
    public class ImageObj : BaseObj
    {
        /// <summary>
        /// Null means no picture; Draw then falls back to the placeholder caption or to nothing.
        /// </summary>
        public Bitmap Image = null;

        public ImageObj()
        {
            DataName = "ImageObj";
        }

        /// <summary>
        /// Any failure to open or decode the file leaves Image null instead of throwing.
        /// </summary>
        public ImageObj(string FileName)
        {
            DataName = "ImageObj";
            try
            {
                Image = new Bitmap(FileName);
            }
            catch
            {
                Image = null;
            }
        }

        public void Load(string FileName)
        {
            // The previous bitmap is released before it is replaced; a missing or unreadable file
            // leaves the object with no image.
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }

            if (System.IO.File.Exists(FileName))
            {
                try
                {
                    Image = new Bitmap(FileName);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g, float ratio, bool Printing)
        {
            if (Image != null)
            {
                // DrawImage with a rectangle scales the bitmap to fill Position, whatever its own
                // aspect ratio.
                RectangleF rectf = Position;
                g.DrawImage(Image, rectf);
            }
            else
            {
                if (!Printing)
                {
                    StringFormat fmt = new StringFormat();
                    fmt.Alignment = StringAlignment.Center;
                    fmt.LineAlignment = StringAlignment.Center;
                    SolidBrush b = new SolidBrush(Color.Black);

                    // The caption font grows with the frame: Height 40 gives size 2 and a 6-point
                    // font, and frames under 20 high are floored to size 1, giving 3 points.
                    float size = Position.Height / 20f;
                    if (size < 1) { size = 1; }
                    try
                    {
                        Font fnt = new Font("ＭＳ 明朝", 3f * size);
                        g.DrawString("画像", fnt, b, Position, fmt);
                        fnt.Dispose();
                    }
                    catch
                    {
                    }
                    b.Dispose();
                    fmt.Dispose();
                }
            }
        }
    }

    [Serializable()]
    public class BackBmpObj : ImageObj
    {
        public BackBmpObj()
        {
            DataName = "BackBmpObj";
        }

        public BackBmpObj(string ResourceName)
        {
            DataName = "BackBmpObj";
            try
            {
                // GetObject returns null for an unknown name, and a resource that is not a bitmap
                // makes the cast throw, which is caught here.
                Image = (Bitmap)Properties.Resources.ResourceManager.GetObject(ResourceName);
            }
            catch
            {
                Image = null;
            }
        }

        public BackBmpObj(string[] ParamList)
        {
            DataName = "BackBmpObj";
            ParamSet(ref ParamList);
        }

        public override void ParamSet(ref string[] ParamList)
        {
            // Field 1 is X and field 2 is Y, both in tenths, and field 3 is the resource name.
            // Size is the pixel count at 100 per inch in millimetres, e.g. 400 px gives 101.6. The
            // name is kept in DrawText so ParamGet can write it back.
            Image = (Bitmap)Properties.Resources.ResourceManager.GetObject(ParamList[3]);
            Position.X = StrToInt(ParamList[1]) / 10f;
            Position.Y = StrToInt(ParamList[2]) / 10f;
            Position.Width = Image.Width * 25.4f / 100f;
            Position.Height = Image.Height * 25.4f / 100f;
            DrawText = ParamList[3];
        }

        public override string ParamGet()
        {
            // X and Y go back in tenths, truncated: 12.37 becomes 123.
            return "BackBmp," + ((int)(Position.X * 10)).ToString()
                + "," + ((int)(Position.Y * 10)).ToString()
                + "," + DrawText;
        }
    }
}
