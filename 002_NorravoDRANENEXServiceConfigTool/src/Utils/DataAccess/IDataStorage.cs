using System.IO;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess {
	/// <summary>
	/// Interface for classes that manages data storage
	/// </summary>
	public interface IDataStorage {
		/// <summary>
		/// Returns port in ASCII string
		/// </summary>
		/// <returns>Port in ASCII string</returns>
		string GetPort();

		/// <summary>
		/// Checks if the PASSWORD_HASH column exists in the Users table
		/// </summary>
		/// <returns>True if exists</returns>
		bool CheckPasswordHashColumn();

		/// <summary>
		/// Saves given port number as ASCII string to the database
		/// </summary>
		/// <param name="port">Port number as ASCII string</param>
		/// <returns>ConfigToolError.NoError if succesful or respective error</returns>
		ConfigToolError SavePort(string port);

		/// <summary>
		/// Saves given password, which is not encrypted, in MD5 hash to the database
		/// </summary>
		/// <param name="password">Password in ASCII string that is not encrypted</param>
		/// <returns>ConfigToolError.NoError if succesful or respective error</returns>
		ConfigToolError SavePassword(string password);

		/// <summary>
		/// Tests connection to the database with the settings that are from
		/// configuration file in Common\Data\Settings.config on the shared variable
		/// </summary>
		/// <returns>True if connection is established, otherwise False</returns>
		bool TestConnection();

		///<summary>
		/// Tries to create a new database with given name with tables with data
		/// </summary>
		/// <param name="connectionString">Connection string for the connection that will be used for the database creating</param>
		/// <param name="name">Desired name of the database</param>
		/// <returns>ConfigToolError.NoError if succesful or respective error</returns>
		ConfigToolError TryToCreateDatabase(string connectionString, string name);

		/// <summary>
		/// Checks is the connected database has all the tables needed to run zalretra a server 
		/// </summary>
		/// <returns>ConfigToolError.NoError if succesful or respective error</returns>
		ConfigToolError CheckTablesExists();

		/// <summary>
		/// Exports the database to the given stream
		/// </summary>
		/// <param name="stream">Input/Output stream</param>
		/// <returns></returns>
		ConfigToolError ExportDatabase(Stream stream);
	}
}
