using System.Collections.Generic;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the administrator of the save's registration.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        public List<string> UserAdminGet(RecProperties recProp)
        {
            return new List<string> { string.Empty, string.Empty };
        }

        public void UserAdminSet(RecProperties recProp, List<string> adminInfo)
        {
        }

        public List<string> UserListCreate(RecProperties recProp)
        {
            return new List<string>();
        }

        public List<TextProperty> UserAdminTextProp(RecProperties recProp)
        {
            return new List<TextProperty> { new TextProperty(), new TextProperty() };
        }
    }
}
