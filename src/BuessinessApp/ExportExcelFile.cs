/*
 * Writes a set of curves into one sheet of a new .xls workbook and saves it to a path. Each
 * dictionary entry is one curve and takes the next pair of columns. Rows are shared between
 * curves: the first curve creates them and later curves add cells to the same rows. The header row
 * is written only when asked for, and it pushes the data down by one row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace TOFMS.BuessinessApp
{
    /// <summary>
    /// 导出Excel (.xls)
    /// </summary>
    public class ExportExcelFile
    {
        /// <summary>
        /// Each curve fills two columns, its x and its y, for up to rows rows; with isColumnWritten the
        /// first row holds the curve names.
        /// </summary>
        public static void DataTableToExcel(string filePath, Dictionary<string, object[,]> dicLineArrays, int rows, bool isColumnWritten)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            // When a header is written it takes row 0, so data row i is sheet row i + 1.
            int first = isColumnWritten ? 1 : 0;
            int column = 0;
            foreach (KeyValuePair<string, object[,]> line in dicLineArrays)
            {
                if (isColumnWritten)
                {
                    // Row 0 is created for the first curve and reused for every later curve's
                    // name.
                    IRow header = sheet.GetRow(0) ?? sheet.CreateRow(0);
                    header.CreateCell(column).SetCellValue(line.Key);
                }
                // The row count is the smaller of rows and the array's first dimension: rows = 100
                // with a 60-row array writes 60 rows. The array needs at least two columns for k =
                // 0 and 1.
                for (int i = 0; i < rows && i < line.Value.GetLength(0); i++)
                {
                    IRow row = sheet.GetRow(first + i) ?? sheet.CreateRow(first + i);
                    for (int k = 0; k < 2; k++)
                    {
                        ICell cell = row.CreateCell(column + k);
                        // Double values become numeric cells; anything else is written as text
                        // through Convert.ToString.
                        if (line.Value[i, k] is double)
                        {
                            cell.SetCellValue((double)line.Value[i, k]);
                        }
                        else
                        {
                            cell.SetCellValue(Convert.ToString(line.Value[i, k]));
                        }
                    }
                }
                // Curve n starts at column 2n, so the third curve fills columns 4 and 5.
                column += 2;
            }
            // FileMode.Create overwrites any existing file at filePath.
            using (FileStream stream = new FileStream(filePath, FileMode.Create))
            {
                workbook.Write(stream);
            }
        }
    }
}
