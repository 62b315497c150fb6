using System;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>時の選択肢のインデックス</summary>
    public enum HourIndex
    {
    }

    /// <summary>分の選択肢のインデックス</summary>
    public enum MinuteIndex
    {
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

        public static HourIndex ToHourIndex(int hour)
        {
            throw new NotImplementedException();
        }

        public static MinuteIndex ToMinuteIndex(int minute)
        {
            throw new NotImplementedException();
        }

        public static int ToIntHour(HourIndex index)
        {
            throw new NotImplementedException();
        }

        public static int ToIntMinute(MinuteIndex index)
        {
            throw new NotImplementedException();
        }
    }
}
