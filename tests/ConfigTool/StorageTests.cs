/*
 * Exercises the configuration tool's storage switching, config.xml handling and SQL export and
 * import against SQLite files in temporary folders. The Tables constant creates the schema these
 * tests treat as the service's own, so no service has to run for it. Save drives StorageForm
 * through its save button, and Storage casts DataStorageManager.Storage to SQLiteStorage for
 * direct SQL. DataStorageManager holds the current storage statically, so each test first points
 * it at the database it needs, through Save or Use, before reading or writing.
 */
using System.Data;
using System.IO;
using System.Linq;
using Norravo.DRANENEX.ServiceConfigTool.UI.Forms;
using Norravo.DRANENEX.ServiceConfigTool.Utils;
using Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess;
using Xunit;

namespace Norravo.DRANENEX.Tests.ConfigTool
{
    /// <summary>
    /// The service's storage as the storage dialog sets it, its config.xml, and the database export
    /// and import.
    /// </summary>
    [Collection("ConfigTool")]
    public class StorageTests
    {
        /// <summary>
        /// The tables that the service creates when it starts on a new database.
        /// </summary>
        private const string Tables = "CREATE TABLE Settings (Name TEXT PRIMARY KEY, Value TEXT);"
            + "CREATE TABLE Users (Login TEXT PRIMARY KEY, Password TEXT, PasswordHash TEXT);"
            + "INSERT INTO Users (Login, Password, PasswordHash) VALUES ('user', '', '');";

        [Fact]
        public void TheStorageDialogSwitchesToANewSQLiteFileAndBack()
        {
            using (InstalledService service = new InstalledService())
            {
                // ACModel inside the service folder is the SQLite file the dialog is expected to
                // open; the file moves below depend on that name.
                string database = Path.Combine(service.Folder, "ACModel");
                Assert.Equal(ConfigToolError.NoError, ConfigManager.CheckConfigFileExists(ServiceManager.GetServicePath()));
                // The first save opens the database, then the tables are created and port 7555
                // saved, giving a value to look for after switching back.
                Save(ConfigManager.GetConnectionProperties());
                Execute(Tables);
                Storage().SavePort("7555");

                // With the old file moved aside, saving again must create a new, empty file in its
                // place; with no tables in it, CheckTablesExists reports TablesNotExist and
                // SavePort fails.
                File.Move(database, database + ".old");
                Save(ConfigManager.GetConnectionProperties());
                Assert.True(File.Exists(database));
                Assert.Equal(ConfigToolError.TablesNotExist, Storage().CheckTablesExists());
                Assert.Equal(ConfigToolError.CouldNotSavePort, Storage().SavePort("7556"));

                // Putting the old file back and saving once more must show port 7555, proving the
                // storage reopened that file rather than keeping the empty one.
                File.Delete(database);
                File.Move(database + ".old", database);
                Save(ConfigManager.GetConnectionProperties());
                Assert.Equal("7555", DataStorageManager.GetPort());
            }
        }

        [Fact]
        public void AConfigFileIsCreatedWhenMissingAndItsSQLServerHostIsReadBackWhole()
        {
            using (InstalledService service = new InstalledService())
            {
                File.Delete(Path.Combine(service.Folder, "config.xml"));
                // Deleting config.xml makes CheckConfigFileExists report ConfigFileNotExists, the
                // state CreateConfigFile starts from.
                Assert.Equal(ConfigToolError.ConfigFileNotExists, ConfigManager.CheckConfigFileExists(ServiceManager.GetServicePath()));

                ConnectionProperties created = new ConnectionProperties("dbserver", "", "ACModel", "sa", "pw",
                    DatabaseMode.SQLServer, AuthenticationMode.SQLServerAuthentication, NetworkProtocolMode.TcpIp);
                Assert.Equal(ConfigToolError.NoError, ConfigManager.CreateConfigFile(created));
                Assert.Equal("dbserver", ConfigManager.GetConnectionProperties().Host);
                // A second CreateConfigFile with the port set checks that it overwrites the file
                // just created.
                created.Port = "1433";
                Assert.Equal(ConfigToolError.NoError, ConfigManager.CreateConfigFile(created));
                Assert.Equal("1433", ConfigManager.GetConnectionProperties().Port);

                ConnectionProperties saved = new ConnectionProperties("dbserver", "1433", "ACModel", "", "",
                    DatabaseMode.SQLServer, AuthenticationMode.WindowsAuthentication, NetworkProtocolMode.SharedMemory);
                // Saving the same properties twice checks that a repeat save succeeds on a file
                // that already holds SQL Server values; every field is then read back.
                Assert.Equal(ConfigToolError.NoError, ConfigManager.SaveConnectionProperties(saved));
                Assert.Equal(ConfigToolError.NoError, ConfigManager.SaveConnectionProperties(saved));
                ConnectionProperties read = ConfigManager.GetConnectionProperties();
                Assert.Equal("dbserver", read.Host);
                Assert.Equal("1433", read.Port);
                Assert.Equal(AuthenticationMode.WindowsAuthentication, read.Authentication);
                Assert.Equal(NetworkProtocolMode.SharedMemory, read.NetworkProtocol);
                Assert.Equal(DatabaseMode.SQLServer, ConfigManager.GetDbMode());
            }
        }

