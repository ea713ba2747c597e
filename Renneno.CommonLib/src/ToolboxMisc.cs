using System;
using System.Linq;

namespace Renneno.CommonLib
{
	/// <summary>
	/// Small helpers of the maker's own library that RnB calls.
	/// </summary>
	public static class ToolboxMisc
	{
		/// <summary>
		/// True when the current process runs 64-bit.
		/// </summary>
		public static bool ProcessIs64Bit
		{
			get { return IntPtr.Size == 8; }
		}

		/// <summary>
		/// Takes the characters that a file name may not hold out of the name; an empty name stays empty.
		/// </summary>
		public static string GetLegalFilename(string filename)
		{
			if (string.IsNullOrEmpty(filename))
				return filename;

			// The set of Windows, where RnB runs, so the result is the same on every platform.
			return new string(filename.Where(c => c >= 32 && "<>:\"/\\|?*".IndexOf(c) < 0).ToArray());
		}
	}
}
