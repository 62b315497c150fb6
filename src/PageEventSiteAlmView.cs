namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// カメラサイトアラームページ
    /// </summary>
    public class PageEventSiteAlmView : PageBaseView
    {
        public PageEventSiteAlmView()
        {
            LabelWordIds.Add(141, 5100010);     // アラーム
            LabelWordIds.Add(142, 5100011);     // 記録把握
            LabelWordIds.Add(145, 5100012);     // 対応カメラ (0 なし / 99 全て / カメラ)
            LabelWordIds.Add(146, 5100013);     // プリセット
            LabelWordIds.Add(147, 5100014);     // 警報端子No.
        }
    }
}