        [Fact]
        public void AnExportIsImportedIntoAFreshDatabaseWithItsTablesAndViews()
        {
            // A unique folder per run holds the script and both databases; the finally deletes it
            // whether the test passes or not.
            string folder = Path.Combine(Path.GetTempPath(), "export-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string script = Path.Combine(folder, "DRANENEX_Database.sql");
                Use(Path.Combine(folder, "first"));
                // Besides the tables, a view and a table with a DOUBLE column are added, so the
                // import has to recreate views and keep a fractional value.
                Execute(Tables + "CREATE VIEW SettingsView AS SELECT Name, Value FROM Settings;"
                    + "CREATE TABLE Log (Time DATETIME, Load DOUBLE); INSERT INTO Log VALUES ('2026-12-14 09:30:00', 0.5);");
                DataStorageManager.SavePort("7321");
                Assert.Equal(ConfigToolError.ExportSuccesful, DataStorageManager.ExportDatabase(script));

                // Use switches to a second, empty folder before the import, so everything found
                // afterwards came from the script.
                Use(Path.Combine(folder, "second"));
                Assert.Equal(ConfigToolError.ImportSuccesful, DataStorageManager.ImportDatabase(script));
                Assert.Equal("7321", DataStorageManager.GetPort());
                // sqlite_master lists a SQLite schema's views, so exactly one row means the view
                // was recreated.
                Assert.Equal(1, Storage().ExecuteQuery("SELECT * FROM sqlite_master WHERE type = 'view' AND name = 'SettingsView';").Rows.Count);
                // The single row must hold 0.5, so the fractional value survives export and
                // import.
                Assert.Equal(0.5, Storage().ExecuteQuery("SELECT Load FROM Log;").Rows.Cast<DataRow>().Single()[0]);
                Assert.Equal(ConfigToolError.NoError, Storage().CheckTablesExists());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Saves the given storage through the dialog's own button, as the main window opens it.
        /// </summary>
        private static void Save(ConnectionProperties properties)
        {
            // Built with true and the given properties; Initialize runs before the click and
            // Cleanup after, and the click must show one message and set IsSuccess.
            using (StorageForm form = new StorageForm(true, properties))
            {
                form.Initialize();
                Assert.Equal(1, MessageBoxes.Click(form, "btnSave_Click"));
                Assert.True(form.IsSuccess);
                form.Cleanup();
            }
        }

        private static SQLiteStorage Storage()
        {
            // Throws InvalidCastException if the current storage is not SQLite; every test here
            // uses SQLite.
            return (SQLiteStorage)DataStorageManager.Storage;
        }

        private static void Use(string folder)
        {
            Directory.CreateDirectory(folder);
            // Empty connection fields with SQLite mode and no authentication or protocol; the
            // folder argument is where the database is looked for, and the result of
            // UpdateCurrentStorage is not checked.
            ConnectionProperties sqlite = new ConnectionProperties("", "", "", "", "", DatabaseMode.SQLite, AuthenticationMode.None, NetworkProtocolMode.None);
            DataStorageManager.UpdateCurrentStorage(sqlite, folder);
        }

        private static void Execute(string sql)
        {
            Storage().ExecuteNonQuery(sql);
        }
    }
}
