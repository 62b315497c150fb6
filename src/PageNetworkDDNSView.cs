/*
 * Sets up the DDNS page, pairing item 276 with word ID 5200276.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// DDNSページ
    /// </summary>
    public class PageNetworkDDNSView : PageBaseView
    {
        public PageNetworkDDNSView()
        {
            LabelWordIds.Add(276, 5200276);  // DDNSサーバー
        }
    }
}
