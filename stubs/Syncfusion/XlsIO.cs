// Stand-in for the Syncfusion library (Essential XlsIO, Syncfusion.XlsIO): the work is handed to
// NPOI 2.4.1 (HSSF), so SaveAs writes a real Excel 97-2003 .xls file. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NF = NPOI.SS.UserModel;

namespace Syncfusion.XlsIO
{
    public enum ExcelHAlign { HAlignCenter }
    public enum ExcelVAlign { VAlignBottom }
    public enum ExcelVersion { Excel97to2003 }

    public interface IApplication
    {
        IWorkbooks Workbooks { get; }
        /// <summary>The worksheets of the workbook added last.</summary>
        IWorksheets Worksheets { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook Add();
        IWorkbook Add(ExcelVersion version);
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        void SaveAs(string fileName);
        void Close();
    }

    public interface IWorksheets
    {
        int Count { get; }
        IWorksheet this[int index] { get; }
        void Remove(int index);
    }

    public interface IWorksheet
    {
        string Name { get; set; }
        /// <summary>The cells of the sheet, reached through the indexers of the range.</summary>
        IRange Range { get; }
        /// <summary>Column A up to the last column in use.</summary>
        IRange[] Columns { get; }
        int ImportArray(object[,] arrObject, int firstRow, int firstColumn);
        int ImportDataTable(DataTable dataTable, bool isFieldNameShown, int firstRow, int firstColumn);
        int ImportDataTable(DataTable dataTable, bool isFieldNameShown, int firstRow, int firstColumn, bool preserveTypes);
    }

    public interface IRange
    {
        /// <summary>Row and column from 1.</summary>
        IRange this[int row, int column] { get; }
        /// <summary>"A1" or "A1:I1".</summary>
        IRange this[string name] { get; }
        string Value { get; set; }
        string NumberFormat { get; set; }
        bool WrapText { get; set; }
        ExcelHAlign HorizontalAlignment { set; }
        ExcelVAlign VerticalAlignment { set; }
        double ColumnWidth { get; set; }
        IStyle CellStyle { get; }
        void Merge();
    }

    public interface IStyle
    {
        /// <summary>The fill colour of the cells.</summary>
        Color Color { get; set; }
        IFont Font { get; }
    }

    public interface IFont
    {
        bool Bold { get; set; }
        string FontName { get; set; }
        double Size { get; set; }
    }

    public class ExcelEngine
    {
        public ExcelEngine()
        {
            Excel = new Aplicacao();
        }

        public IApplication Excel { get; private set; }
    }

    class Aplicacao : IApplication, IWorkbooks
    {
        PastaDeTrabalho ativa;

        public IWorkbooks Workbooks { get { return this; } }
        public IWorksheets Worksheets { get { return ativa.Worksheets; } }

        public IWorkbook Add()
        {
            return Add(ExcelVersion.Excel97to2003);
        }

        // A new workbook has three worksheets, like Excel's.
        public IWorkbook Add(ExcelVersion version)
        {
            // The version argument is ignored and every workbook is an Excel 97-2003 HSSF
            // workbook, while XlsIO creates the version asked for, such as an .xlsx workbook for
            // Excel2007.
            ativa = new PastaDeTrabalho();
            return ativa;
        }
    }

    class PastaDeTrabalho : IWorkbook, IWorksheets
    {
        internal readonly HSSFWorkbook wb = new HSSFWorkbook();
        // One style per (style the cell had, change made), so repeated changes reuse styles
        // instead of running out of the 4000 an .xls file can hold.
        readonly Dictionary<string, ICellStyle> estilos = new Dictionary<string, ICellStyle>();

        public PastaDeTrabalho()
        {
            for (int i = 1; i <= 3; i++)
                wb.CreateSheet("Sheet" + i);
        }

        public IWorksheets Worksheets { get { return this; } }
        public int Count { get { return wb.NumberOfSheets; } }
        public IWorksheet this[int index] { get { return new Folha(this, wb.GetSheetAt(index)); } }

        public void Remove(int index)
        {
            wb.RemoveSheetAt(index);
        }

        public void SaveAs(string fileName)
        {
            using (FileStream fs = File.Create(fileName))
                wb.Write(fs);
        }

        public void Close()
        {
            wb.Close();
        }

