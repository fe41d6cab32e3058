using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace AnemometerApp
{
    /// <summary>
    /// Writes and reads the measurement files. .ane and .xls are the same Excel 97 workbook: the
    /// first row holds the column names, then one row per grid row, the grid's empty new-row
    /// line last, which Form1.ImportFunc drops again with the names.
    /// </summary>
    public class ExcelClass
    {
        private string author = "";
        private string comments = "";

        public ExcelClass()
        {
        }

        public ExcelClass(string author, string comments)
        {
            this.author = author;
            this.comments = comments;
        }

        /// <summary>
        /// One column per grid column, named after it, and one row per grid row, each cell as its
        /// text ("" where it is empty).
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                dt.Columns.Add(column.Name, typeof(string));
            }
            foreach (DataGridViewRow row in dgv.Rows)
            {
                DataRow dr = dt.NewRow();
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    dr[i] = Convert.ToString(row.Cells[i].Value);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Writes an Excel 97 workbook, whatever the extension, with the company name, author and
        /// comments as the file's properties.
        /// </summary>
        public void Export(DataTable dt, string companyName, string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = companyName;
            workbook.DocumentSummaryInformation = dsi;
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Author = author;
            si.Comments = comments;
            workbook.SummaryInformation = si;

            ISheet sheet = workbook.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                header.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName);
            }
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    row.CreateCell(i).SetCellValue(Convert.ToString(dt.Rows[r][i]));
                }
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        /// <summary>
        /// Reads the first sheet, every row from the first on, every cell as its text.
        /// </summary>
        public DataTable Import(string fileName)
        {
            DataTable dt = new DataTable();
            HSSFWorkbook workbook;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                workbook = new HSSFWorkbook(fs);
            }
            ISheet sheet = workbook.GetSheetAt(0);
            DataFormatter formatter = new DataFormatter();
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                int cells = row == null ? 0 : row.LastCellNum;
                while (dt.Columns.Count < cells)
                {
                    dt.Columns.Add();
                }
                DataRow dr = dt.NewRow();
                for (int i = 0; i < cells; i++)
                {
                    dr[i] = formatter.FormatCellValue(row.GetCell(i));
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
