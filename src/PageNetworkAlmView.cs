using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ネットワークアラーム出力ページ: 16 destination slots, the used ones first; a slot with an
    /// address is a destination, and only those are returned.
    /// </summary>
    public class PageNetworkAlmView : PageBaseView
    {
        /// <summary>送信先の数</summary>
        private const int SlotCount = 16;
        /// <summary>送信先アドレスの項目ID</summary>
        private const int AddressItemId = 303;

        public PageNetworkAlmView()
        {
            LabelWordIds.Add(AddressItemId, 5200303);     // 送信先アドレス
            LabelWordIds.Add(304, 5200304);     // ポート
            LabelWordIds.Add(305, 5200305);     // ユーザー
            LabelWordIds.Add(306, 5200306);     // パスワード
        }

        /// <summary>
        /// データを表示する: the lists are filled up to 16 slots with the values SetRecProperties
        /// gives an unused slot.
        /// </summary>
        public override void SetPageData(PageDataDS pageData)
        {
            foreach (PageDataDS.PageDataDTRow row in pageData.PageDataDT.Rows)
            {
                IList list = (IList)row.Value;
                object empty = (row.ItemID == 305) ? 0 : (row.ItemID == 306) ? (object)33 : string.Empty;
                while (list.Count < SlotCount)
                {
                    list.Add(empty);
                }
            }
            base.SetPageData(pageData);
        }

        /// <summary>
        /// 入力値を取得する: the slots without an address are left out of every list.
        /// </summary>
        public override bool GetPageData(ref PageDataDS pageData)
        {
            if (!base.GetPageData(ref pageData))
            {
                return false;
            }
            List<PageDataDS.PageDataDTRow> rows = pageData.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().ToList();
            PageDataDS.PageDataDTRow addresses = rows.FirstOrDefault(row => row.ItemID == AddressItemId);
            if (addresses == null)
            {
                return true;
            }
            List<int> unused = ((List<string>)addresses.Value).Select((address, i) => address.Trim().Length == 0 ? i : -1).Where(i => i >= 0).Reverse().ToList();
            foreach (PageDataDS.PageDataDTRow row in rows)
            {
                foreach (int i in unused)
                {
                    ((IList)row.Value).RemoveAt(i);
                }
            }
            return true;
        }
    }
}
