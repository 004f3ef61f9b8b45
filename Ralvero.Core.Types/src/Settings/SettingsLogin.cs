using System;
using System.Xml;
using System.Collections.Generic;
using Ralvero.Core.Syst;
using Ralvero.Core.Net;
using System.Net.NetworkInformation;

namespace Ralvero.Core.Types.Settings
{
	/// <summary>
	/// combines a set of logins to access to share directories on different host machines.
	/// This is mainly used to allow a distant machine to access to the share directories of a local host.
	/// </summary>
	public class SettingsLogin
	{
		public List<ComputerLogins> localComputers = new List<ComputerLogins>();

		#region constantes
		public const string SettingsName_MediaPlayer = "LoginPlayer";
		private const string CFG_NODE_LOCALCOMPUTERS = "Localcomputers";
		#endregion

		/// <summary>
		/// 
		/// </summary>
		public SettingsLogin()
		{}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="xmlString"></param>
		public SettingsLogin(string xmlString)
		{
			if (xmlString == null || xmlString=="")
			{
				return;
			}
			try
			{
				XmlDocument tempxmlDoc = new XmlDocument();

				tempxmlDoc.LoadXml (xmlString);
				LoadFromXmlDoc(tempxmlDoc);
			}
			catch (SystemException err)
			{
				CError.Show (err);
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="xmlDoc"></param>
		private void LoadFromXmlDoc (XmlDocument xmlDoc )
		{
			XmlNode nodelcomputer = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_LOCALCOMPUTERS);
			if (nodelcomputer != null)
			{
				XmlNodeList listReaderSets = xml.XML_NODE_GetChilds(nodelcomputer);

				if (listReaderSets != null)
				{
					for (int i = 0; i < listReaderSets.Count; i++)
					{
						try
						{
							XmlNode oneNodeReaderSet = listReaderSets[i];
							if (oneNodeReaderSet!= null)
							{
								ComputerLogins classComputerLogin = new ComputerLogins(oneNodeReaderSet);
								this.localComputers.Add(classComputerLogin);
							}
						}
						catch (SystemException err)
						{
							CError.Show(err);
						}

					}
				}
			}
		}

		/// <summary>
		/// Export as xml string
		/// </summary>
		/// <returns></returns>
		public string ToXmlString()
		{
			try
			{
				//Create the xmldocument
				XmlDocument oneDocument = new XmlDocument();
				oneDocument.LoadXml("<Localcomputers></Localcomputers>");

				// Enum
				for (int i = 0; i < this.localComputers.Count; i++)
				{
					ComputerLogins currentrComputerLogins = this.localComputers[i];
					xml.AddNodeToDocument(oneDocument, currentrComputerLogins.ToXmlNode(oneDocument));
				}
				// Return as string
				return oneDocument.InnerXml;
			}
			catch (SystemException ex)
			{
				CError.Show (ex);
				return null;
			}
		}

		#region Methodes de recuperation des IPs & Logs

		/// <summary>
		/// get the login associated to a remote host name or ip
		/// </summary>
		/// <param name="remoteComputerIpOrName"></param>
		/// <returns></returns>
		public ComputerLogins.ComputerLogin GetLoginForRemoteComputer(string remoteComputerIpOrName)
		{
			try
			{
				for(int i=0; i<this.localComputers.Count; i++)
				{
					if (this.localComputers[i].IsLocalComputer())
					{
						foreach(ComputerLogins.ComputerLogin loginMachineDistante in this.localComputers[i].listlogin)
						{
							if (loginMachineDistante.remoteComputerName==remoteComputerIpOrName)
							{
								return loginMachineDistante;
							}
						}
					}

				}

				return null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// get the login associated to a remote network path
        /// like \\127.0.0.1\Ressource\
        /// or \\computername\Ressource\
		/// </summary>
		/// <param name="remoteNetworkPath"></param>
		/// <returns></returns>
		public ComputerLogins.ComputerLogin GetLoginForRemoteNetWorkPath(string remoteNetworkPath)
		{
			string remoteComputerIpOrName = Ralvero.Core.Syst.IO.ExtractServerNameFromNetworkPath(remoteNetworkPath);
			if (remoteComputerIpOrName == null)
			{
				return null;
			}
			string ressource = Ralvero.Core.Syst.IO.ExtractRessourceNameFromNetworkPath(remoteNetworkPath);
			if (ressource == null)
			{
				return null;
			}
			

			try
			{
				for(int i=0; i<this.localComputers.Count; i++)
				{
					if (this.localComputers[i].IsLocalComputer())
					{
						foreach(ComputerLogins.ComputerLogin loginMachineDistante in this.localComputers[i].listlogin)
						{
							if (loginMachineDistante.remoteComputerName==remoteComputerIpOrName && 
								loginMachineDistante.ressource==ressource)
							{
								return loginMachineDistante;
							}
						}
					}

				}

				return null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// set a login for a remote computer
		/// </summary>
		/// <param name="computerLogin"></param>
		/// <returns></returns>
		public void SetLoginForRemoteComputer(ComputerLogins.ComputerLogin computerLogin)
		{
			try
			{
				bool bool_ReplaceOldComputerLogin = false;

                // enum ComputerLogins
				for(int i=0; i<this.localComputers.Count; i++)
				{
					if (this.localComputers[i].IsLocalComputer())
					{
						bool_ReplaceOldComputerLogin = true;

						bool bool_ReplaceOldLogin = false;
						foreach(ComputerLogins.ComputerLogin loginMachineDistante in this.localComputers[i].listlogin)
						{
							if (loginMachineDistante.remoteComputerName==computerLogin.remoteComputerName && 
								loginMachineDistante.ressource==computerLogin.ressource)
							{
								bool_ReplaceOldLogin = true;
								loginMachineDistante.userName = computerLogin.userName;
								loginMachineDistante.password = computerLogin.password;
							}
						}
						if (!bool_ReplaceOldLogin)
						{
							this.localComputers[i].listlogin.Add(computerLogin);
						}
					}

				}

				if (!bool_ReplaceOldComputerLogin)
				{
					ComputerLogins classComputerLogins = new ComputerLogins();
					classComputerLogins.listlogin.Add(computerLogin);
					localComputers.Add(classComputerLogins);
				}
				return;
			}
			catch
			{}
		}

		/// <summary>
		/// cf "Try IP Access then users/passwords" feature
		/// </summary>
		/// <param name="defUser"></param>
		/// <param name="defPwd"></param>
		/// <param name="defDomain"></param>
		public void SetDefaultsForLocalComputer(string defUser, string defPwd, string defDomain)
		{
			try
			{
				for(int i=0; i<this.localComputers.Count; i++)
				{
					if (this.localComputers[i].IsLocalComputer())
					{
						localComputers[i].defUser = defUser;
						localComputers[i].defPwd = defPwd;
						localComputers[i].defDomain = defDomain;
					}

				}
				return;
			}
			catch
			{}
		}

		/// <summary>
		/// get the login associated to a local computer
        /// cf "try IP Access then user logins" feature
        /// for instance \\127.0.0.1\Ressource or \\127.0.0.1\Ressource\
		/// </summary>
		/// <param name="defUser"></param>
		/// <param name="defPwd"></param>
		/// <param name="defDomain"></param>
		public void GetDefaultsForLocalComputer(out string defUser, out string defPwd, out string defDomain)
		{
			defUser = "";
			defPwd = "";
			defDomain = "";
			try
			{
				for(int i=0; i<this.localComputers.Count; i++)
				{
					if (this.localComputers[i].IsLocalComputer())
					{
						defUser = localComputers[i].defUser;
						defPwd = localComputers[i].defPwd;
						defDomain = localComputers[i].defDomain;
					}

				}
				return;
			}
			catch
			{
			}
		}

		/// <summary>
		/// return a ref to the Login set associated to the local computer
		/// </summary>
		/// <returns></returns>
		private ComputerLogins GetLocalComputer()
		{
			try
			{
				for(int i=0; i<this.localComputers.Count; i++)
				{
					if (this.localComputers[i].IsLocalComputer())
					{
						return this.localComputers[i];
					}

				}

				return null;
			}
			catch
			{
				return null;
			}
		}
		#endregion

		/// <summary>
		/// Base for xml settings management
		/// </summary>
		public class ComputerLogins
		{
			#region XML Constants
			private const string CFG_NODE_COMPUTER		= "Computer";
			private const string CFG_ATTR_NAME = "Name";
			private const string CFG_NODE_LOGINS		= "Logins";
			
			// cf "try IP Access then user logins" feature
			private const string CFG_ATTR_DEFUSER = "DefUser";
			private const string CFG_ATTR_DEFPWD = "DefPwd";
			private const string CFG_ATTR_DEFDOMAIN = "DefDomain";
			#endregion

			/// <summary>
			/// 
			/// </summary>
			public List<ComputerLogin> listlogin;

			private string _localComputerNameOrIp;

			/// <summary>
			/// cf "try IP Access then user logins" feature
			/// </summary>
			public string defUser = "DAI";
			/// <summary>
			/// cf "try IP Access then user logins" feature
			/// </summary>
			public string defPwd = "<DEFAULT_PASSWORD>";
			/// <summary>
			/// cf "try IP Access then user logins" feature
			/// </summary>
			public string defDomain = "DAI";

			/// <summary>
			/// 
			/// </summary>
			public ComputerLogins()
			{

				try
				{
					listlogin = new List<ComputerLogin>();
					_localComputerNameOrIp = Environment.MachineName;
				}
				catch (SystemException err)
				{
					CError.Show (err);
				}
			}

			/// <summary>
			/// 
			/// </summary>
			/// <param name="nodeComputer"></param>
			public ComputerLogins(XmlNode nodeComputer)
			{
				try
				{
					this._localComputerNameOrIp = nodeComputer.Attributes[CFG_ATTR_NAME].Value.ToString();
				}
				catch
				{
					
				}

				// cf "try IP Access then user logins" feature
				try 
				{
					defUser = xml.XML_ATTR_Get(nodeComputer, CFG_ATTR_DEFUSER);
					if (defUser == null)
					{
						defUser = "";
					}
				}
				catch
				{}
				try 
				{
					defPwd = xml.XML_ATTR_GetCrypted(nodeComputer, CFG_ATTR_DEFPWD);
					if (defPwd == null)
					{
						defPwd = "";
					}
				}
				catch
				{}
				try 
				{
					defDomain = xml.XML_ATTR_Get(nodeComputer, CFG_ATTR_DEFDOMAIN);
					if (defDomain == null)
					{
						defDomain = "";
					}
				}
				catch
				{}


				try
				{
					listlogin = new List<ComputerLogin>();

					XmlNodeList readerSetList = xml.XML_NODE_GetChilds(xml.XML_NODE_GetChildNode(nodeComputer, CFG_NODE_LOGINS));

					for (int i=0; i<readerSetList.Count; i++)
					{
						ComputerLogin loginMachineDistante = new ComputerLogin(readerSetList[i]);
						listlogin.Add(loginMachineDistante);
					}
				}
				catch (SystemException err)
				{
					CError.Show (err);
				}

			}

			/// <summary>
			/// 
			/// </summary>
			/// <param name="xmlDoc"></param>
			/// <returns></returns>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				// Create the node for serialisation
				try
				{
					XmlNode loginTargetSettings = xml.XML_NODE_Create(xmlDoc, CFG_NODE_COMPUTER);
					xml.XML_NODE_AppendAttribute(loginTargetSettings, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME, this._localComputerNameOrIp));
					// cf "try IP Access then user logins" feature
					xml.XML_NODE_AppendAttribute(loginTargetSettings, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEFUSER, this.defUser));
					xml.XML_NODE_AppendAttribute(loginTargetSettings, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_DEFPWD, this.defPwd));
					xml.XML_NODE_AppendAttribute(loginTargetSettings, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEFDOMAIN, this.defDomain));
				
					XmlNode listLoginsNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_LOGINS.ToString());
						xml.XML_NODE_AppendChildNode(loginTargetSettings, listLoginsNode);

						for (int i = 0; i<this.listlogin.Count; i++)
						{
							ComputerLogin machineDistanteLogin = this.listlogin[i];
							xml.XML_NODE_AppendChildNode(listLoginsNode, machineDistanteLogin.ToXmlNode(xmlDoc));
						}
					xml.XML_NODE_AppendChildNode(loginTargetSettings,listLoginsNode);

					return loginTargetSettings;
				}
				catch (SystemException err)
				{
					CError.Show (err);
					return null;
				}
			}

