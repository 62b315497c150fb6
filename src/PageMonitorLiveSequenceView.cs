/*
 * Sets up the live sequence page, pairing item 881 with word ID 5200881 in LabelWordIds.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ライブシーケンスページ
    /// </summary>
    public class PageMonitorLiveSequenceView : PageBaseView
    {
        public PageMonitorLiveSequenceView()
        {
            LabelWordIds.Add(881, 5200881);  // シーケンス切替時間
        }
    }
}
