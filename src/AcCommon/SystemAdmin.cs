/*
 * Declares the destination regions as a nested enum; SharedInstance keeps the current one, JAPAN
 * by default.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// システム管理
    /// </summary>
    public class SystemAdmin
    {
        /// <summary>
        /// 仕向先
        /// </summary>
        public enum CountryDestinationTypes
        {
            JAPAN,
            PAL,
            US,
            China,
            NA,
        }
    }
}