			/// <summary>
			/// test if the set is related to the local host
			/// </summary>
			/// <returns></returns>
			public bool IsLocalComputer()
			{
				try
				{
					return (LocalHost.IsLocalHost(_localComputerNameOrIp));
				}
				catch (SystemException err)
				{
					CError.Show (err);
					return false;
				}
			}

			/// <summary>
			/// 
			/// </summary>
			public class ComputerLogin
			{

				#region XML Constants
				private const string CFG_NODE_LOGIN							= "Login";
				private const string CFG_ATTR_TARGET_REMOTE_COMPUTERNAME	= "RemoteComputerName";
				private const string CFG_ATTR_TARGET_RESSOURCE				= "Ressource";
				private const string CFG_ATTR_USER							= "User";
				private const string CFG_ATTR_PWD							= "Pwd";
				private const string CFG_ATTR_DOMAIN						= "Domain";
                #endregion

				private UNCAccess _uncAccess = null;

				/// <summary>
				/// 
				/// </summary>
				public string remoteComputerName
				{
					get
					{
						return this._remoteComputerName;
					}
				}// public string remoteComputerName
				private string _remoteComputerName = "";

				/// <summary>
				/// 
				/// </summary>
				public string ressource
				{
					get
					{
						return this._ressource;
					}
				}// public string ressource
				private string _ressource = "";
				/// <summary>
				/// 
				/// </summary>
				public string userName
				{
					get
					{
						return this._userName;
					}
					set
					{
						this._userName = value;
					}
				}// public string user
				private string _userName = "";
				/// <summary>
				/// 
				/// </summary>
				public string domain
				{
					get
					{
						return this._domain;
					}
					set
					{
						this._domain = value;
					}
				}// public string domain
				private string _domain = "";
				/// <summary>
				/// 
				/// </summary>
				public string password
				{
					get
					{
						return this._password;
					}
					set
					{
						this._password = value;
					}
				}// public string password
				private string _password = "";

