/*
 * Holds every kind's values for one recorder settings file, keyed by kind number and flattened
 * over the kind's dimensions. InitFuncs must run first: it loads the kinds table once into a
 * static dictionary and fills each kind with its default or an empty value. The GetValue and
 * SetValue overloads go through Position, which turns per-dimension indexes into a flat offset,
 * and ConvertTo, which coerces between int and bool and copies byte arrays on the way in and out.
 * The check and choice methods read the same table for the editing pages, and GetKinds, GetValues
 * and SetValues give whole-kind access.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 記録プロパティ: every kind's values of one recorder settings file. The kinds, their types,
    /// dimensions, defaults, ranges and choices come from the kinds table RecProperties.csv in
    /// SharedInstance.DataPath, which is read once and shared by every version class.
    /// </summary>
    public class RecProperties
    {
        #region 定義

        /// <summary>種別テーブルのファイル名</summary>
        public const string KindTableFileName = "RecProperties.csv";

        /// <summary>本体IPアドレスの種別</summary>
        private const int KindOwnIpAddress = 651;

        /// <summary>
        /// 種別テーブルの一行: kind,type,dims,default,min,max,choices-or-character-class
        /// </summary>
        private class KindInfo
        {
            /// <summary>int, bool, string or bytes</summary>
            public string Type;
            /// <summary>各次元の要素数 (empty for a single value)</summary>
            public int[] Dims;
            /// <summary>
            /// Default in text form: a number, text accepted by bool.TryParse, the string itself,
            /// or dotted decimal bytes; InitFuncs uses it only when setDefault is true.
            /// </summary>
            public string Default;
            /// <summary>An int's range; a string's or bytes' length</summary>
            public int Min;
            /// <summary>
            /// For a bytes kind with an empty default, MakeValue allocates an array of Max zero
            /// bytes.
            /// </summary>
            public int Max;
            /// <summary>選択肢 (value, word ID)</summary>
            public List<KeyValuePair<int, int>> Options = new List<KeyValuePair<int, int>>();
            /// <summary>
            /// Set only when column 6 has no ':'; it becomes TextProperty.CharClass, so an empty
            /// column allows any characters.
            /// </summary>
            public string CharClass = string.Empty;
        }

        /// <summary>種別テーブル</summary>
        private static Dictionary<int, KindInfo> _kindTable;

        /// <summary>値 (kind → values, flattened over the dimensions)</summary>
        private readonly Dictionary<int, object[]> _values = new Dictionary<int, object[]>();

        #endregion

        #region 初期化

        /// <summary>
        /// 初期化処理: reads the kinds table (once) and gives every kind its values.
        /// </summary>
        /// <param name="setDefault">true: the table's defaults / false: zero, false, empty</param>
        public void InitFuncs(bool setDefault)
        {
            // The table is static, so only the first InitFuncs on any instance, of any version
            // class, reads the file; later calls reuse it and never re-read it.
            if (_kindTable == null)
            {
                _kindTable = LoadKindTable(Path.Combine(SharedInstance.DataPath, KindTableFileName));
            }

            // Clearing first lets InitFuncs run again on the same instance to reset it, without
            // Add throwing on keys already present.
            _values.Clear();
            foreach (var kind in _kindTable)
            {
                KindInfo info = kind.Value;
                // With setDefault false the empty text gives 0, false, an empty string, or Max
                // zero bytes.
                object value = MakeValue(info, setDefault ? info.Default : string.Empty);
                // The element count is the product of the dimensions, seeded with 1 so that a kind
                // with no dimensions gets one element; dims 4x8 give 32.
                object[] values = new object[info.Dims.Aggregate(1, (n, d) => n * d)];
                for (int i = 0; i < values.Length; i++)
                {
                    // Each byte-array element gets its own copy so that no two positions hold the
                    // same array; ints, bools and strings are immutable and can be shared.
                    values[i] = (value is byte[]) ? ((byte[])value).Clone() : value;
                }
                _values.Add(kind.Key, values);
            }
        }

        /// <summary>
        /// 種別テーブルを読込む
        /// </summary>
        private static Dictionary<int, KindInfo> LoadKindTable(string path)
        {
            var table = new Dictionary<int, KindInfo>();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                // Blank lines and lines whose first character is '#' are skipped; a '#' after
                // leading spaces is not treated as a comment.
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                // A plain comma split with no quoting, so no field may contain a comma, and a row
                // with fewer than seven columns throws IndexOutOfRangeException.
                string[] cols = line.Split(',');
                var info = new KindInfo();
                info.Type = cols[1];
                // Dimensions are written like 4x8; an empty column makes a single-value kind.
                info.Dims = (cols[2].Length == 0) ? new int[0] : cols[2].Split('x').Select(int.Parse).ToArray();
                info.Default = cols[3];
                // Empty min or max columns read as 0.
                info.Min = (cols[4].Length == 0) ? 0 : int.Parse(cols[4], CultureInfo.InvariantCulture);
                info.Max = (cols[5].Length == 0) ? 0 : int.Parse(cols[5], CultureInfo.InvariantCulture);
                // A ':' marks a choice list written as value:wordID pairs joined by '|'; otherwise
                // the whole column is taken as a character class.
                if (cols[6].Contains(":"))
                {
                    foreach (string option in cols[6].Split('|'))
                    {
                        string[] pair = option.Split(':');
                        info.Options.Add(new KeyValuePair<int, int>(int.Parse(pair[0], CultureInfo.InvariantCulture), int.Parse(pair[1])));
                    }
                }
                else
                {
                    info.CharClass = cols[6];
                }
                // Add throws ArgumentException on a repeated kind number, so each kind may appear
                // only once in the table.
                table.Add(int.Parse(cols[0]), info);
            }
            return table;
        }

        /// <summary>
        /// 値の生成: the value of a kind from its text form (bytes as dotted decimals).
        /// </summary>
        private static object MakeValue(KindInfo info, string text)
        {
            switch (info.Type)
            {
                case "int":
                    // An empty text gives 0; any other text must parse, or FormatException is
                    // thrown.
                    return (text.Length == 0) ? 0 : int.Parse(text, CultureInfo.InvariantCulture);
                case "bool":
                    bool flag;
                    // Any text that bool.TryParse rejects, including empty text, gives false.
                    return bool.TryParse(text, out flag) && flag;
                case "string":
                    return text;
                default:
                    return (text.Length == 0) ? new byte[info.Max] : text.Split('.').Select(byte.Parse).ToArray();
            }
        }

        #endregion

        #region 値の取得・設定

        /// <summary>
        /// 値の位置: the flat position of the indexes, one index per dimension of the kind.
        /// </summary>
        private int Position(int kind, int[] indexes)
        {
            // Row-major order, with the last index varying fastest: for dims 4x8 and indexes (2,
            // 5), pos = (0*4+2)*8+5 = 21.
            int[] dims = _kindTable[kind].Dims;
            // The overload used must pass exactly one index per dimension, so a one-index GetValue
            // on a two-dimensional kind throws instead of reading some other slot.
            if (indexes.Length != dims.Length)
            {
                throw new ArgumentException(string.Format("kind {0} has {1} dimensions, not {2}", kind, dims.Length, indexes.Length));
            }
            int pos = 0;
            for (int i = 0; i < dims.Length; i++)
            {
                // Each index is checked against its own dimension, so (0, 8) on a 4x8 kind throws
                // rather than reaching the slot of (1, 0).
                if (indexes[i] < 0 || indexes[i] >= dims[i])
                {
                    throw new IndexOutOfRangeException(string.Format("kind {0}: index {1} out of 0..{2}", kind, indexes[i], dims[i] - 1));
                }
                pos = pos * dims[i] + indexes[i];
            }
            return pos;
        }

        /// <summary>
        /// 型変換: an int kind takes a bool as 1/0 and a bool kind takes an int as non-zero.
        /// </summary>
        private static object ConvertTo(string type, object value)
        {
            switch (type)
            {
                case "int":
                    // Any other value type fails the cast with InvalidCastException, for example a
                    // string written to an int kind.
                    return (value is bool) ? ((bool)value ? 1 : 0) : (int)value;
                case "bool":
                    return (value is int) ? ((int)value != 0) : (bool)value;
                case "string":
                    // A null string is stored and returned as empty.
                    return (string)value ?? string.Empty;
                default:
                    // Byte arrays are copied both when stored and when read, so changing a passed
                    // or returned array leaves the stored value untouched.
                    return ((byte[])value).Clone();
            }
        }

        private object Read(int kind, string type, params int[] indexes)
        {
            // The type is the one the caller asks for, not the kind's own, so reading a bool kind
            // through the int overload gives 1 or 0.
            return ConvertTo(type, _values[kind][Position(kind, indexes)]);
        }

        private void Write(int kind, object value, params int[] indexes)
        {
            // Writing converts to the kind's own type, so SetValue(kind, true) on an int kind
            // stores 1.
            _values[kind][Position(kind, indexes)] = ConvertTo(_kindTable[kind].Type, value);
        }

        /// <summary>
        /// The uint overloads cast the kind number to int and otherwise behave like the int ones.
        /// </summary>
        public void GetValue(uint kind, ref int value) { value = (int)Read((int)kind, "int"); }
        public void GetValue(int kind, ref int value) { value = (int)Read(kind, "int"); }
        public void GetValue(int kind, int i0, ref int value) { value = (int)Read(kind, "int", i0); }
        public void GetValue(int kind, int i0, int i1, ref int value) { value = (int)Read(kind, "int", i0, i1); }
        public void GetValue(int kind, int i0, int i1, int i2, ref int value) { value = (int)Read(kind, "int", i0, i1, i2); }
        public void GetValue(int kind, ref bool value) { value = (bool)Read(kind, "bool"); }
        public void GetValue(int kind, int i0, ref bool value) { value = (bool)Read(kind, "bool", i0); }
        public void GetValue(int kind, int i0, int i1, ref bool value) { value = (bool)Read(kind, "bool", i0, i1); }
        public void GetValue(int kind, ref string value) { value = (string)Read(kind, "string"); }
        public void GetValue(int kind, int i0, ref string value) { value = (string)Read(kind, "string", i0); }
        /// <summary>
        /// "bytes" is not a case in ConvertTo; it falls into the default branch, which casts and
        /// copies the array.
        /// </summary>
        public void GetValue(int kind, ref byte[] value) { value = (byte[])Read(kind, "bytes"); }
        public void GetValue(int kind, int i0, ref byte[] value) { value = (byte[])Read(kind, "bytes", i0); }

        public void SetValue(uint kind, int value) { Write((int)kind, value); }
        public void SetValue(int kind, int value) { Write(kind, value); }
        public void SetValue(int kind, bool value) { Write(kind, value); }
        public void SetValue(int kind, string value) { Write(kind, value); }
        public void SetValue(int kind, byte[] value) { Write(kind, value); }
        public void SetValue(int kind, int i0, int value) { Write(kind, value, i0); }
        public void SetValue(int kind, int i0, bool value) { Write(kind, value, i0); }
        public void SetValue(int kind, int i0, string value) { Write(kind, value, i0); }
        public void SetValue(int kind, int i0, byte[] value) { Write(kind, value, i0); }
        public void SetValue(int kind, int i0, int i1, int value) { Write(kind, value, i0, i1); }
        public void SetValue(int kind, int i0, int i1, bool value) { Write(kind, value, i0, i1); }
        public void SetValue(int kind, int i0, int i1, int i2, int value) { Write(kind, value, i0, i1, i2); }

        #endregion

        #region チェック・選択肢

        /// <summary>
        /// 値チェック
        /// </summary>
        /// <param name="kind">種別</param>
        /// <param name="text">値の文字列</param>
        /// <returns>0: 正常 / 1: 値でない / 2: 範囲外 / 3: 選択肢・文字種にない</returns>
        public int CheckValue(int kind, string text)
        {
            KindInfo info = _kindTable[kind];
            switch (info.Type)
            {
                case "int":
                    int value;
                    // Only an optional leading sign and digits are accepted: no spaces, thousands
                    // separators or decimal point.
                    if (!int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
                    {
                        return 1;
                    }
                    // The bounds are the table's min and max columns, so an int kind with both
                    // columns empty accepts only 0.
                    if (value < info.Min || value > info.Max)
                    {
                        return 2;
                    }
                    // With a choice list, the value must also be one of the listed values, even
                    // when it lies inside the range.
                    if (info.Options.Count > 0 && !info.Options.Any(option => option.Key == value))
                    {
                        return 3;
                    }
                    return 0;
                case "bool":
                    bool flag;
                    // Case does not matter here, so both "True" and "false" pass.
                    return bool.TryParse(text, out flag) ? 0 : 1;
                default:
                    // String and bytes kinds are checked as text against the table's length limits
                    // and character class; results 2 and 3 come straight from TextProperty.Check.
                    TextProperty textProp = new TextProperty();
                    GetTextProperty(kind, ref textProp);
                    return textProp.Check(text);
            }
        }

        /// <summary>
        /// 値チェック（空欄可）: CheckValue, where an empty text also passes.
        /// </summary>
        public int CheckValueEx(int kind, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            return CheckValue(kind, text);
        }

        /// <summary>
        /// 選択肢の値を取得 (empty when the kind has no choices)
        /// </summary>
        public int GetOption(int kind, ref int[] options)
        {
            // Choices keep the order of the table row.
            options = _kindTable[kind].Options.Select(option => option.Key).ToArray();
            return 0;
        }

        /// <summary>
        /// 選択肢の文言を取得 (empty when the value is not a choice)
        /// </summary>
        /// <param name="kind">種別</param>
        /// <param name="optionValue">選択肢の値</param>
        public string GetString(int kind, int optionValue)
        {
            foreach (var option in _kindTable[kind].Options)
            {
                if (option.Key == optionValue)
                {
                    // SharedInstance.Wording must be set before this runs; an unknown word ID
                    // gives empty text.
                    return SharedInstance.Wording.GetWord(option.Value);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// テキスト属性を取得
        /// </summary>
        /// <returns>0: 正常 / 1: 文字列の種別でない</returns>
        public int GetTextProperty(int kind, ref TextProperty textProp)
        {
            KindInfo info = _kindTable[kind];
            // Every type other than int and bool counts as text, so bytes kinds also get a text
            // property.
            if (info.Type == "int" || info.Type == "bool")
            {
                return 1;
            }
            // For text kinds the min and max columns are length limits, the same columns that are
            // numeric bounds for int kinds.
            textProp.MinLength = info.Min;
            textProp.MaxLength = info.Max;
            textProp.CharClass = info.CharClass;
            return 0;
        }

        /// <summary>
        /// 数値の範囲を取得
        /// </summary>
        /// <returns>0: 正常 / 1: 数値の種別でない</returns>
        public int GetValueRange(int kind, ref int[] range)
        {
            KindInfo info = _kindTable[kind];
            if (info.Type != "int")
            {
                return 1;
            }
            // A kind with min 1 and max 16 gives {1, 16}.
            range = new[] { info.Min, info.Max };
            return 0;
        }

        /// <summary>
        /// 本体IPアドレスを取得 ("192.168.0.250")
        /// </summary>
        public string GetIpAddr()
        {
            byte[] address = null;
            // Kind 651 must be a dimensionless bytes kind, or Position or the cast in ConvertTo
            // throws.
            GetValue(KindOwnIpAddress, ref address);
            // Each byte is written in decimal and joined with dots, so four bytes give text such
            // as 192.168.0.250.
            return string.Join(".", address);
        }

        #endregion

        #region ファイル入出力用

        /// <summary>
        /// 種別一覧
        /// </summary>
        public IEnumerable<int> GetKinds()
        {
            // Kinds come back in ascending order, so callers get the same sequence whatever the
            // dictionary's internal order.
            return _values.Keys.OrderBy(kind => kind);
        }

        /// <summary>
        /// 種別の全ての値 (a copy)
        /// </summary>
        public object[] GetValues(int kind)
        {
            // Values come back converted to the kind's type, with each byte array copied.
            return _values[kind].Select(value => ConvertTo(_kindTable[kind].Type, value)).ToArray();
        }

        /// <summary>
        /// 種別の値を設定する: a kind this object does not define is ignored; surplus values are
        /// dropped and missing ones keep their value.
        /// </summary>
        public void SetValues(int kind, object[] values)
        {
            object[] target;
            if (!_values.TryGetValue(kind, out target))
            {
                return;
            }
            // Only the overlap is copied: 40 values for a 32-element kind set all 32 positions,
            // and 10 values set only positions 0-9.
            for (int i = 0; i < Math.Min(target.Length, values.Length); i++)
            {
                // A value of an unsuitable type throws InvalidCastException partway through, after
                // the earlier positions have already been changed.
                target[i] = ConvertTo(_kindTable[kind].Type, values[i]);
            }
        }

        #endregion
    }
}
