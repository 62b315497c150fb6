using System;
using System.Collections.Generic;
using System.Data;

using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 項目情報DS: the rows of one settings page, as the model's builders make them and the page
    /// views show and return them.
    /// </summary>
    public class PageDataDS : DataSet
    {
        /// <summary>項目情報DT</summary>
        public PageDataDTDataTable PageDataDT { get; private set; }

        public PageDataDS()
        {
            PageDataDT = new PageDataDTDataTable();
            Tables.Add(PageDataDT);
        }

        /// <summary>
        /// 項目情報DT
        /// </summary>
        public class PageDataDTDataTable : DataTable
        {
            public PageDataDTDataTable() : base("PageDataDT")
            {
                Columns.Add("ItemID", typeof(int));
                Columns.Add("Value", typeof(object));
                Columns.Add("SelectedRange", typeof(object));
                Columns.Add("TextProp", typeof(object));
                Columns.Add("ValueRange", typeof(object));
            }

            /// <summary>
            /// 新しい行 (not yet added to Rows)
            /// </summary>
            public PageDataDTRow NewPageDataDTRow()
            {
                return (PageDataDTRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(PageDataDTRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PageDataDTRow(builder);
            }
        }

        /// <summary>
        /// 項目情報行
        /// </summary>
        public class PageDataDTRow : DataRow
        {
            internal PageDataDTRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>項目ID (the case of SetRecProperties)</summary>
            public int ItemID
            {
                get { return (int)this["ItemID"]; }
                set { this["ItemID"] = value; }
            }

            /// <summary>値 (DBNull until set)</summary>
            public object Value
            {
                get { return this["Value"]; }
                set { this["Value"] = value ?? DBNull.Value; }
            }

            /// <summary>選択肢 (null: no choices)</summary>
            public List<ComboItemInfo> SelectedRange
            {
                get { return this["SelectedRange"] as List<ComboItemInfo>; }
                set { this["SelectedRange"] = (object)value ?? DBNull.Value; }
            }

            /// <summary>テキスト属性 (null: none)</summary>
            public TextProperty TextProp
            {
                get { return this["TextProp"] as TextProperty; }
                set { this["TextProp"] = (object)value ?? DBNull.Value; }
            }

            /// <summary>数値の範囲 (min, max; null: none)</summary>
            public int[] ValueRange
            {
                get { return this["ValueRange"] as int[]; }
                set { this["ValueRange"] = (object)value ?? DBNull.Value; }
            }
        }
    }
}
