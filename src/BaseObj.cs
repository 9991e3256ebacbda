/*
 * Holds the state shared by the drawable items (name, sender flag, enabled flag, text and
 * Position) and the helpers subclasses use to parse parameters, convert positions, pick a usable
 * font and split text into lines. The virtual members provide defaults that store nothing and draw
 * nothing, for subclasses to override.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace LordeVex {
	[Serializable]
	public class BaseObj {
		public string DataName = "";
		public bool bSenderData = false;
		public bool Enable = true;

		public string DrawText = "";
		public RectangleF Position = new Rectangle(0, 0, 0, 0);

		public BaseObj() {

		}

		public BaseObj(string[] ParamList) {
			ParamSet(ref ParamList);
		}

		public virtual void ParamSet(ref string[] ParamList) {

		}

		public virtual string ParamGet() {
			return "";
		}

		public virtual bool CheckPrint(RectangleF PrintArea) {
			return true;
		}

		public virtual void Draw(Graphics e, float ratio, bool Printing) {

		}

		public virtual void DrawBase(Graphics e, float ratio) {
			SolidBrush sbr = new SolidBrush(Color.SkyBlue);
			Pen pen = new Pen(sbr, 0.0f);
			e.DrawRectangle(pen, Position.Left, Position.Top, Position.Width, Position.Height);
			pen.Dispose();
			sbr.Dispose();
		}

		public virtual RectangleF GetFrameRect() {
			return Position;
		}

		public virtual void SetFrameRect(RectangleF pos) {
			Position = pos;
		}

		/// <summary>
		/// Returns 0 for any text int.Parse rejects, including null, so missing or malformed fields
		/// read as zero.
		/// </summary>
		public int StrToInt(string text) {
			int ret = 0;
			try {
				ret = int.Parse(text);
			} catch {
			}
			return ret;
		}

		/// <summary>
		/// Reads four consecutive fields starting at index top, stored in tenths: "123" becomes
		/// 12.3.
		/// </summary>
		public void SetParamPosition(string[] ParamList, int top, ref RectangleF pos) {
			pos.X = StrToInt(ParamList[top++]) / 10.0f;
			pos.Y = StrToInt(ParamList[top++]) / 10.0f;
			pos.Width = StrToInt(ParamList[top++]) / 10.0f;
			pos.Height = StrToInt(ParamList[top++]) / 10.0f;
		}

		/// <summary>
		/// Writes the inverse of SetParamPosition, truncating to tenths: 12.34 becomes 123.
		/// </summary>
		public string GetParamPosition(RectangleF pos, string param) {
			string ret = param;
			ret += "," + ((int)(pos.X * 10.0f)).ToString();
			ret += "," + ((int)(pos.Y * 10.0f)).ToString();
			ret += "," + ((int)(pos.Width * 10.0f)).ToString();
			ret += "," + ((int)(pos.Height * 10.0f)).ToString();
			return ret;
		}

		/// <summary>
		/// Expects a non-empty name, as it reads the first character. A leading @ is kept when
		/// falling back to the default face. On success fs receives the first style the family
		/// supports, checking Regular, Italic, Bold and Strikeout in turn; false means even the
		/// default face could not be created.
		/// </summary>
		public bool GetSafeFontStyle(ref string FontName, ref FontStyle fs) {
			FontFamily ffam;
			if (FontName.Substring(0, 1) == "@") {
				//縦書き
				ffam = GetFontFamily(FontName.Substring(1));
				if (ffam == null) {
					FontName = "@ＭＳ 明朝";
					ffam = GetFontFamily(FontName.Substring(1));
				}
			} else {
				ffam = GetFontFamily(FontName);
				if (ffam == null) {
					FontName = "ＭＳ 明朝";
					ffam = GetFontFamily(FontName);
				}
			}

			if (ffam != null) {
				if (ffam.IsStyleAvailable(FontStyle.Regular) == true) {
					fs = FontStyle.Regular;
				} else if (ffam.IsStyleAvailable(FontStyle.Italic) == true) {
					fs = FontStyle.Italic;
				} else if (ffam.IsStyleAvailable(FontStyle.Bold) == true) {
					fs = FontStyle.Bold;
				} else if (ffam.IsStyleAvailable(FontStyle.Strikeout) == true) {
					fs = FontStyle.Strikeout;
				} else {
					fs = FontStyle.Underline;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns null instead of throwing when the family cannot be created.
		/// </summary>
		private FontFamily GetFontFamily(string FontName) {
			FontFamily ffam = null;
			try {
				ffam = new FontFamily(FontName);
			} catch {
				ffam = null;
			}
			return ffam;

		}

		public List<string> SplitLine(string AllText) {
			List<string> ret = new List<string>();
			StringReader sr = new StringReader(AllText);
			string txt;
			while ((txt = sr.ReadLine()) != null) {
				ret.Add(txt);
			}
			return ret;
		}

	}
}
