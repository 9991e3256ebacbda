/*
 * Lets the user pick a crop frame and a rotation angle for an image. Load scales orgBitMap's image
 * into newBitMap and sets up BaseFrameRect (where the image sits), LimitFrameRect (where the frame
 * may go) and MoveFrameRect (the frame), all in picture box coordinates. Mouse down picks a
 * handle, mouse move resizes or drags the frame, and mouse up stores it into newBitMap. OK copies
 * newBitMap's settings back to orgBitMap. orgBitMap must be set before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LordeVex
{
    public partial class Trimming : Form
    {
        /// <summary>
        /// Margin in pixels kept between the picture box edge and the image area.
        /// </summary>
        static int space = 8;

        /// <summary>
        /// Image to edit, set by the caller; the shown code changes it only when OK is clicked.
        /// </summary>
        public GImageObj orgBitMap;
        /// <summary>
        /// Scaled working copy; drags, the spinner and Reset all change this one.
        /// </summary>
        public GImageObj newBitMap;

        /// <summary>
        /// Trim rectangle restored by Reset; callers may replace the default.
        /// </summary>
        public RectangleF OrgTrimRect = new Rectangle(0, 0, 100, 100);

        /// <summary>
        /// Picture box bounds shrunk by space; only its width and height are used, so its
        /// form-relative position does not matter.
        /// </summary>
        private Rectangle MaxFrameRect;
        private Rectangle BaseFrameRect;
        private Rectangle MoveFrameRect;
        private Rectangle LimitFrameRect;

        public Trimming()
        {
            InitializeComponent();
        }

        private void Trimming_Load(object sender, EventArgs e)
        {
            // Without an image newBitMap stays null and the rectangles stay empty.
            if(orgBitMap == null){
                return;
            }

            // 元画像保持
            MaxFrameRect = pictureBox1.Bounds;
            MaxFrameRect.Inflate(-space, -space);
            int MaxWidth = MaxFrameRect.Width;
            int MaxHeight = MaxFrameRect.Height;
            // Images larger than the 484 by 484 area shrink by the larger ratio, keeping
            // proportions: 1000 by 500 gives about 484 by 242, centred by BaseFrameRect at (8,
            // 129). Smaller images keep their size.
            if (orgBitMap.curImage.Width > MaxWidth || orgBitMap.curImage.Height > MaxHeight)
            {
                float Wscaling = (float)orgBitMap.curImage.Width / (float)MaxWidth;
                float Hscaling = (float)orgBitMap.curImage.Height / (float)MaxHeight;
                float scaling = (Wscaling > Hscaling ? Wscaling : Hscaling);
                MaxWidth = (int)(orgBitMap.curImage.Width / scaling);
                MaxHeight = (int)(orgBitMap.curImage.Height / scaling);
            }
            else
            {
                MaxWidth = orgBitMap.curImage.Width;
                MaxHeight = orgBitMap.curImage.Height;
            }

            newBitMap = new GImageObj(new Bitmap(orgBitMap.curImage, MaxWidth, MaxHeight));
            // newBitMap takes its parameters from orgBitMap, the same call OK makes in the
            // opposite direction.
            newBitMap.UpdateParam(orgBitMap);

            // 元領域選択
            BaseFrameRect = new Rectangle(
                space + (MaxFrameRect.Width - MaxWidth) / 2,
                space + (MaxFrameRect.Height - MaxHeight) / 2,
                MaxWidth,
                MaxHeight);

            // 移動可能領域選択
            int MaxSize = (MaxWidth > MaxHeight) ? MaxWidth : MaxHeight;
            // Square of the longer side, centred like the image, so the frame can reach past the
            // shorter sides.
            LimitFrameRect = new Rectangle(
                space + (MaxFrameRect.Width - MaxSize) / 2,
                space + (MaxFrameRect.Height - MaxSize) / 2,
                MaxSize,
                MaxSize);

            // 移動領域選択
            MoveFrameRect = newBitMap.GetTrim(BaseFrameRect);

            // Must follow the creation of newBitMap, because setting Value raises ValueChanged,
            // which uses newBitMap; an angle outside -180 to 180 throws
            // ArgumentOutOfRangeException.
            numericUpDown_angle.Value =(decimal)newBitMap.TrimAngle;
        }

        /// <summary>
        /// 枠描画
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Rectangle pRect = pictureBox1.Bounds;

            Graphics g = e.Graphics;
            g.Clear(SystemColors.ControlLight);

            if (newBitMap != null)
            {
                Size iSize = newBitMap.curImage.Size;
                // Integer division; the result matches BaseFrameRect, since 8 + (484 - w) / 2
                // equals (500 - w) / 2.
                float x = (pictureBox1.Width - iSize.Width) / 2;
                float y = (pictureBox1.Height - iSize.Height) / 2;

                // 回転処理
                double rad = newBitMap.TrimAngle / (180 / Math.PI);
                double cos = Math.Cos(rad);
                double sin = Math.Sin(rad);

                double cx = iSize.Width / 2;
                double cy = iSize.Height / 2;
                double pcx = x + cx;
                double pcy = y + cy;
                // Corners relative to the centre are rotated about (pcx, pcy): p1 upper-left, p2
                // upper-right, p3 lower-left, the three points DrawImage needs. At angle 0 they
                // are (x, y), (x + w, y) and (x, y + h); with y growing downward, positive angles
                // turn clockwise.
                float p1x = (float)(pcx + ((-cx) * cos + ( cy) * sin));
                float p1y = (float)(pcy + ((-cx) * sin - ( cy) * cos));
                float p2x = (float)(pcx + (( cx) * cos + ( cy) * sin));
                float p2y = (float)(pcy + (( cx) * sin - ( cy) * cos));
                float p3x = (float)(pcx + ((-cx) * cos + (-cy) * sin));
                float p3y = (float)(pcy + ((-cx) * sin + ( cy) * cos));
                PointF[] pp = new PointF[3] { 
                    new PointF(p1x, p1y), 
                    new PointF(p2x, p2y), 
                    new PointF(p3x, p3y)
                };
                e.Graphics.DrawImage(newBitMap.curImage, pp);
            }

            // Drawn after the image so the frame stays on top.
            Utils.DrawSelectoon(g, MoveFrameRect, 0);
        }

        /// <summary>
        /// マウスダウンイベント処理
        /// </summary>
        private int MoveHandle = -1;
        /// <summary>
        /// Mouse position at the last step, used only by the whole-frame drag; MoveHandle above is
        /// -1 when no drag is in progress.
        /// </summary>
        private Point PrevPos = new Point(0, 0);
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // 移動ハンドル
                MoveHandle = Utils.CheckHandle(e.Location, MoveFrameRect);
                PrevPos = e.Location;
            }
        }

        /// <summary>
        /// マウスドラッグイベント処理
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // マウス移動位置チェック
            int handle = MoveHandle;
            // No drag: the handle under the mouse is looked up only to choose the cursor.
            if (MoveHandle == -1)
            {
                handle = Utils.CheckHandle(e.Location, MoveFrameRect);
            }
            else
            {
                // pp is the mouse point as returned by Utils.CheckPoint against BaseFrameRect.
                Point pp = Utils.CheckPoint(e.Location, BaseFrameRect);
                switch (MoveHandle)
                {
                // Corner handles keep the opposite corner fixed: CheckSize fixes the aspect ratio,
                // the moving corner is recomputed from the fixed one, and the change applies only
                // if that corner lies inside LimitFrameRect. Handle 0 moves the top-left corner.
                case 0:
                    Size PP0 = CheckSize(MoveFrameRect.Right - pp.X, MoveFrameRect.Bottom - pp.Y);
                    pp.X = MoveFrameRect.Right - PP0.Width;
                    pp.Y = MoveFrameRect.Bottom - PP0.Height;
                    if (LimitFrameRect.X <= pp.X && pp.X < LimitFrameRect.Right &&
                        LimitFrameRect.Y <= pp.Y && pp.Y < LimitFrameRect.Bottom)
                    {
                        // Height and Width are set before Y and X so they use the old Bottom and
                        // Right; the other order would shift the fixed corner.
                        MoveFrameRect.Height = MoveFrameRect.Bottom - pp.Y;
                        MoveFrameRect.Y = pp.Y;
                        MoveFrameRect.Width = MoveFrameRect.Right - pp.X;
                        MoveFrameRect.X = pp.X;
                    }
                    break;
                // Top-right corner; Left and Bottom stay fixed.
                case 2:
                    Size PP2 = CheckSize(pp.X - MoveFrameRect.Left, MoveFrameRect.Bottom - pp.Y);
                    pp.X = MoveFrameRect.Left + PP2.Width;
                    pp.Y = MoveFrameRect.Bottom - PP2.Height;
                    if (LimitFrameRect.X <= pp.X && pp.X < LimitFrameRect.Right &&
                        LimitFrameRect.Y <= pp.Y && pp.Y < LimitFrameRect.Bottom)
                    {
                        MoveFrameRect.Height = MoveFrameRect.Bottom - pp.Y;
                        MoveFrameRect.Y = pp.Y;
                        MoveFrameRect.Width = pp.X - MoveFrameRect.Left;
                    }
                    break;
                // Bottom-left corner; Right and Top stay fixed.
                case 6:
                    Size PP6 = CheckSize(MoveFrameRect.Right - pp.X, pp.Y - MoveFrameRect.Top);
                    pp.X = MoveFrameRect.Right - PP6.Width;
                    pp.Y = MoveFrameRect.Top + PP6.Height;
                    if (LimitFrameRect.X <= pp.X && pp.X < LimitFrameRect.Right &&
                        LimitFrameRect.Y <= pp.Y && pp.Y < LimitFrameRect.Bottom)
                    {
                        MoveFrameRect.Height = pp.Y - MoveFrameRect.Top;
                        MoveFrameRect.Width = MoveFrameRect.Right - pp.X;
                        MoveFrameRect.X = pp.X;
                    }
                    break;
                // Bottom-right corner; Left and Top stay fixed.
                case 8:
                    Size PP8 = CheckSize(pp.X - MoveFrameRect.Left, pp.Y - MoveFrameRect.Top);
                    pp.X = MoveFrameRect.Left + PP8.Width;
                    pp.Y = MoveFrameRect.Top + PP8.Height;
                    if (LimitFrameRect.X <= pp.X && pp.X < LimitFrameRect.Right &&
                        LimitFrameRect.Y <= pp.Y && pp.Y < LimitFrameRect.Bottom)
                    {
                        MoveFrameRect.Height = pp.Y - MoveFrameRect.Top;
                        MoveFrameRect.Width = pp.X - MoveFrameRect.Left;
                    }
                    break;
                // Moves by the mouse delta, then back inside LimitFrameRect: with Limit Left 8,
                // Left 10 moved by -5 lands at 5 and returns to 8.
                case 4:
                    int mX = (e.X - PrevPos.X);
                    int mY = (e.Y - PrevPos.Y);
                    MoveFrameRect.Offset(mX, mY);
                    if (MoveFrameRect.Left < LimitFrameRect.Left) {
                        MoveFrameRect.Offset(LimitFrameRect.Left - MoveFrameRect.Left, 0);
                    } else if (MoveFrameRect.Right > LimitFrameRect.Right) {
                        MoveFrameRect.Offset(LimitFrameRect.Right - MoveFrameRect.Right, 0);
                    }
                    if (MoveFrameRect.Top < LimitFrameRect.Top) {
                        MoveFrameRect.Offset(0, LimitFrameRect.Top - MoveFrameRect.Top);
                    } else if (MoveFrameRect.Bottom > LimitFrameRect.Bottom) {
                        MoveFrameRect.Offset(0, LimitFrameRect.Bottom - MoveFrameRect.Bottom);
                    }
                    // Corner handles use the absolute mouse position, so only this case tracks the
                    // previous point.
                    PrevPos = e.Location;
                    break;
                default:
                    break;
                }
                pictureBox1.Invalidate();
            }
            // During a drag the cursor follows the grabbed handle, not what lies under the mouse.
            Cursor = Utils.GetCursors(handle);
        }

        /// <summary>
        /// Grows one side so the size matches TrimSize's width-to-height ratio; a zero TrimSize
        /// side leaves it free. With TrimSize 4 by 3, 100 by 100 becomes 133 by 100 and 200 by 100
        /// becomes 200 by 150.
        /// </summary>
        private Size CheckSize(int Width, int Height)
        {
            Size rSize = new Size(Width, Height);
            if (newBitMap.TrimSize.Width != 0 && newBitMap.TrimSize.Height != 0)
            {
                double rate = (double)newBitMap.TrimSize.Width / (double)newBitMap.TrimSize.Height;
                double frameRate = (double)Width / (double)Height;
                if (rate > frameRate)
                {
                    rSize.Width = (int)(Height * rate);
                }
                else
                {
                    rSize.Height = (int)(Width / rate);
                }
            }
            return rSize;
        }

        /// <summary>
        /// マウスアップイベント処理
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a finished drag is stored; SetTrim gets the frame with the image area it is
            // measured against.
            if (MoveHandle != -1)
            {
                MoveHandle = -1;
                newBitMap.SetTrim(BaseFrameRect, MoveFrameRect);
                pictureBox1.Invalidate();
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form.
            orgBitMap.UpdateParam(newBitMap);
            DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // orgBitMap is left as it was; edits stay only in newBitMap.
            Close();
        }
        private void button_Reset_Click(object sender, EventArgs e)
        {
            newBitMap.TrimAngle = 0;
            newBitMap.TrimRect = OrgTrimRect;
            MoveFrameRect = newBitMap.GetTrim(BaseFrameRect);
            pictureBox1.Invalidate();
        }

        private void numericUpDown_angle_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits the spinner to -180 to 180 in 0.1 steps.
            newBitMap.TrimAngle = (double)numericUpDown_angle.Value;
            pictureBox1.Invalidate();
        }
    }
}
