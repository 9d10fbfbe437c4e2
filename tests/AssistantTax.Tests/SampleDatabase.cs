/*
 * Builds a fresh PostgreSQL test database and hands out the connection settings, data contexts and
 * service providers bound to it. Create drops and recreates the database, then loads Schema.sql
 * followed by SampleData.sql from the test output folder, and returns the same settings that Dto
 * gives. Server, user and password come from PGHOST, PGUSER and PGPASSWORD, with fallbacks. Test
 * parallelization is turned off for the assembly because every test uses this one database name
 * and rebuilds it.
 */
using System.IO;
using AssistantTax.Dto;
using AssistantTax.F_DBContext;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Startup;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AssistantTax.Tests
{
    /// <summary>
    /// بانک آزمون بر PostgreSQL این ماشین (PGHOST، PGUSER، PGPASSWORD)، ساخته از Schema.sql و SampleData.sql
    /// </summary>
    internal static class SampleDatabase
    {
        /// <summary>
        /// One fixed name lets Create, Execute and Context all reach the same database.
        /// </summary>
        const string Name = "assistanttax_test";

        static string Env(string name, string value) => Environment.GetEnvironmentVariable(name) ?? value;

        /// <summary>
        /// Each read builds a new object, so callers can change it without affecting later reads.
        /// </summary>
        public static AssistantTaxDataBaseDto Dto => new AssistantTaxDataBaseDto
        {
            UserID = 1, UserName = "آزمون", ServerIP = Env("PGHOST", "localhost"), DataBaseName = Name,
            Login = Env("PGUSER", "tax"), Password = Env("PGPASSWORD", "tax"),
        };

        static string ConnectionString(string database) =>
            new NpgsqlConnectionStringBuilder { Host = Dto.ServerIP, Database = database, Username = Dto.Login, Password = Dto.Password }.ConnectionString;

        public static AssistantTaxDataBaseDto Create()
        {
            // Empties Npgsql's connection pools so that idle pooled connections to the old
            // database are not reused after it is dropped.
            NpgsqlConnection.ClearAllPools();
            // DROP and CREATE go through the postgres database, because a database cannot be
            // dropped or created over a connection to itself.
            Execute($"DROP DATABASE IF EXISTS {Name} WITH (FORCE)", "postgres");
            Execute($"CREATE DATABASE {Name}", "postgres");
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            // The schema text comes first so that the sample rows have their tables when both run
            // as a single command.
            Execute(File.ReadAllText(Path.Combine(folder, "Schema.sql")) + File.ReadAllText(Path.Combine(folder, "SampleData.sql")));
            return Dto;
        }

        public static void Execute(string sql, string database = Name)
        {
            using var connection = new NpgsqlConnection(ConnectionString(database));
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            command.ExecuteNonQuery();
        }

        public static DBContext Context() => new DBContext(ConnectionString(Name));

        /// <summary>
        /// سرویس‌ها همان‌گونه که FrmMain می‌سازد
        /// </summary>
        public static ServiceProvider Services()
        {
            var services = new ServiceCollection();
            // DBContext is registered before Bootstrap adds its services, so those services use
            // the test database; each call builds a new provider with its own context.
            services.AddSingleton(_ => Context());
            return Bootstrap.ConfigureServices(services).BuildServiceProvider();
        }
    }
}
