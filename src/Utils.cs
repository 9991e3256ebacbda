/*
 * Draws selection frames and maps a point to a handle code. DrawSelectoon and CheckHandle both
 * take handle centres from GetHandles, and CheckHandle pairs each centre with the code at the same
 * index from GetHandleCodes. Normalize lets a negative width or height behave like an ordinary
 * rectangle, and GetCursors turns a code into a cursor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 選択枠 (トリミング枠、レイアウト編集の選択) の描画とハンドル判定
    /// ハンドル番号: 0 左上, 2 右上, 6 左下, 8 右下, 3 左辺, 5 右辺, 4 枠内 (移動),
    /// 9 線の始点 (X,Y), 10 線の終点 (Right,Bottom), -1 なし
    /// style: 0 四隅, 1 左右辺, 2 線の両端, 3 枠のみ
    /// </summary>
    public static class Utils
    {
        // ハンドルの半径 (描画はピクセル、判定は渡された座標の単位)
        const float HandleSize = 3;

        /// <summary>
        /// 選択枠描画
        /// </summary>
        public static void DrawSelectoon(Graphics g, RectangleF rect, int style)
        {
            // Style 2 draws no outline, only its two end handles.
            if (style != 2)
            {
                RectangleF r = Normalize(rect);
                Pen pen = new Pen(Color.Blue, 1);
                pen.DashStyle = DashStyle.Dash;
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                pen.Dispose();
            }
            foreach (PointF p in GetHandles(rect, style))
            {
                // A handle at (10, 20) becomes a 6 by 6 square from (7, 17) to (13, 23).
                RectangleF h = new RectangleF(p.X - HandleSize, p.Y - HandleSize, HandleSize * 2, HandleSize * 2);
                g.FillRectangle(Brushes.White, h);
                g.DrawRectangle(Pens.Black, h.X, h.Y, h.Width, h.Height);
            }
        }

        /// <summary>
        /// 位置にあるハンドル番号を返す (ハンドル外で枠内なら 4、枠外なら -1)
        /// </summary>
        public static int CheckHandle(PointF pt, RectangleF rect, int style = 0)
        {
            PointF[] handles = GetHandles(rect, style);
            int[] codes = GetHandleCodes(style);
            for (int i = 0; i < handles.Length; i++)
            {
                // The first matching handle wins, so on a zero-size rectangle in style 0, where
                // all four corners coincide, the result is 0.
                if (Math.Abs(pt.X - handles[i].X) <= HandleSize && Math.Abs(pt.Y - handles[i].Y) <= HandleSize)
                {
                    return codes[i];
                }
            }
            // Edges count as inside. Style 2 also falls through here, so a point in the line's
            // bounding box returns 4; style 3 has no handles and returns only 4 or -1.
            RectangleF r = Normalize(rect);
            if (r.Left <= pt.X && pt.X <= r.Right && r.Top <= pt.Y && pt.Y <= r.Bottom)
            {
                return 4;
            }
            return -1;
        }

        /// <summary>
        /// 点を矩形の中に収める
        /// </summary>
        public static Point CheckPoint(Point p, Rectangle r)
        {
            // Right and Bottom are exclusive, so the last pixel inside is used: with r = (0, 0,
            // 100, 50), the point (150, -5) becomes (99, 0).
            return new Point(Math.Max(r.Left, Math.Min(p.X, r.Right - 1)),
                             Math.Max(r.Top, Math.Min(p.Y, r.Bottom - 1)));
        }

        /// <summary>
        /// ハンドル番号に合うカーソル
        /// </summary>
        public static Cursor GetCursors(int handle)
        {
            // Unknown codes, including -1, get the default cursor.
            switch (handle)
            {
            case 0:
            case 8:
                return Cursors.SizeNWSE;
            case 2:
            case 6:
                return Cursors.SizeNESW;
            case 3:
            case 5:
                return Cursors.SizeWE;
            case 4:
                return Cursors.SizeAll;
            case 9:
            case 10:
                return Cursors.Cross;
            default:
                return Cursors.Default;
            }
        }

        /// <summary>
        /// The order must match the points GetHandles returns for the same style.
        /// </summary>
        private static int[] GetHandleCodes(int style)
        {
            switch (style)
            {
            case 0: return new int[] { 0, 2, 6, 8 };
            case 1: return new int[] { 3, 5 };
            case 2: return new int[] { 9, 10 };
            default: return new int[0];
            }
        }

        private static PointF[] GetHandles(RectangleF rect, int style)
        {
            // 線は幅・高さが負のこともあるので、始点と終点をそのまま使う
            if (style == 2)
            {
                // Normalizing here would swap which end is 9 and which is 10.
                return new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y + rect.Height) };
            }
            RectangleF r = Normalize(rect);
            float cy = r.Top + r.Height / 2;
            switch (style)
            {
            case 0:
                return new PointF[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top),
                                      new PointF(r.Left, r.Bottom), new PointF(r.Right, r.Bottom) };
            case 1:
                return new PointF[] { new PointF(r.Left, cy), new PointF(r.Right, cy) };
            default:
                return new PointF[0];
            }
        }

        /// <summary>
        /// A rectangle with X 50 and Width -20 becomes Left 30, Right 50.
        /// </summary>
        private static RectangleF Normalize(RectangleF r)
        {
            return RectangleF.FromLTRB(Math.Min(r.Left, r.Right), Math.Min(r.Top, r.Bottom),
                                       Math.Max(r.Left, r.Right), Math.Max(r.Top, r.Bottom));
        }
    }
}
