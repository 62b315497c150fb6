namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 記録プロパティ (Nv3V10x). The kinds table is shared by every version class.
    /// </summary>
    public class RecPropertiesNv3V10x : RecProperties
    {
    }
}
