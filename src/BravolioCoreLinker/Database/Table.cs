/*
 * Maps model objects to rows of one SQLite table by reflection. The constructor picks the model's
 * writable string, long, float and DateTime properties as columns. Select builds a model per row
 * through Create and fills those columns; Save turns the same columns back into an INSERT or an
 * UPDATE, depending on Stored. Dates pass through ToDatabase and FromDatabase, which treat
 * UTCStartDate as NULL and back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using BravolioCoreLinker.Utilities;

namespace BravolioCoreLinker.Database
{
    /// <summary>
    /// One table, whose columns are the snake_case names of its model's public value properties.
    /// </summary>
    public class Table
    {
        public readonly Database Database;
        public readonly string Name;
        public readonly Type ModelType;
        internal readonly Dictionary<string, PropertyInfo> Columns;

        public Table(Database database, string name, Type modelType)
        {
            Database = database;
            Name = name;
            ModelType = modelType;
            // Names go from camel case to snake case: TokenExpiresAt becomes token_expires_at,
            // Object1Id becomes object1_id and Id becomes id. Fields and properties of other types
            // are not columns.
            Columns = modelType.GetProperties()
                .Where(p => p.CanWrite && (p.PropertyType == typeof(string) || p.PropertyType == typeof(long) || p.PropertyType == typeof(float) || p.PropertyType == typeof(DateTime)))
                .ToDictionary(p => Regex.Replace(p.Name, "(?<=[a-z0-9])([A-Z])", "_$1").ToLowerInvariant());
        }

        public Model Create()
        {
            // Each model is built through its parameterless constructor and tied to this table, so
            // its own Update and Delete reach the right rows.
            var model = (Model)Activator.CreateInstance(ModelType);
            model.Table = this;
            return model;
        }

        public long CountAll()
        {
            return Count("1 = 1");
        }

        public long Count(string where, params object[] args)
        {
            return (long)Database.Scalar("SELECT COUNT(*) FROM " + Name + " WHERE " + where, args);
        }

        public T Find<T>(long id) where T : Model
        {
            return FindOne<T>("id = @p0", id);
        }

        public T FindOne<T>(string where, params object[] args) where T : Model
        {
            // Limit 1 in id order, so with several matches the lowest id wins; no match gives
            // null.
            return Select<T>(where, "id", 0, 1, args).FirstOrDefault();
        }

        public List<T> FindAll<T>(string where = "1 = 1", string orderBy = "id", params object[] args) where T : Model
        {
            return Select<T>(where, orderBy, 0, -1, args);
        }

        /// <summary>
        /// A page of rows: where and orderBy are the program's own SQL, values go in args as @p0….
        /// A limit of -1 gives every row from offset on.
        /// </summary>
        public List<T> Select<T>(string where, string orderBy, long offset, long limit, params object[] args) where T : Model
        {
            var models = new List<T>();
            // SQLite reads LIMIT -1 as no limit, which is how FindAll gets every row from offset
            // 0.
            foreach (var row in Database.Query("SELECT * FROM " + Name + " WHERE " + where + " ORDER BY " + orderBy + " LIMIT " + limit + " OFFSET " + offset, args))
            {
                var model = (T)Create();
                foreach (var column in Columns)
                {
                    // A NULL value leaves the property at its default, except for dates, which
                    // FromDatabase turns into UTCStartDate. A column missing from the row is
                    // skipped.
                    if (row.TryGetValue(column.Key, out object value) && (value != null || column.Value.PropertyType == typeof(DateTime)))
                    {
                        column.Value.SetValue(model, FromDatabase(value, column.Value.PropertyType));
                    }
                }
                // Marks the model as read from the table, so a later Update rewrites this row
                // instead of inserting it.
                model.Stored = true;
                models.Add(model);
            }
            return models;
        }

        internal void Save(Model model)
        {
            // id is left out while Id is 0, so SQLite picks it. An Item given an offer number as
            // its Id keeps that number on insert.
            var names = Columns.Keys.Where(name => name != "id" || model.Id != 0).ToList();
            var values = names.Select(name => ToDatabase(Columns[name].GetValue(model))).ToArray();
            if (model.Stored)
            {
                var sets = names.Select((name, i) => name + " = @p" + i);
                // The id is bound after the column values: with three columns these use @p0 to @p2
                // and the id is @p3.
                Database.Execute("UPDATE " + Name + " SET " + string.Join(", ", sets) + " WHERE id = @p" + names.Count, values.Concat(new object[] { model.Id }).ToArray());
            }
            else
            {
                // One command, so no other thread's insert comes between the row and the read of its id.
                model.Id = Convert.ToInt64(Database.Scalar("INSERT INTO " + Name + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", names.Select((name, i) => "@p" + i)) + "); SELECT last_insert_rowid()", values));
                // From here on, saves of this model update the row that was just inserted.
                model.Stored = true;
            }
        }

        private static object ToDatabase(object value)
        {
            // A date not set (Utils.UTCStartDate or earlier) is stored as NULL, which COALESCE passes over.
            return value is DateTime date ? (date <= Utils.UTCStartDate ? null : Utils.DateTimeToStringWithTime(date)) : value;
        }

        /// <summary>
        /// NULL dates arrive here as null and come back as UTCStartDate. Other values are converted
        /// with the invariant culture, so an Int64 read from SQLite fills a long property and a
        /// double fills a float.
        /// </summary>
        private static object FromDatabase(object value, Type type)
        {
            if (type == typeof(DateTime))
            {
                return Utils.StringToDateTime(value?.ToString());
            }
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
