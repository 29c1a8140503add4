// Stand-in for Microsoft.Office.Interop.Excel. Excel is a host program that cannot be had
// here, so this small library takes its place for the calls Q6000 makes. A workbook is kept
// in memory as a sparse grid of cells on one sheet, "Sheet1", and is stored on disk as
// tab-separated text: one line per row, cells separated by tabs. Reading a file back turns
// every field that is a plain number (invariant culture) into a double, as Excel would, and
// keeps every other field as a string. Empty fields are empty cells, whose Value2 is null.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal
    }

    public enum XlSaveAsAccessMode
    {
        xlShared
    }

    public enum XlPlatform
    {
        xlWindows
    }

    // C# forbids a member named like its class, so the members of Application live here.
    public abstract class _Application
    {
        private readonly Workbooks m_workbooks;

        internal _Application()
        {
            m_workbooks = new Workbooks();
        }

        public Application Application
        {
            get { return (Application)this; }
        }

        // Nothing is ever shown; the flag is only remembered.
        public bool Visible { get; set; }

        // No prompt is ever shown; the flag is only remembered.
        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks
        {
            get { return m_workbooks; }
        }

        // The cells of Sheet1 of the newest open workbook, indexed 1-based as [row, column].
        public Range Cells
        {
            get
            {
                Workbook book = m_workbooks.Active;
                if (book == null)
                {
                    throw new InvalidOperationException("No workbook is open.");
                }
                return new Range(book.Sheet, 1, 1, int.MaxValue, int.MaxValue);
            }
        }

        // Closes all workbooks without saving them. Files on disk are left untouched.
        public void Quit()
        {
            m_workbooks.CloseAll();
        }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly List<Workbook> m_books = new List<Workbook>();

        internal Workbooks()
        {
        }

        internal Workbook Active
        {
            get { return m_books.Count == 0 ? null : m_books[m_books.Count - 1]; }
        }

        // Template Missing (or null) gives an empty workbook. A file name gives a new, unsaved
        // workbook holding a copy of that file's cells.
        public Workbook Add(object Template)
        {
            Workbook book = new Workbook(this, null, false);
            string file = Template as string;
            if (file != null)
            {
                book.Sheet.Load(file);
            }
            m_books.Add(book);
            return book;
        }

        // Only Filename and ReadOnly matter; the file is always read as tab-separated text.
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook book = new Workbook(this, Path.GetFullPath(Filename), ReadOnly is bool && (bool)ReadOnly);
            book.Sheet.Load(Filename);
            m_books.Add(book);
            return book;
        }

        internal void Remove(Workbook book)
        {
            m_books.Remove(book);
        }

        internal void CloseAll()
        {
            m_books.Clear();
        }
    }

    public class Workbook
    {
        private readonly Workbooks m_owner;
        private readonly Worksheet m_sheet;
        private string m_path;
        private readonly bool m_readOnly;

        internal Workbook(Workbooks owner, string path, bool readOnly)
        {
            m_owner = owner;
            m_path = path;
            m_readOnly = readOnly;
            m_sheet = new Worksheet("Sheet1");
        }

        internal Worksheet Sheet
        {
            get { return m_sheet; }
        }

        public Worksheets Worksheets
        {
            get { return new Worksheets(m_sheet); }
        }

        // Writes the cells to Filename and makes it the workbook's file. Only Filename is used.
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string file = Filename as string;
            if (string.IsNullOrEmpty(file))
            {
                throw new ArgumentException("A file name is required.", "Filename");
            }
            m_sheet.Save(file);
            m_path = Path.GetFullPath(file);
        }

        // With SaveChanges true and a Filename, the cells are written to that file. With
        // SaveChanges true and no Filename, they are written back to the workbook's own file,
        // but only if something changed. The workbook is then closed.
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string file = Filename as string;
                if (!string.IsNullOrEmpty(file))
                {
                    m_sheet.Save(file);
                }
                else if (m_sheet.Changed)
                {
                    if (m_path == null || m_readOnly)
                    {
                        throw new InvalidOperationException("The workbook has no file it may be saved to.");
                    }
                    m_sheet.Save(m_path);
                }
            }
            m_owner.Remove(this);
        }
    }

    public class Worksheets
    {
        private readonly Worksheet m_sheet;

        internal Worksheets(Worksheet sheet)
        {
            m_sheet = sheet;
        }

        public object this[object Index]
        {
            get
            {
                if (!(Index is string) || (string)Index != m_sheet.Name)
                {
                    throw new ArgumentException("No such sheet: " + Index, "Index");
                }
                return m_sheet;
            }
        }
    }

    public class Worksheet
    {
        private readonly SortedDictionary<int, SortedDictionary<int, object>> m_rows = new SortedDictionary<int, SortedDictionary<int, object>>();

        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        internal bool Changed { get; private set; }

        // Cell1 and Cell2 are cell names such as "A1" and "D19", the corners of the range.
        public Range get_Range(object Cell1, object Cell2)
        {
            int row1;
            int column1;
            int row2;
            int column2;
            ParseName(Convert.ToString(Cell1, CultureInfo.InvariantCulture), out row1, out column1);
            if (Cell2 == null || Cell2 is System.Reflection.Missing)
            {
                row2 = row1;
                column2 = column1;
            }
            else
            {
                ParseName(Convert.ToString(Cell2, CultureInfo.InvariantCulture), out row2, out column2);
            }
            return new Range(this, Math.Min(row1, row2), Math.Min(column1, column2), Math.Max(row1, row2), Math.Max(column1, column2));
        }

        internal object GetValue(int row, int column)
        {
            SortedDictionary<int, object> cells;
            object value;
            if (m_rows.TryGetValue(row, out cells) && cells.TryGetValue(column, out value))
            {
                return value;
            }
            return null;
        }

        // A null value empties the cell.
        internal void SetValue(int row, int column, object value)
        {
            if (row < 1 || column < 1)
            {
                throw new ArgumentOutOfRangeException("row", "Rows and columns start at 1.");
            }
            SortedDictionary<int, object> cells;
            if (!m_rows.TryGetValue(row, out cells))
            {
                if (value == null)
                {
                    return;
                }
                cells = new SortedDictionary<int, object>();
                m_rows.Add(row, cells);
            }
            if (value == null)
            {
                cells.Remove(column);
            }
            else
            {
                cells[column] = value;
            }
            Changed = true;
        }

        internal void Load(string file)
        {
            m_rows.Clear();
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split('\t');
                for (int j = 0; j < fields.Length; j++)
                {
                    if (fields[j].Length > 0)
                    {
                        SetValue(i + 1, j + 1, ParseField(fields[j]));
                    }
                }
            }
            Changed = false;
        }

        // Tabs and line breaks inside a value would break the layout, so they become spaces.
        internal void Save(string file)
        {
            StringBuilder text = new StringBuilder();
            int lastRow = 0;
            foreach (KeyValuePair<int, SortedDictionary<int, object>> row in m_rows)
            {
                for (; lastRow < row.Key - 1; lastRow++)
                {
                    text.AppendLine();
                }
                int lastColumn = 1;
                foreach (KeyValuePair<int, object> cell in row.Value)
                {
                    for (; lastColumn < cell.Key; lastColumn++)
                    {
                        text.Append('\t');
                    }
                    string value = Convert.ToString(cell.Value, CultureInfo.InvariantCulture);
                    text.Append(value.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' '));
                }
                text.AppendLine();
                lastRow = row.Key;
            }
            File.WriteAllText(file, text.ToString(), new UTF8Encoding(false));
            Changed = false;
        }

        // Numbers become doubles. Digit strings with a leading zero, such as "0042", stay text so
        // that serial numbers survive.
        private static object ParseField(string field)
        {
            string digits = field.TrimStart('+', '-');
            double number;
            if (digits.Length > 1 && digits[0] == '0' && char.IsDigit(digits[1]))
            {
                return field;
            }
            if (double.TryParse(field, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            return field;
        }

        // "B10" gives row 10, column 2. Dollar signs, as in "$B$10", are ignored.
        private static void ParseName(string name, out int row, out int column)
        {
            string text = (name ?? string.Empty).Replace("$", string.Empty).Trim().ToUpperInvariant();
            int i = 0;
            column = 0;
            for (; i < text.Length && text[i] >= 'A' && text[i] <= 'Z'; i++)
            {
                column = column * 26 + (text[i] - 'A' + 1);
            }
            if (column == 0 || i == text.Length || !int.TryParse(text.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out row) || row < 1)
            {
                throw new ArgumentException("Not a cell name: " + name);
            }
        }
    }

    public class Range
    {
        private readonly Worksheet m_sheet;
        private readonly int m_row1;
        private readonly int m_column1;
        private readonly int m_row2;
        private readonly int m_column2;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            m_sheet = sheet;
            m_row1 = row1;
            m_column1 = column1;
            m_row2 = row2;
            m_column2 = column2;
        }

        // Reading gives the cell at [row, column] (1-based, relative to the range) as a Range;
        // writing puts the value into that cell.
        public object this[int RowIndex, int ColumnIndex]
        {
            get
            {
                int row = m_row1 + RowIndex - 1;
                int column = m_column1 + ColumnIndex - 1;
                return new Range(m_sheet, row, column, row, column);
            }
            set
            {
                m_sheet.SetValue(m_row1 + RowIndex - 1, m_column1 + ColumnIndex - 1, value);
            }
        }

        // One cell gives its value (null when empty). Several cells give an object[,] whose
        // indices start at 1, like Excel.
        public object Value2
        {
            get
            {
                if (m_row1 == m_row2 && m_column1 == m_column2)
                {
                    return m_sheet.GetValue(m_row1, m_column1);
                }
                int rows = m_row2 - m_row1 + 1;
                int columns = m_column2 - m_column1 + 1;
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { rows, columns }, new int[] { 1, 1 });
                for (int i = 1; i <= rows; i++)
                {
                    for (int j = 1; j <= columns; j++)
                    {
                        values[i, j] = m_sheet.GetValue(m_row1 + i - 1, m_column1 + j - 1);
                    }
                }
                return values;
            }
        }
    }
}