				/// <summary>
				/// 
				/// </summary>
				/// <param name="remoteComputerName"></param>
				public ComputerLogin(string remoteComputerName)
				{
					this._remoteComputerName = remoteComputerName;
				}

				/// <summary>
				/// 
				/// </summary>
				/// <param name="remoteComputerName"></param>
				/// <param name="ressource"></param>
				public ComputerLogin(string remoteComputerName, string ressource)
				{
					this._remoteComputerName = remoteComputerName;
					this._ressource = ressource;
				}

				/// <summary>
				/// 
				/// </summary>
				/// <param name="nodeLogin"></param>
				public ComputerLogin(XmlNode nodeLogin)
				{
					this._remoteComputerName = nodeLogin.Attributes[CFG_ATTR_TARGET_REMOTE_COMPUTERNAME].Value.ToString();
					this._ressource = nodeLogin.Attributes[CFG_ATTR_TARGET_RESSOURCE].Value.ToString();
					this._domain = nodeLogin.Attributes[CFG_ATTR_DOMAIN].Value.ToString();
					this._userName = nodeLogin.Attributes[CFG_ATTR_USER].Value.ToString();
					this._password = xml.XML_ATTR_GetCrypted(nodeLogin, CFG_ATTR_PWD).ToString();
				}
				
