/*
 * Looks up a DataGridView column by name; the indexer returns null when no column has that name.
 */
using System.Windows.Forms;

namespace Utility
{
    public class DataGridViewManage
    {
        public static DataGridViewColumn GetColumn(DataGridView dataGridView, string columnName)
        {
            return dataGridView.Columns[columnName];
        }
    }
}
