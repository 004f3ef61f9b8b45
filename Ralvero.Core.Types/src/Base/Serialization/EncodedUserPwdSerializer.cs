/*
 * Loads and saves objects that carry a User and Password through the base EncodedSerializer, and
 * refuses a load unless the caller's credentials match the stored ones. FromXmlFile reads the file
 * text and hands it to FromXmlStr, which checks the inputs, decodes the text and compares trimmed
 * values. Every failure comes out as a LoginException whose ELoginError names the step that
 * failed. ToXmlFile writes the object back under a file name built from its user.
 */
using System;
using System.Xml.Serialization;
using System.IO;
namespace Ralvero.Core.Types.Base.Serialization
{
	/// <summary>
	/// all serialized class returning by remote call must non be modified by the caller
	/// </summary>
	[Serializable]
	public class EncodedUserPwdSerializer:EncodedSerializer
	{
		/// <summary>
		/// Both values are trimmed before comparison, so leading or trailing spaces on either side
		/// never cause a mismatch.
		/// </summary>
		public string User="";
		public string Password="";

		public class LoginException:Exception
		{
			public enum ELoginError{FileNotFound, EmptyUser, EmptyPassword, WrongPassword, InvalidXml, UnknownError}
			private ELoginError _loginError;
			private string _user;

            public override string Message
            {
                get
                {
                    // For EmptyUser the user is always empty, so it is left out; other errors read
                    // like "WrongPassword for user 'bob'".
                    if( _loginError == ELoginError.EmptyUser )
                        return _loginError.ToString();
                    return _loginError.ToString() + " for user '" + _user + "'";
                }
            }

			public ELoginError LoginError
			{
				get{return _loginError;}
			}

			public LoginException(ELoginError loginError, string user)
			{
				_loginError = loginError;
				_user = user;
			}
		}


		/// <summary>
		/// Deserialization from XmlStr 
		/// </summary>
		public static object FromXmlStr(string encodedXml, Type type, string user, string password)
		{
			if( user == null || user.Trim() == "" )
				throw new LoginException( LoginException.ELoginError.EmptyUser, "");

			if( password == null || password.Trim() == "" )
				throw new LoginException( LoginException.ELoginError.EmptyPassword, user );

			EncodedUserPwdSerializer obj;
			try
			{
				// Any exception from decoding, or from the cast when the result does not derive
				// from this class, becomes InvalidXml.
				obj =(EncodedUserPwdSerializer)EncodedSerializer.FromXmlStr(encodedXml, type );
			}
			catch
			{
				throw new LoginException( LoginException.ELoginError.InvalidXml, user );
			}

			if( obj == null )
				throw new LoginException( LoginException.ELoginError.InvalidXml, user );

			try
			{
				// The catch below also turns a null stored User or Password, which makes Trim
				// throw, into WrongPassword.
				if( obj.Password.Trim() != password.Trim() ||  obj.User.Trim() != user.Trim() )
					throw new LoginException( LoginException.ELoginError.WrongPassword, user );
				return obj;
			}
			catch
			{
				throw new LoginException( LoginException.ELoginError.WrongPassword, user );
			}
		}

		/// <summary>
		/// Deserialization from a xml file 
		/// </summary>
		public static object FromXmlFile(string fileNamePath, Type type, string user, string password)
		{
			if( user == null || user.Trim() == "" )
				throw new LoginException( LoginException.ELoginError.EmptyUser, "");

			if( password == null || password.Trim() == "" )
				throw new LoginException( LoginException.ELoginError.EmptyPassword, user );

			string encodedXml;
			try
			{
				// The catch below also receives this FileNotFound and throws a new one; read
				// errors such as denied access become FileNotFound too.
				if( !System.IO.File.Exists(fileNamePath) )
					throw new LoginException( LoginException.ELoginError.FileNotFound, user );
				encodedXml = System.IO.File.ReadAllText(fileNamePath);
			}
			catch
			{
				throw new LoginException( LoginException.ELoginError.FileNotFound, user );
			}

			try
			{
				EncodedUserPwdSerializer obj = (EncodedUserPwdSerializer) EncodedUserPwdSerializer.FromXmlStr( encodedXml, type, user, password );
				// FileName is set only after the credentials match.
				obj.FileName = fileNamePath;
				return obj;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Serialization to the end user encoded xml file
		/// </summary>
		public bool ToXmlFile( string folder, string name, string extension)
		{
			try
			{
				// Example: folder "C:\data", name "cfg", User "bob", extension "xml" gives
				// "C:\data\cfg_bob.xml".
				this.FileName = folder + @"\" + name + "_" + this.User + "." + extension;
				string xmlStr = this.ToXmlString();
				System.IO.File.WriteAllText( this.FileName, xmlStr );
				return true;
			}
			catch
			{
				// Encoding and write errors are reported only as false, and FileName keeps the new
				// path.
				return false;
			}
		}

	}
}
