using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定編集機能の処理を管理するクラス（バージョン 1.20 以上）: the V10x menus with this firmware's
    /// face matching alarm page.
    /// </summary>
    public class PropEditorNVMainControllerV12x : PropEditorNVMainControllerV10x
    {
        public PropEditorNVMainControllerV12x(Define.NvRecType recType, Define.NvRecVersion recVersion, Define.ActionMode actionMode, int colorMode)
            : base(recType, recVersion, actionMode, colorMode)
        {
        }

        /// <summary>
        /// 顔照合アラームのページ
        /// </summary>
        protected override TabPageID FaceAlmPageID
        {
            get { return TabPageID.PageEventFaceAlmView; }
        }
    }
}
