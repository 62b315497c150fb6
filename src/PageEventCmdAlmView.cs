namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// コマンドアラームページ
    /// </summary>
    public class PageEventCmdAlmView : PageBaseView
    {
        public PageEventCmdAlmView()
        {
            LabelWordIds.Add(149, 5100010);     // アラーム
            LabelWordIds.Add(150, 5100011);     // 記録把握
            LabelWordIds.Add(153, 5100012);     // 対応カメラ (0 なし / 99 全て / カメラ)
            LabelWordIds.Add(154, 5100013);     // プリセット
            LabelWordIds.Add(155, 5100014);     // 警報端子No.
        }
    }
}
