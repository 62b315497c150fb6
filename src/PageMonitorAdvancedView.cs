/*
 * Sets up the monitor detail page, pairing item 883 with word ID 5200883.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// モニタ詳細設定ページ
    /// </summary>
    public class PageMonitorAdvancedView : PageBaseView
    {
        public PageMonitorAdvancedView()
        {
            LabelWordIds.Add(883, 5200883);  // カメラタイトル表示
        }
    }
}
