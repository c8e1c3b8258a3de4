/*
 * Holds one shared settings object, loaded from an XML file under the user's application-data
 * folder on first use. Reload rereads it, RestoreDefaults resets it in memory only, and Save
 * writes the current instance back to disk.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace ReglamentReportView
{
    [Serializable]
    public class Options
    {
        static string _fileName;
        static object _lockFlag;
        static Options _instance;
        static XmlSerializer _serializer;

        static Options()
        {
            // Created before Reload runs, since Reload locks on it.
            _lockFlag = new object();
            _serializer = new XmlSerializer(typeof(Options));
            string dataPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRATAVEX");
            // Ensures the folder exists so Save can create the file.
            Directory.CreateDirectory(dataPath);
            _fileName = Path.Combine(dataPath, "ReglamentReportView.options");
            Reload();
        }

        #region Public Properties

        [XmlIgnore]
        public static Options Instance { get { return _instance; } }

        #endregion Public Properties

        #region Public Methods

        public static void Reload()
        {
            lock (_lockFlag)
            {
                try
                {
                    using (FileStream stream = new FileStream(_fileName, FileMode.Open))
                    {
                        _instance = (Options)_serializer.Deserialize(stream);
                    }
                }
                catch (Exception)
                {
                    // A missing file or malformed XML falls back to defaults instead of throwing.
                    _instance = new Options();
                }
            }
        }

        public static void RestoreDefaults()
        {
            _instance = new Options();
        }

        public static void Save()
        {
            // FileMode.Create truncates any existing file, fully replacing previous settings.
            using (FileStream stream = new FileStream(_fileName, FileMode.Create))
            {
                _serializer.Serialize(stream, _instance);
            }
        }

        #endregion Public Methods

        #region Public Fields

        /// <summary>
        /// These public fields form the file's XML contents.
        /// </summary>
        public StartupOptions Startup = new StartupOptions();
        public FieldOptions Fields = new FieldOptions();
        public PageOptions Page = new PageOptions();

        #endregion Public Fields
    }
}
