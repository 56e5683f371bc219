using System;

namespace Norravo.DRANENEX.ServiceConfigTool.Helpers {
	/// <summary>
	///     This exception is throwed when inner default windows enums is wrong used
	/// </summary>
	internal class NativeServicesException : Exception {
		/// <summary>
		///     Overloaded Constructor
		/// </summary>
		public NativeServicesException() {
		}
	}
}
