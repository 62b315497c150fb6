using System;
using System.Xml;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// XMLファイル読込
    /// </summary>
    public class XmlDoc
    {
        private readonly XmlDocument _document = new XmlDocument();

        /// <summary>
        /// XMLファイルを読込む
        /// </summary>
        /// <returns>成功:true / 失敗:false (missing or unreadable file)</returns>
        public bool Load(string path)
        {
            try
            {
                _document.Load(path);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// タグの文字列を取得する
        /// </summary>
        /// <param name="xpath">タグのパス, e.g. "Color/BaseColor"</param>
        /// <param name="text">文字列 (unchanged when the tag is missing)</param>
        public void GetText(string xpath, ref string text)
        {
            XmlNode node = _document.SelectSingleNode(xpath);
            if (node != null)
            {
                text = node.InnerText;
            }
        }
    }
}
