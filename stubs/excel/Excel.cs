// A stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel), not the real thing: only the
// members TrimThread calls, writing the workbook with ClosedXML.
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application
    {
        /// <summary>
        /// In this stub Visible and DisplayAlerts only hold their values, while in Excel they show
        /// the application window and switch its prompts on or off.
        /// </summary>
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
            while (Workbooks.Open.Count > 0) Workbooks.Open[0].Close(false);
        }
    }

    public class Workbooks
    {
        internal readonly List<_Workbook> Open = new List<_Workbook>();

        public _Workbook Add()
        {
            var book = new _Workbook(this);
            Open.Add(book);
            return book;
        }
    }

    public class _Workbook
    {
        private readonly XLWorkbook book = new XLWorkbook();
        private readonly Workbooks owner;
        private string path;

        internal _Workbook(Workbooks owner)
        {
            this.owner = owner;
            book.AddWorksheet("Sheet1");
        }

        public object ActiveSheet { get { return new _Worksheet(book.Worksheet(1)); } }

        public void SaveAs(object fileName, object o2, object o3, object o4, object o5, object o6, XlSaveAsAccessMode accessMode, params object[] rest)
        {
            path = (string)fileName;
            book.SaveAs(path);
        }

        public void Close(object saveChanges, params object[] rest)
        {
            if (saveChanges is true && path != null) book.Save();
            book.Dispose();
            owner.Open.Remove(this);
        }
    }

    public class _Worksheet
    {
        private readonly IXLWorksheet sheet;
        internal _Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }

        public string Name { get { return sheet.Name; } set { sheet.Name = value; } }
        public Range Cells { get { return new Range(sheet); } }
    }

    public class Range
    {
        private readonly IXLWorksheet sheet;
        internal Range(IXLWorksheet sheet) { this.sheet = sheet; }

        /// <summary>
        /// The indexer is set-only here, while in Excel a cell can also be read through it.
        /// </summary>
        public object this[object row, object column]
        {
            set { sheet.Cell(Convert.ToInt32(row), Convert.ToInt32(column)).Value = XLCellValue.FromObject(value); }
        }
    }
}
