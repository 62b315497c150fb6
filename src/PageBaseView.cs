using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定ページの基底クラス. Lays out the rows of a PageDataDS, one line a row: the label word of
    /// the row's item, then a combo box where SelectedRange is set, a check box for a bool, a text
    /// box (limited by TextProp) for an int, a string or an address, and one such control per
    /// element for an array or a list. GetPageData returns the rows with the edited values, each of
    /// the type it came with, and refuses a number outside the row's ValueRange and a text that its
    /// TextProp does not allow. A plain page only names its rows' labels in LabelWordIds.
    /// </summary>
    public class PageBaseView : UserControl
    {
        #region 定義

        /// <summary>
        /// ページの通知イベント
        /// </summary>
        public delegate void PageBaseViewEventHandler(object sender, PropEditorNVEventArgs e);

        /// <summary>ラベルの幅</summary>
        private const int LabelWidth = 240;
        /// <summary>行の間隔</summary>
        private const int RowSpace = 8;
        /// <summary>配列の要素の行の高さ</summary>
        private const int ElementLineHeight = 28;

        #endregion

        /// <summary>ページの通知イベント</summary>
        public event PageBaseViewEventHandler PageBaseViewEvent;

        /// <summary>GetPageData のエラー文言 (empty: the controller's generic message)</summary>
        public string ErrMessage_GetPageData { get; } = string.Empty;

        /// <summary>項目ラベルの文言ID (item ID → word ID)</summary>
        protected Dictionary<int, int> LabelWordIds { get; } = new Dictionary<int, int>();

        /// <summary>表示中のデータ</summary>
        protected PageDataDS PageData { get; private set; }

        /// <summary>項目の入力コントロール (item ID → one control, or one per element)</summary>
        private readonly Dictionary<int, List<Control>> _itemControls = new Dictionary<int, List<Control>>();

        public PageBaseView()
        {
            AutoScroll = true;
            BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;
        }

        #region 表示

        /// <summary>
        /// データを表示する
        /// </summary>
        public virtual void SetPageData(PageDataDS pageData)
        {
            PageData = pageData;
            SuspendLayout();
            foreach (Control control in Controls.Cast<Control>().ToList())
            {
                control.Dispose();
            }
            _itemControls.Clear();

            int top = RowSpace;
            foreach (PageDataDS.PageDataDTRow row in pageData.PageDataDT.Rows)
            {
                Label label = new Label();
                label.Text = GetLabelText(row.ItemID);
                label.SetBounds(10, top + 3, LabelWidth - 20, 20);
                label.AutoEllipsis = true;

                List<Control> inputs = new List<Control>();
                Control field = CreateField(row, inputs);
                field.Location = new Point(LabelWidth, top);
                _itemControls[row.ItemID] = inputs;

                Controls.Add(label);
                Controls.Add(field);
                top += Math.Max(field.Height, label.Height) + RowSpace;
            }
            ResumeLayout();
        }

        /// <summary>
        /// 項目のラベル
        /// </summary>
        protected virtual string GetLabelText(int itemId)
        {
            int wordId;
            return LabelWordIds.TryGetValue(itemId, out wordId) ? SharedInstance.Wording.GetWord(wordId) : string.Empty;
        }

        /// <summary>
        /// 項目の入力欄: one control, or a panel holding one control per element
        /// </summary>
        private Control CreateField(PageDataDS.PageDataDTRow row, List<Control> inputs)
        {
            object value = row.Value;
            if (!(value is IEnumerable) || value is string || value is byte[])
            {
                Control single = CreateInput(row, value, 200);
                inputs.Add(single);
                return single;
            }

            // Placed here, line by line, so that the panel's height is known for the row below.
            Panel panel = new Panel();
            panel.Width = Math.Max(ClientSize.Width - LabelWidth - 30, 480);
            Array table = value as Array;
            int columns = (table != null && table.Rank == 2) ? table.GetLength(1) : 0;
            int index = 0;
            int x = 0;
            int y = 0;
            foreach (object element in (IEnumerable)value)
            {
                Label number = new Label();
                number.Text = (columns > 0) ? string.Format("{0}-{1}", index / columns + 1, index % columns + 1) : (index + 1).ToString();
                number.Size = new Size(number.PreferredWidth + 2, 20);
                Control input = CreateInput(row, element, 90);
                if (input is CheckBox)
                {
                    input.Size = input.PreferredSize;
                }
                inputs.Add(input);
                if (x > 0 && x + number.Width + input.Width > panel.Width)
                {
                    x = 0;
                    y += ElementLineHeight;
                }
                number.Location = new Point(x, y + 3);
                input.Location = new Point(x + number.Width, y);
                panel.Controls.Add(number);
                panel.Controls.Add(input);
                x += number.Width + input.Width + RowSpace;
                if (columns > 0 && index % columns == columns - 1)
                {
                    x = panel.Width;
                }
                index++;
            }
            panel.Height = y + ElementLineHeight;
            return panel;
        }

        /// <summary>
        /// 入力コントロール of one value
        /// </summary>
        private static Control CreateInput(PageDataDS.PageDataDTRow row, object element, int width)
        {
            if (row.SelectedRange != null)
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Width = width;
                combo.Items.AddRange(row.SelectedRange.ToArray());
                combo.SelectedItem = row.SelectedRange.FirstOrDefault(item => item.Value == ToInt(element));
                return combo;
            }
            if (element is bool)
            {
                CheckBox check = new CheckBox();
                check.AutoSize = true;
                check.Checked = (bool)element;
                return check;
            }

            TextBox text = new TextBox();
            text.Width = width;
            if (row.TextProp != null)
            {
                text.MaxLength = row.TextProp.MaxLength;
            }
            byte[] bytes = element as byte[];
            text.Text = (bytes != null) ? string.Join(".", bytes) : Convert.ToString(element, CultureInfo.InvariantCulture);
            return text;
        }

        private static int ToInt(object element)
        {
            if (element is bool)
            {
                return (bool)element ? 1 : 0;
            }
            return (element is int) ? (int)element : 0;
        }

        #endregion

        #region 入力値の取得

        /// <summary>
        /// 入力値を取得する: the rows with the values as they are edited now.
        /// </summary>
        /// <param name="pageData">入力値 (a new data set)</param>
        /// <returns>false when a text is not a value of its row (the focus is then on it)</returns>
        public virtual bool GetPageData(ref PageDataDS pageData)
        {
            pageData = new PageDataDS();
            if (PageData == null)
            {
                return true;
            }

            foreach (PageDataDS.PageDataDTRow row in PageData.PageDataDT.Rows)
            {
                object value;
                if (!ReadValue(row, _itemControls[row.ItemID], out value))
                {
                    return false;
                }
                PageDataDS.PageDataDTRow newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = row.ItemID;
                newRow.Value = value;
                pageData.PageDataDT.Rows.Add(newRow);
            }
            return true;
        }

        /// <summary>
        /// 入力値: of the same type as the row's value; the focus goes to a text that is not a value
        /// </summary>
        private bool ReadValue(PageDataDS.PageDataDTRow row, List<Control> inputs, out object value)
        {
            value = null;
            object original = row.Value;
            if (!(original is IEnumerable) || original is string || original is byte[])
            {
                if (!ReadElement(row, original, inputs[0], out value))
                {
                    FocusInput(inputs[0]);
                    return false;
                }
                return true;
            }

            List<object> elements = ((IEnumerable)original).Cast<object>().ToList();
            Array table = original as Array;
            IList list = (table != null) ? (IList)table.Clone() : (IList)Activator.CreateInstance(original.GetType());
            for (int i = 0; i < elements.Count; i++)
            {
                object element;
                if (!ReadElement(row, elements[i], inputs[i], out element))
                {
                    FocusInput(inputs[i]);
                    return false;
                }
                if (table == null)
                {
                    list.Add(element);
                }
                else if (table.Rank == 2)
                {
                    ((Array)list).SetValue(element, i / table.GetLength(1), i % table.GetLength(1));
                }
                else
                {
                    list[i] = element;
                }
            }
            value = list;
            return true;
        }

        /// <summary>
        /// 入力値 of one control: a number within the row's ValueRange, a text (but an empty one, which
        /// the model judges) that the row's TextProp allows
        /// </summary>
        private static bool ReadElement(PageDataDS.PageDataDTRow row, object original, Control input, out object value)
        {
            value = original;
            ComboBox combo = input as ComboBox;
            if (combo != null)
            {
                ComboItemInfo item = combo.SelectedItem as ComboItemInfo;
                int selected = (item != null) ? item.Value : ToInt(original);
                value = (original is bool) ? (object)(selected != 0) : selected;
                return true;
            }
            CheckBox check = input as CheckBox;
            if (check != null)
            {
                value = check.Checked;
                return true;
            }

            string text = input.Text.Trim();
            if (original is int)
            {
                int number;
                if (!int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number))
                {
                    return false;
                }
                if (row.ValueRange != null && (number < row.ValueRange[0] || number > row.ValueRange[1]))
                {
                    return false;
                }
                value = number;
                return true;
            }
            byte[] bytes = original as byte[];
            if (bytes != null)
            {
                string[] parts = text.Split('.');
                byte[] address = new byte[bytes.Length];
                if (parts.Length != bytes.Length)
                {
                    return false;
                }
                for (int i = 0; i < parts.Length; i++)
                {
                    if (!byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out address[i]))
                    {
                        return false;
                    }
                }
                value = address;
                return true;
            }
            value = input.Text;
            return input.Text.Length == 0 || row.TextProp == null || row.TextProp.Check(input.Text) == 0;
        }

        #endregion

        #region その他

        /// <summary>
        /// 項目にフォーカスを移す
        /// </summary>
        public virtual void SetFocus(int itemId)
        {
            List<Control> inputs;
            if (_itemControls.TryGetValue(itemId, out inputs) && inputs.Count > 0)
            {
                FocusInput(inputs[0]);
            }
        }

        /// <summary>
        /// 入力コントロールにフォーカスを移す: as the form's ActiveControl, which the form gives the
        /// focus back to when the controller's message box closes
        /// </summary>
        private void FocusInput(Control input)
        {
            Form form = FindForm();
            if (form != null)
            {
                form.ActiveControl = input;
            }
        }

        /// <summary>
        /// データの再作成が必要か (asked when the tab is shown; a plain page keeps its data)
        /// </summary>
        public virtual bool RemakePageData()
        {
            return false;
        }

        /// <summary>
        /// 項目の入力コントロール (one, or one per element; empty for an item not shown)
        /// </summary>
        protected List<Control> GetItemControls(int itemId)
        {
            List<Control> inputs;
            return _itemControls.TryGetValue(itemId, out inputs) ? inputs : new List<Control>();
        }

        /// <summary>
        /// 通知イベントを発行する (SetupMainView forwards it to the controller)
        /// </summary>
        protected void RaisePageBaseViewEvent(PropEditorNVEventArgs e)
        {
            if (PageBaseViewEvent != null)
            {
                PageBaseViewEvent(this, e);
            }
        }

        #endregion
    }
}
