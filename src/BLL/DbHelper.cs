/*
 * Runs each statement on a new SQLite connection built from the TeachBookManager connection
 * string. Execute gives the changed-row count, Count the first column of the first row as an int,
 * and Query a list of objects; all three go through Run.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using Mono.Data.Sqlite;

namespace TeachBookManagerBLL
{
    // Makes the connection and the command; the values go in as the parameters @p0, @p1, ...
    public static class DbHelper
    {
        /// <summary>
        /// The connection and command are disposed as soon as run returns, so run must finish all
        /// its work with the command first; Query builds its whole list inside for that reason.
        /// </summary>
        private static T Run<T>(string sql, object[] args, Func<SqliteCommand, T> run)
        {
            using (SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["TeachBookManager"].ConnectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < args.Length; i++)
                {
                    // Argument i binds @p{i}, so the order of args must follow the numbers in the
                    // SQL: the second value binds @p1.
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                }
                return run(cmd);
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteNonQuery());
        }

        public static int Count(string sql, params object[] args)
        {
            return Run(sql, args, cmd => Convert.ToInt32(cmd.ExecuteScalar()));
        }

        // One T a row, each column in the property of its name.
        public static List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            return Run(sql, args, cmd =>
            {
                List<T> list = new List<T>();
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T item = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // GetProperty matches the name exactly and case-sensitively; a column
                            // with no such property is skipped, and a NULL column leaves the
                            // property at its default.
                            PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                            if (property != null && !reader.IsDBNull(i))
                            {
                                // ChangeType turns the stored value into the property's type, such
                                // as a stored integer into an int property.
                                property.SetValue(item, Convert.ChangeType(reader.GetValue(i), property.PropertyType));
                            }
                        }
                        list.Add(item);
                    }
                }
                return list;
            });
        }
    }
}
