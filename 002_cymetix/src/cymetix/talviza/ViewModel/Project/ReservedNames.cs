namespace cymetix.talviza.ViewModel.Project
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Static class containing the list of reserved names.
	/// </summary>
	internal static class ReservedNames
	{
		/// <summary>
		/// Entries are stored in lower case, so any name added here must also be lower case or it
		/// will never match.
		/// </summary>
		private static List<string> reservedNames = new List<string>() { "pair id", "group id", "golden record", "not a match", "record", "record a", "record b", "match record", "data source", "data source a", "data source b", "match data source", "score", "confidence" };

		/// <summary>
		/// Tells if a string is present in the reserved names list.
		/// </summary>
		/// <param name="name">The string to verify if it is a reserved name.</param>
		/// <returns>True if is a reserved name, false if not.</returns>
		internal static bool IsReserved(string name)
		{
			// The lookup ignores case by lowering the input first, so "Pair ID" counts as
			// reserved; a null name throws here.
			return reservedNames.Contains(name.ToLowerInvariant());
		}
	}
}