        internal ICellStyle Estilo(ICellStyle atual, string mudanca, Action<ICellStyle> mudar)
        {
            string chave = atual.Index + "|" + mudanca;
            ICellStyle novo;
            if (!estilos.TryGetValue(chave, out novo))
            {
                novo = wb.CreateCellStyle();
                novo.CloneStyleFrom(atual);
                mudar(novo);
                estilos[chave] = novo;
            }
            return novo;
        }
    }

    class Folha : IWorksheet
    {
        internal readonly PastaDeTrabalho pasta;
        internal readonly ISheet sheet;

        public Folha(PastaDeTrabalho pasta, ISheet sheet)
        {
            this.pasta = pasta;
            this.sheet = sheet;
        }

        public string Name
        {
            get { return sheet.SheetName; }
            set { pasta.wb.SetSheetName(pasta.wb.GetSheetIndex(sheet), value); }
        }

        public IRange Range { get { return new Intervalo(this, 0, 0, 65535, 255); } }

        public IRange[] Columns
        {
            get
            {
                int ultima = 0;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row != null)
                        ultima = Math.Max(ultima, (int)row.LastCellNum);
                }
                IRange[] colunas = new IRange[ultima];
                for (int c = 0; c < ultima; c++)
                    colunas[c] = new Intervalo(this, 0, c, 65535, c);
                return colunas;
            }
        }

        public int ImportArray(object[,] arrObject, int firstRow, int firstColumn)
        {
            for (int i = 0; i < arrObject.GetLength(0); i++)
                for (int j = 0; j < arrObject.GetLength(1); j++)
                    Escrever(Celula(firstRow - 1 + i, firstColumn - 1 + j), arrObject[i, j]);
            return arrObject.GetLength(0);
        }

        public int ImportDataTable(DataTable dataTable, bool isFieldNameShown, int firstRow, int firstColumn)
        {
            return ImportDataTable(dataTable, isFieldNameShown, firstRow, firstColumn, false);
        }

        public int ImportDataTable(DataTable dataTable, bool isFieldNameShown, int firstRow, int firstColumn, bool preserveTypes)
        {
            int linha = firstRow - 1;
            if (isFieldNameShown)
            {
                for (int j = 0; j < dataTable.Columns.Count; j++)
                    Escrever(Celula(linha, firstColumn - 1 + j), dataTable.Columns[j].ColumnName);
                linha++;
            }
            foreach (DataRow dr in dataTable.Rows)
            {
                for (int j = 0; j < dataTable.Columns.Count; j++)
                    Escrever(Celula(linha, firstColumn - 1 + j), dr[j]);
                linha++;
            }
            return dataTable.Rows.Count;
        }

        internal ICell Celula(int linha, int coluna)
        {
            IRow row = sheet.GetRow(linha) ?? sheet.CreateRow(linha);
            return row.GetCell(coluna) ?? row.CreateCell(coluna);
        }

