using System.Linq;
using System.Net;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// テキスト属性: the length and character class that a string kind allows.
    /// </summary>
    public class TextProperty
    {
        /// <summary>最小文字数</summary>
        public int MinLength { get; set; }

        /// <summary>最大文字数</summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// 文字種: "digit" (0-9), "alnum" (A-Z, a-z, 0-9), "ascii" (printable ASCII), "host" (letters,
        /// digits, '.', '-'), "ipv4" (a dotted address, each part 0-255); empty allows any text.
        /// </summary>
        public string CharClass { get; set; } = string.Empty;

        /// <summary>
        /// 文字列チェック
        /// </summary>
        /// <param name="text">文字列</param>
        /// <returns>0: 正常 / 2: 文字数エラー / 3: 文字種エラー</returns>
        public int Check(string text)
        {
            text = text ?? string.Empty;
            if (text.Length < MinLength || text.Length > MaxLength)
            {
                return 2;
            }
            if (text.Length == 0)
            {
                return 0;
            }

            bool ok = true;
            switch (CharClass)
            {
                case "digit":
                    ok = text.All(c => c >= '0' && c <= '9');
                    break;
                case "alnum":
                    ok = text.All(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'));
                    break;
                case "ascii":
                    ok = text.All(c => c >= 0x20 && c <= 0x7E);
                    break;
                case "host":
                    ok = text.All(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '-');
                    break;
                case "ipv4":
                    IPAddress address;
                    ok = text.Split('.').Length == 4 && text.All(c => (c >= '0' && c <= '9') || c == '.') && IPAddress.TryParse(text, out address);
                    break;
            }
            return ok ? 0 : 3;
        }
    }
}
