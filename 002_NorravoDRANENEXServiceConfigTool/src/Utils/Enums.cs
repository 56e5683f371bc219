/*
 * Enumerations for connection settings, the database engine, and the result codes that the data
 * storage and import/export interfaces return.
 */
namespace Norravo.DRANENEX.ServiceConfigTool.Utils {
	public enum AuthenticationMode {
		/// <summary>
		/// -1 keeps "no choice" outside the zero-based values, so WindowsAuthentication is 0.
		/// </summary>
		None = -1,
		WindowsAuthentication,
		SQLServerAuthentication
	}

	public enum NetworkProtocolMode {
		None = -1,
		SharedMemory,
		TcpIp
	}

	public enum ConfigToolError {
		/// <summary>
		/// As 0, NoError is also the default value of an unassigned ConfigToolError.
		/// </summary>
		NoError,
		ServiceNotInstalled,
		ConfigFileNotExists,
		CouldNotSavePort,
		CouldNotSavePassword,
		CouldNotSaveConnectionProperties,
		CouldNotConnectToDatabase,
		CouldNotCreateConfigFile,
		CouldNotCreateDatabase,
		CouldNotExportDatabase,
		CouldNotImportDatabase,
		TablesNotExist,
		Canceled,
		ExportSuccesful,
		ExportUnsuccesful,
		ImportSuccesful,
		ImportUnsuccesful,
		ServiceRestartFailed,
		ServiceStopFailed
	}

	public enum DatabaseMode {
		/// <summary>
		/// No member has the value 0, so default(DatabaseMode) matches none of these names.
		/// </summary>
		Unknown = -1,
		SQLite = 1,
		SQLServer = 2
	}

	namespace ImportExport {
		/// <summary>
		/// Enumerator for return values of the IImportExport methods
		/// </summary>
		public enum ImportExportError {
			NoError,
			Started,
			CouldNotCreateFile,
			CouldNotConnectToDatabase,
			CouldNotWriteToFile,
			FileNotExists,
			InvalidHeader,
			CouldNotCreateTable,
			CouldNotImportRow,
			RowImported,
			CouldNotCreateView
		};
	}
}