        // Numbers as numbers, dates as dates (shown as day/month/year time), the rest as text.
        void Escrever(ICell cell, object v)
        {
            if (v == null || v is DBNull)
                return;
            TypeCode tipo = Type.GetTypeCode(v.GetType());
            if (v is DateTime)
            {
                cell.SetCellValue((DateTime)v);
                cell.CellStyle = pasta.Estilo(cell.CellStyle, "data", s => s.DataFormat = pasta.wb.CreateDataFormat().GetFormat("dd/MM/yyyy hh:mm:ss"));
            }
            else if (v is bool)
                cell.SetCellValue((bool)v);
            else if (tipo >= TypeCode.SByte && tipo <= TypeCode.Decimal)
                cell.SetCellValue(Convert.ToDouble(v));
            else
                cell.SetCellValue(v.ToString());
        }
    }

    /// <summary>A block of cells (0-based, inclusive); also its style and font.</summary>
    class Intervalo : IRange, IStyle, IFont
    {
        readonly Folha folha;
        readonly int linha1, coluna1, linha2, coluna2;

        public Intervalo(Folha folha, int linha1, int coluna1, int linha2, int coluna2)
        {
            this.folha = folha;
            this.linha1 = linha1;
            this.coluna1 = coluna1;
            this.linha2 = linha2;
            this.coluna2 = coluna2;
        }

        public IRange this[int row, int column]
        {
            get { return new Intervalo(folha, row - 1, column - 1, row - 1, column - 1); }
        }

        public IRange this[string name]
        {
            get
            {
                CellRangeAddress a = CellRangeAddress.ValueOf(name);
                return new Intervalo(folha, a.FirstRow, a.FirstColumn, a.LastRow, a.LastColumn);
            }
        }

        IEnumerable<ICell> Celulas()
        {
            for (int r = linha1; r <= linha2; r++)
                for (int c = coluna1; c <= coluna2; c++)
                    yield return folha.Celula(r, c);
        }

        ICell Primeira { get { return folha.Celula(linha1, coluna1); } }

        NF.IFont FontePrimeira { get { return Primeira.CellStyle.GetFont(folha.pasta.wb); } }

        void MudarEstilo(string mudanca, Action<ICellStyle> mudar)
        {
            foreach (ICell cell in Celulas())
                cell.CellStyle = folha.pasta.Estilo(cell.CellStyle, mudanca, mudar);
        }

        void MudarFonte(string mudanca, Action<NF.IFont> mudar)
        {
            HSSFWorkbook wb = folha.pasta.wb;
            MudarEstilo("fonte " + mudanca, s =>
            {
                NF.IFont atual = s.GetFont(wb);
                NF.IFont nova = wb.CreateFont();
                nova.FontName = atual.FontName;
                nova.FontHeight = atual.FontHeight;
                nova.IsBold = atual.IsBold;
                nova.IsItalic = atual.IsItalic;
                nova.Underline = atual.Underline;
                nova.Color = atual.Color;
                mudar(nova);
                s.SetFont(nova);
            });
        }

        public string Value
        {
            get { return new DataFormatter().FormatCellValue(Primeira); }
            set
            {
                // Each cell stores the string as text, while the Value setter of XlsIO turns
                // strings such as "12" or a date into a number or a date.
                foreach (ICell cell in Celulas())
                    cell.SetCellValue(value);
            }
        }

        public string NumberFormat
        {
            get { return Primeira.CellStyle.GetDataFormatString(); }
            set { MudarEstilo("formato " + value, s => s.DataFormat = folha.pasta.wb.CreateDataFormat().GetFormat(value)); }
        }

        public bool WrapText
        {
            get { return Primeira.CellStyle.WrapText; }
            set { MudarEstilo("quebra " + value, s => s.WrapText = value); }
        }

        public ExcelHAlign HorizontalAlignment
        {
            set { MudarEstilo("horizontal " + value, s => s.Alignment = value == ExcelHAlign.HAlignCenter ? NF.HorizontalAlignment.Center : NF.HorizontalAlignment.General); }
        }

        public ExcelVAlign VerticalAlignment
        {
            set { MudarEstilo("vertical " + value, s => s.VerticalAlignment = value == ExcelVAlign.VAlignBottom ? NF.VerticalAlignment.Bottom : NF.VerticalAlignment.Top); }
        }

        /// <summary>In characters.</summary>
        public double ColumnWidth
        {
            get { return folha.sheet.GetColumnWidth(coluna1) / 256.0; }
            set
            {
                for (int c = coluna1; c <= coluna2; c++)
                    folha.sheet.SetColumnWidth(c, (int)Math.Round(value * 256));
            }
        }

        public void Merge()
        {
            folha.sheet.AddMergedRegion(new CellRangeAddress(linha1, linha2, coluna1, coluna2));
        }

        public IStyle CellStyle { get { return this; } }

        public IFont Font { get { return this; } }

        public Color Color
        {
            get
            {
                byte[] rgb = folha.pasta.wb.GetCustomPalette().GetColor(Primeira.CellStyle.FillForegroundColor).RGB;
                return Color.FromArgb(rgb[0], rgb[1], rgb[2]);
            }
            set
            {
                short indice = folha.pasta.wb.GetCustomPalette().FindSimilarColor(value.R, value.G, value.B).Indexed;
                MudarEstilo("cor " + indice, s =>
                {
                    s.FillForegroundColor = indice;
                    s.FillPattern = FillPattern.SolidForeground;
                });
            }
        }

        public bool Bold
        {
            get { return FontePrimeira.IsBold; }
            set { MudarFonte("negrito " + value, f => f.IsBold = value); }
        }

        public string FontName
        {
            get { return FontePrimeira.FontName; }
            set { MudarFonte("nome " + value, f => f.FontName = value); }
        }

        public double Size
        {
            get { return FontePrimeira.FontHeightInPoints; }
            // The cast to short drops any fraction, so a size of 10.5 gives 10-point text, while
            // XlsIO keeps fractional sizes.
            set { MudarFonte("tamanho " + value, f => f.FontHeightInPoints = (short)value); }
        }
    }
}
