using System.Collections.Generic;
using System.Linq;
using Telvonex.Core.Types.Settings;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Telvonex.UI.Common.Types.Helper
{
    /// <summary>
    /// Class for app confg helper
    /// </summary>
    public class AppConfigSettings
    {
        /// <summary>
        /// Sets the grid view column.
        /// </summary>
        /// <param name="columnDetails">The column details.</param>
        /// <param name="gridView">The grid view.</param>
        public static void SetGridViewColumn(List<ColumnDetail> columnDetails, GridView gridView)
        {
            // The IP comparer is attached on every call, so calling this twice on the same view
            // attaches it twice.
            gridView.CustomColumnSort += gridView_CustomColumnSort;

            foreach (GridColumn gridColumn in gridView.Columns)
            {
                try
                {
                    // An exception on one column, such as duplicate names making SingleOrDefault
                    // throw, is swallowed. That column keeps its current layout while the others
                    // are still restored.
                    LoadColumnDetail(columnDetails, gridColumn);
                }
                catch
                {
                    
                }
            }
        }

        /// <summary>
        /// Loads the column detail.
        /// </summary>
        /// <param name="columnDetails">The column details.</param>
        /// <param name="column">The column.</param>
        public static void LoadColumnDetail(List<ColumnDetail> columnDetails, GridColumn column)
        {
            var fieldName = column.FieldName;
            var detail = columnDetails.SingleOrDefault(x => x.Name == fieldName);

            // IP addresses sort through gridView_CustomColumnSort, so they order by number rather
            // than as text.
            if (column.FieldName == "IpAddress")
                column.SortMode = ColumnSortMode.Custom;

            if (detail == null)
            {
                // A column with no saved entry is recorded with its current width and sort, which
                // makes the next restore a no-op for it.
                detail = new ColumnDetail { Name = fieldName, ColumnWidth = column.Width, Sort = (int) column.SortOrder };
                columnDetails.Add(detail);
            }

            column.Width = detail.ColumnWidth;

            try
            {
                // An invalid saved sort value is ignored, while the width set above is kept.
                column.SortOrder = (ColumnSortOrder) detail.Sort;
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Sets the column width.
        /// </summary>
        /// <param name="columnDetails">The column details.</param>
        /// <param name="column">The column.</param>
        /// <param name="width">The width.</param>
        public static void SetSettingColumnWidth(List<ColumnDetail> columnDetails, string column, int width)
        {
            var fieldName = column;
            var detail = columnDetails.SingleOrDefault(x => x.Name == fieldName);

            // Nothing is stored for a column name that has no saved entry.
            if (detail != null)
                detail.ColumnWidth = width;
        }

        /// <summary>
        /// Sets the column sort.
        /// </summary>
        /// <param name="columnDetails">The column details.</param>
        /// <param name="column">The column.</param>
        /// <param name="sortOrder">The sort order.</param>
        public static void SetSettingColumnSort(List<ColumnDetail> columnDetails, string column, int sortOrder)
        {
            var fieldName = column;
            var detail = columnDetails.SingleOrDefault(x => x.Name == fieldName);

            if (detail != null)
            {
                // Only one column is kept sorted: every saved sort is cleared before the chosen
                // column gets its order.
                foreach ( var itemDetail in columnDetails)
                {
                    itemDetail.Sort = (int)DevExpress.Data.ColumnSortOrder.None;
                }
                detail.Sort = sortOrder;
            }
                
        }

        /// <summary>
        /// Handles the CustomColumnSort event of the gridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs"/> instance containing the event data.</param>
        private static void gridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName != "IpAddress") return;
            // If either value is null or empty, the event is left unhandled and the grid's default
            // comparison applies.
            if (string.IsNullOrEmpty((string)e.Value1) || string.IsNullOrEmpty((string)e.Value2)) return;

            // Any pair not found greater is given -1, including equal addresses and addresses that
            // fail to parse.
            if (IsSuperior(e.Value1.ToString(), e.Value2.ToString())) { e.Result = 1; }
            else { e.Result = -1; }

            e.Handled = true;
        }

        /// <summary>
        /// Determines whether the first IP address is greater than the second.
        /// </summary>
        /// <param name="input1">The first IP address.</param>
        /// <param name="input2">The second IP address.</param>
        /// <returns>
        ///   <c>true</c> if <paramref name="input1"/> is greater than <paramref name="input2"/>; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsSuperior(string input1, string input2)
        {
            try
            {
                var input1Array = input1.Split(new[] { '.' });
                var input2Array = input2.Split(new[] { '.' });

                var input1Sb = int.Parse(input1Array[0]).ToString("000") + int.Parse(input1Array[1]).ToString("000") + int.Parse(input1Array[2]).ToString("000") + int.Parse(input1Array[3]).ToString("000");
                var input2Sb = int.Parse(input2Array[0]).ToString("000") + int.Parse(input2Array[1]).ToString("000") + int.Parse(input2Array[2]).ToString("000") + int.Parse(input2Array[3]).ToString("000");

                for (var i = 0; i < input1Sb.Length; i++)
                {
                    if (input1Sb[i] == input2Sb[i]) continue;

                    return input1Sb[i] > input2Sb[i];
                }
            }
            catch { /* ignored */}

            // Fewer than four parts, or a part that is not a number, throws, and the pair then
            // counts as not greater.
            return false;
        }
    }
}
