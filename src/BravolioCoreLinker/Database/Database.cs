/*
 * Wraps one SQLite connection. Opening it runs the embedded schema.sql script, and every statement
 * afterwards goes through Execute, Scalar or Query. These bind positional values as @p0, @p1… and
 * lock the connection, so threads take turns. GetTable hands out one Table per model name, built
 * lazily from the Models map, and Table objects call back into these methods to read and write
 * rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BravolioCoreLinker.Database.Models.Accounting;
using BravolioCoreLinker.Database.Models.Allegro;
using BravolioCoreLinker.Database.Models.System;
using Mono.Data.Sqlite;

namespace BravolioCoreLinker.Database
{
    public class Database
    {
        /// <summary>
        /// Maps each table name to the model type whose properties become its columns. GetTable
        /// throws KeyNotFoundException for any name missing here.
        /// </summary>
        private static readonly Dictionary<string, Type> Models = new Dictionary<string, Type>
        {
            { "account", typeof(Account) },
            { "invoice_system", typeof(InvoiceSystem) },
            { "courier", typeof(Courier) },
            { "shipment", typeof(Shipment) },
            { "payment_method", typeof(PaymentMethod) },
            { "item", typeof(Item) },
            { "item_product", typeof(ItemProduct) },
            { "form", typeof(AllegroOrder) },
            { "form_item", typeof(FormItem) },
            { "queue", typeof(QueueEntry) },
            { "task", typeof(TaskEntry) },
        };

        private readonly SqliteConnection Connection;
        private readonly Dictionary<string, Table> Tables = new Dictionary<string, Table>();

        public Database(string path)
        {
            Connection = new SqliteConnection("Data Source=" + path + ";Version=3;");
            Connection.Open();
            // The schema script runs each time a Database is built, including against a file that
            // already holds tables.
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("schema.sql"))
            using (var reader = new StreamReader(stream))
            {
                Execute(reader.ReadToEnd());
            }
        }

        public Table GetTable(string name)
        {
            // The lock keeps two threads from building two Table objects for the same name, so
            // each name gets one Table per Database.
            lock (Tables)
            {
                if (!Tables.TryGetValue(name, out Table table))
                {
                    table = new Table(this, name, Models[name]);
                    Tables[name] = table;
                }
                return table;
            }
        }

        /// <summary>
        /// Runs SQL whose values are passed as @p0, @p1… and gives the number of changed rows.
        /// </summary>
        public long Execute(string sql, params object[] args)
        {
            // All commands share the one connection, so each holds this lock for its whole run.
            lock (Connection)
            {
                using (var command = CreateCommand(sql, args))
                {
                    return command.ExecuteNonQuery();
                }
            }
        }

        public object Scalar(string sql, params object[] args)
        {
            lock (Connection)
            {
                using (var command = CreateCommand(sql, args))
                {
                    object value = command.ExecuteScalar();
                    // SQL NULL comes back as DBNull and is turned into null, so callers such as
                    // Config.ReadValue test for a missing value with one null check.
                    return value is DBNull ? null : value;
                }
            }
        }

        public List<Dictionary<string, object>> Query(string sql, params object[] args)
        {
            var rows = new List<Dictionary<string, object>>();
            // Every row is read while the lock is held, so the reader never outlives it. Each row
            // maps column name to value, with NULL becoming null.
            lock (Connection)
            {
                using (var command = CreateCommand(sql, args))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        }
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        private SqliteCommand CreateCommand(string sql, object[] args)
        {
            var command = new SqliteCommand(sql, Connection);
            for (int i = 0; i < args.Length; i++)
            {
                // Parameter i is named "@p" + i, so args[0] fills @p0. A null argument is sent as
                // DBNull and stored as SQL NULL.
                command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return command;
        }
    }
}
