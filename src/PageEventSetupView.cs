using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 検知設定ページ: turning on a per-channel face setting asks the controller to check the
    /// channel's camera, and is undone when the check fails.
    /// </summary>
    public class PageEventSetupView : PageBaseView
    {
        public PageEventSetupView()
        {
            LabelWordIds.Add(120, 5100001);     // アラーム出力時間
            LabelWordIds.Add(121, 5100002);     // ブザー
            LabelWordIds.Add(122, 5100003);     // 自動復帰
            LabelWordIds.Add(123, 5100004);     // メッセージ表示
            LabelWordIds.Add(156, 5100005);     // アラーム出力モード
            LabelWordIds.Add(157, 5100006);     // ベストショット条件
            LabelWordIds.Add(158, 5100007);     // Uni-S連動設定
        }

        /// <summary>
        /// データを表示する
        /// </summary>
        public override void SetPageData(PageDataDS pageData)
        {
            base.SetPageData(pageData);
            AddCheck(156, PropEditorNVMainView.EventIds.EidPAGEEVNET_ALARM_OUTPUT_MODE_CHANGED);
            AddCheck(157, PropEditorNVMainView.EventIds.EidPAGEEVNET_BEST_SHOT_COND_CHANGED);
            AddCheck(158, PropEditorNVMainView.EventIds.EidPAGEEVNET_EIDUNIS_CHANGED);
        }

        /// <summary>
        /// チャンネル毎のチェック: ResultInt = the channel; a refusal (ResultBool false) clears the box again.
        /// </summary>
        private void AddCheck(int itemId, PropEditorNVMainView.EventIds eventId)
        {
            int channel = 0;
            foreach (CheckBox check in GetItemControls(itemId))
            {
                int ch = channel++;
                check.CheckedChanged += (sender, e) =>
                {
                    if (check.Checked)
                    {
                        PropEditorNVEventArgs args = new PropEditorNVEventArgs { EventID = (int)eventId, ResultInt = ch };
                        RaisePageBaseViewEvent(args);
                        check.Checked = args.ResultBool;
                    }
                };
            }
        }
    }
}
