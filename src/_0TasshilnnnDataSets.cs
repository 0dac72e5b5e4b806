/*
 * Typed data sets and table adapters that load the subject and reference lookup lists from the Jet
 * file 0Tasshilnnn.mdb. Each data set builds its one table in its constructor, with an int id and
 * a text column. Each adapter's Fill runs a fixed select into a given table, clears the table
 * first when ClearBeforeFill is set, and returns the number of rows added. The set-9 types reuse
 * the set-3 subject table and adapter by inheritance.
 */
using System.Data;
using System.Data.OleDb;

namespace hadeeth
{
    /// <summary>
    /// The subject list behind the subject combo boxes: columns id and subject.
    /// </summary>
    public class _0TasshilnnnDataSet3 : DataSet
    {
        public _0TasshilnnnDataSet3()
        {
            DataTable table = Tables.Add("subject");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("subject", typeof(string));
        }

        public DataTable subject
        {
            get { return Tables["subject"]; }
        }
    }

    /// <summary>
    /// The source books behind the source combo box and the sources window: columns id and ref.
    /// </summary>
    public class _0TasshilnnnDataSet8 : DataSet
    {
        public _0TasshilnnnDataSet8()
        {
            DataTable table = Tables.Add("reference");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("ref", typeof(string));
        }

        public DataTable reference
        {
            get { return Tables["reference"]; }
        }
    }

    /// <summary>
    /// Inherits the constructor, so this set also holds a single subject table with id and subject.
    /// </summary>
    public class _0TasshilnnnDataSet9 : _0TasshilnnnDataSet3
    {
    }
}

namespace hadeeth._0TasshilnnnDataSet3TableAdapters
{
    public class subjectTableAdapter
    {
        /// <summary>
        /// The Data Source has no folder, so the file is looked up in the process's current folder.
        /// The reference adapter uses this same string.
        /// </summary>
        internal const string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=0Tasshilnnn.mdb";

        public bool ClearBeforeFill { get; set; }

        public int Fill(DataTable dataTable)
        {
            // Without clearing, the tables have no primary key, so a second Fill appends every row
            // again instead of merging.
            if (ClearBeforeFill)
                dataTable.Clear();
            return new OleDbDataAdapter("select id, subject from subject", new OleDbConnection(ConnectionString)).Fill(dataTable);
        }
    }

    public class thadithTableAdapter
    {
        public bool ClearBeforeFill { get; set; }
    }
}

namespace hadeeth._0TasshilnnnDataSet8TableAdapters
{
    public class referenceTableAdapter
    {
        public bool ClearBeforeFill { get; set; }

        public int Fill(DataTable dataTable)
        {
            if (ClearBeforeFill)
                dataTable.Clear();
            // The connection is handed over closed, and Fill opens and closes it around the
            // select.
            return new OleDbDataAdapter("select id, ref from reference", new OleDbConnection(_0TasshilnnnDataSet3TableAdapters.subjectTableAdapter.ConnectionString)).Fill(dataTable);
        }
    }
}

namespace hadeeth._0TasshilnnnDataSet9TableAdapters
{
    public class subjectTableAdapter : _0TasshilnnnDataSet3TableAdapters.subjectTableAdapter
    {
    }
}
