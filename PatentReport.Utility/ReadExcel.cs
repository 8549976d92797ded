/*
 * Reads a workbook sheet or a delimited text file into a DataSet through OLE DB, and writes a
 * DataTable out as a comma separated file. Excel and Csv share the instance's connection, command
 * and adapter fields. Each of them opens the connection, selects every row into a named table, and
 * closes the connection in finally. ExportToCsv does not touch those fields: it writes a header
 * line and one line per row in GB2312, then opens the file. Failures reach the caller as a plain
 * Exception carrying only the original message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;

namespace PatentReport.Utility
{
    /// <summary>
    /// 导入文件类
    /// </summary>
    public class ReadExcel
    {
        #region//字段
        /// <summary>
        /// For Excel this is the workbook file. For Csv it is the folder holding the text file,
        /// since the text provider takes a directory as its data source.
        /// </summary>
        private string SourcePath;
        /// <summary>
        /// Used unquoted as the table name in Csv's query. It stays null when the one-argument
        /// constructor is used.
        /// </summary>
        private string CsvFileName;
        /// <summary>
        /// Excel disposes the connection, command and adapter in its finally block.
        /// </summary>
        OleDbConnection OleCon = new OleDbConnection();
        OleDbCommand OleCmd = new OleDbCommand();
        OleDbDataAdapter OleDa = new OleDbDataAdapter();
        #endregion
        #region//构造函数部分
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Path">Excel文件路径</param>
        public ReadExcel(string Path)
        {
            SourcePath = Path;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Path">文本文件路径</param>
        /// <param name="Files">文本文件名</param>
        public ReadExcel(string Path, string Files)
        {
            SourcePath = Path;
            CsvFileName = Files;
        }
        #endregion
        #region  Excel
        /// <summary>
        /// 读取Excel文件
        /// </summary>
        public DataSet Excel()
        {
            DataSet ds = new DataSet();
            //ACE.OLEDB.12.0;
            OleCon.ConnectionString = @"provider=Microsoft.Ace.OLEDB.12.0; Data Source=" + SourcePath + ";Extended Properties='Excel 12.0;HDR=Yes;IMEX=1;'";
            OleCon.Open();
            OleCmd.CommandText = "select * from [sheet1$]";
            OleCmd.Connection = OleCon;
            OleDa.SelectCommand = OleCmd;
            try
            {
                // A Fill error is passed on to the caller like the failure to open.
                OleDa.Fill(ds, "Excel");
                // The finally block still runs after this return, so the caller gets the filled
                // set with the connection already closed.
                return ds;
            }
            catch (Exception ex)
            {
                // The rethrown exception keeps only the message: the original type, inner
                // exception and stack trace are dropped.
                throw new Exception(ex.Message);
            }
            finally
            {
                OleCon.Close();
                OleCmd.Dispose();
                OleDa.Dispose();
                OleCon.Dispose();
            }

        }
        #endregion
        #region  CSV文本文件
        /// <summary>
        /// 读取CSV后缀文件
        /// </summary>
        public DataSet Csv()
        {
            DataSet ds = new DataSet();
            //OleDb.4.0;
            OleCon.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + SourcePath + ";Extended Properties='Text;FMT=Delimited;HDR=YES;'";
            OleCon.Open();
            OleCmd.Connection = OleCon;
            OleCmd.CommandText = "select * From " + CsvFileName;
            OleDa.SelectCommand = OleCmd;
            try
            {
                // Fill creates a table named Csv in the set, so callers can read it as
                // Tables["Csv"] or Tables[0].
                OleDa.Fill(ds, "Csv");
                return ds;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                OleCon.Close();
                OleCmd.Dispose();
                OleDa.Dispose();
            }

        }
        #endregion
        #region  数据导出文本
        /// <summary>
        /// 导出数据包
        /// </summary>
        /// <param name="dt">数据</param>
        /// <param name="strName">文件名</param>
        /// <param name="savepath">保存目录</param>
        public void ExportToCsv(DataTable dt, string strName, string savepath)
        {
            // Example: savepath C:\out and strName report give C:\out\report.csv. An existing file
            // is deleted first because FileMode.CreateNew throws when the file already exists.
            string filePath = savepath + "\\" + strName + ".csv";
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            StringBuilder sb = new StringBuilder();
            StringBuilder strline = new StringBuilder();
            int i = 0;
            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(new FileStream(filePath, FileMode.CreateNew), Encoding.GetEncoding("GB2312"));
                for (i = 0; i <= dt.Columns.Count - 1; i++)
                {
                    sb.Append(dt.Columns[i].ColumnName);
                    sb.Append(",");
                }
                // Drops the comma written after the last column name.
                sb.Remove(sb.Length - 1, 1);
                writer.WriteLine(sb);
                foreach (DataRow dr in dt.Rows)
                {
                    // One builder is reused for every row, so it is emptied before each row is
                    // built.
                    strline.Remove(0, strline.Length);
                    for (i = 0; i <= dt.Columns.Count - 1; i++)
                    {
                        // A value holding a comma, quote or line break is quoted, with its quotes
                        // doubled, so it stays one field when the file is read back.
                        string value = dr[i].ToString();
                        // Example: the value 1,5 is written as "1,5", and say "hi" is written as
                        // "say ""hi""".
                        if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                            value = "\"" + value.Replace("\"", "\"\"") + "\"";
                        strline.Append(value);
                        strline.Append(",");
                    }
                    strline.Remove(strline.Length - 1, 1);
                    writer.WriteLine(strline);
                }
                // Closing flushes the buffered text to disk before the file is opened below.
                writer.Close();
            }
            catch (Exception ex)
            {
                // Closing here releases the file handle on failure; the partly written file stays
                // on disk.
                if (writer != null) writer.Close();
                throw new Exception(ex.Message);
            }
            // This is reached only when writing succeeded, since the catch rethrows. It opens the
            // file with whatever program is associated with .csv.
            Process.Start(filePath);

        }
        #endregion
    }
}
