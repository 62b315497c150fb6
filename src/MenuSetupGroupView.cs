/*
 * Builds a vertical column of flat menu buttons from a word list and highlights one of them.
 * SetMenuWord creates a button per word, tags it with its index, forwards its click to
 * ClickMenuEvent and highlights index 0. A subscriber can read the chosen index from the sender's
 * Tag. The highlight moves only when ChangeMenuBtnColor is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 左側メニュー: one button per menu; a click raises ClickMenuEvent with the button as sender
    /// and the menu index in its Tag.
    /// </summary>
    public class MenuSetupGroupView : UserControl
    {
        private readonly FlowLayoutPanel _buttonPanel = new FlowLayoutPanel();
        private readonly List<Button> _buttons = new List<Button>();

        /// <summary>メニュー選択イベント</summary>
        public event EventHandler ClickMenuEvent;

        public MenuSetupGroupView()
        {
            BackColor = Properties.Settings.Default.ConfigArea_Menu_BackColor;
            _buttonPanel.Dock = DockStyle.Fill;
            _buttonPanel.FlowDirection = FlowDirection.TopDown;
            _buttonPanel.WrapContents = false;
            _buttonPanel.Padding = new Padding(6);
            Controls.Add(_buttonPanel);
        }

        /// <summary>
        /// メニューの文言を設定し、ボタンを作る (the first menu is selected)
        /// </summary>
        public void SetMenuWord(List<string> words)
        {
            // Buttons are only ever added, so a second call to SetMenuWord leaves both sets in the
            // panel and in _buttons.
            for (int i = 0; i < words.Count; i++)
            {
                Button button = new Button();
                button.Text = words[i];
                button.Tag = i;
                button.Width = 168;
                button.Height = 40;
                button.FlatStyle = FlatStyle.Flat;
                // The event is read at click time, so handlers subscribed after the buttons were
                // made still run.
                button.Click += (sender, e) => ClickMenuEvent?.Invoke(sender, e);
                _buttons.Add(button);
                _buttonPanel.Controls.Add(button);
            }
            ChangeMenuBtnColor(0);
        }

        /// <summary>
        /// 選択中のメニューの色を変える
        /// </summary>
        /// <param name="index">選択中のメニュー</param>
        public void ChangeMenuBtnColor(int index)
        {
            foreach (Button button in _buttons)
            {
                // An index that no button carries, such as -1, leaves every button in the
                // unselected color.
                button.BackColor = ((int)button.Tag == index) ? Properties.Settings.Default.ConfigArea_Menu_Sel_BackColor : Properties.Settings.Default.ConfigArea_Menu_NotSel_BackColor;
            }
        }
    }
}
