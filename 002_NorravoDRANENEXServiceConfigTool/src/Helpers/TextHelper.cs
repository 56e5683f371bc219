namespace Norravo.DRANENEX.ServiceConfigTool.Helpers {
	/// <summary>
	///     Helper class to help with texts
	/// </summary>
	internal static class TextHelper {
		/// <summary>
		///     Removes white spaces before and after text and crop too long strings
		/// </summary>
		/// <param name="text">Text to crop</param>
		/// <param name="maxLength">Maximal length of the text</param>
		/// <returns></returns>
		public static string TrimAndCrop(string text, int maxLength) {
			// Trimming comes before the length check, so surrounding whitespace never counts: "
			// abcdef " with maxLength 4 gives "abcd".
			text = text.Trim();
			if (text.Length > maxLength) {
				return text.Substring(0, maxLength);
			}
			return text;
		}
	}
}
