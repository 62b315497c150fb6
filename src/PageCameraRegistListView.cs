namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// カメラ登録一覧ページ
    /// </summary>
    public class PageCameraRegistListView : PageBaseView
    {
        public PageCameraRegistListView()
        {
        }
    }
}
