// Stand-in of Android.Database: the cursor interface, AbstractCursor (moving over rows), MatrixCursor
// (rows kept in memory) and DataSetObserver.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        int Count { get; }
        int Position { get; }
        int ColumnCount { get; }
        bool IsClosed { get; }
        bool IsFirst { get; }
        bool IsLast { get; }
        bool IsBeforeFirst { get; }
        bool IsAfterLast { get; }
        string[] GetColumnNames();
        int GetColumnIndex(string columnName);
        int GetColumnIndexOrThrow(string columnName);
        string GetColumnName(int columnIndex);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        double GetDouble(int columnIndex);
        bool IsNull(int columnIndex);
        bool Move(int offset);
        bool MoveToPosition(int position);
        bool MoveToFirst();
        bool MoveToLast();
        bool MoveToNext();
        bool MoveToPrevious();
        void Close();
    }

    public partial class CursorIndexOutOfBoundsException : Java.Lang.IndexOutOfBoundsException
    {
        public CursorIndexOutOfBoundsException(string message) : base(message) { }
    }

    public abstract partial class AbstractCursor : Java.Lang.Object, ICursor
    {
        protected AbstractCursor() { MPos = -1; }

        protected int MPos { get; set; }

        public abstract int Count { get; }
        public abstract string[] GetColumnNames();
        public abstract string GetString(int column);
        public abstract int GetInt(int column);
        public abstract long GetLong(int column);
        public abstract double GetDouble(int column);
        public abstract bool IsNull(int column);

        public int Position { get { return MPos; } }
        public int ColumnCount { get { return GetColumnNames().Length; } }
        public bool IsClosed { get; private set; }
        public bool IsFirst { get { return MPos == 0 && Count != 0; } }
        public bool IsLast { get { return Count != 0 && MPos == Count - 1; } }
        public bool IsBeforeFirst { get { return Count == 0 || MPos == -1; } }
        public bool IsAfterLast { get { return Count == 0 || MPos == Count; } }

        public virtual void Close() { IsClosed = true; }

        public int GetColumnIndex(string columnName)
        {
            return Array.IndexOf(GetColumnNames(), columnName);
        }

        public int GetColumnIndexOrThrow(string columnName)
        {
            int i = GetColumnIndex(columnName);
            if (i < 0)
                throw new Java.Lang.IllegalArgumentException("column '" + columnName + "' does not exist");
            return i;
        }

        public string GetColumnName(int columnIndex) { return GetColumnNames()[columnIndex]; }

        public bool MoveToPosition(int position)
        {
            int count = Count;
            if (position >= count)
            {
                MPos = count;
                return false;
            }
            if (position < 0)
            {
                MPos = -1;
                return false;
            }
            MPos = position;
            return true;
        }

        public bool Move(int offset) { return MoveToPosition(MPos + offset); }
        public bool MoveToFirst() { return MoveToPosition(0); }
        public bool MoveToLast() { return MoveToPosition(Count - 1); }
        public bool MoveToNext() { return MoveToPosition(MPos + 1); }
        public bool MoveToPrevious() { return MoveToPosition(MPos - 1); }
    }

    public partial class MatrixCursor : AbstractCursor
    {
        readonly string[] columns;
        readonly List<Java.Lang.Object[]> rows = new List<Java.Lang.Object[]>();

        public MatrixCursor(string[] columnNames) : this(columnNames, 16) { }

        public MatrixCursor(string[] columnNames, int initialCapacity)
        {
            columns = columnNames;
        }

        public override int Count { get { return rows.Count; } }
        public override string[] GetColumnNames() { return columns; }

        public RowBuilder NewRow()
        {
            var row = new Java.Lang.Object[columns.Length];
            rows.Add(row);
            return new RowBuilder(row);
        }

        public void AddRow(Java.Lang.Object[] columnValues)
        {
            if (columnValues.Length != columns.Length)
                throw new Java.Lang.IllegalArgumentException("columnNames.length = " + columns.Length + ", columnValues.length = " + columnValues.Length);
            rows.Add((Java.Lang.Object[])columnValues.Clone());
        }

        Java.Lang.Object Get(int column)
        {
            if (column < 0 || column >= columns.Length)
                throw new CursorIndexOutOfBoundsException("Requested column: " + column + ", # of columns: " + columns.Length);
            if (MPos < 0)
                throw new CursorIndexOutOfBoundsException("Before first row.");
            if (MPos >= rows.Count)
                throw new CursorIndexOutOfBoundsException("After last row.");
            return rows[MPos][column];
        }

        public override string GetString(int column) { var v = Get(column); return v == null ? null : v.ToString(); }
        public override int GetInt(int column) { return (int)GetLong(column); }
        public override long GetLong(int column) { var v = Get(column); return v == null ? 0 : long.Parse(v.ToString()); }
        public override double GetDouble(int column) { var v = Get(column); return v == null ? 0 : double.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture); }
        public override bool IsNull(int column) { return Get(column) == null; }

        public partial class RowBuilder : Java.Lang.Object
        {
            readonly Java.Lang.Object[] row;
            int index;

            internal RowBuilder(Java.Lang.Object[] row) { this.row = row; }

            public RowBuilder Add(Java.Lang.Object columnValue)
            {
                if (index == row.Length)
                    throw new CursorIndexOutOfBoundsException("No more columns left.");
                row[index++] = columnValue;
                return this;
            }
        }
    }

    public abstract partial class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }
}
