/*
 * Sets up the sub monitor page, pairing item 882 with word ID 5200882.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// サブモニタページ
    /// </summary>
    public class PageMonitorSubMonitorView : PageBaseView
    {
        public PageMonitorSubMonitorView()
        {
            LabelWordIds.Add(882, 5200882);  // サブモニター出力
        }
    }
}
