/*
 * Shows the registered cameras read-only, one line a camera in six columns, with a button that
 * raises EidPAGECAMREG_OPEN_MODAL.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// カメラ登録一覧ページ
    /// </summary>
    public class PageCameraRegistListView : PageCameraGridView
    {
        public PageCameraRegistListView()
            : base(new[] { 2000129, 5410010, 5410011, 5410013, 5410014, 5410016 }, new[] { 80, 140, 90, 130, 130, 80 }, PropEditorNVMainView.EventIds.EidPAGECAMREG_OPEN_MODAL)
        {
        }
    }
}
