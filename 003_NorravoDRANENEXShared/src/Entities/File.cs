/*
 * Holds a named file whose contents are stored as base64 text; the proto constructor reads that
 * text from ASCII bytes, and Data decodes it into a new MemoryStream on each read.
 */
using System;
using System.IO;
using System.Text;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class File
	{
		public string Name { get; set; }
		public string Base64Data { get; set; }

		public Stream Data
		{
			get
			{
				return new MemoryStream(Convert.FromBase64String(Base64Data));
			}
		}

		public File()
		{

		}

		public File(ProtoFileType file)
		{
			if (file == null)
				throw new ArgumentNullException("file");

			Name = file.name;
			Base64Data = Encoding.ASCII.GetString(file.data);
		}
	}
}
