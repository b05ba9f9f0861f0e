using Microsoft.Office;
using Microsoft.Office.Interop.Excel;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ObneNix.ExcelHelpers
{
    /// <summary>
    /// Owns one Excel instance and at most one workbook for FilePath. Workbook stays null when the
    /// file doesn't exist, until the first GetWorksheet call creates one in memory.
    /// </summary>
    public class ExcelApplication : IDisposable
    {
        private readonly string FilePath;
        private readonly Application ExcelApp;

        public Workbook Workbook { get; private set; }

        public ExcelApplication(string filePath)
        {
            ExcelApp = new ApplicationClass
            {
                ScreenUpdating = false
            };

            // The absolute path is kept so that File.Exists, Save and SaveAs all resolve to the
            // same file. Excel is quit again when the workbook can't be opened.
            try
            {
                FilePath = Path.GetFullPath(filePath);
                OpenWorkbook(FilePath);
            }
            catch
            {
                QuitApplication();
                throw;
            }
        }

        private void OpenWorkbook(string filePath)
        {
            if (File.Exists(filePath))
            {
                // The third argument opens the workbook with ReadOnly set to false, so Save can
                // write back to it.
                Workbook = ExcelApp.Workbooks.Open(filePath, Missing.Value, false, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, true);
            }
        }

        private void CreateWorkbook()
        {
            Workbook = ExcelApp.Workbooks.Add(Missing.Value);
        }

        public void SaveWorkbook()
        {
            if (Workbook is null)
            {
                return;
            }

            // An existing file is saved in place. A workbook created in memory has no file yet and
            // needs SaveAs to FilePath.
            if (File.Exists(FilePath))
            {
                Workbook.Save();
            }
            else
            {
                Workbook.SaveAs(Path.GetFullPath(FilePath), Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
        }

        private void QuitApplication()
        {
            ExcelApp?.Quit();
        }

        public Worksheet GetWorksheet(string sheetName, bool clearContents = false)
        {
            var sanitizedSheetName = ExcelWorksheetExtensions.SanitizeWorksheetName(sheetName);
            if (Workbook is null)
            {
                // With no workbook yet, AddNewWorksheet creates one and renames its default sheet.
                return AddNewWorksheet(sanitizedSheetName);
            }

            foreach (Worksheet sheet in Workbook.Worksheets.Cast<Worksheet>())
            {
                if (sheet.Name == sanitizedSheetName)
                {
                    if (clearContents)
                    {
                        // When clearing, names that point into this sheet are removed too, so that
                        // GetNamedRange recreates them at their starting cell.
                        sheet.Cells.Clear();
                        // We can't just delete all named ranges on sheet, we only want named ranges related to this data
                        // The names are listed first, since a deletion shifts the live collection.
                        foreach (Name name in Workbook.Names.Cast<Name>().ToList())
                        {
                            try
                            {
                                // Reading RefersToRange on a name with a broken reference throws
                                // COMException. Such names are skipped and left in place.
                                if (name.RefersToRange.Worksheet == sheet)
                                {
                                    Workbook.Names.Item(name.Name).Delete();
                                }
                            }
                            catch (COMException)
                            {
                                // Error getting referenced Range from name
                            }
                        }
                    }
                    return sheet;
                }
            }

            // If no sheet matches, a new sheet is appended after the last one.
            return AddNewWorksheet(sanitizedSheetName);
        }

        private Worksheet AddNewWorksheet(string sheetName)
        {
            if (Workbook is null)
            {
                // Workbook is set from here on, so the GetWorksheet call below searches the sheets
                // instead of creating another workbook. If no sheet is named Sheet1, it adds one,
                // which is renamed all the same.
                CreateWorkbook();

                // Get the default "Sheet1" and rename it to the new sheetName
                var newSheet = GetWorksheet("Sheet1");
                newSheet.Name = sheetName;
                return newSheet;
            }
            else
            {
                var sheets = Workbook.Worksheets;
                var lastSheet = Workbook.Sheets[Workbook.Sheets.Count];
                // Passing the last sheet as After places the new sheet at the end.
                var newSheet = sheets.Add(Type.Missing, lastSheet, Type.Missing, Type.Missing) as Worksheet;
                if (newSheet is null)
                {
                    throw new InvalidOperationException("Could not create a new worksheet.");
                }

                newSheet.Name = sheetName;

                return newSheet;
            }
        }

        /// <summary>
        /// Closes the workbook and quits Excel without saving. Call SaveWorkbook first to keep any
        /// changes. Collecting afterwards releases the COM objects, so the Excel process can end.
        /// </summary>
        public void Dispose()
        {
            Workbook?.Close(false);
            QuitApplication();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
