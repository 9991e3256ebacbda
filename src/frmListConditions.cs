/*
 * Adds a document-type choice to the shared customer and period dialog. SetFields and GetFields
 * call the base first, then move nType to and from the radio buttons.
 */
using System;

namespace LordeVex
{
    /// <summary>
    /// 一覧印刷条件。取引先と期間は合計請求書の条件 (FormGouseiConditiions) と同じで、種類を加える。
    /// </summary>
    public partial class frmListConditions : FormGouseiConditiions
    {
        public int nType;               // 1: 請求書 それ以外: 見積書

        public frmListConditions()
        {
            InitializeComponent();
        }

        protected override void SetFields()
        {
            base.SetFields();
            rdoSeikyu.Checked = (nType == 1);
            rdoMitumori.Checked = (nType != 1);
        }

        protected override void GetFields()
        {
            base.GetFields();
            // Any value other than 1 comes back as 2.
            nType = rdoSeikyu.Checked ? 1 : 2;
        }
    }
}
