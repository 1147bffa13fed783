/*
 * Stores per-user passwords in a server Ini's "config" section, encrypted with RSA-OAEP (SHA-1)
 * against the account's base64 certificate, and reads them back. EncryptPassword takes the id and
 * certificate from account data or from the logged-in account, encrypts the UTF-8 text, and writes
 * config back into the server. DecryptPassword reads the same key. It decrypts with the private
 * key of the matching certificate in the current user's personal store, which SelectCertificate
 * finds. RemovePasswords blanks metadata entries whose keys match the Passwords patterns.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using cydavia.WebserviceCaller;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace cydavia.Briefportal {
	/// <summary>
	/// Tools for RSA-Passwords
	/// </summary>
	public static class CryptTool {
		/// <summary>
		/// Which passwords shall be removed before saving certain data?
		/// </summary>
		public static readonly Regex[] Passwords=new[]{new Regex(@"^user\d+(pwd|apipwd)$",RegexOptions.Compiled),new Regex(@"^("+string.Join("|",Management_Server.APIS)+@")pwd$",RegexOptions.Compiled)};
	
		/// <summary>
		/// Passwort verschlüsseln
		/// </summary>
		public static void EncryptPassword(Ini server, Ini account, string data, string pwd="pwd"){
			EncryptPassword(server,data,account.AsInt("id"),account.AsIni("meta")["pubkey"],pwd);
		}
		
		/// <summary>
		/// Passwort verschlüsseln
		/// </summary>
		public static void EncryptPassword(Ini server, string data, int user=0, string cert=null, string pwd="pwd"){
			// A non-positive id falls back to the logged-in account, and a null certificate falls
			// back to that account's pubkey.
			if(user<1)user=WebserviceRequest.AccountId;
			if(cert==null)cert=WebserviceRequest.AccountMeta["pubkey"];
			var config=server.AsIni("config");
			// Built from the bytes, not imported later: Mono's certificates can't be changed.
			using(var oCert=new X509Certificate2(Convert.FromBase64String(cert))){
				var RSA=(RSACryptoServiceProvider)oCert.PublicKey.Key;
				// The key is "user" + id + suffix, so user 7 with the default suffix gives
				// "user7pwd", which the first Passwords pattern matches.
				config["user"+user+pwd]=Convert.ToBase64String(RSA.Encrypt(Encoding.UTF8.GetBytes(data),RSAEncryptionPadding.OaepSHA1));
			}
			// Stores the serialized section back under the server's "config" key.
			server["config"]=config.AsString;
		}
		
		/// <summary>
		/// Passwort entschlüsseln
		/// </summary>
		public static string DecryptPassword(Ini server, int user, X509Certificate2 cert=null, bool quiet=false, string pwd="pwd"){
			return DecryptPassword(server.AsIni("config")["user"+user+pwd],cert,quiet);
		}
		
		/// <summary>
		/// Passwort entschlüsseln
		/// </summary>
		public static string DecryptPassword(string pwd, X509Certificate2 cert=null, bool quiet=false){
			// A missing or empty entry returns null. quiet only suppresses the message boxes.
			if(string.IsNullOrEmpty(pwd)){
				if(!quiet)MessageBox.Show("Sie können diesen Server derzeit nicht administrieren, weil für Ihren Benutzer kein Passwort gespeichert wurde.","Abbruch",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return null;
			}
			if(cert==null){
				cert=SelectCertificate();
				if(cert==null){
					if(!quiet)MessageBox.Show("Zur Administration des Servers ist ein RSA Schlüsselpaar erforderlich.","Abbruch",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return null;
				}
			}
			using(var RSA=new RSACryptoServiceProvider()){
				// Copies the private key through its full XML export into a fresh provider, which
				// then performs the decryption.
				RSA.FromXmlString(cert.PrivateKey.ToXmlString(true));
				return Encoding.UTF8.GetString(RSA.Decrypt(Convert.FromBase64String(pwd),RSAEncryptionPadding.OaepSHA1));
			}
		}
		
		/// <summary>
		/// Zertifikat auswählen
		/// </summary>
		public static X509Certificate2 SelectCertificate(){
			X509Store store=null;
			try{
				var thumbprint=WebserviceRequest.AccountMeta["pubkey"];
				// pubkey holds a whole base64 certificate. Its thumbprint is computed below and
				// compared with the store entries.
				if(string.IsNullOrEmpty(thumbprint))return null;
				store=new X509Store(StoreName.My);
				var cert=new X509Certificate2(Convert.FromBase64String(thumbprint));
				store.Open(OpenFlags.ReadOnly);
				var certEnum=store.Certificates.GetEnumerator();
				while(certEnum.MoveNext()){
					var stor=certEnum.Current;
					// Only a store certificate with the same thumbprint and an attached private
					// key qualifies, and the first match is returned.
					if(stor.HasPrivateKey && stor.Thumbprint==cert.Thumbprint)return stor;
				}
				return null;
			}catch{
				// Any failure, such as invalid base64 or a store error, returns null, the same as
				// no match.
				return null;
			}finally{
				if(store!=null)store.Close();
			}
		}
		
		/// <summary>
		/// Remove passwords from metadata
		/// </summary>
		public static void RemovePasswords(Ini meta){
			var keys=meta.Keys;
			foreach(var key in keys){
				foreach(var pwd in Passwords)if(pwd.IsMatch(key)){
					// Once the key is blanked, break skips the remaining patterns.
					meta[key]=null;
					break;
				}
			}
		}
	}
}
