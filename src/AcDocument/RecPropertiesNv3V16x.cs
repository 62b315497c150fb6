namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 記録プロパティ (Nv3V16x). The kinds table is shared by every version class.
    /// </summary>
    public class RecPropertiesNv3V16x : RecProperties
    {
    }
}
