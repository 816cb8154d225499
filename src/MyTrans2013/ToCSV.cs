/*
 * Writes tabular data to a comma-separated text file in the system's default encoding. The source
 * is either a DataTable with caller-supplied headers or the visible columns of a DataGridView.
 * Data cells are wrapped in double quotes with embedded quotes doubled; header text is written
 * unquoted. Both methods return false instead of throwing when an error occurs.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;


namespace MyTrans2013
{
     public class ToCSV
    {
        /// <summary>
        /// With `xAppend` true, the rows are added to an existing file together with another header
        /// line. Values are taken by position, so column i goes under `xColumnsName[i]`. More names
        /// than table columns throws and returns false; fewer names drop the trailing columns.
        /// </summary>
        public bool WriteCSV(string xFileName, bool xAppend,DataTable dtTable, string[] xColumnsName)
        {
            try
            {
                StreamWriter sw = new StreamWriter(xFileName, xAppend, Encoding.Default);

                //先写标题
                sw.WriteLine(string.Join(",", xColumnsName));

              
                //写入内容
                string[] contents = new string[xColumnsName.Length];
                foreach (DataRow dr in dtTable.Rows)
                {
                    for (int i = 0; i < contents.Length; i++)
                        contents[i] = "\"" + dr.ItemArray.GetValue(i).ToString().Replace("\"", "\"\"") + "\"";

                    sw.WriteLine(string.Join(",", contents));
                }
                //强制将流写入文件 
                sw.Flush();
                sw.Close(); 
                

                return true;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Header and cells are both filtered by Visible, so the values stay aligned with the
        /// headers.
        /// </summary>
        public bool WriteCSV(string xFileName,bool xAppend,DataGridView dgData)
        {
            try
            {
                StreamWriter sw = new StreamWriter(xFileName, xAppend,Encoding.Default);

                //先写标题
                string tempContent = "";
                for (int i = 0; i < dgData.ColumnCount; i++)
                    if ( dgData.Columns[i].Visible )
                     tempContent = tempContent + dgData.Columns[i].HeaderText + ",";
                // The trailing comma is removed; when no column is visible, no header line is
                // written.
                if (tempContent.Length > 0) sw.WriteLine(tempContent.Substring(0,tempContent.Length-1));
               
                //写入内容
                for (int i = 0; i < dgData.Rows.Count; i++)
                {
                    // `Rows.Count` includes the grid's new-row placeholder when adding rows is
                    // allowed, and that row is written as empty quoted cells.
                    tempContent = "";
                    for (int j = 0; j < dgData.Rows[i].Cells.Count; j++)
                    {
                        // `Convert.ToString` turns a null cell value into "", so empty cells do
                        // not throw.
                        string tempstr = Convert.ToString(dgData.Rows[i].Cells[j].Value);
                        if (dgData.Rows[i].Cells[j].Visible)
                            tempContent = tempContent + "\"" + tempstr.Replace("\"", "\"\"") + "\"" + ",";

                    }
                    if (tempContent.Length > 0)  sw.WriteLine(tempContent.Substring(0, tempContent.Length - 1));
                }
                //强制将流写入文件 
                sw.Flush();
                sw.Close(); 
                
                return true;
            }
            catch(Exception ex)
            {
                string tempss = ex.ToString();
                return false;
            }
        }

    }
}
