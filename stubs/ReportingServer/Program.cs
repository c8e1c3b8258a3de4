// Stand-in for the reporting server: a small HTTP server on 127.0.0.1 that keeps what it receives
// in its data folder and answers the way ReportingCommunicator and its callers expect.
//   ReportingServer.exe <port> <data folder>
// Data folder: requests.log (every request with its form fields), devices/<id>.txt,
// measurings/<id>.txt (fields) and measurings/<id>/<pdf>, pictures/<id>.txt (its measurement id)
// and pictures/<id>/<file>.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace ReportingServer
{
	static class Program
	{
		static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
		static string _data;

		static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: ReportingServer.exe <port> <data folder>");
				return 2;
			}
			_data = Path.GetFullPath(args[1]);
			foreach (string dir in new[] { "devices", "measurings", "pictures" })
				Directory.CreateDirectory(Path.Combine(_data, dir));
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
			listener.Start();
			Console.WriteLine("Listening on " + listener.Prefixes.First() + ", data in " + _data);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Handle(context);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e);
					Answer(context, 500, "500 INTERNAL SERVER ERROR", "");
				}
			}
		}

		static void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			byte[] body;
			using (var ms = new MemoryStream())
			{
				request.InputStream.CopyTo(ms);
				body = ms.ToArray();
			}
			var files = new Dictionary<string, KeyValuePair<string, byte[]>>();
			NameValueCollection form = (request.ContentType ?? "").StartsWith("multipart/form-data")
				? ReadMultipart(body, request.ContentType, files)
				: HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body), Encoding.UTF8);
			string path = request.Url.AbsolutePath.TrimEnd('/');
			string method = request.HttpMethod;
			Match m;
			string answer = null;

			if (method == "PUT" && (m = Regex.Match(path, "^/devices/([^/]+)$")).Success)
			{
				string file = DeviceFile(HttpUtility.UrlDecode(m.Groups[1].Value));
				if (File.Exists(file))
				{
					WriteFields(file, form);
					answer = "OK";
				}
			}
			else if (method == "POST" && path == "/devices" && !string.IsNullOrEmpty(form["device[id]"]))
			{
				WriteFields(DeviceFile(form["device[id]"]), form);
				answer = "OK";
			}
			else if (method == "POST" && path == "/measurings/create")
			{
				int id = NextId("measurings");
				WriteFields(Path.Combine(_data, "measurings", id + ".txt"), form);
				// One new picture id per picture record that carries its first use ("1" or empty).
				var pictureIds = new List<string>();
				foreach (string key in form.AllKeys.Where(k => k != null && Regex.IsMatch(k, @"^measurings\[[^\]]+\]\[type\]$")))
				{
					string value = form[key.Replace("[type]", "[value]")];
					if (form[key] == "picture" && (string.IsNullOrEmpty(value) || value == "1"))
					{
						int pictureId = NextId("pictures");
						File.WriteAllText(Path.Combine(_data, "pictures", pictureId + ".txt"), id.ToString());
						pictureIds.Add(pictureId.ToString());
					}
				}
				answer = pictureIds.Count == 0 ? id.ToString() : string.Join(",", pictureIds);
			}
			else if (method == "POST" && (m = Regex.Match(path, "^/measurings/attach_picture/([0-9]+)$")).Success
				&& files.ContainsKey("picture_file") && File.Exists(Path.Combine(_data, "pictures", m.Groups[1].Value + ".txt")))
			{
				SaveFile(Path.Combine(_data, "pictures", m.Groups[1].Value), files["picture_file"]);
				answer = File.ReadAllText(Path.Combine(_data, "pictures", m.Groups[1].Value + ".txt"));
			}
			else if (method == "POST" && (m = Regex.Match(path, "^/measurings/attach_pdf/([0-9]+)$")).Success
				&& files.ContainsKey("pdf") && File.Exists(Path.Combine(_data, "measurings", m.Groups[1].Value + ".txt")))
			{
				SaveFile(Path.Combine(_data, "measurings", m.Groups[1].Value), files["pdf"]);
				answer = "OK";
			}

			var log = new StringBuilder(method + " " + path + " -> " + (answer ?? "404 NOT FOUND") + Environment.NewLine);
			foreach (string key in form.AllKeys)
				log.AppendLine("  " + key + "=" + form[key]);
			foreach (var file in files)
				log.AppendLine("  " + file.Key + ": " + file.Value.Key + " (" + file.Value.Value.Length + " bytes)");
			File.AppendAllText(Path.Combine(_data, "requests.log"), log.ToString());

			if (answer == null)
				Answer(context, 404, "404 NOT FOUND", "");
			else
				Answer(context, 200, "200 OK", answer);
		}

		static void Answer(HttpListenerContext context, int code, string status, string text)
		{
			HttpListenerResponse response = context.Response;
			response.StatusCode = code;
			response.Headers["Status"] = status;
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			response.ContentType = "text/plain; charset=utf-8";
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
			response.Close();
		}

		static string DeviceFile(string id)
		{
			return Path.Combine(_data, "devices", string.Concat(id.Split(Path.GetInvalidFileNameChars())) + ".txt");
		}

		static int NextId(string folder)
		{
			return Directory.GetFiles(Path.Combine(_data, folder), "*.txt").Length + 1;
		}

		static void WriteFields(string file, NameValueCollection form)
		{
			File.WriteAllLines(file, form.AllKeys.Select(k => k + "=" + form[k]));
		}

		static void SaveFile(string dir, KeyValuePair<string, byte[]> file)
		{
			Directory.CreateDirectory(dir);
			File.WriteAllBytes(Path.Combine(dir, Path.GetFileName(file.Key)), file.Value);
		}

		/// <summary>
		/// Splits a multipart body into its form fields and files (file name and bytes by field
		/// name). Parts may use CRLF or LF line ends.
		/// </summary>
		static NameValueCollection ReadMultipart(byte[] body, string contentType, Dictionary<string, KeyValuePair<string, byte[]>> files)
		{
			var form = new NameValueCollection();
			string boundary = Regex.Match(contentType, "boundary=([^;]+)").Groups[1].Value.Trim('"');
			string text = Latin1.GetString(body);
			foreach (string raw in text.Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1))
			{
				if (raw.StartsWith("--"))
					break;
				string part = Regex.Replace(raw, "^\r?\n", "");
				Match split = Regex.Match(part, "\r?\n\r?\n");
				if (!split.Success)
					continue;
				string headers = part.Substring(0, split.Index);
				string content = Regex.Replace(part.Substring(split.Index + split.Length), "\r?\n$", "");
				string name = Regex.Match(headers, "name=\"([^\"]*)\"").Groups[1].Value;
				Match fileName = Regex.Match(headers, "filename=\"([^\"]*)\"");
				if (fileName.Success)
					files[name] = new KeyValuePair<string, byte[]>(fileName.Groups[1].Value, Latin1.GetBytes(content));
				else
					form.Add(name, Encoding.UTF8.GetString(Latin1.GetBytes(content)));
			}
			return form;
		}
	}
}
