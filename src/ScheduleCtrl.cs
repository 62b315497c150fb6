using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// スケジュールページ: one schedule (the one row of item 57 ... 60, Value = ScheduleDataClass) in its
    /// own layout: the recording days, the event (post) and pre-recording times, and for each of the two
    /// timers three scheduled-recording ranges and three event-recording ranges (the latter with their
    /// mail and alarm settings). The four schedule tabs share this type; it keeps the base's
    /// RemakePageData (false).
    /// </summary>
    public class ScheduleCtrl : PageBaseView
    {
        #region 定義

        /// <summary>イベント録画時間の範囲 (s; as the kinds table)</summary>
        private const int PostTimeMin = 1, PostTimeMax = 600;
        /// <summary>プリ録画時間の範囲 (s; as the kinds table)</summary>
        private const int PreTimeMin = 0, PreTimeMax = 30;
        /// <summary>文言ID: 録画曜日, ポスト, プリ, the four range groups, 時間帯1, メール, アラーム, 日曜</summary>
        private const int WordDays = 5300001, WordPostTime = 5300002, WordPreTime = 5300003, WordGroup = 5300004,
            WordRange = 5300008, WordMail = 5300011, WordAlarm = 5300012, WordSunday = 5300021;
        /// <summary>行の高さ</summary>
        private const int LineHeight = 28;

        #endregion

        /// <summary>録画曜日 (Sunday first; RecordingDay 1 ... 7)</summary>
        private readonly CheckBox[] _days = new CheckBox[7];
        private readonly NumericUpDown _postTime;
        private readonly NumericUpDown _preTime;
        /// <summary>時間帯 (0-5 scheduled, 6-11 event ranges) × (start hour, start minute, end hour, end minute)</summary>
        private readonly ComboBox[,] _ranges = new ComboBox[12, 4];
        private readonly CheckBox[] _mail = new CheckBox[6];
        private readonly CheckBox[] _alarm = new CheckBox[6];
        /// <summary>表示中の項目ID (57 ... 60)</summary>
        private int _itemId;

        public ScheduleCtrl()
        {
            Add(new Label(), WordDays, 10, 12, 220);
            for (int day = 0; day < 7; day++)
            {
                _days[day] = Add(new CheckBox(), WordSunday + day, 240 + day * 64, 8, 62);
            }
            Add(new Label(), WordPostTime, 10, 12 + LineHeight, 220);
            _postTime = Add(new NumericUpDown { Minimum = PostTimeMin, Maximum = PostTimeMax }, 0, 240, 8 + LineHeight, 70);
            Add(new Label(), WordPreTime, 10, 12 + LineHeight * 2, 220);
            _preTime = Add(new NumericUpDown { Minimum = PreTimeMin, Maximum = PreTimeMax }, 0, 240, 8 + LineHeight * 2, 70);

            string[] hours = Enumerable.Range(0, (int)HourIndex.Last + 1).Select(hour => hour.ToString("00")).ToArray();
            string[] minutes = Enumerable.Range(0, (int)MinuteIndex.Last + 1).Select(minute => minute.ToString("00")).ToArray();
            // Groups: scheduled timer 1, 2 (left column), event timer 1, 2 (right column).
            for (int group = 0; group < 4; group++)
            {
                int left = 10 + (group / 2) * 320;
                int top = 20 + LineHeight * (3 + (group % 2) * 4);
                Add(new Label(), WordGroup + group, left, top, 320);
                for (int i = 0; i < 3; i++)
                {
                    int range = group * 3 + i;
                    int y = top + LineHeight * (i + 1) - 4;
                    Add(new Label(), WordRange + i, left + 10, y + 4, 60);
                    for (int part = 0; part < 4; part++)
                    {
                        ComboBox combo = Add(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 0, left + 72 + part * 58, y, 46);
                        combo.Items.AddRange((part % 2 == 0) ? hours : minutes);
                        _ranges[range, part] = combo;
                        if (part != 3)
                        {
                            Add(new Label { Text = (part == 1) ? "-" : ":" }, 0, left + 119 + part * 58, y + 4, 10);
                        }
                    }
                    if (range >= 6)
                    {
                        _mail[range - 6] = Add(new CheckBox(), WordMail, left + 305, y - 2, 65);
                        _alarm[range - 6] = Add(new CheckBox(), WordAlarm, left + 370, y - 2, 65);
                    }
                }
            }
        }

        /// <summary>
        /// コントロールを配置する (text: a word ID, 0 = none)
        /// </summary>
        private T Add<T>(T control, int wordId, int x, int y, int width) where T : Control
        {
            if (wordId != 0)
            {
                control.Text = SharedInstance.Wording.GetWord(wordId);
            }
            control.SetBounds(x, y, width, control.Height);
            Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 時間帯 of a range (0-5 scheduled, 6-11 event)
        /// </summary>
        private static TimeRangeData GetRange(ScheduleDataClass data, int range)
        {
            return (range < 6) ? data.ScheduleRecordRange[range] : data.EventRecordRange[range - 6];
        }

        #region 表示・入力値の取得

        /// <summary>
        /// データを表示する: the schedule of the row
        /// </summary>
        public override void SetPageData(PageDataDS pageData)
        {
            PageDataDS.PageDataDTRow row = (PageDataDS.PageDataDTRow)pageData.PageDataDT.Rows[0];
            ScheduleDataClass data = (ScheduleDataClass)row.Value;
            _itemId = row.ItemID;
            for (int day = 0; day < 7; day++)
            {
                _days[day].Checked = data.RecordingDay[day + 1] != 0;
            }
            _postTime.Value = data.EventRecordingTime;
            _preTime.Value = data.PreRecordingTime;
            for (int range = 0; range < 12; range++)
            {
                TimeRangeData time = GetRange(data, range);
                _ranges[range, 0].SelectedIndex = time.StTime.Hour;
                _ranges[range, 1].SelectedIndex = time.StTime.Minute;
                _ranges[range, 2].SelectedIndex = time.EdTime.Hour;
                _ranges[range, 3].SelectedIndex = time.EdTime.Minute;
            }
            for (int i = 0; i < 6; i++)
            {
                _mail[i].Checked = data.EventRecordMail[i] != 0;
                _alarm[i].Checked = data.EventRecordAlarm[i] != 0;
            }
        }

        /// <summary>
        /// 入力値を取得する: the row with the edited schedule
        /// </summary>
        public override bool GetPageData(ref PageDataDS pageData)
        {
            ScheduleDataClass data = new ScheduleDataClass();
            for (int day = 0; day < 7; day++)
            {
                data.RecordingDay[day + 1] = _days[day].Checked ? 1 : 0;
            }
            data.EventRecordingTime = (int)_postTime.Value;
            data.PreRecordingTime = (int)_preTime.Value;
            for (int range = 0; range < 12; range++)
            {
                TimeRangeData time = GetRange(data, range);
                time.StTime.Hour = _ranges[range, 0].SelectedIndex;
                time.StTime.Minute = _ranges[range, 1].SelectedIndex;
                time.EdTime.Hour = _ranges[range, 2].SelectedIndex;
                time.EdTime.Minute = _ranges[range, 3].SelectedIndex;
            }
            for (int i = 0; i < 6; i++)
            {
                data.EventRecordMail[i] = _mail[i].Checked ? 1 : 0;
                data.EventRecordAlarm[i] = _alarm[i].Checked ? 1 : 0;
            }

            pageData = new PageDataDS();
            PageDataDS.PageDataDTRow row = pageData.PageDataDT.NewPageDataDTRow();
            row.ItemID = _itemId;
            row.Value = data;
            pageData.PageDataDT.Rows.Add(row);
            return true;
        }

        #endregion
    }
}
