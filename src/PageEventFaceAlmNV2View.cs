namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 顔照合アラームページ(NV2): the face page of the versions before 1.20, for which the builder
    /// leaves out the 1.30+ rows.
    /// </summary>
    public class PageEventFaceAlmNV2View : PageEventFaceAlmView
    {
    }
}
