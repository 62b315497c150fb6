/*
 * Pairs the face matching alarm page's item IDs with label word IDs in the inherited LabelWordIds;
 * PageEventFaceAlmNV2View inherits this table as it is.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 顔照合アラームページ
    /// </summary>
    public class PageEventFaceAlmView : PageBaseView
    {
        public PageEventFaceAlmView()
        {
            // Word IDs 5100010, 5100011 and 5100014 also label the command alarm page's rows 149,
            // 150 and 155.
            LabelWordIds.Add(159, 5100010);     // アラーム
            LabelWordIds.Add(160, 5100011);     // 記録把握
            LabelWordIds.Add(161, 5100018);     // 入退室テスト用カメラ (1.30+)
            LabelWordIds.Add(162, 5100019);     // 入退室テスト用入力 (1.30+)
            LabelWordIds.Add(163, 5100016);     // 入力端子選択
            LabelWordIds.Add(164, 5100017);     // 警報端子選択
            LabelWordIds.Add(165, 5100014);     // 警報端子No.
        }
    }
}
