/*
 * Keeps one process-wide set of server connection options, loaded from an XML file in a BRATAVEX
 * folder under the user's application data directory. The static constructor creates that folder
 * if needed, fixes the file path and loads the file before Instance is first read. Reload can
 * repeat the load, RestoreDefaults replaces the instance in memory only, and Save writes the
 * current instance back over the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Customization;

namespace Bratavex.RemoteReporting
{
	public enum RecordType
	{
		Picture = 0,
		Integer = 1,
		Stereo = 2,
		String = 3,
		BeginGroup = 4
	}

	/// <summary>
	/// Contains various connection options for a single server connection.
	/// </summary>
	[Serializable]
	public class ConnectionOptionsHandler
	{
		private static string _fileName;
		private static object _lockFlag = new object();
		private static ConnectionOptionsHandler _instance;
		private static XmlSerializer _serializer = new XmlSerializer( typeof( ConnectionOptionsHandler ));

		static ConnectionOptionsHandler()
		{
			string dir = Path.Combine( System.Environment.GetFolderPath( System.Environment.SpecialFolder.ApplicationData ), "BRATAVEX" );
			if( !Directory.Exists( dir ))
				Directory.CreateDirectory( dir );

			_fileName = Path.Combine( dir, @"ServerConnection.options" );
			Reload();
		}

        [XmlIgnore]
        public static ConnectionOptionsHandler Instance { get { return _instance; } }

		public static void Reload()
		{
			lock( _lockFlag )
			{
				try
				{
					using( FileStream fs = File.OpenRead( _fileName ))
					{
						_instance = (ConnectionOptionsHandler)_serializer.Deserialize( fs );
					}
				}
				catch( Exception  )
				{
                    _instance = new ConnectionOptionsHandler();
				}
			}
		}

		public static void RestoreDefaults()
		{
			_instance = new ConnectionOptionsHandler();
		}

		public static void Save()
		{
			using( FileStream fs = File.Create( _fileName ))
			{
				_serializer.Serialize( fs, _instance );
			}
		}

        public CommunicationOptions Communication = new CommunicationOptions();

        public ConnectionOptionsHandler()
        {
        }
	}

}
