namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 記録プロパティ (Nv25V10x). The kinds table is shared by every version class.
    /// </summary>
    public class RecPropertiesNv25V10x : RecProperties
    {
    }
}
