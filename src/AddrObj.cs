/*
 * Lays out and draws a multi-line address inside the rectangle Position, either in vertical
 * columns or in horizontal rows. ParamSet and ParamGet convert the object to and from a
 * comma-separated parameter list. Draw chooses vertical drawing when FontSize is below 3 and
 * horizontal drawing otherwise. Each drawing path derives one cell size from the rectangle and the
 * longest line, then scales it by FontSize, ColumnSpacing and FontSizeMax. It then resolves a
 * usable font through GetSafeFontStyle and places the text cell by cell, positioning lines after
 * the first according to Address2Pos.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Microsoft.VisualBasic;

namespace LordeVex {
	[Serializable]
	public class AddrObj : BaseObj {
		public string FontName = "ＭＳ 明朝";
		public FontStyle FonyStyle = new FontStyle();
		public int FontSize = 1;
		public Color FontColor = Color.Black;
		public int FontSizeMax = 512;
		public int Heitairitsu = 80;	  //この値は使ってない
		public int ColumnSpacing = 10;
		public int LineSpacing = 10;
		public int Address2Pos = 0;             //0:右側 2:左側

		public AddrObj() {
			DataName = "AddrObj";
		}

		public AddrObj(string[] ParamList) {
			DataName = "AddrObj";
			ParamSet(ref ParamList);
		}

		/// <summary>
		/// Expects fields in this order: a tag, four position values in tenths, font name, bold
		/// flag, italic flag, FontSize, sender flag, then optionally FontSizeMax, Heitairitsu,
		/// ColumnSpacing, LineSpacing and Address2Pos. The optional five are read only when the
		/// list has at least 15 entries; otherwise they keep their current values.
		/// </summary>
		public override void ParamSet(ref string[] ParamList) {
			SetParamPosition(ParamList, 1, ref this.Position);
			FontName = ParamList[5];
			this.FonyStyle = (StrToInt(ParamList[6]) == 0 ? FontStyle.Regular : FontStyle.Bold);
			if (StrToInt(ParamList[7]) != 0) {
				this.FonyStyle |= FontStyle.Italic;
			}
			this.FontSize = StrToInt(ParamList[8]);
			this.bSenderData = (StrToInt(ParamList[9]) == 0 ? false : true);
			if (ParamList.Length > 14) {
				FontSizeMax = StrToInt(ParamList[10]);
				Heitairitsu = StrToInt(ParamList[11]);
				ColumnSpacing = StrToInt(ParamList[12]);
				LineSpacing = StrToInt(ParamList[13]);
				this.Address2Pos = StrToInt(ParamList[14]);
			}

		}

		/// <summary>
		/// Writes the same fifteen fields in the order ParamSet reads them, so a saved string loads
		/// back; bold and italic become separate 0/1 flags and any other style bits are dropped.
		/// </summary>
		public override string ParamGet() {
			string ret = "Addr";
			ret = GetParamPosition(this.Position, ret);
			ret += "," + this.FontName;
			ret += ((this.FonyStyle & FontStyle.Bold) == FontStyle.Bold ? ",1" : ",0");
			ret += ((this.FonyStyle & FontStyle.Italic) == FontStyle.Italic ? ",1" : ",0");
			ret += "," + FontSize.ToString();
			ret += (this.bSenderData ? ",1" : ",0");
			ret += "," + FontSizeMax.ToString();
			ret += "," + Heitairitsu.ToString();
			ret += "," + ColumnSpacing.ToString();
			ret += "," + LineSpacing.ToString();
			ret += "," + Address2Pos.ToString();
			return ret;

		}

		public override void Draw(Graphics e, float ratio, bool Printing) {
			// Returning on empty text also guarantees that SplitLine yields at least one line for
			// the size divisions in both drawing paths.
			if (this.DrawText == null || this.DrawText == "") return;

			// FontSize 0 to 2 select vertical drawing and 3 to 5 horizontal; the same value also
			// picks the scale factor in each path's switch.
			if (this.FontSize < 3) {
				DrawTate(e, ratio);
			} else {
				DrawYoko(e, ratio);
			}
		}

		private void DrawTate(Graphics e, float ratio) {
			List<string> lines = SplitLine(this.DrawText);
			List<object> dawlines = new List<object>();

			//全角数字は縦向き回転が必要
			int MinLineCount = 1;
			// Builds one list of cells per line: the text is widened and dashes replaced, and runs
			// of digits are buffered so up to four consecutive digits become one narrow cell drawn
			// upright, e.g. "１２３" becomes a single "123" cell. When a fifth digit arrives, the
			// four buffered digits are emitted as separate wide cells, followed by the fifth.
			for (int i = 0; i < lines.Count; i++) {
				string joudan = Strings.StrConv(lines[i], VbStrConv.Wide, 0x411);
				joudan = joudan.Replace("－", "ー");
				List<string> joudan2 = new List<string>();
				string kakuketa = "";
				for (int j = 0; j < joudan.Length; j++) {
					string text = joudan.Substring(j, 1);
					if (char.IsDigit(joudan, j) == true) {
						if (kakuketa.Length < 4) {
							kakuketa += text;
						} else {
							for (int k = 0; k < kakuketa.Length; k++) {
								joudan2.Add(kakuketa.Substring(k, 1));
							}
							kakuketa = "";
							joudan2.Add(text);
						}
					} else {
						if (kakuketa != "") {
							joudan2.Add(Strings.StrConv(kakuketa, VbStrConv.Narrow, 0x411));
						}
						kakuketa = "";
						joudan2.Add(text);
					}
				}
				// Flushes a digit run that ends the line.
				if (kakuketa != "") {
					joudan2.Add(Strings.StrConv(kakuketa, VbStrConv.Narrow, 0x411));
				}

				dawlines.Add(joudan2);
				if (joudan2.Count > MinLineCount) {
					MinLineCount = joudan2.Count;
				}
			}
			// One spare cell is added, so a longest line of 9 cells divides the height by 10.
			MinLineCount++;

			//データの分布からフォントサイズを割り出す
			float sizew = (this.Position.Width / lines.Count);
			float sizeh = (this.Position.Height / MinLineCount);
			// The cell size is the smaller of column width and row height; e.g. Width 20 with 2
			// lines gives 10 and Height 60 with 10 cells gives 6, so size is 6, then 5.4 at
			// FontSize 1, and about 4.91 after ColumnSpacing 10.
			float size = sizew < sizeh ? sizew : sizeh;
			switch (this.FontSize) {
				case 0:			//小
				case 3:
					size *= 0.8f;
					break;
				case 1:			//中
				case 4:
					size *= 0.9f;
					break;
				case 2:			//大
				case 5:
					break;
			}
			size = size * 100 / (100 + ColumnSpacing);	//文字の間隔分大きさを引く

			// FontSizeMax is in points and is converted to the millimetre unit of size; the
			// default 512 allows about 180.6.
			float max = this.FontSizeMax * 25.4f / 72f;
			if (size > max) {
				size = max;
			}

			// Converts the millimetre cell size to points; at a ratio other than 1 the device's
			// vertical DPI is used instead.
			float usepoint = size * 72f / 25.4f;
			if (ratio != 1.0f) {
				usepoint = size * 72f / e.DpiY;			//こうするとプリンタでの描画位置がなぜかぴったりに
			}
			string famname = this.FontName;
			FontStyle fs = 0;
			// Nothing is drawn if neither the chosen face nor the fallback face can be created.
			if (GetSafeFontStyle(ref famname, ref fs) == true) {
				fs |= this.FonyStyle;
				DrawMultiLine(e, famname, usepoint, fs, this.FontColor, this.Position, size, dawlines);
			}
		}

		/// <summary>
		/// Draws each cell list as a vertical column, the first at the right edge of DrawRect and
		/// each later one size plus the LineSpacing gap further left; DrawRect is a struct copy, so
		/// shifting its X leaves Position unchanged.
		/// </summary>
		private void DrawMultiLine(Graphics e, string Fontname, float point, FontStyle fs, Color col, RectangleF DrawRect, float size, List<object> DataList) {
			SolidBrush sb = new SolidBrush(col);
			StringFormat sf = new StringFormat();
			sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			sf.Alignment = StringAlignment.Near;
			sf.FormatFlags |= StringFormatFlags.DirectionVertical;

			Font ft = new Font(Fontname, point, fs);
			StringFormat sf2 = new StringFormat();
			sf2.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			sf2.Alignment = StringAlignment.Center;

			float charGap = size * this.ColumnSpacing / 100f;
			float gap = size * this.LineSpacing / 100f;
			for (int i = 0; i < DataList.Count; i++) {
				List<string> list = (List<string>)DataList[i];
				float x = DrawRect.Right - size;
				float y = DrawRect.Top;
				// With Address2Pos 0, later columns are bottom aligned so their last cell ends at
				// DrawRect.Bottom; with 2, they start one cell plus charGap below the top.
				if (i != 0 && this.Address2Pos == 0) {
					y = DrawRect.Bottom - size - (size + charGap) * (list.Count - 1);
				} else if (i != 0 && this.Address2Pos == 2) {
					y += size + charGap;
				}
				for (int j = 0; j < list.Count; j++) {
					string txt = list[j];
					// A cell that changes under wide conversion holds narrow text such as a digit
					// group; it is drawn horizontally, centred near the column, with a smaller
					// font for three or more characters so it fits one cell.
					if (txt != Strings.StrConv(txt, VbStrConv.Wide, 0x411)) {
						if (txt.Length < 3) {
							e.DrawString(txt, ft, sb, x + size * 2 / 3, y, sf2);
						} else if (txt.Length == 3) {
							Font ft2 = new Font(Fontname, point * 0.66f, fs);
							e.DrawString(txt, ft2, sb, x + size * 2 / 3, y + size * 0.33f, sf2);
							ft2.Dispose();
						} else {
							Font ft2 = new Font(Fontname, point * 0.5f, fs);
							e.DrawString(txt, ft2, sb, x + size * 2 / 3, y + size * 0.5f, sf2);
							ft2.Dispose();
						}
					} else {
						// Wide characters use the vertical format and are placed at the cell's
						// top-left corner.
						e.DrawString(txt, ft, sb, x, y, sf);
					}
					y += size + charGap;
				}
				DrawRect.X -= (size + gap);
			}
			ft.Dispose();
			sf2.Dispose();
			sf.Dispose();
			sb.Dispose();
		}

		private void DrawYoko(Graphics e, float ratio) {
			List<string> lines = SplitLine(this.DrawText);
			int MinCount = 1;
			foreach (string txt in lines) {
				// Shift_JIS counts narrow characters as one byte and wide ones as two, so MinCount
				// measures the longest line in half-cells.
				int Count = Encoding.GetEncoding("shift_jis").GetByteCount(txt);
				if (Count > MinCount) {
					MinCount = Count;
				}
			}
			MinCount++;
			// Dividing by the half-cell count and doubling gives the width of one wide character;
			// e.g. Width 60 with a longest count of 11 plus the spare one gives 10.
			float sizew = (this.Position.Width / MinCount * 2);
			float sizeh = (this.Position.Height / lines.Count);
			float size = sizew < sizeh ? sizew : sizeh;
			switch (this.FontSize) {
				case 0:			//小
				case 3:
					size *= 0.8f;
					break;
				case 1:			//中
				case 4:
					size *= 0.9f;
					break;
				case 2:			//大
				case 5:
					break;
			}
			size = size * 100 / (100 + ColumnSpacing);	//文字の間隔分大きさを引く

			float max = this.FontSizeMax * 25.4f / 72f;
			if (size > max) {
				size = max;
			}

			float usepoint = size * 72f / 25.4f;
			if (ratio != 1.0f) {
				usepoint = size * 72f / e.DpiY;
			}
			string famname = this.FontName;
			FontStyle fs = 0;
			if (GetSafeFontStyle(ref famname, ref fs) == true) {
				fs |= this.FonyStyle;
				Font ft = new Font(famname, usepoint, fs);
				DrawMultiLineYoko(e, ft, this.FontColor, this.Position, size, lines);
				ft.Dispose();
			}
		}

		/// <summary>
		/// Draws each line character by character from DrawRect.Left, advancing half a cell for a
		/// narrow character and a full cell for a wide one, plus charGap each time; each line then
		/// moves DrawRect.Y down by size plus gap.
		/// </summary>
		private void DrawMultiLineYoko(Graphics e, Font DrawFont, Color col, RectangleF DrawRect, float size, List<string> Lines) {
			SolidBrush sb = new SolidBrush(col);
			StringFormat sf = new StringFormat();
			sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			sf.Alignment = StringAlignment.Near;

			float charGap = size * this.ColumnSpacing / 100f;
			float gap = size * this.LineSpacing / 100f;
			for (int i = 0; i < Lines.Count; i++) {
				string txt = Lines[i];
				float[] asize = new float[txt.Length];
				float w = 0;
				for (int j = 0; j < txt.Length; j++) {
					string txt2 = txt.Substring(j, 1);
					if (txt2 != Strings.StrConv(txt2, VbStrConv.Wide, 0x411)) {
						asize[j] = size / 2;
					} else {
						asize[j] = size;
					}
					w += asize[j];
				}
				float x = DrawRect.Left;
				float y = DrawRect.Top;
				// With Address2Pos 0, later lines are right aligned using the measured width w;
				// with 2, they are indented by one wide cell plus charGap.
				if (i != 0 && this.Address2Pos == 0) {
					x = DrawRect.Right - w - charGap * (txt.Length - 1);
				} else if (i != 0 && this.Address2Pos == 2) {
					x += size + charGap;
				}
				for (int j = 0; j < txt.Length; j++) {
					string txt2 = txt.Substring(j, 1);
					e.DrawString(txt2, DrawFont, sb, x, y, sf);
					x += (asize[j] + charGap);
				}
				DrawRect.Y += (size + gap);
			}
			sf.Dispose();
			sb.Dispose();
		}

	}
}
