/*
 * Compares two RecProperties kind by kind and value by value. It uses structural equality, so
 * arrays such as byte[] compare by content. Only the kinds listed by current are visited, values
 * are paired by index, and the first difference ends the scan with true.
 */
using System.Collections;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NV設定ファイル入出力
    /// </summary>
    public class DataFileCtrlNv : DataFileCtrl
    {
        /// <summary>
        /// 変更有無の判定
        /// </summary>
        /// <param name="current">編集中の設定</param>
        /// <param name="origin">読込んだ時の設定</param>
        /// <returns>true: a value of some kind differs</returns>
        public bool IsChangeItem(RecProperties current, RecProperties origin)
        {
            foreach (int kind in current.GetKinds())
            {
                object[] now = current.GetValues(kind);
                object[] before = origin.GetValues(kind);
                for (int i = 0; i < now.Length; i++)
                {
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(now[i], before[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
