namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定一覧ページ: the recording summary items, then one line a registered camera.
    /// </summary>
    public class PageRecordingSettingListView : PageCameraGridView
    {
        public PageRecordingSettingListView()
            : base(PageRecordingSettingView.HeaderWordIds, PageRecordingSettingView.Widths, PropEditorNVMainView.EventIds.EidPAGECAMREG_OPEN_MODAL_RECORDING)
        {
            LabelWordIds.Add(9, 5410030);       // 画質
            for (int itemId = 18; itemId <= 27; itemId++)
            {
                LabelWordIds.Add(itemId, 5410013 + itemId);     // 解像度上限制限 (5410031-5410040)
            }
        }
    }
}
