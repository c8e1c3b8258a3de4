/*
 * Holds a logon name and an MD5 hex digest of the password. Instances compare by value and are
 * handed to .NET networking as a NetworkCredential.
 */
using System;
using System.Net;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;

namespace Bratavex.RemoteReporting {
	[Serializable]
	public struct Credentials: ICredentials {
		public string LogOn;
		public string Password;

		/// <summary>
		/// Hashes the UTF-8 bytes with MD5 and writes each of the 16 bytes as two lowercase hex
		/// digits, so the result is always 32 characters. Null input makes GetBytes throw.
		/// </summary>
		public static string PasswordHash(string input) {
			MD5 md5Hash = MD5.Create();
			byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
			StringBuilder sBuilder = new StringBuilder();
			for(int i = 0, count = data.Length; i < count; i++) {
				sBuilder.Append(data[i].ToString("x2", CultureInfo.InvariantCulture));
			}
			return sBuilder.ToString();
		}
		public Credentials(string logOn, string password) {
			LogOn = logOn;
			// When built through this constructor, Password holds the digest rather than the plain
			// text, so GetCredential and ToString pass on the hash.
			Password = PasswordHash(password);
		}
		public override bool Equals(object obj) {
			if(obj is Credentials) {
				Credentials cred = (Credentials)obj;
				return cred.LogOn == LogOn && cred.Password == Password;
			}
			return false;
		}

		public static bool operator ==(Credentials c1, Credentials c2) {
			return c1.LogOn == c2.LogOn && c1.Password == c2.Password;
		}
		public static bool operator !=(Credentials c1, Credentials c2) {
			return c1.LogOn != c2.LogOn || c1.Password != c2.Password;
		}


		/// <summary>
		/// XORs the two string hashes, skipping null or empty ones, so two empty fields give 0, and
		/// so do equal LogOn and Password values.
		/// </summary>
		public override int GetHashCode() {
			int hash = 0;
			if(!string.IsNullOrEmpty(LogOn)) hash ^= LogOn.GetHashCode();
			if(!string.IsNullOrEmpty(Password)) hash ^= Password.GetHashCode();
			return hash;
		}
		public override string ToString() {
			return LogOn + ':' + Password;
		}

		#region ICredentials
		public NetworkCredential GetCredential(Uri uri, string authenticationType) {
			return new NetworkCredential(LogOn, Password);
		}
		#endregion
	}
}
