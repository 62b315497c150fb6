/*
 * Reads and writes a settings file in a binary layout: fixed magic bytes, the short class name of
 * the writing object, a count of kinds, then for each kind its number, its value count and each
 * value as a one-byte type tag followed by its payload. Save takes the kinds and values from a
 * RecProperties and writes each value through WriteValue. Load checks the magic and the writer
 * name, then reads every kind through ReadValue into a local dictionary. Only after the whole
 * stream has parsed does it hand each kind to prop.SetValues. Both methods accept only
 * FileType1.Bin and report failure by returning false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// 設定ファイル入出力. The .bin file holds a fixed magic, the name of the writing class and then
    /// every kind's values: kind, count, and each value with its type tag.
    /// </summary>
    public class DataFileCtrl
    {
        /// <summary>
        /// ファイル種別
        /// </summary>
        public enum FileType1
        {
            /// <summary>
            /// The only value Load and Save accept; any other fileType makes them return false
            /// before the file is touched.
            /// </summary>
            Bin = 0,
        }

        /// <summary>ファイル識別子</summary>
        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("LVNVPROP");

        /// <summary>値の型タグ</summary>
        private const byte TagInt = 0;
        /// <summary>
        /// The tag bytes, TagInt included, are written before each value, so they are part of the
        /// file format. Changing one makes older files unreadable, because ReadValue throws
        /// InvalidDataException on an unknown tag.
        /// </summary>
        private const byte TagBool = 1;
        private const byte TagString = 2;
        private const byte TagBytes = 3;

        /// <summary>
        /// 設定ファイルを読込む. Accepts a file written by any DataFileCtrlNv class and takes the
        /// kinds that prop defines; prop is changed only when the whole file could be read.
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="path">ファイルパス</param>
        /// <param name="prop">読込先</param>
        /// <returns>成功:true / 失敗:false (missing, unreadable, truncated or foreign file)</returns>
        public bool Load(int fileType, string path, RecProperties prop)
        {
            if (fileType != (int)FileType1.Bin)
            {
                return false;
            }

            // Values are gathered here and copied into prop only after the file has been read to
            // the end, so a truncated or foreign file leaves prop unchanged.
            var values = new Dictionary<int, object[]>();
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(path), Encoding.UTF8))
                {
                    // ReadBytes returns fewer bytes at end of stream, so a file shorter than the
                    // magic fails this comparison instead of throwing.
                    if (!reader.ReadBytes(Magic.Length).SequenceEqual(Magic))
                    {
                        return false;
                    }
                    // The stored short name is resolved in this assembly under this namespace.
                    // IsSubclassOf excludes the type itself, so a file saved by DataFileCtrl or
                    // DataFileCtrlNv directly is refused, while one saved by any subclass is
                    // accepted whatever the loading class is.
                    Type writerType = GetType().Assembly.GetType(typeof(DataFileCtrl).Namespace + "." + reader.ReadString());
                    if (writerType == null || !writerType.IsSubclassOf(typeof(DataFileCtrlNv)))
                    {
                        return false;
                    }

                    // Counts come from the file; a count that does not match the data ends in an
                    // exception, which the catch below turns into false.
                    int kindCount = reader.ReadInt32();
                    for (int k = 0; k < kindCount; k++)
                    {
                        int kind = reader.ReadInt32();
                        object[] kindValues = new object[reader.ReadInt32()];
                        for (int i = 0; i < kindValues.Length; i++)
                        {
                            kindValues[i] = ReadValue(reader);
                        }
                        // If a kind appears twice in the file, only its last set of values is
                        // kept.
                        values[kind] = kindValues;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            foreach (var kind in values)
            {
                prop.SetValues(kind.Key, kind.Value);
            }
            return true;
        }

        /// <summary>
        /// 設定ファイルを保存する
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="path">ファイルパス</param>
        /// <param name="prop">保存する設定</param>
        /// <returns>成功:true / 失敗:false</returns>
        public bool Save(int fileType, string path, RecProperties prop)
        {
            if (fileType != (int)FileType1.Bin)
            {
                return false;
            }

            try
            {
                // File.Create truncates an existing file, so a failure part way leaves it partly
                // written, and Save returns false.
                using (var writer = new BinaryWriter(File.Create(path), Encoding.UTF8))
                {
                    writer.Write(Magic);
                    // Only the short class name is stored, and Load rebuilds the full name from
                    // this namespace. A writing subclass must therefore sit in the same namespace
                    // and assembly as DataFileCtrl.
                    writer.Write(GetType().Name);
                    // The kinds are listed once so that the count written matches the kinds the
                    // loop below writes.
                    List<int> kinds = prop.GetKinds().ToList();
                    writer.Write(kinds.Count);
                    foreach (int kind in kinds)
                    {
                        object[] kindValues = prop.GetValues(kind);
                        writer.Write(kind);
                        writer.Write(kindValues.Length);
                        foreach (object value in kindValues)
                        {
                            WriteValue(writer, value);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one tagged value. For example, tag byte 3, then Int32 4, then four bytes yields a
        /// byte[4].
        /// </summary>
        private static object ReadValue(BinaryReader reader)
        {
            switch (reader.ReadByte())
            {
                case TagInt:
                    return reader.ReadInt32();
                case TagBool:
                    return reader.ReadBoolean();
                case TagString:
                    return reader.ReadString();
                case TagBytes:
                    int length = reader.ReadInt32();
                    byte[] bytes = reader.ReadBytes(length);
                    // ReadBytes returns a shorter array at end of stream instead of throwing, so
                    // this check makes a truncated array fail like any other truncated value.
                    if (bytes.Length != length)
                    {
                        throw new EndOfStreamException();
                    }
                    return bytes;
                default:
                    throw new InvalidDataException();
            }
        }

        /// <summary>
        /// Writes the tag and then the payload in the layout ReadValue expects. Strings use
        /// BinaryWriter's length-prefixed UTF-8 form, which ReadString reads back.
        /// </summary>
        private static void WriteValue(BinaryWriter writer, object value)
        {
            if (value is int)
            {
                writer.Write(TagInt);
                writer.Write((int)value);
            }
            else if (value is bool)
            {
                writer.Write(TagBool);
                writer.Write((bool)value);
            }
            else if (value is string)
            {
                writer.Write(TagString);
                writer.Write((string)value);
            }
            else
            {
                // Any value that is not an int, bool or string is cast to byte[]; another type
                // throws InvalidCastException, which Save's catch turns into false.
                byte[] bytes = (byte[])value;
                writer.Write(TagBytes);
                writer.Write(bytes.Length);
                writer.Write(bytes);
            }
        }
    }
}
