namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 記録プロパティ (Nv3V11x). The kinds table is shared by every version class.
    /// </summary>
    public class RecPropertiesNv3V11x : RecProperties
    {
    }
}
