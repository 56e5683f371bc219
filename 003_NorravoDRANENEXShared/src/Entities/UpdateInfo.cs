/*
 * Lists the files offered in an update, each with an id, a name and a version.
 */
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities.Protocol;
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class UpdateInfo
	{
		public List<UpdateFile> Files { get; set; }
	}

	public class UpdateFile
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string Version { get; set; }

		public UpdateFile()
		{
		}

		/// <summary>
		/// Throws ArgumentNullException on null input and copies updateId, name and version one to
		/// one.
		/// </summary>
		public UpdateFile(ProtoUpdateInfoTypeUpdateFile update)
		{
			if (update == null)
				throw new ArgumentNullException("update");
			Id = update.updateId;
			Name = update.name;
			Version = update.version;
		}
	}
}
