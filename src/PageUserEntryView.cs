namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ユーザー登録ページ
    /// </summary>
    public class PageUserEntryView : PageBaseView
    {
        public PageUserEntryView()
        {
            int[] items =
            {
                233, 235, 236, 237,                                 // ユーザー名2, パスワード2, ユーザー名3, パスワード3
                240, 241, 242, 243, 244, 245, 246, 247, 248, 249, 250, 251, // ユーザー4-7: 名前, レベル, 優先度
                256, 257, 258, 259, 260, 261, 262, 263,             // ニックネーム1-8
                266, 267,                                           // コメント表示位置X, Y
            };
            foreach (int item in items)
            {
                LabelWordIds.Add(item, 5200000 + item);
            }
        }
    }
}
