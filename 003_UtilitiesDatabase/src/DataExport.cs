/*
 * Writes a DataTable to a stream as comma-separated text: one header line, then one line per row.
 * Header names can be renamed through a lookup, and numeric values are formatted with a
 * caller-given format string. A callback sees each row number before that row is written and can
 * stop the export early. The writer is always closed when the method ends, even when it fails.
 */
namespace Utilities.Database
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Data;
    using Logger;
    using System.IO;
    using System;
    using System.Globalization;
   
    

    #endregion Using Directives

    public class DataExport
    {
        #region Variables

        /// <summary>
        /// Lazily created shared instance handed out by Get; the class keeps no other state.
        /// </summary>
        private static DataExport _DataExport;

        #endregion Variables

        #region Methods

        /// <summary>
        /// Called with the 1-based number of the row about to be written; returning false stops the
        /// export before that row.
        /// </summary>
        public delegate bool RowWritten(int rowNumber);

        public static DataExport Get()
        {
            return _DataExport ?? (_DataExport = new DataExport());
        }

        /// <summary>
        /// A null columnList exports every table column in table order. A null rawHeaderToString
        /// keeps headers as-is, and a null listener writes all rows.
        /// </summary>
        public void ToCSV(DataTable table, List<string> columnList, StreamWriter writer,
            Dictionary<string, string> rawHeaderToString, string decimalFormat, RowWritten rowWrittenListener)
        {
            if (rawHeaderToString == null)
            {
                rawHeaderToString = new Dictionary<string, string>();
            }

            if (rowWrittenListener == null)
            {
                // The default listener accepts every row, so the export runs to the end of the
                // table.
                rowWrittenListener = (number) => true;
            }
            
            if (columnList == null)
            {
                columnList = new List<string>();
                foreach (DataColumn dataColumn in table.Columns)
                {
                    columnList.Add(dataColumn.ColumnName);
                }
            }
            Int32 colCount;
            string strHeader;
            try
            {
                // first write a line with the columns name
                colCount = 1;
                // Commas go between fields only: a field gets one when colCount is below
                // columnCount, so the last field has none.
                int columnCount = columnList.Count;
                foreach (var column in columnList)
                {
                    strHeader = column;
                    // Only headers found in the lookup are renamed; other column names are written
                    // unchanged.
                    if (rawHeaderToString.ContainsKey(strHeader))
                    {
                        strHeader = rawHeaderToString[column];
                    }
                    
                    writer.Write(strHeader);
                    if (colCount < columnCount)
                    {
                        writer.Write(",");
                    }
                    colCount++;
                }

                // then, write all the rows
                var rowNumber = 0;
                // Ends the header line; each data row below ends the same way.
                writer.WriteLine(string.Empty);
                foreach (DataRow myRow in table.Rows)
                {
                    rowNumber++;
                    // The check runs before the row's fields are written, so a false result leaves
                    // that row and all later rows out.
                    if (rowWrittenListener.Invoke(rowNumber) == false)
                    {
                        break;
                    }
                    colCount = 1;
                    foreach (var column in columnList)
                    {
                        var rawValue = myRow[column];
                        string strValue;
                        if (rawValue == DBNull.Value)
                        {
                            strValue = string.Empty;
                        }else if (rawValue is string)
                        {
                            strValue = rawValue.ToString();
                        }
                        else if (rawValue is DateTime)
                        {
                            // Dates follow the current UI culture, so the same data can give
                            // different text on machines with different settings.
                            strValue = ((DateTime)rawValue).ToString(CultureInfo.CurrentUICulture);
                        }
                        else if (rawValue is double)
                        {
                            // double, long, int and decimal share decimalFormat; for example
                            // 1234.5 with "N2" becomes 1,234.50 under a culture that uses a comma
                            // for grouping, and is then quoted below.
                            strValue = ((double)rawValue).ToString(decimalFormat); 
                        }
                        else if (rawValue is long)
                        {
                            strValue = ((long)rawValue).ToString(decimalFormat);
                        }
                        else if (rawValue is int)
                        {
                            strValue = ((int)rawValue).ToString(decimalFormat);
                        }
                        else if (rawValue is decimal)
                        {
                            strValue = ((decimal) rawValue).ToString(decimalFormat);
                        }
                        else
                        {
                            strValue = rawValue.ToString();
                        }
                        // A value holding the separator (a number's group separator, say), a quote or a line break is quoted, so it stays one field.
                        if (strValue.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                        {
                            // Embedded quotes are doubled: the value a"b is written as "a""b".
                            strValue = "\"" + strValue.Replace("\"", "\"\"") + "\"";
                        }
                        writer.Write(strValue);
                        if (colCount < columnCount)
                        {
                            writer.Write(",");
                        }
                        colCount++;
                    }
                    writer.WriteLine(string.Empty);
                }
            }
            finally
            {
                // The caller's writer is closed here, so the caller cannot write to it again after
                // this call.
                writer.Close();
            }
        }

        #endregion Methods
    }
}
