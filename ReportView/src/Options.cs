using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace ReportView
{
    /// <summary>
    /// Настройки приложения. Прочитанные настройки доступны через свойство
    /// <see cref="Options.Is"/>. Для сохранения опций в файле используйте
    /// метод <see cref="Options.Save"/>.
    /// </summary>
    public class Options
    {
        private static string _fileName;
        private static object _lockFlag;
        private static Options _instance;
        private static XmlSerializer _serializer;

        /// <summary>
        /// Runs once, before the first use of Options.Is. The settings are therefore already
        /// loaded, or defaulted, by the time any caller reads them.
        /// </summary>
        static Options()
        {
            // The lock object must exist before Reload below is called, because Reload locks on
            // it.
            _lockFlag = new object();

            // The settings live in a per-user folder under the roaming application data directory.
            string appDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\BRATAVEX";
            // This creates the folder if it is missing, so that Save can create the file later. It
            // does nothing if the folder already exists.
            Directory.CreateDirectory(appDataPath);
            _fileName = appDataPath + "\\ReportView.options";

            // The serializer has to be built before Reload, because Reload uses it to read the
            // file.
            _serializer = new XmlSerializer(typeof(Options));
            // Считываем котоки из файла
            Reload();
        }

        /// <summary>
        /// Возвращает единственный объект, содержащий прочтенные при старте параметры.
        /// </summary>
        [XmlIgnore()]
        public static Options Is
        {
            get { return _instance; }
        }

        /// <summary>
        /// Перечитывает настройки из файла и заменяет ими текущие в памяти.
        /// </summary>
        public static void Reload()
        {
            // A reload swaps the whole instance at once. Readers see either the old object or the
            // new one, never a half-read one.
            lock (_lockFlag)
            {
                try
                { // Попробуем прочитать настройки из файла
                    // FileMode.Open throws if the file does not exist. That case goes to the catch
                    // below, like any other read error.
                    using (FileStream r = new FileStream(_fileName, FileMode.Open))
                        _instance = (Options)_serializer.Deserialize(r);
                }
                catch (Exception)
                { // Если не получается, то используем настройки по умолчанию
                    // Any failure, whether a missing file, a broken XML document or a denied
                    // access, falls back to the field initializers: 1010 x 760 and the "default"
                    // culture.
                    _instance = new Options();
                }
            }
        }

        /// <summary>
        /// Сохраняет текущее значение настроек в файле
        /// </summary>
        public static void Save()
        {
            // FileMode.Create truncates an existing file, so the file holds only the latest
            // serialized settings.
            using (FileStream w = new FileStream(_fileName, FileMode.Create))
                _serializer.Serialize(w, _instance);
        }

        /// <summary>
        /// This public field is serialized as an XML element. A settings file without it keeps the
        /// default StartupOptions.
        /// </summary>
        public StartupOptions Startup = new StartupOptions();

        public class StartupOptions
        {
            public const String UiCultureDefault = "default";
            private static String UserCultureName;

            static StartupOptions()
            {
                UserCultureName = System.Globalization.CultureInfo.InstalledUICulture.Name;
                // Only Russian is kept from the installed Windows UI language. Any other language,
                // for example "de-DE", becomes "en-US".
                if (UserCultureName != "ru-RU") UserCultureName = "en-US";
            }

            /// <summary>
            /// This returns a new CultureInfo on every call. A saved name that is not a valid
            /// culture makes the CultureInfo constructor throw.
            /// </summary>
            public CultureInfo UiCulture()
            {
                // The "default" marker resolves to the installed UI language narrowed above, so
                // either "ru-RU" or "en-US".
                if (UiCultureName == UiCultureDefault) return new CultureInfo(UserCultureName);
                else return new CultureInfo(UiCultureName);
            }

            public int Width = 1010;
            public int Height = 760;
            /// <summary>
            /// The initial value must equal UiCultureDefault, so that a fresh settings file follows
            /// the system language.
            /// </summary>
            public string UiCultureName = UiCultureDefault;
        }
    }
}
