using System.Security.Cryptography;
using System.Text;

namespace Renneno.CommonLib
{
	/// <summary>
	/// Hashing for the lock of an estimate or key-figures list.
	/// </summary>
	public class SecurityToolbox
	{
		/// <summary>
		/// MD5 hash of the UTF-8 bytes of the text, as 32 lowercase hex digits.
		/// </summary>
		public string GetMD5string(string text)
		{
			using (MD5 md5 = MD5.Create())
			{
				byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
				StringBuilder sb = new StringBuilder();
				foreach (byte b in hash)
					sb.Append(b.ToString("x2"));
				return sb.ToString();
			}
		}
	}
}
