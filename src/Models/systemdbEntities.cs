/*
 * Reads PostgreSQL tables into model lists: each table property reruns its SELECT through Query,
 * which opens a new connection from the systemdbEntities connection string and copies every row
 * into a new object by matching column names to property names.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using Npgsql;

namespace WebApplication2.Models
{
    /// <summary>
    /// The systemdb database, read through Npgsql: each table's rows
    /// </summary>
    public class systemdbEntities
    {
        /// <summary>
        /// Nothing is cached, so every read of a property queries the database again.
        /// </summary>
        public List<account> accounts => Query<account>("SELECT * FROM account");
        public List<store> stores => Query<store>("SELECT * FROM store");
        public List<promotion> promotions => Query<promotion>("SELECT * FROM promotion");
        public List<MerchantReward> MerchantRewards => Query<MerchantReward>("SELECT * FROM MerchantReward");

        /// <summary>
        /// Runs the query and fills a T for each row, property by column name
        /// </summary>
        public List<T> Query<T>(string sql, params NpgsqlParameter[] parameters) where T : new()
        {
            List<T> rows = new List<T>();
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["systemdbEntities"].ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    T row = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // NULL columns are skipped, leaving the property at its default, such as
                        // null for a Nullable<DateTime>.
                        if (!reader.IsDBNull(i))
                        {
                            // Names match ignoring case, so a column named idstore fills IdSTORE;
                            // a column with no matching property is dropped, and a value whose
                            // type differs from the property's type throws.
                            typeof(T).GetProperty(reader.GetName(i), BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance)?.SetValue(row, reader.GetValue(i));
                        }
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
