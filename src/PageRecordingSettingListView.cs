namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定一覧ページ
    /// </summary>
    public class PageRecordingSettingListView : PageBaseView
    {
        public PageRecordingSettingListView()
        {
        }
    }
}
