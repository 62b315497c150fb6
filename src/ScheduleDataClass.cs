namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// スケジュールデータ (one of the four schedules)
    /// </summary>
    public class ScheduleDataClass
    {
        /// <summary>録画曜日 (1..7; 0 is not used)</summary>
        public int[] RecordingDay = new int[8];

        /// <summary>イベント録画時間（ポスト）</summary>
        public int EventRecordingTime;

        /// <summary>プリ録画時間</summary>
        public int PreRecordingTime;

        /// <summary>定刻録画の時間帯 (two kinds of three ranges)</summary>
        public TimeRangeData[] ScheduleRecordRange = new TimeRangeData[6];

        /// <summary>イベント録画の時間帯 (two kinds of three ranges)</summary>
        public TimeRangeData[] EventRecordRange = new TimeRangeData[6];

        /// <summary>イベント録画時間帯のメール通知</summary>
        public int[] EventRecordMail = new int[6];

        /// <summary>イベント録画時間帯のアラーム出力</summary>
        public int[] EventRecordAlarm = new int[6];

        public ScheduleDataClass()
        {
            for (int i = 0; i < 6; i++)
            {
                ScheduleRecordRange[i] = new TimeRangeData();
                EventRecordRange[i] = new TimeRangeData();
            }
        }
    }
}
