/*
 * Runs one task per launch. With /setup it shows the options dialog, with /register it updates or
 * creates the device on the server, and otherwise it reads one measurement from lastmeas.log,
 * inserts it into Current.mdb and the month's archive, and sends pending rows. ReadParameter
 * builds one INSERT incrementally in the shared static fields _insertString, _valueString and
 * _insertCmd, so every read must finish before the command text is assembled. Rows newer than
 * Options.Instance.LastTransmittedDate are collected into one DataTable and sent through
 * TransmitMonitoringReport. The last row's time is then saved as the new mark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Bratavex.RemoteReporting;
using ReportWriter.Properties;

namespace ReportWriter
{
	public static class ReportWriterApp
	{
		/// <summary>
		/// Types of parameters transmitted to database
		/// </summary>
		private enum ParamType { Text, Int, Dbl }
		/// <summary>
		/// Command to insert data to database
		/// </summary>
		private static OleDbCommand _insertCmd;
		/// <summary>
		/// Prefix of string with all altered params names
		/// </summary>
		private static string _insertString;
		/// <summary>
		/// Prefix of string with all altered params. There can only be used these params
		/// </summary>
		private static string _valueString;
		/// <summary>
		/// Communicator with server
		/// </summary>
		private static ReportingCommunicator _communicator;
		/// <summary>
		/// Monitoring params IDs dictionary.
		/// These IDs are stored on the server and may not be changed
		/// </summary>
		private static Dictionary<string, int> MonitoringParamIds = new Dictionary<string, int>();

		#region Start up methods
		/// <summary>
		/// Начальная настройка
		/// </summary>
		private static void Setup()
		{
			using (CommunicationOptionsDialog dialog = new CommunicationOptionsDialog())
			{
				dialog.StartPosition = FormStartPosition.CenterScreen;
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Регистрация устройства
		/// </summary>
		private static void Register()
		{
			_communicator = new ReportingCommunicator(ConnectionOptionsHandler.Instance.Communication);

			using (WebEventLogger logger = new WebEventLogger("communication.log"))
			{
				try
				{
					string result = _communicator.UpdateDevice();
					logger.LogEvent("Device Creation: " + result);
				}
				catch (WebException webex)
				{
					// Only a response whose Status header reads 404 Not Found, in any letter case,
					// leads to CreateDevice. Any other failure, including one with no response at
					// all, is only logged. A successful CreateDevice is not logged.
					if (webex.Response != null && webex.Response.Headers["Status"] != null
						&& webex.Response.Headers["Status"].ToUpperInvariant() == "404 NOT FOUND")
					{
						try
						{
							_communicator.CreateDevice();
						}
						catch (WebException createEx)
						{
							logger.LogError(createEx);
						}
					}
					else
					{
						logger.LogError(webex);
					}
				}
			} // using
		}
		#endregion

		/// <summary>
		/// Инициализация встроенных ID параметров
		/// </summary>
		private static void InitIds()
		{
			// Dictionary.Add throws on a duplicate key, so this must run once per process. Main
			// calls it once, after the argument switch.
			MonitoringParamIds.Add("TransmitterName", 1102);
			MonitoringParamIds.Add("ParamsTvs", 1103);
			MonitoringParamIds.Add("ParamsRf", 1104);
			MonitoringParamIds.Add("VideoState", 1105);
			MonitoringParamIds.Add("RfState", 1106);
			MonitoringParamIds.Add("Tvs", 11031);
			MonitoringParamIds.Add("TvsRed", 11032);
			MonitoringParamIds.Add("Sp", 11033);
			MonitoringParamIds.Add("Color", 11034);
			MonitoringParamIds.Add("ColorSync", 11035);
			MonitoringParamIds.Add("Modulation", 11041);
			MonitoringParamIds.Add("DiffGain", 11042);
			MonitoringParamIds.Add("ResponseState", 11043);
			MonitoringParamIds.Add("ColorSyncDiff", 11044);
			MonitoringParamIds.Add("RfSp", 11045);
		}

		/// <summary>
		/// Отправка записи на сервер
		/// </summary>
		/// <param name="measurement">строка из базы данных</param>
		private static string TransmitMonitoringReport(DataRow measurement)
		{
			// SystemTime is always a first element 
			StringBuilder record = new StringBuilder(_communicator.MonitoringHeader((DateTime)measurement["Time_"]));

			// 0 TransmitterName
			record.Append(ReportingCommunicator.SimpleRecord(0, MonitoringParamIds["TransmitterName"], measurement["TransmitterName"].ToString()));

			// 1 VideoState
			record.Append(ReportingCommunicator.SimpleRecord(1, MonitoringParamIds["VideoState"], Convert.ToInt32(measurement["VideoState"], CultureInfo.InvariantCulture)));

			// 2 RfState
			record.Append(ReportingCommunicator.SimpleRecord(2, MonitoringParamIds["RfState"], Convert.ToInt32(measurement["RfState"], CultureInfo.InvariantCulture)));

			// 3 ParamsTVS
			record.Append(ReportingCommunicator.SimpleRecord(3, MonitoringParamIds["ParamsTvs"], RecordType.BeginGroup));

			// 4 Tvs
			record.Append(ReportingCommunicator.SimpleRecord(4, MonitoringParamIds["Tvs"], measurement["Tvs"].ToString(), Convert.ToInt32(measurement["TvsState"], CultureInfo.InvariantCulture)));
			
			// 5 TvsRed
			record.Append(ReportingCommunicator.SimpleRecord(5, MonitoringParamIds["TvsRed"], measurement["TvsRed"].ToString(), Convert.ToInt32(measurement["TvsRedState"], CultureInfo.InvariantCulture)));

			// 6 Sp
			record.Append(ReportingCommunicator.SimpleRecord(6, MonitoringParamIds["Sp"], measurement["Sp"].ToString(), Convert.ToInt32(measurement["SpState"], CultureInfo.InvariantCulture)));
			
			// 7 Color
			record.Append(ReportingCommunicator.SimpleRecord(7, MonitoringParamIds["Color"], measurement["Color"].ToString(), Convert.ToInt32(measurement["ColorState"], CultureInfo.InvariantCulture)));
	
			// 8 ColorSync
			record.Append(ReportingCommunicator.SimpleRecord(8, MonitoringParamIds["ColorSync"], measurement["ColorSync"].ToString(), Convert.ToInt32(measurement["ColorSyncState"], CultureInfo.InvariantCulture)));

			// 9 ParamsRF
			record.Append(ReportingCommunicator.SimpleRecord(9, MonitoringParamIds["ParamsRf"], RecordType.BeginGroup));

			// 10 Modulation
			record.Append(ReportingCommunicator.SimpleRecord(10, MonitoringParamIds["Modulation"], measurement["Modulation"].ToString(), Convert.ToInt32(measurement["ModulationState"], CultureInfo.InvariantCulture)));

			// 11 DiffGain
			record.Append(ReportingCommunicator.SimpleRecord(11, MonitoringParamIds["DiffGain"], measurement["DiffGain"].ToString(), Convert.ToInt32(measurement["DiffGainState"], CultureInfo.InvariantCulture)));

			// 12 ResponseState
			record.Append(ReportingCommunicator.SimpleRecord(12, MonitoringParamIds["ResponseState"], Convert.ToInt32(measurement["ResponseState"], CultureInfo.InvariantCulture)));

			// 13 ColorSyncDiff
			record.Append(ReportingCommunicator.SimpleRecord(13, MonitoringParamIds["ColorSyncDiff"], measurement["ColorSyncDiff"].ToString(), Convert.ToInt32(measurement["ColorSyncDiffState"], CultureInfo.InvariantCulture)));

			// 14 RfSp
			record.Append(ReportingCommunicator.SimpleRecord(14, MonitoringParamIds["RfSp"], measurement["RfSp"].ToString(), Convert.ToInt32(measurement["RfSpState"], CultureInfo.InvariantCulture)));

			// Remove trailing '&' from last record
			int last = record.Length - 1;
			if (record[last] == '&')
				record.Remove(last, 1);

			// Returns the server's reply for the caller to log. A WebException from the send
			// propagates to Main's loop, which stops at the first failing row.
			return _communicator.SendMeasMessage(record.ToString());
		}

		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				// Only the first argument is examined. An unrecognized switch falls through to the
				// normal measurement run.
				if (args.Length != 0)
				{
					switch (args[0])
					{
						case "/setup":
							Setup();
							return;
						case "/register":
							Register();
							return;
					}
				}

				InitIds();

				// init constants
				DateTime dt = DateTime.Now;
				string appPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.Combine("BRATAVEX", "Report"));
				string currentDB = Path.Combine(appPath, "Current.mdb");
				string lastmeasLog = Path.Combine(appPath, "lastmeas.log");
				string archive = Path.Combine(appPath, "Archive");
				// The archive file is named by the run's year and month, e.g. a run in March
				// writes to Archive\<year>.03.mdb.
				string archiveDB = Path.Combine(archive, dt.ToString("yyyy.MM", CultureInfo.InvariantCulture) + ".mdb");

				using (NotifyIcon icon = new NotifyIcon())
				{
					icon.Icon = Resources.NotifyIcon;
					icon.Visible = true;
					using (EventLogger logger = new EventLogger("errors.log"))
					{
						// A missing lastmeas.log ends the run before any database is created or
						// opened. The message goes both to errors.log and to a balloon tip.
						if (!File.Exists(lastmeasLog))
						{
							icon.ShowBalloonTip(1000, "Error", logger.LogEvent("Measurement file does not exist"), ToolTipIcon.Error);
							return;
						}

						// The archive folder must exist before CheckAndCreateDb writes the month's
						// file into it. appPath itself already exists, because lastmeas.log was
						// found in it.
						CheckAndCreateDir(archive);
						CheckAndCreateDb(currentDB);
						CheckAndCreateDb(archiveDB);
						string connectionStart = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
						// The OLE DB provider binds parameters by position, so the order of names
						// in the VALUES list must match the order in which parameters are added.
						// @time_ is therefore added first, and ReadParameter appends the rest in
						// step.
						_insertString = "INSERT INTO Measurements (Time_";
						_valueString = "VALUES (@time_";
						_insertCmd = new OleDbCommand();
						_insertCmd.Parameters.Add("@time_", OleDbType.Date).Value = dt;

						var table = new DataTable();
						table.Locale = CultureInfo.InvariantCulture;

						// Each ReadParameter call consumes exactly one line, so the file must hold
						// these 23 values in this fixed order, one per line, in code page 1251.
						using (var reader = new StreamReader(lastmeasLog, Encoding.GetEncoding(1251)))
						{
							try
							{
								ReadParameter(reader, "TransmitterName", ParamType.Text);
								ReadParameter(reader, "CategoryID", ParamType.Int);
								ReadParameter(reader, "VideoState", ParamType.Int);
								ReadParameter(reader, "RfState", ParamType.Int);
								ReadParameter(reader, "Tvs", ParamType.Dbl);
								ReadParameter(reader, "TvsRed", ParamType.Dbl);
								ReadParameter(reader, "Sp", ParamType.Dbl);
								ReadParameter(reader, "Color", ParamType.Dbl);
								ReadParameter(reader, "ColorSync", ParamType.Dbl);
								ReadParameter(reader, "Modulation", ParamType.Dbl);

								ReadParameter(reader, "DiffGain", ParamType.Dbl);
								ReadParameter(reader, "ColorSyncDiff", ParamType.Dbl);
								ReadParameter(reader, "RfSp", ParamType.Dbl);
								ReadParameter(reader, "TvsState", ParamType.Int);
								ReadParameter(reader, "TvsRedState", ParamType.Int);
								ReadParameter(reader, "SpState", ParamType.Int);
								ReadParameter(reader, "ColorState", ParamType.Int);
								ReadParameter(reader, "ColorSyncState", ParamType.Int);
								ReadParameter(reader, "ModulationState", ParamType.Int);
								ReadParameter(reader, "DiffGainState", ParamType.Int);
								ReadParameter(reader, "ResponseState", ParamType.Int);
								ReadParameter(reader, "ColorSyncDiffState", ParamType.Int);
								ReadParameter(reader, "RfSpState", ParamType.Int);
							}
							catch (ArgumentNullException argEx)
							{
								// Only an empty or missing line is caught here, and its message
								// names the parameter. A FormatException from parsing reaches the
								// outer handler instead.
								icon.ShowBalloonTip(1000, "Error", logger.LogEvent(argEx.Message), ToolTipIcon.Error);
								return;
							}
						}

						using (var connection = new OleDbConnection())
						{
							_insertCmd.Connection = connection;
							// For example, if only TransmitterName and VideoState were not void,
							// this gives INSERT INTO Measurements (Time_, TransmitterName,
							// VideoState) VALUES (@time_, @transmittername, @videostate).
							_insertCmd.CommandText = _insertString + ") " + _valueString + ")";
							var countCmd = new OleDbCommand("SELECT COUNT(*) FROM Measurements", connection);

							try
							{
								connection.ConnectionString = connectionStart + currentDB;
								connection.Open();
								_insertCmd.ExecuteNonQuery();
								int count = (int)countCmd.ExecuteScalar();
								// Current.mdb keeps a rolling window. Once the count exceeds 3000
								// after an insert, the rows sharing the oldest Time_ are deleted,
								// so at 3001 rows normally one row goes.
								if (count > 3000)
								{
									var deleteCmd = new OleDbCommand("DELETE FROM Measurements WHERE Time_ = (SELECT MIN (Time_) FROM Measurements)", connection);
									deleteCmd.ExecuteNonQuery();
								}
								connection.Close();

								// The same command, with the same parameter values, is reused
								// against the month's archive, so each measurement lands in both
								// databases.
								connection.ConnectionString = connectionStart + archiveDB;
								connection.Open();
								_insertCmd.ExecuteNonQuery();

								// The archives of the mark's month and of any later month before this
								// one are searched first, so rows left unsent at a month's end still
								// go. With the default LastTransmittedDate of DateTime.MinValue, only
								// the current month's archive is searched and every row in it selected.
								var sendCmd = new OleDbCommand("SELECT * FROM Measurements where Time_>@time", connection);
								var prm = new OleDbParameter("@time", OleDbType.Date);
								prm.Value = Options.Instance.LastTransmittedDate;
								sendCmd.Parameters.Add(prm);

								// month starts at the mark's exact time rather than the first of
								// its month. Only the year and month are used for the file name,
								// and AddMonths keeps the comparison with the current month's
								// first day correct.
								for (DateTime month = Options.Instance.LastTransmittedDate; month != DateTime.MinValue && month < new DateTime(dt.Year, dt.Month, 1); month = month.AddMonths(1))
								{
									string monthDB = Path.Combine(archive, month.ToString("yyyy.MM", CultureInfo.InvariantCulture) + ".mdb");
									if (!File.Exists(monthDB))
										continue;
									using (var monthConnection = new OleDbConnection(connectionStart + monthDB))
									{
										monthConnection.Open();
										sendCmd.Connection = monthConnection;
										using (var reader = sendCmd.ExecuteReader())
										{
											table.Load(reader);
										}
									}
								}
								// The current month's archive is queried last, on the still-open
								// connection, so its rows follow those of the older months in the
								// table.
								sendCmd.Connection = connection;

								using (var reader = sendCmd.ExecuteReader())
								{
									table.Load(reader);
								}
							}
							finally
							{
								connection.Close();
							}

							_communicator = new ReportingCommunicator(ConnectionOptionsHandler.Instance.Communication);
							using (var webLogger = new WebEventLogger("communication.log"))
							{
								// Rows are sent in table order. The first WebException returns
								// before the mark is saved, so the next run selects again every
								// row after the old mark, including rows already sent.
								foreach (DataRow dr in table.Rows)
								{
									try
									{
										string result = TransmitMonitoringReport(dr);
										icon.ShowBalloonTip(1000, "Communication", webLogger.LogEvent("Sending Record: " + result), ToolTipIcon.Info);
									}
									catch (WebException webex)
									{
										icon.ShowBalloonTip(1000, "Error", webLogger.LogError(webex), ToolTipIcon.Error);
										return;
									}
								}
							}

							// Later runs select only rows with Time_ strictly after this value.
							Options.Instance.LastTransmittedDate = (DateTime)table.Rows[table.Rows.Count - 1]["Time_"];
							Options.Save();
						}

					}
				}
			}
			catch (Exception ex)
			{
				// Any other exception, such as a parse or database error, ends the run with a
				// message box showing only the exception message.
				System.Windows.Forms.MessageBox.Show(ex.Message, "Общая ошибка!");
			}
		}

		/// <summary>
		/// Creates a missing database by writing out the embedded Blank resource bytes.
		/// FileMode.CreateNew throws if the file appears between the check and the open.
		/// </summary>
		private static void CheckAndCreateDb(string path)
		{
			if (!File.Exists(path))
			{
				using (var dbStream = new BinaryWriter(new FileStream(path, FileMode.CreateNew)))
				{
					dbStream.Write(Resources.Blank);
				}
			}
		}

		private static void CheckAndCreateDir(string path)
		{
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);
		}

		/// <summary>
		/// A line of exactly "void" leaves the column out of both lists and adds no parameter. Int
		/// and Dbl values are parsed with the invariant culture, so 12.5 parses, while 12,5 throws
		/// FormatException for a double.
		/// </summary>
		private static void ReadParameter(StreamReader sr, string param, ParamType type)
		{
			string value = sr.ReadLine();
			if (string.IsNullOrEmpty(value))
				throw new ArgumentNullException(param);
			if (value == "void")
				return;

			string cmdParam = Parameter2Cmd(param);
			_insertString += ", " + param;
			_valueString += ", " + cmdParam;
			switch (type)
			{
				case ParamType.Text:
					_insertCmd.Parameters.AddWithValue(cmdParam, value);
					break;
				case ParamType.Int:
					_insertCmd.Parameters.AddWithValue(cmdParam, int.Parse(value, CultureInfo.InvariantCulture));
					break;
				case ParamType.Dbl:
					_insertCmd.Parameters.AddWithValue(cmdParam, double.Parse(value, CultureInfo.InvariantCulture));
					break;
			}
		}

		private static string Parameter2Cmd(string param)
		{
			// For example, ColorSyncDiff becomes @colorsyncdiff. This name is used in _valueString
			// and for the parameter added alongside it.
			return "@" + param.ToLowerInvariant();
		}
	}

	/// <summary>
	/// Settings are stored as XML in ReportWriter.options under the BRATAVEX application-data
	/// folder. A single shared instance is loaded when the type is first used.
	/// </summary>
	[Serializable]
	public class Options
	{
		/// <summary>
		/// This is a public field so that XmlSerializer writes it. DateTime.MinValue stands for
		/// nothing sent yet, which the month loop in Main treats as no older archives to search.
		/// </summary>
		public DateTime LastTransmittedDate = DateTime.MinValue;

		private static object _lockFlag = new object();
		private static XmlSerializer _serializer = new XmlSerializer(typeof(Options));
		private static string _fileName;
		private static Options _instance;

		/// <summary>
		/// Runs once before the type is first used. Creating the folder here means it exists before
		/// Save writes the options file.
		/// </summary>
		static Options()
		{
			string catalogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRATAVEX");
			Directory.CreateDirectory(catalogPath);
			_fileName = Path.Combine(catalogPath, "ReportWriter.options");

			Reload();
		}

		[XmlIgnore()]
		public static Options Instance
		{
			get { return _instance; }
		}

		public static void Reload()
		{
			lock (_lockFlag)
			{
				try
				{
					using (var fs = File.OpenRead(_fileName))
					{
						_instance = (Options)_serializer.Deserialize(fs);
					}
				}
				catch (Exception)
				{
					// Any load failure, whether a missing file or malformed XML, falls back to
					// defaults, which sets the mark back to MinValue.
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
			// FileMode.Create replaces any existing file contents with the serialized current
			// instance.
			using (var fs = new FileStream(_fileName, FileMode.Create))
			{
				_serializer.Serialize(fs, _instance);
			}
		}
	}
}
