/*
 * Fills the shared LayoutLst table once, in the static constructor, before FrmMain is first used.
 */
using System.Windows.Forms;
using System.Security.AccessControl;

namespace LordeVex
{
	/// <summary>
	/// 見積書作成ソフト
	/// </summary>
	public partial class FrmMain
	{
		static FrmMain()
		{
			// Each of the seven rows holds a relative folder, then a standard template file name
			// and a sample one.
			LayoutLst = new string[,] { 
				{ @"Mitumori\Tate",		@"標準-縦.tpf",				@"サンプル-縦.tpf"}, 
				{ @"Mitumori\Yoko",		@"標準-横.tpf",				@"サンプル-横.tpf"}, 
				{ @"jyuryou\Tate",		@"受領書標準-縦.tpf",		@"受領書サンプル-縦.tpf"}, 
				{ @"jyuryou\Yoko",		@"受領書標準-横.tpf",		@"受領書サンプル-横.tpf"}, 
				{ @"Ryousyuu\Tate",		@"領収書標準.tpf",			@"領収書サンプル.tpf"},
				{ @"GouSei\Tate",		@"合計請求書標準.tpf",			@"合計請求書サンプル.tpf"},
				{ @"GouSeiDetail\Tate",	@"合計請求書詳細標準.tpf",		@"合計請求書詳細サンプル.tpf"},
			};
		}
	}
}
