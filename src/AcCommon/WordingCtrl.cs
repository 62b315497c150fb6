using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 文言コントロール
    /// </summary>
    public class WordingCtrl
    {
        /// <summary>文言 (word ID → text)</summary>
        private readonly Dictionary<int, string> _words = new Dictionary<int, string>();

        /// <summary>
        /// 文言ファイルを読込む. Each line is "id,text-of-language-0,text-of-language-1,...";
        /// a "\n" in a text is a line break. Later files override earlier ones.
        /// </summary>
        /// <param name="langId">言語ID</param>
        /// <param name="files">文言ファイル</param>
        public void LoadFile(int langId, string[] files)
        {
            foreach (string file in files)
            {
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    string[] cols = line.Split(',');
                    int id;
                    if (cols.Length < 2 || !int.TryParse(cols[0], out id))
                    {
                        continue;
                    }
                    string text = (langId + 1 < cols.Length) ? cols[langId + 1] : cols[1];
                    _words[id] = text.Replace("\\n", "\n");
                }
            }
        }

        /// <summary>
        /// 文言を取得
        /// </summary>
        /// <param name="wordID">文言番号</param>
        /// <returns>文言 (empty for an unknown ID)</returns>
        public string GetWord(int wordID)
        {
            string text;
            return _words.TryGetValue(wordID, out text) ? text : string.Empty;
        }
    }
}
