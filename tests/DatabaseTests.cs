/*
 * Tests the OleDb types reached through the sched alias against a database file that each test
 * instance creates in its own temporary directory. The checks cover four things: a failing
 * statement must throw, positional "?" parameters and "DELETE * FROM" must work, a second
 * connection must be able to write while a reader is open, and dates and booleans written into the
 * SQL text must read back. xUnit builds a new instance for every fact. The constructor therefore
 * opens a fresh file, and Dispose closes the connection before removing the directory and
 * everything in it.
 */
extern alias sched;
using System;
using System.IO;
using Xunit;
using OleDbConnection = sched::System.Data.OleDb.OleDbConnection;
using OleDbCommand = sched::System.Data.OleDb.OleDbCommand;
using OleDbDataReader = sched::System.Data.OleDb.OleDbDataReader;

namespace Scheduler.Tests
{
    // The OleDb stand-in (stubs/OleDb.cs) on a real database file made from Scheduler.sql.
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no dashes) gives each instance its own directory,
        /// so repeated or parallel runs do not share a database file.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "tt-db-" + Guid.NewGuid().ToString("N"));
        private readonly OleDbConnection conn;

        public DatabaseTests()
        {
            Directory.CreateDirectory(dir);
            // The data source is t.db inside the per-test directory. Opening a new file here must
            // already yield the schema with its starting rows, because the tests read RoomType
            // right away.
            conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "t.db"));
            conn.Open();
        }

        public void Dispose()
        {
            // The connection is closed first because the recursive delete removes the database
            // file it has open.
            conn.Close();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Binds each value, in the order given, as a "?" parameter and returns ExecuteScalar's
        /// result: the first column of the first row. COUNT(*) comes back as a long, as the asserts
        /// against 0L and 2L show.
        /// </summary>
        private object Run(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v);
            return cmd.ExecuteScalar();
        }

        // The code relies on try/catch around its statements: a failed one must raise.
        [Fact]
        public void FailedStatementRaises()
        {
            Assert.ThrowsAny<Exception>(() => Run("SELECT * FROM NoSuchTable"));
            // Three columns are listed but VALUES has only two placeholders, so the statement
            // itself is malformed even though both values bind.
            Assert.ThrowsAny<Exception>(() => Run("INSERT INTO Schedules (ScheduleName, ScheduleGroup, Description) VALUES(?, ?)", "a", 0));
            Assert.ThrowsAny<Exception>(() => Run("SELECT TypeID FROM RoomType WHERE RoomType = ?"));   // no value given
        }

        // A new file holds the schema and its rows; keys number themselves; "DELETE * FROM" and "?"
        // by position (names unused, a "?" inside quotes left alone) as the forms write them.
        [Fact]
        public void AccessFormsOfTheCodeAreAdapted()
        {
            // A new file's first RoomType row has key 1 and the name -Any Type-, which the Room
            // inserts below use as their RoomType.
            OleDbDataReader r = new OleDbCommand("SELECT * FROM RoomType", conn).ExecuteReader();
            Assert.True(r.Read());
            Assert.Equal(1, r.GetInt32(0));
            Assert.Equal("-Any Type-", r.GetString(1));
            r.Close();

            // "G?" is a bound value, not SQL text, and the quoted '0' holds no placeholder, so
            // exactly one value binds here.
            Run("INSERT INTO RoomGroup (GroupName, Parent, Description) VALUES(?, '0', '')", "G?");
            // The same command runs twice, first with named parameters and then, after Clear, with
            // "?" ones. This gives rooms R1 and R2 with keys 1 and 2, and the 'what?' literal must
            // not take a value.
            OleDbCommand cmd = new OleDbCommand("INSERT INTO Room (RoomCode, RoomName, RoomGroup, Capacity, RoomType, Description) VALUES(?, ?, 1, 30, ?, 'what?')", conn);
            cmd.Parameters.AddWithValue("@Code", "R1");
            cmd.Parameters.AddWithValue("@Name", "Lab");
            cmd.Parameters.AddWithValue("@Type", "-Any Type-");
            cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", "R2");
            cmd.Parameters.AddWithValue("?", "Hall");
            cmd.Parameters.AddWithValue("?", "-Any Type-");
            cmd.ExecuteScalar();

            r = new OleDbCommand("SELECT * FROM Room WHERE RoomGroup = 1 ORDER BY RoomCode", conn).ExecuteReader();
            Assert.True(r.Read());
            // The expected values follow the table's column order (ID, RoomCode, RoomName,
            // RoomGroup, Description, Capacity, RoomType), not the order of the INSERT column
            // list.
            Assert.Equal(new object[] { 1, "R1", "Lab", 1, "what?", 30, "-Any Type-" },
                new object[] { r.GetInt32(0), r.GetString(1), r.GetString(2), r.GetInt32(3), r.GetString(4), r.GetInt32(5), r.GetString(6) });
            Assert.True(r.Read());
            Assert.Equal(2, r.GetInt32(0));
            r.Close();
            // Parent was written as the text '0', so it matches the string parameter "0".
            Assert.Equal("G?", Run("SELECT GroupName FROM RoomGroup WHERE Parent = ?", "0"));

            // Both capitalisations of the keyword are run, and the counts of zero then confirm
            // both tables were emptied.
            Run("DELETE * FROM Room");
            Run("Delete * FROM RoomGroup");
            Assert.Equal(0L, Run("SELECT COUNT(*) FROM Room"));
            Assert.Equal(0L, Run("SELECT COUNT(*) FROM RoomGroup"));
        }

        // Access lets a statement write while another connection still reads (the forms do so).
        [Fact]
        public void WritesWhileAnotherConnectionReads()
        {
            // This reader stays open on a row until after the other connection has inserted and
            // closed.
            OleDbDataReader r = new OleDbCommand("SELECT * FROM RoomType", conn).ExecuteReader();
            Assert.True(r.Read());
            OleDbConnection other = new OleDbConnection(conn.ConnectionString);
            other.Open();
            new OleDbCommand("INSERT INTO RoomType (RoomType) VALUES('Lab')", other).ExecuteScalar();
            other.Close();
            r.Close();
            // The starting -Any Type- row plus the inserted Lab row make 2.
            Assert.Equal(2L, Run("SELECT COUNT(*) FROM RoomType"));
        }

        // Dates go into the SQL text in the current culture and booleans as True/False, as
        // frmSchedule's save writes a Schedules row; they read back as written.
        [Fact]
        public void DatesAndBooleansWrittenAsTextReadBack()
        {
            DateTime t = new DateTime(2026, 12, 13, 20, 5, 9);
            // Only ScheduleName is a parameter. The DateTime and the two bools are concatenated
            // through their ToString forms: the date in the current culture's format, the booleans
            // as True and False.
            Run("INSERT INTO Schedules (ScheduleName, ScheduleGroup, Description, DateCreated, DateModified, ScheduleCreated, ScheduleGenerated, ScheduleAttempt) " +
                "VALUES (? , 0, '', '" + t + "', '" + t + "', " + true + ", " + false + ", 3)", "T1");
            // The row was written as 'T1' but is looked up as 't1', so the comparison must ignore
            // case for Read to succeed.
            OleDbDataReader r = new OleDbCommand("SELECT ID, ScheduleCreated, ScheduleGenerated, ScheduleAttempt, DateCreated FROM Schedules WHERE ScheduleName = 't1'", conn).ExecuteReader();
            Assert.True(r.Read());
            Assert.True(r.GetBoolean(1));
            Assert.False(r.GetBoolean(2));
            Assert.Equal(3, r.GetInt32(3));
            // The value has no fractional seconds, so it compares equal after the text round trip
            // as long as hours, minutes and seconds are kept.
            Assert.Equal(t, r.GetDateTime(4));
            r.Close();
        }
    }
}