				/// <summary>
				/// 
				/// </summary>
				/// <param name="xmlDoc"></param>
				/// <returns></returns>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					try
					{
						XmlNode nodeLogin	= xml.XML_NODE_Create(xmlDoc, CFG_NODE_LOGIN);

						xml.XML_NODE_AppendAttribute (nodeLogin, xml.XML_ATTR_Create (xmlDoc, CFG_ATTR_TARGET_REMOTE_COMPUTERNAME,	this._remoteComputerName)); 
						xml.XML_NODE_AppendAttribute (nodeLogin, xml.XML_ATTR_Create (xmlDoc, CFG_ATTR_TARGET_RESSOURCE,			this._ressource)); 
						xml.XML_NODE_AppendAttribute (nodeLogin, xml.XML_ATTR_Create (xmlDoc, CFG_ATTR_DOMAIN,						this._domain)); 
						xml.XML_NODE_AppendAttribute (nodeLogin, xml.XML_ATTR_Create (xmlDoc, CFG_ATTR_USER,						this._userName)); 
						xml.XML_NODE_AppendAttribute (nodeLogin, xml.XML_ATTR_CreateCrypted (xmlDoc, CFG_ATTR_PWD,						this._password)); 

						return nodeLogin;
					}
					catch
					{
						return null;
					}
				}

