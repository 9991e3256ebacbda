/*
 * Draws up to seven characters of DrawText in a row of boxes: three evenly spaced boxes followed
 * by four more. Outlines are optional on screen, and a dash can be drawn between the two groups.
 * ParamSet and ParamGet map the object to a comma-separated parameter list with lengths in tenths.
 * CheckPrint must run before a printing Draw, because it computes the offset that Draw adds when
 * Printing is true.
 */
using System;
using System.Drawing;

namespace LordeVex {
	[Serializable]
	public class ZipObj : BaseObj {
		public string FontName = "ＭＳ 明朝";
		public FontStyle FonyStyle = new FontStyle();
		public int FontSize = 1;
		public Color FontColor = Color.Black;
		/// <summary>
		/// 0 draws text only, 1 draws outlines and text, 2 draws text with a dash between the third
		/// and fourth boxes, and 3 draws outlines without text.
		/// </summary>
		public int DrawMode = 1;
		public float Width = 5.7f;
		public float Height = 8.0f;
		/// <summary>
		/// Position2 is the spacing of the first three boxes, Position4 the offset of the fourth
		/// and Position5 the offset of the fifth; the last four boxes are spaced by Position5 minus
		/// Position4.
		/// </summary>
		public float Position2 = 7.0f;
		public float Position4 = 21.6f;
		public float Position5 = 28.4f;

		/// <summary>
		/// Set by CheckPrint and applied only when Draw is called with Printing true.
		/// </summary>
		private PointF offset = new PointF(0, 0);
		public int ZipPrintMode = 0;

		public ZipObj() {
			DataName = "ZipObj";
			Position.X = 44.3f;
			Position.Y = 12.0f;
			Position.Width = 47.7f;
			Position.Height = 8.0f;
		}

		public ZipObj(string[] ParamList) {
			DataName = "ZipObj";
			Position.X = 44.3f;
			Position.Y = 12.0f;
			Position.Width = 47.7f;
			Position.Height = 8.0f;

			ParamSet(ref ParamList);
		}

		/// <summary>
		/// Needs at least 21 entries: indices 1 to 4 go into Position, 5 to 8 are parsed into a
		/// local, 9 to 13 hold font and sender fields, 14 the draw mode word, and 16 to 20 the box
		/// sizes in tenths. An unknown mode word becomes 1.
		/// </summary>
		public override void ParamSet(ref string[] ParamList) {
			RectangleF pos2;
			pos2 = new RectangleF();

			SetParamPosition(ParamList, 1, ref this.Position);
			SetParamPosition(ParamList, 5, ref pos2);

			FontName = ParamList[9];
			this.FonyStyle = (StrToInt(ParamList[10]) == 0 ? FontStyle.Regular : FontStyle.Bold);
			if (StrToInt(ParamList[11]) != 0) {
				this.FonyStyle |= FontStyle.Italic;
			}
			this.FontSize = StrToInt(ParamList[12]);
			this.bSenderData = (StrToInt(ParamList[13]) == 0 ? false : true);
			string drawmode = ParamList[14];
			drawmode = drawmode.ToLower();
			if (drawmode == "none") {
				DrawMode = 0;
			} else if (drawmode == "-") {
				DrawMode = 2;
			} else if (drawmode == "normal_nodsp") {
				DrawMode = 3;
			} else {
				DrawMode = 1;
			}
			//ParamList[15] is Printmode
			StrToInt(ParamList[15]);
			this.Width = StrToInt(ParamList[16]) / 10f;
			this.Height = StrToInt(ParamList[17]) / 10f;
			Position2 = StrToInt(ParamList[18]) / 10f;
			Position4 = StrToInt(ParamList[19]) / 10f;
			Position5 = StrToInt(ParamList[20]) / 10f;
		}

		public override string ParamGet() {
			string ret = "Zip";
			ret = GetParamPosition(this.Position, ret);
			ret = GetParamPosition(this.Position, ret);
			ret += "," + this.FontName;
			ret += ((this.FonyStyle & FontStyle.Bold) == FontStyle.Bold ? ",1" : ",0");
			ret += ((this.FonyStyle & FontStyle.Italic) == FontStyle.Italic ? ",1" : ",0");
			ret += "," + FontSize.ToString();
			ret += (this.bSenderData ? ",1" : ",0");
			ret += ((DrawMode == 0) ? ",none" : (DrawMode == 2 ? ",-" : (DrawMode == 3 ? ",normal_nodsp" : ",normal")));
			ret += ",1";    //Printmode
			ret += "," + ((int)(this.Width * 10)).ToString();
			ret += "," + ((int)(this.Height * 10)).ToString();
			ret += "," + ((int)(this.Position2 * 10)).ToString();
			ret += "," + ((int)(this.Position4 * 10)).ToString();
			ret += "," + ((int)(this.Position5 * 10)).ToString();
			return ret;
		}

