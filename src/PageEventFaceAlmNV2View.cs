namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 顔照合アラームページ(NV2)
    /// </summary>
    public class PageEventFaceAlmNV2View : PageBaseView
    {
        public PageEventFaceAlmNV2View()
        {
        }
    }
}
