namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 顔照合アラームページ
    /// </summary>
    public class PageEventFaceAlmView : PageBaseView
    {
        public PageEventFaceAlmView()
        {
        }
    }
}
