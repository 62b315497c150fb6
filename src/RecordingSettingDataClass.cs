using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定の値と文言: resolution codes, rates (ips × 100), qualities and audio choices,
    /// each with its word ID.
    /// </summary>
    public static class RecordingSettingDataClass
    {
        /// <summary>解像度コード → 文言ID (the word's text is t_capacity.resolution)</summary>
        private static readonly Dictionary<int, int> ResolutionWords = new Dictionary<int, int>
        {
            { 1, 5400101 },     // 320x240
            { 2, 5400102 },     // 640x480
            { 3, 5400103 },     // 1280x720
            { 4, 5400104 },     // 1920x1080
        };

        /// <summary>コマ数 → 文言ID</summary>
        private static readonly Dictionary<int, int> RateWords = new Dictionary<int, int>
        {
            { 100, 5400201 },   // 1ips
            { 300, 5400202 },   // 3ips
            { 500, 5400203 },   // 5ips
            { 1000, 5400204 },  // 10ips
            { 1500, 5400205 },  // 15ips
            { 3000, 5400206 },  // 30ips
            { 6000, 5400207 },  // 60ips
        };

        /// <summary>画質 (MJPEG: normal, fine, super fine / H.264: low, middle, high)</summary>
        private static readonly int[] QualityValues = { 1, 2, 3 };
        private const int QualityWordMJPEG = 5400300;
        private const int QualityWordH264 = 5400310;

        /// <summary>音声の文言ID: this one is "none", + n is "camera n"</summary>
        private const int AudioWordBase = 5400400;

        /// <summary>
        /// 対応解像度の判定
        /// </summary>
        /// <param name="defaultResol">既定解像度</param>
        /// <param name="supported">対応解像度 ("1,2,3")</param>
        /// <param name="fallback">the first supported resolution (unchanged when none)</param>
        /// <returns>true: the default is supported</returns>
        public static bool IsSupportedResolution(int defaultResol, string supported, ref int fallback)
        {
            List<int> codes = ParseResolutions(supported);
            if (codes.Count > 0)
            {
                fallback = codes[0];
            }
            return codes.Contains(defaultResol);
        }

        /// <summary>
        /// 解像度の文言ID (0 for an unknown code)
        /// </summary>
        public static int GetWordID_Resolution(int resolution)
        {
            int wordId;
            return ResolutionWords.TryGetValue(resolution, out wordId) ? wordId : 0;
        }

        /// <summary>
        /// 対応解像度の選択肢 (resolution, word ID), in the order of the list
        /// </summary>
        public static List<KeyValuePair<int, int>> ConvertResolution(string supported)
        {
            return ParseResolutions(supported).Select(code => new KeyValuePair<int, int>(code, GetWordID_Resolution(code))).ToList();
        }

        /// <summary>
        /// コマ数の選択肢 (rate, word ID): every rate up to the model's maximum
        /// </summary>
        public static List<KeyValuePair<int, int>> ConvertRate(int supportRate)
        {
            return RateWords.Where(rate => rate.Key <= supportRate).ToList();
        }

        /// <summary>
        /// 画質の選択肢 (quality, word ID) of a compression
        /// </summary>
        public static List<KeyValuePair<int, int>> ConvertQuality(string compMode)
        {
            int baseWord = (compMode == Define.CompressString_MJPEG) ? QualityWordMJPEG : QualityWordH264;
            return QualityValues.Select(quality => new KeyValuePair<int, int>(quality, baseWord + quality)).ToList();
        }

        /// <summary>
        /// コマ数の文言ID (0 for an unknown rate)
        /// </summary>
        public static int GetWordID_Rate(int rate)
        {
            int wordId;
            return RateWords.TryGetValue(rate, out wordId) ? wordId : 0;
        }

        /// <summary>
        /// 音声の文言ID: 0 is none, n the microphone of camera n
        /// </summary>
        public static int GetWordID_Audio(int audio)
        {
            return AudioWordBase + audio;
        }

        /// <summary>
        /// マイク音声の文言ID: the microphone of camera n (1-based)
        /// </summary>
        public static int GetWordID_MicroAudio(int camera)
        {
            return AudioWordBase + camera;
        }

        /// <summary>
        /// 対応解像度の解析 ("1,2,3" → 1, 2, 3)
        /// </summary>
        private static List<int> ParseResolutions(string supported)
        {
            var codes = new List<int>();
            foreach (string code in (supported ?? string.Empty).Split(','))
            {
                int value;
                if (int.TryParse(code.Trim(), out value))
                {
                    codes.Add(value);
                }
            }
            return codes;
        }
    }
}
