namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ターミナルアラームページ
    /// </summary>
    public class PageEventTrmAlmView : PageBaseView
    {
        public PageEventTrmAlmView()
        {
            LabelWordIds.Add(132, 5100010);     // アラーム
            LabelWordIds.Add(133, 5100011);     // 記録把握
            LabelWordIds.Add(136, 5100012);     // 対応カメラ (0 なし / 99 全て / カメラ)
            LabelWordIds.Add(137, 5100013);     // プリセット
            LabelWordIds.Add(138, 5100014);     // 警報端子No.
            LabelWordIds.Add(139, 5100015);     // 入力端子No.
        }
    }
}
