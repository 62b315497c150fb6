namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 時の選択肢のインデックス: the position in an hour combo box, which lists 0 to 24 (24 = 24:00,
    /// the end of a day). It equals the stored hour.
    /// </summary>
    public enum HourIndex
    {
        Last = 24,
    }

    /// <summary>
    /// 分の選択肢のインデックス: the position in a minute combo box, which lists 0 to 59 in steps of
    /// one minute. It equals the stored minute.
    /// </summary>
    public enum MinuteIndex
    {
        Last = 59,
    }

    /// <summary>
    /// 時間帯 (start and end, each hour and minute in index form)
    /// </summary>
    public class TimeRangeData
    {
        /// <summary>時刻</summary>
        public class TimeData
        {
            public int Hour;
            public int Minute;
        }

        /// <summary>開始時刻</summary>
        public TimeData StTime = new TimeData();

        /// <summary>終了時刻</summary>
        public TimeData EdTime = new TimeData();

        /// <summary>設定値の時 → 時のインデックス</summary>
        public static HourIndex ToHourIndex(int hour)
        {
            return (HourIndex)hour;
        }

        /// <summary>設定値の分 → 分のインデックス</summary>
        public static MinuteIndex ToMinuteIndex(int minute)
        {
            return (MinuteIndex)minute;
        }

        /// <summary>時のインデックス → 設定値の時</summary>
        public static int ToIntHour(HourIndex index)
        {
            return (int)index;
        }

        /// <summary>分のインデックス → 設定値の分</summary>
        public static int ToIntMinute(MinuteIndex index)
        {
            return (int)index;
        }
    }
}
