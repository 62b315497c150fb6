namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ライブシーケンスページ
    /// </summary>
    public class PageMonitorLiveSequenceView : PageBaseView
    {
        public PageMonitorLiveSequenceView()
        {
        }
    }
}
