/*
 * Writes diagnostic output. Log appends a timestamped message to a fixed log file and creates the
 * file's folder first if it is missing. WriteDataTableToDebugWindow turns a DataTable into
 * fixed-width text for the debugger output. The two methods share no state and can be called in
 * any order.
 */
using System.Data;
using System.Diagnostics;
using System.Text;
using System;
using System.IO;
namespace Melvirix.Classes
{
    public static class Debug
    {
        public static void Log(string message)
        {
            //Check that folder exists
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(@"C:\temp\Melvirix\velteria.log"))))
            {
                // CreateDirectory creates every missing level of the folder path, so Log also
                // works on a machine where none of the path exists yet.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(@"C:\temp\Melvirix\velteria.log")));
            }
            // AppendAllText creates the file on the first call and appends to it after that; the
            // timestamp is DateTime.Now formatted by String.Format.
            File.AppendAllText(@"C:\temp\Melvirix\velteria.log",
                String.Format("{0} - {1}", DateTime.Now, message));
        }
        //only want in debug builds
        [Conditional("DEBUG")]
        public static void WriteDataTableToDebugWindow(DataTable table)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(table.TableName);
            sb.Append(" ");
            sb.AppendLine(table.GetHashCode().ToString());

            //write the column header
            foreach (DataColumn c in table.Columns)
            {
                // String columns get 50 characters and all other columns get 25. PadRight never
                // truncates, so a longer name pushes the following columns out of line.
                sb.Append(c.ColumnName.PadRight(c.DataType == typeof(string) ? 50 : 25, '_'));
            }
            sb.AppendLine();

            //write each row 
            foreach (DataRow row in table.Rows)
            {
                // Field values of a deleted row can't be read through the indexer, so such rows
                // print only a marker line.
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                {
                    sb.AppendLine("# Deleted #");
                    continue;
                }
                foreach (DataColumn c in table.Columns)
                {
                    if (row[c.ColumnName] == System.DBNull.Value)
                    {
                        sb.Append("<NULL>".PadRight(c.DataType == typeof(string) ? 50 : 25, ' '));
                    }
                    else
                    {
                        sb.Append(row[c.ColumnName].ToString().PadRight(c.DataType == typeof(string) ? 50 : 25, ' '));
                    }
                }
                // Each row line ends with the row's RowState, for example Added or Modified, so
                // pending changes show in the output.
                sb.AppendLine(row.RowState.ToString());
            }

            System.Diagnostics.Debug.Write(sb);
        }
    }
}
