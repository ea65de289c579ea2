using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaNex.Revit.Extentions.Common
{
    /// <summary>
    /// Collects lines in a table and shows them in a window. Init, WriteLine..., Show, Dispose.
    /// </summary>
    public static class LoggerByDataTable
    {
        private static DataTable _table;
        private static bool _numberLines;
        private static bool _timeStamp;
        private static bool _topMost;

        /// <summary>
        /// Starts an empty log; the flags add a line number and a time column and keep the window on top.
        /// </summary>
        public static void Init(bool numberLines, bool timeStamp, bool topMost)
        {
            Dispose();
            _numberLines = numberLines;
            _timeStamp = timeStamp;
            _topMost = topMost;
            _table = new DataTable();
            if (numberLines) _table.Columns.Add("#", typeof(int));
            if (timeStamp) _table.Columns.Add("Time", typeof(string));
            _table.Columns.Add("Text", typeof(string));
        }

        public static void WriteLine(string line)
        {
            if (_table == null) Init(false, false, false);
            var row = _table.NewRow();
            if (_numberLines) row["#"] = _table.Rows.Count + 1;
            if (_timeStamp) row["Time"] = DateTime.Now.ToString("HH:mm:ss");
            row["Text"] = line;
            _table.Rows.Add(row);
        }

        /// <summary>
        /// Shows the lines in a window titled <paramref name="caption"/>, waiting for it to close when
        /// <paramref name="modal"/>. Nothing is shown when there are no lines.
        /// </summary>
        public static void Show(string caption, bool modal)
        {
            if (_table == null || _table.Rows.Count == 0) return;
            var form = new Form { Text = caption, TopMost = _topMost, Size = new Size(800, 400) };
            form.Controls.Add(new DataGridView
            {
                DataSource = _table.Copy(), Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            });
            if (modal)
            {
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                form.Show();
            }
        }

        public static void Dispose()
        {
            _table?.Dispose();
            _table = null;
        }
    }
}
