/*
 * Tests the data, persistence, filter and scoped-storage libraries against a SQLite file unique to
 * each test instance. NoteStore is both a data object and a persister. Its Add runs through the
 * connection and transaction proxies of its base class, so enrolling it in a Tran makes its
 * inserts commit or roll back with that Tran. ReadList opens a plain connection of its own. Facade
 * maps Note to NoteStore through the static Db field, which must be set before a Note is stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using Jalterex.CoreDbObject;
using Jalterex.FilterChain;
using Jalterex.Persistence;
using Jalterex.ScopedStorage;
using Mono.Data.Sqlite;
using Xunit;

namespace AT1000Configurator.Tests.Jalterex
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own database path, and
    /// Dispose deletes that file afterwards.
    /// </summary>
    public class DataTests : IDisposable
    {
        readonly string _db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public class Note
        {
            public string Text;
        }

        // A data object of the DB layer and a persister over a table "Note" of a SQLite file.
        class NoteStore : CoreDbObject<SqliteTransaction, SqliteConnection>, IObjectPersister
        {
            readonly string _db;

            public NoteStore(string db)
            {
                _db = db;
            }

            /// <summary>
            /// The connection string names only the file; SQLite creates the file on the first
            /// open.
            /// </summary>
            protected override SqliteConnection CreateNewDbConnection()
            {
                return new SqliteConnection("Data Source=" + _db);
            }

            /// <summary>
            /// Opens a fresh connection of its own and begins a transaction on it.
            /// </summary>
            protected override SqliteTransaction CreateNewDbTransaction()
            {
                SqliteConnection connection = CreateNewDbConnection();
                connection.Open();
                return connection.BeginTransaction();
            }

            /// <summary>
            /// Opens, commits and closes through the proxies, not the raw connection; the test
            /// below relies on these inserts being undone when an enclosing Tran rolls back.
            /// </summary>
            public object Add(object entity, object context)
            {
                using (ProxyDbConnection<SqliteConnection> connection = GetDatabaseConnectionProxy())
                {
                    connection.Open();
                    using (ProxyDbTransaction<SqliteTransaction> transaction = GetDatabaseTransactionProxy(connection.Connection))
                    {
                        // The table is created on first use, so the first Add against a new file
                        // also builds the schema; the text goes in as the @t parameter.
                        SqliteCommand command = new SqliteCommand("CREATE TABLE IF NOT EXISTS Note (Text TEXT); INSERT INTO Note VALUES (@t)", connection.Connection, transaction.Transaction);
                        command.Parameters.AddWithValue("@t", ((Note)entity).Text);
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    connection.Close();
                }
                return entity;
            }

            /// <summary>
            /// Reads over a new plain connection outside any Tran, so the counts the tests check
            /// are rows committed to the file.
            /// </summary>
            public List<object> ReadList(Type entityType, object context)
            {
                List<object> notes = new List<object>();
                using (SqliteConnection connection = CreateNewDbConnection())
                {
                    connection.Open();
                    SqliteDataReader reader = new SqliteCommand("SELECT Text FROM Note", connection).ExecuteReader();
                    while (reader.Read())
                        notes.Add(new Note { Text = reader.GetString(0) });
                    reader.Close();
                }
                return notes;
            }

            /// <summary>
            /// Only Add and ReadList are supported; the other persister methods throw
            /// NotSupportedException.
            /// </summary>
            public bool Read(object entity, object context) { throw new NotSupportedException(); }

            public void Update(object entity, object context) { throw new NotSupportedException(); }

            public void Delete(object entity, object context) { throw new NotSupportedException(); }
        }

        class Tran : CoreDbTran<SqliteTransaction, SqliteConnection>
        {
            public Tran(SqliteTransaction transaction) : base(transaction) { }
        }

        class Facade : PersistenceFacade
        {
            /// <summary>
            /// The factory lambda reads this static field each time it makes a NoteStore, so the
            /// value set before use is the one applied.
            /// </summary>
            public static string Db;

            protected override void FillTypeToPersister()
            {
                AddPersisterFactory(typeof(Note), () => new NoteStore(Db));
            }
        }

        Tran Begin()
        {
            SqliteConnection connection = new SqliteConnection("Data Source=" + _db);
            connection.Open();
            return new Tran(connection.BeginTransaction(true));
        }

        public void Dispose()
        {
            File.Delete(_db);
        }

        [Fact]
        public void DataObjectsShareTheOuterTransaction()
        {
            // This Add runs before any Tran, so the table and the row "table" are committed on
            // their own.
            NoteStore first = new NoteStore(_db), second = new NoteStore(_db);
            first.Add(new Note { Text = "table" }, null);
            using (Tran tran = Begin())
            {
                IDbTran scope = tran;
                scope.Add(first);
                scope.Add(second);
                first.Add(new Note { Text = "a" }, null);
                second.Add(new Note { Text = "b" }, null);
                Assert.True(scope.Contain(second));
                // Rolling back the shared scope undoes the inserts of both enrolled objects,
                // leaving the single committed row.
                scope.Rollback();
            }
            Assert.Single(first.ReadList(typeof(Note), null));

            using (Tran tran = Begin())
            {
                ((IDbTran)tran).Add(first);
                ((IDbTran)tran).Add(first);
                // first was added twice without an error, and its insert is kept by the commit, so
                // the file ends with two rows.
                first.Add(new Note { Text = "c" }, null);
                ((IDbTran)tran).Commit();
            }
            Assert.Equal(2, second.ReadList(typeof(Note), null).Count);
            // Enrolling one object in two transactions that are open at once throws
            // DbaLayerException.
            Assert.Throws<DbaLayerException>(() => { using (Tran a = Begin()) using (Tran b = Begin()) { ((IDbTran)a).Add(first); ((IDbTran)b).Add(first); } });
        }

        [Fact]
        public void FacadeRoutesEntitiesToTheirPersister()
        {
            Facade.Db = _db;
            Facade facade = new Facade();

            facade.Add(new Note { Text = "kept" }, null);

            Assert.Equal("kept", ((Note)facade.ReadList(typeof(Note), null)[0]).Text);
            // A string has no registered persister, so the facade throws PersistenceException.
            Assert.Throws<PersistenceException>(() => facade.Add("no persister", null));
        }

        class Append : FilterBase<string>
        {
            readonly string _suffix;

            public Append(string suffix)
            {
                _suffix = suffix;
            }

            public override string Execute(string input)
            {
                return input + _suffix;
            }
        }

        [Fact]
        public void FiltersRunInRegistrationOrder()
        {
            // Register returns the pipeline, so the calls chain, and each filter receives the
            // output of the one registered before it: "x" becomes "x1" and then "x12".
            IFilterChain<string> pipeline = new FilterPipeline<string>().Register(new Append("1")).Register(new Append("2"));

            Assert.Equal("x12", pipeline.Execute("x"));
        }

        [Fact]
        public void ScopedStorageKeepsValuesPerThreadAndPerRequest()
        {
            ScopedStorageProvider.Current = new ThreadScopedStorage();
            ScopedStorageProvider.Current["user"] = "main";
            object other = "unset";
            // other starts as "unset", so reading null proves the new thread ran and did not see
            // the main thread's value.
            System.Threading.Thread thread = new System.Threading.Thread(() => other = ScopedStorageProvider.Current["user"]);
            thread.Start();
            thread.Join();
            Assert.Equal("main", ScopedStorageProvider.Current["user"]);
            Assert.Null(other);

            // Request storage is keyed to HttpContext.Current: a new context starts empty, so the
            // earlier value reads back as null.
            ScopedStorageProvider.Current = new HttpRequestScopedStorage();
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            try
            {
                ScopedStorageProvider.Current["user"] = "request";
                Assert.Equal("request", ScopedStorageProvider.Current["user"]);
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
                Assert.Null(ScopedStorageProvider.Current["user"]);
            }
            finally
            {
                // The context is cleared so later tests run with no current request.
                HttpContext.Current = null;
            }
        }
    }
}