		/// <summary>
		/// Only items with bSenderData and a nonzero ZipPrintMode are checked, using the
		/// bottom-left corner of the boxes. Mode 1 shifts that corner back inside PrintArea, e.g.
		/// Left 2 with PrintArea.Left 5 gives offset.X 3; any other nonzero mode returns false when
		/// the corner lies left of or below the area.
		/// </summary>
		public override bool CheckPrint(RectangleF PrintArea) {
			offset.X = 0;
			offset.Y = 0;
			if (bSenderData == true) {
				if (this.ZipPrintMode != 0) {
					PointF pos = new PointF(this.Position.Left, this.Position.Top + this.Height);
					if (pos.X < PrintArea.Left || pos.Y > PrintArea.Bottom) {
						if (this.ZipPrintMode == 1) {
							if (pos.X < PrintArea.Left) {
								offset.X = PrintArea.Left - pos.X;
							}
							if (pos.Y > PrintArea.Bottom) {
								offset.Y = PrintArea.Bottom - pos.Y;
							}
						} else {
							return false;
						}
					}
				}
			}

			return true;
		}

		public override void Draw(Graphics e, float ratio, bool Printing) {
			float Left = this.Position.Left;
			float Top = this.Position.Top;

			if (Printing == true) {
				Left += offset.X;
				Top += offset.Y;
			}

			// With the defaults the boxes start at 0, 7, 14, 21.6, 28.4, 35.2 and 42.0, and the
			// last box ends at 47.7, the default Position width.
			float dist4 = Position5 - Position4;
			RectangleF[] rect = new RectangleF[7];
			rect[0] = new RectangleF(Left, Top, this.Width, this.Height);
			rect[1] = new RectangleF(Left + Position2, Top, this.Width, this.Height);
			rect[2] = new RectangleF(Left + Position2 * 2, Top, this.Width, this.Height);
			rect[3] = new RectangleF(Left + Position4, Top, this.Width, this.Height);
			rect[4] = new RectangleF(Left + Position4 + dist4, Top, this.Width, this.Height);
			rect[5] = new RectangleF(Left + Position4 + dist4 * 2, Top, this.Width, this.Height);
			rect[6] = new RectangleF(Left + Position4 + dist4 * 3, Top, this.Width, this.Height);

			// Outlines are drawn only on screen, never when printing.
			if (Printing == false ) {
				if (DrawMode == 1 || DrawMode == 3) {
					Pen p = new Pen(Color.Red, 0);
					SolidBrush s = new SolidBrush(Color.White);
					e.DrawRectangle(p, rect[0].Left, rect[0].Top, rect[0].Width, rect[0].Height);
					e.DrawRectangle(p, rect[1].Left, rect[1].Top, rect[1].Width, rect[1].Height);
					e.DrawRectangle(p, rect[2].Left, rect[2].Top, rect[2].Width, rect[2].Height);
					e.DrawRectangle(p, rect[3].Left, rect[3].Top, rect[3].Width, rect[3].Height);
					e.DrawRectangle(p, rect[4].Left, rect[4].Top, rect[4].Width, rect[4].Height);
					e.DrawRectangle(p, rect[5].Left, rect[5].Top, rect[5].Width, rect[5].Height);
					e.DrawRectangle(p, rect[6].Left, rect[6].Top, rect[6].Width, rect[6].Height);
					p.Dispose();
					s.Dispose();
				}
			}

			if (this.DrawMode != 3 && this.DrawText != null && this.DrawText.Length > 0) {
				if (this.DrawMode == 2) {
					float yy = (rect[2].Top + rect[2].Bottom) / 2;
					Pen p = new Pen(Color.Black, 0.2f);
					e.DrawLine(p, rect[2].Right, yy, rect[3].Left, yy);
					p.Dispose();
				}

				// The font height in millimetres is the box height minus 2 plus FontSize; the
				// defaults give 8 - 2 + 1 = 7, about 19.8 points.
				float fontsize = this.Height - 2 + this.FontSize;

				float point = fontsize * 72 / 25.4f;
				if (ratio != 1.0f) {
					point = fontsize * 72 / e.DpiY;
				}

				string famname = FontName;
				FontStyle fs = 0;
				if (GetSafeFontStyle(ref famname, ref fs) == true) {
					fs |= FonyStyle;
					Font font = new Font(famname, point, fs);
					StringFormat sf = new StringFormat();
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Near;

					float xx = (this.Width - fontsize / 2) / 2;
					// This offset centres the font height vertically in a box: (8 - 7) / 2 = 0.5
					// with the defaults.
					float yy = (this.Height - fontsize) / 2;

					SolidBrush b = new SolidBrush(this.FontColor);
					// One character goes in each box; characters beyond the seventh are not drawn.
					for (int i = 0; i < this.DrawText.Length && i < 7; i++) {
						rect[i].Y += yy;
						string txt = this.DrawText.Substring(i, 1);
						e.DrawString(txt, font, b, rect[i], sf);
					}
					font.Dispose();
					b.Dispose();
					sf.Dispose();
				}
			}
		}
	}
}
