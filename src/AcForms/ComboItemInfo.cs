namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// コンボボックス項目
    /// </summary>
    public class ComboItemInfo
    {
        /// <summary>値</summary>
        public int Value { get; set; }

        /// <summary>表示文字列</summary>
        public string ValueString { get; set; }

        /// <summary>
        /// The combo box shows this text.
        /// </summary>
        public override string ToString()
        {
            return ValueString;
        }
    }
}
