using System;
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
    /// カメラ一覧ページの基底クラス (camera and recording lists and dialogs). A list page has its
    /// register/edit button, then one line a camera, then the page's plain rows as PageBaseView lays
    /// them out. A row whose ItemID is CellItemID(channel, column) is a cell of the camera lines: a list
    /// page shows every cell as text; an edit page shows a combo box (SelectedRange set), a text box
    /// (an int, or a string with TextProp; not limited in length, CheckCell judges the text) or else a
    /// label.
    /// </summary>
    public class PageCameraGridView : PageBaseView
    {
        #region 定義

        /// <summary>セルの項目IDの基点</summary>
        private const int GridItemID = 100000;
        /// <summary>登録/編集ボタンの文言</summary>
        private const int WordOpenButton = 5410002;
        /// <summary>カメラ行の高さ</summary>
        private const int LineHeight = 28;

        /// <summary>
        /// セル: its row and control; a text box's last accepted text
        /// </summary>
        private class Cell
        {
            public PageDataDS.PageDataDTRow Row;
            public Control Control;
            public string AcceptedText;
        }

        #endregion

        /// <summary>列見出しの文言ID (column 0: the camera number)</summary>
        private readonly int[] _headerWordIds;
        /// <summary>列の幅</summary>
        private readonly int[] _widths;
        /// <summary>登録/編集ボタンのイベント (null: an edit page)</summary>
        private readonly PropEditorNVMainView.EventIds? _openEvent;
        /// <summary>セル (item ID → cell)</summary>
        private readonly Dictionary<int, Cell> _cells = new Dictionary<int, Cell>();

        protected PageCameraGridView(int[] headerWordIds, int[] widths, PropEditorNVMainView.EventIds? openEvent)
        {
            _headerWordIds = headerWordIds;
            _widths = widths;
            _openEvent = openEvent;
        }

        /// <summary>
        /// セルの項目ID
        /// </summary>
        /// <param name="channel">カメラ (0-based)</param>
        /// <param name="column">列 (1 or more)</param>
        public static int CellItemID(int channel, int column)
        {
            return GridItemID + channel * 100 + column;
        }

        #region 表示

        /// <summary>
        /// データを表示する. Edits of the plain rows not yet taken are kept (the page is refreshed
        /// after its dialog's OK).
        /// </summary>
        public override void SetPageData(PageDataDS pageData)
        {
            PageDataDS edited = null;
            bool keepEdits = PageData != null && base.GetPageData(ref edited);
            PageDataDS plain = new PageDataDS();
            List<PageDataDS.PageDataDTRow> cells = new List<PageDataDS.PageDataDTRow>();
            foreach (PageDataDS.PageDataDTRow row in pageData.PageDataDT.Rows)
            {
                if (row.ItemID >= GridItemID)
                {
                    cells.Add(row);
                    continue;
                }
                PageDataDS.PageDataDTRow copy = plain.PageDataDT.NewPageDataDTRow();
                copy.ItemID = row.ItemID;
                copy.Value = keepEdits ? edited.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().First(old => old.ItemID == row.ItemID).Value : row.Value;
                copy.SelectedRange = row.SelectedRange;
                copy.TextProp = row.TextProp;
                plain.PageDataDT.Rows.Add(copy);
            }
            base.SetPageData(plain);

            SuspendLayout();
            _cells.Clear();
            List<Control> plainControls = Controls.Cast<Control>().ToList();
            int top = 8;
            if (_openEvent != null)
            {
                Button open = new Button();
                open.Text = SharedInstance.Wording.GetWord(WordOpenButton);
                open.SetBounds(10, top, 180, 26);
                open.Click += (sender, e) => RaisePageBaseViewEvent(new PropEditorNVEventArgs { EventID = (int)_openEvent.Value });
                Controls.Add(open);
                top += 34;
            }

            int[] lefts = new int[_widths.Length];
            for (int column = 0; column < _widths.Length; column++)
            {
                lefts[column] = (column == 0) ? 10 : lefts[column - 1] + _widths[column - 1] + 6;
                AddLabel(SharedInstance.Wording.GetWord(_headerWordIds[column]), lefts[column], top, _widths[column]);
            }
            foreach (var line in cells.GroupBy(row => (row.ItemID - GridItemID) / 100))
            {
                top += LineHeight;
                AddLabel((line.Key + 1).ToString(), lefts[0], top + 3, _widths[0]);
                foreach (PageDataDS.PageDataDTRow row in line)
                {
                    int column = (row.ItemID - GridItemID) % 100;
                    Cell cell = new Cell { Row = row };
                    cell.Control = CreateCell(cell, line.Key, column);
                    cell.Control.Location = new Point(lefts[column], (cell.Control is Label) ? top + 3 : top);
                    cell.Control.Width = _widths[column];
                    Controls.Add(cell.Control);
                    _cells[row.ItemID] = cell;
                }
            }
            foreach (Control control in plainControls)
            {
                control.Top += top + LineHeight;
            }
            ResumeLayout();
        }

        /// <summary>
        /// セルのコントロール
        /// </summary>
        private Control CreateCell(Cell cell, int channel, int column)
        {
            PageDataDS.PageDataDTRow row = cell.Row;
            List<ComboItemInfo> items = row.SelectedRange;
            ComboItemInfo selected = (items == null) ? null : items.FirstOrDefault(item => Equals(item.Value, row.Value));
            if (items != null && _openEvent == null)
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Items.AddRange(items.ToArray());
                combo.SelectedItem = selected;
                combo.SelectedIndexChanged += (sender, e) => OnCellChanged(channel, column);
                return combo;
            }
            if (_openEvent == null && (row.Value is int || row.TextProp != null))
            {
                TextBox text = new TextBox();
                text.Text = cell.AcceptedText = Convert.ToString(row.Value, CultureInfo.InvariantCulture);
                text.Validating += (sender, e) =>
                {
                    if (text.Text != cell.AcceptedText && !CheckCell(channel, column, text.Text))
                    {
                        text.Text = cell.AcceptedText;
                    }
                    cell.AcceptedText = text.Text;
                };
                return text;
            }
            Label label = new Label();
            label.AutoEllipsis = true;
            label.Text = (selected != null) ? selected.ValueString : (items != null) ? string.Empty : Convert.ToString(row.Value, CultureInfo.InvariantCulture);
            return label;
        }

        private void AddLabel(string text, int left, int top, int width)
        {
            Label label = new Label();
            label.AutoEllipsis = true;
            label.Text = text;
            label.SetBounds(left, top, width, 20);
            Controls.Add(label);
        }

        #endregion

        #region セルの操作

        /// <summary>
        /// 選択肢の変更 of an edit page's combo box
        /// </summary>
        protected virtual void OnCellChanged(int channel, int column)
        {
        }

        /// <summary>
        /// 入力チェック of a text box left with a changed text
        /// </summary>
        /// <returns>false: the previous text is restored</returns>
        protected virtual bool CheckCell(int channel, int column, string text)
        {
            return true;
        }

        /// <summary>
        /// 表示中のカメラ (0-based, in order)
        /// </summary>
        protected List<int> GetChannels()
        {
            return _cells.Keys.Select(itemId => (itemId - GridItemID) / 100).Distinct().OrderBy(channel => channel).ToList();
        }

        /// <summary>
        /// セルのコントロール
        /// </summary>
        protected Control GetCell(int channel, int column)
        {
            return _cells[CellItemID(channel, column)].Control;
        }

        /// <summary>
        /// セルの入力値: a combo box's choice, a text box's text or number (a text that is no number
        /// gives the value shown first), a label's value
        /// </summary>
        protected object GetCellValue(int channel, int column)
        {
            Cell cell = _cells[CellItemID(channel, column)];
            ComboItemInfo item = (cell.Control is ComboBox) ? ((ComboBox)cell.Control).SelectedItem as ComboItemInfo : null;
            int number;
            if (item != null)
            {
                return item.Value;
            }
            if (cell.Control is TextBox && cell.Row.Value is int)
            {
                return int.TryParse(cell.Control.Text, NumberStyles.None, CultureInfo.InvariantCulture, out number) ? number : cell.Row.Value;
            }
            return (cell.Control is TextBox) ? cell.Control.Text : cell.Row.Value;
        }

        /// <summary>
        /// 選択肢の入替え: the value chosen stays if it is offered, else the highest one below it,
        /// else the first.
        /// </summary>
        protected void ReplaceChoices(int channel, int column, List<ComboItemInfo> items)
        {
            ComboBox combo = (ComboBox)GetCell(channel, column);
            int current = (int)GetCellValue(channel, column);
            combo.Items.Clear();
            combo.Items.AddRange(items.ToArray());
            combo.SelectedItem = items.FirstOrDefault(item => item.Value == current) ?? items.LastOrDefault(item => item.Value < current) ?? items.FirstOrDefault();
        }

        #endregion
    }
}
