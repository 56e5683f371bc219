using System.Collections.Generic;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils.ImportExport
{
	/// <summary>
	/// Interface for the main component of import and export
	/// </summary>
	public interface IImportExport {
		/// <summary>
		/// Exports database table with the shared one named as TableToImport
		/// </summary>
		/// <param name="filePath">Full path to the file where database table will be exported</param>
		/// <param name="tableNamee">Name of the table that will be exported</param>
		/// <param name="identityTables">List of tables that have column with an identity constraint</param>
		/// <returns>NoError if successful, or some other error</returns>
		ImportExportError ExportTable(string filePath, string tableNamee, List<string> identityTables);

		/// <summary>
		/// Exports list of the tables in the connected database
		/// </summary>
		/// <param name="filePath">Full path to the file where database table will be exported</param>
		/// <param name="tables">Exported tables</param>
		/// <param name="identityTables">List of tables that have column with an identity constraint</param>
		/// <returns>NoError if successful, or some other error</returns>
		ImportExportError ExportTables(string filePath, out List<string> tables, out List<string> identityTables);

		/// <summary>
		/// Exports list of the views in the connected database
		/// </summary>
		/// <param name="filePath">Full path to the file where database table will be exported</param>
		/// <param name="views">Exported views</param>
		/// <returns>NoError if successful, or some other error</returns>
		ImportExportError ExportViews(string filePath, out List<string> views);

		/// <summary>
		/// Creates the header in the exported file
		/// </summary>
		/// <param name="filePath">Full path to the file where database table will be exported</param>
		/// <returns>NoError if successful, or some other error</returns>
		ImportExportError ExportHeader(string filePath);

		/// <summary>
		/// Checks the header of the importing file
		/// </summary>
		/// <param name="filePath">Full path to the file where database table will be exported</param>
		/// <returns>NoError if successful, or some other error</returns>
		ImportExportError CheckHeader(string filePath);

		/// <summary>
		/// Creates database tables from the file
		/// </summary>
		/// <param name="filePath">Full path to the file where database table will be exported</param>
		/// <returns>NoError if successful, or some other error</returns>
		ImportExportError CreateTables(string filePath);

		/// <summary>
		/// Gets all the insert commands in the file
		/// </summary>
		/// <param name="filePath">Full path to the file where database table will be exported</param>
		/// <param name="insertsCount">Returns the count of inserts in the file</param>
		/// <param name="inserts">Returns list of the insert in the file</param>
		/// <returns>NoError if successful, or some other error</returns>
		ImportExportError GetInserts(string filePath, out int insertsCount, out List<string> inserts);

		/// <summary>
		/// Imports data from the input file for the database tables
		/// </summary>
		/// <param name="insert">Identity insert command for the current table</param>
		/// <returns>NoError if successful, or some other error</returns>
		ImportExportError ImportTablesData(string insert);

		/// <summary>
		/// Creates the database views
		/// </summary>
		/// <param name="filePath">Full path to the file where database table will be exported</param>
		/// <returns>NoError if successful, or some other error</returns>
		ImportExportError CreateViews(string filePath);
	}
}
