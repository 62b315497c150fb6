namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// スケジュールページ
    /// </summary>
    public class ScheduleCtrl : PageBaseView
    {
        public ScheduleCtrl()
        {
        }
    }
}