				/// <summary>
				/// 
				/// </summary>
				/// <returns></returns>
				public bool IsPasswordEmpty()
				{
					if (_password.Trim() == "")
					{ return true; }
					return false;
				}

				/// <summary>
				/// 
				/// </summary>
				/// <param name="computer"></param>
				/// <returns></returns>
				public bool ContainsThisComputer(string computer)
				{
					if (_remoteComputerName.Trim() == computer)
					{ return true; }
					return false;
				}

				/// <summary>
				/// 
				/// </summary>
				/// <param name="fileName"></param>
				/// <returns></returns>
				public bool Connect(string fileName)
				{
					// Si deja connecte
					try
					{
						// Si sur un repertoire
						if (fileName==null)
						{
							Ralvero.Core.Syst.IO.DirAccess a = new Ralvero.Core.Syst.IO.DirAccess("\\\\" + this._remoteComputerName + "\\" + this._ressource +"\\", 5000);
							if (((int)a.DirError) == 0)
							{
								return true;
							}

						}
						else //sur un fichier
						{
							Ralvero.Core.Syst.IO.FileAccess a = new Ralvero.Core.Syst.IO.FileAccess("\\\\" + this._remoteComputerName + "\\" + this._ressource +"\\" +fileName, 5000);

							if (((int)a.FileError) == 0)
							{
								return true;
							}
						}
					}
					catch
					{}

					// Connexion
					try
					{
						this._uncAccess = new UNCAccess();
						if (this._domain!=null && this._domain!="" && this._domain!=".")
						{
							return this._uncAccess.NetUse (
								this._remoteComputerName, 
								this._ressource, 
								this._userName, 
								this._domain,
								this._password);
						}
						else
						{
							return this._uncAccess.NetUse (
								this._remoteComputerName, 
								this._ressource, 
								this._userName, 
								(string)null,
								this._password);
						}
					}
					catch
					{
						return false;
					}
				}

				/// <summary>
				/// 
				/// </summary>
				public void DisConnect()
				{
					try
					{
						if (this._uncAccess!=null)
						{
							this._uncAccess.Dispose();
							this._uncAccess=null;
						}
					}
					catch
					{}
				}
			}
		}
	}
}
