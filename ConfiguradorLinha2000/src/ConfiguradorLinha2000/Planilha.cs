/*
 * Exports DataSets to spreadsheet files with Syncfusion XlsIO after the user picks a path in a
 * SaveFileDialog, then offers to open the saved file. One overload writes a single table with its
 * headers. The other lays several series side by side on one Excel 97-2003 sheet under a title
 * block, labelling them from a parallel list of Pena objects. Cancelling the dialog writes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using System.Data;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    public class Planilha
    {

        /// <summary>
        /// Writes ds.Tables[0], with its column names as the header row, starting at row 3, column
        /// 1 of the first sheet. Any exception, including one from the dialog or the save, is shown
        /// through Mensageiro instead of propagating.
        /// </summary>
        public void ExportarXLS(DataSet ds)
        {
            try
            {
                SaveFileDialog sflg = new SaveFileDialog();
                sflg.Filter = "Arquivos de planilha | *.xls";
                if (sflg.ShowDialog() == DialogResult.OK)
                {
                    ExcelEngine xls = new ExcelEngine(); //Método que cria uma referência do Excel no código

                    IApplication ap = xls.Excel; //Abre o Excel como uma aplicação

                    IWorkbook workbook = xls.Excel.Workbooks.Add( ); //Cria uma Workbook(pasta de trabalho) para manipularmos os dados

                    IWorksheet planilha1 = workbook.Worksheets[0];
                    planilha1.ImportDataTable(ds.Tables[0], true, 3, 1);

                    //Salva a pasta de trabalho no caminho indicado
                    workbook.SaveAs(sflg.FileName);

                    workbook.Close(); //fecha a Workbook

                    if (MessageBox.Show("Abrir o arquivo para visualização?", "Velsarix MP", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(sflg.FileName);
                    }
                }
            }
            catch (Exception e)
            {
                Mensageiro.ShowError("Ocorreu um erro!\n" + e.Message);
            }
        }
        private void InserirDados(DataTable d, IWorksheet e)
        {
        }
        public object[,] ConvertToArray(DataTable d)
        {
            object[,] a = new object[d.Rows.Count,1];
            for (int i = 0; i < d.Rows.Count; i++)
            {
                a[i, 0] = Convert.ToDouble(d.Rows[i][1]);
            }
            return a;
        }


        /// <summary>
        /// The layout assumes ds[0] holds the time column plus the first series, each later DataSet
        /// holds its series in column index 1, and p[i] describes ds[i]. There is no outer try, so
        /// dialog, import and save errors reach the caller.
        /// </summary>
        public void ExportarXLS(List<DataSet> ds,List<Pena> p)
        {
            SaveFileDialog sflg = new SaveFileDialog();
            sflg.Filter = "Arquivos de planilha | *.xls";
            if (sflg.ShowDialog() == DialogResult.OK)
            {
                ExcelEngine xls = new ExcelEngine(); //Método que cria uma referência do Excel no código

                IApplication ap = xls.Excel; //Abre o Excel como uma aplicação

                IWorkbook workbook = xls.Excel.Workbooks.Add(ExcelVersion.Excel97to2003); //Cria uma Workbook(pasta de trabalho) para manipularmos os dados

                int kp = 0;
                while (xls.Excel.Worksheets.Count > 1)
                    xls.Excel.Worksheets.Remove(0);
                kp = 0;
                int col = 1;
                // col++ passes 1 and leaves col at 2. Each later DataSet increments col first, so
                // ds[1] lands in column 3 and ds[2] in column 4, matching the headers at column
                // kp+2.
                xls.Excel.Worksheets[0].ImportDataTable(ds[0].Tables[0], false, 6, col++, true);
                for (kp = 1; kp < ds.Count ;kp++ )
                {
                    col++;
                    xls.Excel.Worksheets[0].ImportArray(ConvertToArray(ds[kp].Tables[0]),6,col);
                }
                for (kp = 0; kp < ds.Count; kp++)
                {
                    try
                    {
                        xls.Excel.Worksheets[0].Range[5, kp + 2].Value = p[kp].nomeDaPena + " (" + p[kp].unidadeEngenharia + ")";
                    }
                    catch
                    {
                        // Fallback when building the name label throws: the index is used instead,
                        // e.g. "Pena 2 (unit)", and p[kp] is still read.
                        xls.Excel.Worksheets[0].Range[5, kp + 2].Value = "Pena " + kp.ToString() + " (" + p[kp].unidadeEngenharia + ")";
                    }
                    xls.Excel.Worksheets[0].Range[5, kp + 2].CellStyle.Font.Bold = true;
                    xls.Excel.Worksheets[0].Range[5, kp + 2].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    // Columns is a zero-based array, so Columns[kp+1] is the column of Range[5,
                    // kp+2]; its width is the header's length plus 5.
                    xls.Excel.Worksheets[0].Columns[kp+1].ColumnWidth = xls.Excel.Worksheets[0].Range[5,kp+2].Value.Length + 5;
                }
                // Column A is sized to the 19 characters of the date format applied below.
                xls.Excel.Worksheets[0].Columns[0].ColumnWidth = "dd/MM/yyyy hh:mm:ss".Length;
                xls.Excel.Worksheets[0].Range[5, 1].CellStyle.Font.Bold = true;
                xls.Excel.Worksheets[0].Range[5, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                // Formats column A of each data row of ds[0], from row 6, where the first import
                // wrote them.
                for (kp = 0; kp < ds[0].Tables[0].Rows.Count; kp++)
                {
                    xls.Excel.Worksheets[0].Range[kp + 6, 1].NumberFormat = "dd/MM/yyyy hh:mm:ss";
                }
                xls.Excel.Worksheets[0].Range["A2:I2"].Merge();
                // If any title formatting throws, the error is shown and the workbook is still
                // saved.
                try
                {

                    xls.Excel.Worksheets[0].Name = "Dados";
                    xls.Excel.Worksheets[0].Range["A1"].Value = "VELSARIX VR2000 V3.3 - Exportação de dados";
                    xls.Excel.Worksheets[0].Range["A2"].Value = "Gerado em " + DateTime.Now.ToString()+ " por "+ SplashForm._usr.nome;
                    xls.Excel.Worksheets[0].Range["A3"].Value = "ATENÇÃO: OS DADOS AQUI CONSTANTES SÃO APENAS PARA CONSULTA E VISUALIZAÇÃO!";
                    workbook.Worksheets[0].Range["A1:I1"].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    xls.Excel.Worksheets[0].Range["A1:I1"].WrapText = false;
                    xls.Excel.Worksheets[0].Range["A1:I1"].Merge();
                    xls.Excel.Worksheets[0].Range["A1:I1"].CellStyle.Font.FontName = "Times New Roman";
                    xls.Excel.Worksheets[0].Range["A1:I1"].CellStyle.Font.Bold = true;
                    xls.Excel.Worksheets[0].Range["A1:I1"].CellStyle.Font.Size = 14;
                    xls.Excel.Worksheets[0].Range["A3:I3"].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    xls.Excel.Worksheets[0].Range["A3:I3"].VerticalAlignment = ExcelVAlign.VAlignBottom;
                    xls.Excel.Worksheets[0].Range["A3:I3"].WrapText = false;
                    xls.Excel.Worksheets[0].Range["A3:I3"].Merge();
                    xls.Excel.Worksheets[0].Range["A3"].CellStyle.Color = System.Drawing.Color.Red;
                    xls.Excel.Worksheets[0].Range["A5"].Value = "DATA";
                }
                catch (Exception e)
                {
                    Mensageiro.ShowError(e.Message);
                }
                    //Salva a pasta de trabalho no caminho indicado e com o formato do Excel 97-2003
                    workbook.SaveAs(sflg.FileName);

                    workbook.Close(); //fecha a Workbook
                if (Mensageiro.Question("Abrir o arquivo para visualização?") == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start(sflg.FileName);
                }
            }
        }
    }



}
