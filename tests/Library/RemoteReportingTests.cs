/*
 * Checks ReportingCommunicator's request building without a real reporting server. It covers the
 * form strings of measurement records and request headers, and a device request captured by a
 * minimal proxy on a loopback socket. It also covers the multipart body built by the Multipart
 * type, reached through reflection, and the password hashing and equality of Credentials. Each
 * test builds its own objects, so no state is shared between them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Bratavex.RemoteReporting;
using Xunit;

namespace Tests.Library
{
    public class RemoteReportingTests
    {
        [Fact]
        public void RecordAndHeaderStringsCarryTheirValues()
        {
            // Each record is a run of url-encoded form fields under measurings[index] and ends
            // with '&', so records can be concatenated into one body.
            Assert.Equal("measurings[1][type]=integer&measurings[1][parameter_id]=7&measurings[1][norm_value]=5&measurings[1][value]=6&measurings[1][norm]=0&",
                ReportingCommunicator.SimpleRecord(1, 7, RecordType.Integer, "5", "6", 0));
            Assert.Equal("measurings[2][type]=stereo&measurings[2][parameter_id]=8&measurings[2][norm_value]=1&measurings[2][channelA]=2&measurings[2][channelB]=3&measurings[2][normA]=0&measurings[2][normB]=1&",
                ReportingCommunicator.StereoRecord(2, 8, "1", "2", 0, "3", 1));
            // The short overloads fill in the rest: a lone string value gives an empty norm_value
            // and norm 1, and a BeginGroup record gives empty value and norm_value with norm 1.
            Assert.Equal("measurings[3][type]=string&measurings[3][parameter_id]=9&measurings[3][norm_value]=&measurings[3][value]=x&measurings[3][norm]=1&",
                ReportingCommunicator.SimpleRecord(3, 9, "x"));
            Assert.Equal("measurings[4][type]=picture&measurings[4][parameter_id]=10&measurings[4][norm_value]=&measurings[4][value]=1&measurings[4][norm]=0&",
                ReportingCommunicator.PictureRecord(4, 10, "1", 0));
            Assert.Equal("measurings[5][type]=begingroup&measurings[5][parameter_id]=11&measurings[5][norm_value]=&measurings[5][value]=&measurings[5][norm]=1&",
                ReportingCommunicator.SimpleRecord(5, 11, RecordType.BeginGroup));
            // A composite header carries only type and parameter_id, and the test expects the
            // integer type for it.
            Assert.Equal("measurings[6][type]=integer&measurings[6][parameter_id]=12&", ReportingCommunicator.CompositeRecordHeader(6, 12));
            // values with the form's own signs are encoded, so they stay one field each
            Assert.Equal("measurings[7][type]=string&measurings[7][parameter_id]=13&measurings[7][norm_value]=a%3Db&measurings[7][value]=1%2B1+%26+2&measurings[7][norm]=0&",
                ReportingCommunicator.SimpleRecord(7, 13, RecordType.String, "a=b", "1+1 & 2", 0));

            var options = new CommunicationOptions { DeviceId = "dev", UserCredentials = new Credentials("user", "pw") };
            var communicator = new ReportingCommunicator(options);
            var time = new DateTime(2026, 12, 14, 9, 5, 0);
            // The header joins login, the hashed password, the device id and the creation time as
            // comma-separated year, month, day, hour and minute with no zero padding, so the hour
            // 9 and minute 5 stay single digits.
            string header = "login=user&password=" + Credentials.PasswordHash("pw") + "&device_id=dev&created_local=2026,12,14,9,5&";
            // The monitoring header ends with id=1, after normative_doc when a document is given;
            // the reglament header takes named fields instead of an id.
            Assert.Equal(header + "id=1&", communicator.MonitoringHeader(time));
            Assert.Equal(header + "normative_doc=doc&id=1&", communicator.MonitoringHeader(time, "doc"));
            Assert.Equal(header + "name=R&measurement_mode=M&table_header=T&normative_doc=D&equipment=E&",
                communicator.ReglamentHeader(time, "R", "M", "T", "D", "E"));
        }

        [Fact]
        public void DeviceRequestGoesThroughTheProxy()
        {
            // Port 0 lets the system pick a free port, and that port is passed as the proxy port
            // below.
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            // The fake proxy reads the request head line by line up to the blank line, then
            // exactly Content-Length characters of body, answers a fixed 200 with body OK, and
            // returns what it read.
            Task<string> answer = Task.Run(() =>
            {
                using (TcpClient client = proxy.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                {
                    string head = "", line;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                        head += line + "\n";
                    // Without a Content-Length header the regex group is empty and int.Parse
                    // throws, so the task faults and answer.Result throws too.
                    var body = new char[int.Parse(Regex.Match(head, @"Content-Length: (\d+)").Groups[1].Value)];
                    reader.ReadBlock(body, 0, body.Length);
                    byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nOK");
                    client.GetStream().Write(ok, 0, ok.Length);
                    return head + new string(body);
                }
            });
            var options = new CommunicationOptions
            {
                HostAddress = "reporting.test", HostPort = 80, DeviceId = "7", DeviceName = "Dev & Co", UserCredentials = new Credentials("user", "pw"),
                UseProxy = true, ProxyAddress = "127.0.0.1", ProxyPort = ((IPEndPoint)proxy.LocalEndpoint).Port
            };
            try
            {
                // Stop in finally frees the listening port even when the call throws.
                Assert.Equal("OK", new ReportingCommunicator(options).CreateDevice());
            }
            finally { proxy.Stop(); }
            string received = answer.Result;
            // Through a proxy the request line carries the absolute URI, and the default port 80
            // is left out of it.
            Assert.StartsWith("POST http://reporting.test/devices HTTP/1.1", received);
            // The device name's '&' arrives as %26 and its spaces arrive as '+', so the name stays
            // one field.
            Assert.EndsWith("device[id]=7&device[name]=Dev+%26+Co&login=user&password=" + Credentials.PasswordHash("pw"), received);
        }

        [Fact]
        public void MultipartFormHasParametersFileAndAnUnusedClosingBoundary()
        {
            // PrepareForm is picked by its exact parameter list; the last parameter, a string
            // passed by reference, returns the boundary.
            MethodInfo prepare = typeof(ReportingCommunicator).Assembly.GetType("Bratavex.RemoteReporting.Multipart")
                .GetMethod("PrepareForm", new[] { typeof(Dictionary<string, string>), typeof(Dictionary<string, string>), typeof(Stream), typeof(string).MakeByRefType() });
            string content = "%PDF body A1b2C3";
            var args = new object[]
            {
                new Dictionary<string, string> { { "login", "user" } },
                new Dictionary<string, string> { { "FileName", Path.Combine("reports", "r.pdf") }, { "ParamName", "pdf" }, { "ContentType", "application/pdf" } },
                new MemoryStream(Encoding.Default.GetBytes(content)), null
            };
            // The target is null because the method is static; reflection copies the by-reference
            // value back into the args array, which is why the boundary is read from args[3].
            string form = (string)prepare.Invoke(null, args);
            string boundary = (string)args[3];
            // The boundary is six characters long and must not occur in the file bytes, since a
            // multipart reader would split the file at it.
            Assert.Equal(6, boundary.Length);
            Assert.DoesNotContain(boundary, content);
            string nl = Environment.NewLine;
            // Lines use Environment.NewLine, except that the line after the second boundary is
            // always CRLF; the form ends with the closing '--' boundary right after the file
            // content and one newline.
            Assert.StartsWith("--" + boundary + nl + "Content-Disposition: form-data; name=\"login\"" + nl + nl + "user" + nl + "--" + boundary + "\r\n", form);
            // Only the file name part of FileName is sent, without the reports folder.
            Assert.Contains("Content-Disposition: form-data; name=\"pdf\"; filename=\"r.pdf\"", form);
            Assert.EndsWith(nl + nl + content + nl + "--" + boundary + "--", form);
        }

        [Fact]
        public void CredentialsHashWithMd5AndCompareByValue()
        {
            // Compares against a fixed lower-case hex digest; the constructor stores this hash in
            // Password rather than the plain text.
            Assert.Equal("5f933566e6a228758725650790720349", Credentials.PasswordHash("password"));
            var a = new Credentials("user", "password");
            Assert.Equal("5f933566e6a228758725650790720349", a.Password);
            // Equality compares the user and the password hash by value, and a string made of the
            // same parts is not equal to a Credentials.
            Assert.True(a == new Credentials("user", "password"));
            Assert.True(a.Equals(new Credentials("user", "password")));
            Assert.True(a != new Credentials("other", "password"));
            Assert.False(a.Equals("user:" + a.Password));
        }
    }
}
