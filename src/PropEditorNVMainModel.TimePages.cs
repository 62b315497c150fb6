using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the data builders of the Time tabs, and the row helpers that the
    /// builders use.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// 項目行を追加する
        /// </summary>
        /// <param name="pageDataDS">ページデータDS</param>
        /// <param name="itemId">項目ID (the case of SetRecProperties that reads the row)</param>
        /// <returns>追加した行</returns>
        private PageDataDS.PageDataDTRow AddPageDataRow(PageDataDS pageDataDS, int itemId)
        {
            PageDataDS.PageDataDTRow row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = itemId;
            pageDataDS.PageDataDT.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// 数値の範囲用データ生成処理: the kind's min and max, for the page's check of a number row
        /// </summary>
        /// <param name="_iProp">項目Index</param>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="recProp">レコーダプロパティ</param>
        private void MakeValueRange(int _iProp, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            int[] range = null;
            recProp.GetValueRange(_iProp, ref range);
            row.ValueRange = range;
        }

        /// <summary>
        /// 時刻表示形式ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageTimeDispView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(20, AddPageDataRow(pageDataDS, 2), recProp, false);      // 日付表示形式
            MakeComboData(22, AddPageDataRow(pageDataDS, 3), recProp, false);      // 時刻表示形式
            MakeComboData(441, AddPageDataRow(pageDataDS, 5), recProp, false);     // タイムゾーン
            return pageDataDS;
        }

        /// <summary>
        /// サマータイムページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageTimeSummerView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeCheckBoxData(483, AddPageDataRow(pageDataDS, 6), recProp, true);   // サマータイム
            return pageDataDS;
        }

        /// <summary>
        /// 言語設定ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageLanguageView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(461, AddPageDataRow(pageDataDS, 40), recProp, false);    // 言語
            return pageDataDS;
        }
    }
}
