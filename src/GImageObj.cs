/*
 * Holds a source bitmap together with a crop rectangle in percent, a rotation angle and an aspect
 * setting. GetTrim and SetTrim map the same percentages to and from pixels of any display frame,
 * so the stored crop stays valid when the frame size changes. GetTrimImage applies the rotation
 * and the crop at the image's own resolution.
 */
using System;
using System.Drawing;

namespace LordeVex
{
    /// <summary>
    /// トリミング用の画像と、切り出し範囲・回転角
    /// </summary>
    public class GImageObj
    {
        public Bitmap curImage;
        // 切り出し範囲 (画像に対する %、(0,0,100,100) で全体)
        public RectangleF TrimRect = new RectangleF(0, 0, 100, 100);
        // 回転角 (度、-180～180、時計回り)
        public double TrimAngle = 0;
        // 縦横比の固定 (幅か高さが 0 なら自由)
        public Size TrimSize = new Size(0, 0);

        public GImageObj(Bitmap bmp)
        {
            curImage = bmp;
        }

        /// <summary>
        /// 画像以外の設定を写す
        /// </summary>
        public void UpdateParam(GImageObj src)
        {
            TrimRect = src.TrimRect;
            TrimAngle = src.TrimAngle;
            TrimSize = src.TrimSize;
        }

        /// <summary>
        /// 表示枠 baseRect の中での切り出し枠
        /// </summary>
        public Rectangle GetTrim(Rectangle baseRect)
        {
            // Example: baseRect (10,20,200,100) with TrimRect (25,10,50,80) gives (60,30,100,80).
            return new Rectangle(
                baseRect.X + (int)Math.Round(baseRect.Width * TrimRect.X / 100),
                baseRect.Y + (int)Math.Round(baseRect.Height * TrimRect.Y / 100),
                (int)Math.Round(baseRect.Width * TrimRect.Width / 100),
                (int)Math.Round(baseRect.Height * TrimRect.Height / 100));
        }

        /// <summary>
        /// 表示枠 baseRect の中の frame を切り出し範囲にする
        /// </summary>
        public void SetTrim(Rectangle baseRect, Rectangle frame)
        {
            // Inverse of GetTrim up to rounding: frame (60,30,100,80) in baseRect (10,20,200,100)
            // gives back (25,10,50,80).
            TrimRect = new RectangleF(
                (frame.X - baseRect.X) * 100f / baseRect.Width,
                (frame.Y - baseRect.Y) * 100f / baseRect.Height,
                frame.Width * 100f / baseRect.Width,
                frame.Height * 100f / baseRect.Height);
        }

        /// <summary>
        /// 画像を中心で回転し、切り出し範囲を元の解像度で切り出す (範囲外は白)
        /// </summary>
        public Bitmap GetTrimImage()
        {
            int w = curImage.Width;
            int h = curImage.Height;
            Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Round(w * TrimRect.Width / 100)),
                                    Math.Max(1, (int)Math.Round(h * TrimRect.Height / 100)));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // Transforms prepend, so each pixel is first rotated about the image centre and
                // then shifted so the crop's corner sits at the origin; a 400x300 image with
                // TrimRect (25,10,50,80) gives a 200x240 bitmap with the centre at (100,120).
                g.TranslateTransform(-w * TrimRect.X / 100 + w / 2f, -h * TrimRect.Y / 100 + h / 2f);
                g.RotateTransform((float)TrimAngle);
                g.DrawImage(curImage, new RectangleF(-w / 2f, -h / 2f, w, h));
            }
            return bmp;
        }
    }
}
