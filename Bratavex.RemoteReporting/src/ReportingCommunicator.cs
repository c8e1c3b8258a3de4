/*
 * Builds URL-encoded form messages describing devices, measurement records and report headers, and
 * sends them or multipart file uploads over HTTP through an optional proxy. Each public send
 * method first prepares a fresh HttpWebRequest in the shared _request field and then writes the
 * body into it and reads the reply. Record and header builders only return strings: a caller joins
 * a header with one or more records, each ending in '&', and passes the result to SendMeasMessage
 * or SendMeasMessages. Every request reads host, port, device and user credentials from the
 * options, so they must be set before any send.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Globalization;

namespace Bratavex.RemoteReporting
{
    /// <summary>
    /// Класс реализующий взаимодействие с сервером "BRATAVEX ОТК"
    /// </summary>
    [Serializable]
    public class ReportingCommunicator
    {
        #region Приватные константы
        /// <summary>
        /// Path for device registration (POST) and, with "/" and the device id appended, device
        /// update (PUT).
        /// </summary>
        private const string _devicesUrl = "/devices";
        /// <summary>
        /// Path that receives measurement messages built from the header and record methods.
        /// </summary>
        private const string _measCreateUrl = "/measurings/create";
        private const string _prefix = "http://";
        #endregion

        #region Приватные поля
        /// <summary>
        /// Request being prepared. Each setup or upload call replaces it, and SendData writes into
        /// whichever request was set up last. A setup must therefore come directly before each send
        /// on the same instance.
        /// </summary>
        private HttpWebRequest _request;
        /// <summary>
        /// Starts as a WebProxy with no address and stays that way when the options do not ask for
        /// a proxy; every request is given this object.
        /// </summary>
        private WebProxy _proxy = new WebProxy();
        private CommunicationOptions _options;
        #endregion

        #region Конструкторы

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public ReportingCommunicator()
        {
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="options">Настройки подключения к серверу "BRATAVEX ОТК"</param>
        public ReportingCommunicator(CommunicationOptions options)
        {
            // Options are stored before the proxy check, so host and credential settings apply
            // even when no proxy is used.
            _options = options;
            if (!options.UseProxy)
                return;

            // The proxy URI starts with port 3128 on ProxyAddress. The next step keeps that port
            // when ProxyPort is 0 or -1 and uses ProxyPort otherwise; for example, ProxyPort 8080
            // gives port 8080.
            UriBuilder uriBuilderForProxy = new UriBuilder("HTTP", options.ProxyAddress, 3128);
            
            if (options.ProxyPort != 0 && options.ProxyPort != -1)
                uriBuilderForProxy.Port = options.ProxyPort;
            _proxy.Address = uriBuilderForProxy.Uri;
            // Local addresses are reached directly rather than through the proxy.
            _proxy.BypassProxyOnLocal = true;

            // Proxy credentials are attached only when the options say authorization is required;
            // otherwise the proxy has none.
            if (options.AuthorizationRequired)
                _proxy.Credentials = options.ProxyCredentials;
        }

        #endregion

        #region Публичные методы

        /// <summary>
        /// Регистрация нового устройства
        /// </summary>
        /// <returns>Результат выполнения операции (OK или ответ сервера, содержащий ошибку)</returns>
        public string CreateDevice()
        {
            // Registers the device with a POST to the devices path; the form body and reply
            // handling come from TransmitDeviceInfo.
            SetupRequest(_devicesUrl, "POST");
            return TransmitDeviceInfo();
        }

        /// <summary>
        /// Обновление информации об устройстве на сервере
        /// </summary>
        /// <returns>Результат выполнения операции (OK или ответ сервера, содержащий ошибку)</returns>
        public string UpdateDevice()
        {
            // The DeviceId goes into the path without URL encoding, so an id of "17" targets
            // "/devices/17".
            SetupRequest(_devicesUrl + '/' + _options.DeviceId, "PUT");
            return TransmitDeviceInfo();
        }

        /// <summary>
        /// Простая запись измерения
        /// </summary>
        /// <param name="counter">Идентификатор записи (счетчик)</param>
        /// <param name="paramId">Идентификатор параметра</param>
        /// <param name="recordType">Тип измерения (int, float, string и т.д.)</param>
        /// <param name="norm">Нормативное значение параметра</param>
        /// <param name="value">Цифра(ы) отображающая(ие) результат контроля</param>
        /// <param name="status">Вычисленный этой записи статус (1 - брак, 0 - годен)</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string SimpleRecord(int counter, int paramId, RecordType recordType, string norm,
                                          string value, int status)
        {
            // The numeric id is turned into text with the invariant culture, so the string
            // overload sees the same digits on any locale.
            return SimpleRecord(counter, paramId.ToString(CultureInfo.InvariantCulture), recordType, norm, value,
                                status);
        }

        /// <summary>
        /// Простая запись измерения
        /// </summary>
        /// <param name="counter">Идентификатор записи (счетчик)</param>
        /// <param name="paramId">Идентификатор параметра</param>
        /// <param name="recordType">Тип измерения (int, float, string и т.д.)</param>
        /// <param name="norm">Нормативное значение параметра</param>
        /// <param name="value">Цифра(ы) отображающая(ие) результат контроля</param>
        /// <param name="status">Вычисленный этой записи статус (1 - брак, 0 - годен)</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string SimpleRecord(int counter, string paramId, RecordType recordType, string norm,
                                          string value, int status)
        {
            // The same index in every key groups the fields of one record, and the trailing '&'
            // lets records be concatenated. The norm text goes to [norm_value] and the status goes
            // to [norm]. For example, counter 3, RecordType.String, paramId "12", norm "5", value
            // "ok", status 0 gives
            // "measurings[3][type]=string&measurings[3][parameter_id]=12&measurings[3][norm_value]=5&measurings[3][value]=ok&measurings[3][norm]=0&".
            // Only norm and value are URL-encoded.
            return String.Format(
                CultureInfo.InvariantCulture,
                @"measurings[{0}][type]={1}&measurings[{0}][parameter_id]={2}&measurings[{0}][norm_value]={3}&measurings[{0}][value]={4}&measurings[{0}][norm]={5}&",
                counter, recordType.ToString().ToLowerInvariant(), paramId, WebUtility.UrlEncode(norm), WebUtility.UrlEncode(value), status);
        }

        /// <summary>
        /// Стерео-запись
        /// </summary>
        /// <param name="count">Порядковый номер записи</param>
        /// <param name="id">Идентификатор параметра</param>
        /// <param name="normValue">Нормируемое значение</param>
        /// <param name="valueA">Значение параметра по первому каналу</param>
        /// <param name="statusA">Статус измерения по первому каналу</param>
        /// <param name="valueB">Значение параметра по второму каналу</param>
        /// <param name="statusB">Статус измерения по второму каналу</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string StereoRecord(int count, int id, string normValue, string valueA, int statusA, string valueB, int statusB)
        {
            return StereoRecord(count, id.ToString(CultureInfo.InvariantCulture), normValue, valueA, statusA, valueB, statusB);
        }

        /// <summary>
        /// Стерео-запись
        /// </summary>
        /// <param name="count">Порядковый номер записи</param>
        /// <param name="id">Идентификатор параметра</param>
        /// <param name="normValue">Нормируемое значение</param>
        /// <param name="valueA">Значение параметра по первому каналу</param>
        /// <param name="statusA">Статус измерения по первому каналу</param>
        /// <param name="valueB">Значение параметра по второму каналу</param>
        /// <param name="statusB">Статус измерения по второму каналу</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string StereoRecord(int count, string id, string normValue, string valueA, int statusA, string valueB, int statusB)
        {
            // The type is fixed as "stereo". The next line adds both channel values URL-encoded,
            // with statusA written under [normA] and statusB under [normB]; the id and statuses
            // are not encoded. The record ends with '&' like the simple records.
            StringBuilder resultSb = new StringBuilder(String.Format(CultureInfo.InvariantCulture, @"measurings[{0}][type]=stereo&", count));
            resultSb.AppendFormat(CultureInfo.InvariantCulture, @"measurings[{0}][parameter_id]={1}&measurings[{0}][norm_value]={2}&measurings[{0}][channelA]={3}&measurings[{0}][channelB]={4}&measurings[{0}][normA]={5}&measurings[{0}][normB]={6}&", count, id, WebUtility.UrlEncode(normValue), WebUtility.UrlEncode(valueA), WebUtility.UrlEncode(valueB), statusA, statusB);
            return resultSb.ToString();
        }

        /// <summary>
        /// Запись строки
        /// </summary>
        /// <param name="count">Порядковый номер записи</param>
        /// <param name="id">Идентификатор параметра</param>
        /// <param name="norm">Нормативное значение параметра</param>
        /// <param name="value">Записываемая строка</param>
        /// <param name="status">Статус измерения (1 - брак, 0 - годен)</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string StringRecord(int count, int id, string norm, string value, int status)
        {
            // A string record is a simple record whose type is RecordType.String, so its type
            // field becomes "string".
            return SimpleRecord(count, id, RecordType.String, norm, value, status);
        }

        /// <summary>
        /// Запись строки
        /// </summary>
        /// <param name="count">Порядковый номер записи</param>
        /// <param name="id">Идентификатор параметра</param>
        /// <param name="norm">Нормативное значение параметра</param>
        /// <param name="value">Записываемая строка</param>
        /// <param name="status">Статус измерения (1 - брак, 0 - годен)</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string StringRecord(int count, string id, string norm, string value, int status)
        {
            // Same as the numeric-id overload but passes the id text through unchanged.
            return SimpleRecord(count, id, RecordType.String, norm, value, status);
        }

        /// <summary>
        /// Запись идентификатора картинки
        /// </summary>
        /// <param name="count">Порядковый номер записи</param>
        /// <param name="id">Идентификатор параметра</param>
        /// <param name="value">Идентификатор картинки</param>
        /// <param name="status">Статус измерения (1 - брак, 0 - годен)</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string PictureRecord(int count, int id, string value, int status)
        {
            // The norm is empty, so [norm_value] is sent as an empty field, and the picture
            // identifier travels in the [value] field.
            return SimpleRecord(count, id, RecordType.Picture, "", value, status);
        }

        /// <summary>
        /// Простая запись измерения без нормативного значения
        /// </summary>
        /// <param name="counter">Идентификатор записи (счетчик)</param>
        /// <param name="paramId">Идентификатор параметра</param>
        /// <param name="value">Записываемое значение параметра</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string SimpleRecord(int counter, int paramId, string value)
        {
            // The status is fixed at 1 and the norm is empty; only the value varies.
            return SimpleRecord(counter, paramId, RecordType.String, "", value, 1);
        }

        /// <summary>
        /// Простая запись измерения без значения и нормативного значения
        /// </summary>
        /// <param name="counter">Идентификатор записи (счетчик)</param>
        /// <param name="paramId">Идентификатор параметра</param>
        /// <param name="status">Вычисленный этой записи статус (1 - брак, 0 - годен)</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string SimpleRecord(int counter, int paramId, int status)
        {
            // Both norm and value are empty strings, so the record carries only type, parameter id
            // and status.
            return SimpleRecord(counter, paramId, RecordType.String, "", "", status);
        }

        /// <summary>
        /// Простая запись измерения без нормативного значения
        /// </summary>
        /// <param name="counter">Идентификатор записи (счетчик)</param>
        /// <param name="paramId">Идентификатор параметра</param>
        /// <param name="value">Записываемое значение параметра</param>
        /// <param name="status">Вычисленный этой записи статус (1 - брак, 0 - годен)</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string SimpleRecord(int counter, int paramId, string value, int status)
        {
            // The norm is empty; the caller supplies both value and status.
            return SimpleRecord(counter, paramId, RecordType.String, "", value, status);
        }

        /// <summary>
        /// Простая запись измерения без значения и нормативного значения
        /// </summary>
        /// <param name="counter">Идентификатор записи (счетчик)</param>
        /// <param name="paramId">Идентификатор параметра</param>
        /// <param name="recordType">Тип измерения (int, float, string и т.д.)</param>
        /// <returns>Форматированная строка, содержащая указанное измерение</returns>
        public static string SimpleRecord(int counter, int paramId, RecordType recordType)
        {
            // The norm and value are empty and the status is fixed at 1, with the caller choosing
            // the type.
            return SimpleRecord(counter, paramId, recordType, "", "", 1);
        }

        /// <summary>
        /// Запись, содержащая только заголовочную информация о выбранной комплексной драйверной записи
        /// </summary>
        /// <param name="count">Порядковый номер записи</param>
        /// <param name="id">Идентификатор параметра</param>
        /// <returns>Форматированная строка, содержащая заголовок записи</returns>
        public static string CompositeRecordHeader(int count, int id)
        {
            // Writes only the type, fixed as "integer", and the parameter id for this index.
            // Further fields for the same index must be appended by the caller to complete the
            // record.
            return String.Format(CultureInfo.InvariantCulture,
                                        "measurings[{0}][type]=integer&measurings[{0}][parameter_id]={1}&", count, id);
        }

        /// <summary>
        /// Форматирует заголовочную часть для сообщения с мониторингом.
        /// </summary>
        /// <param name="creationTime">Время регистрации измерения</param>
        /// <returns></returns>
        public string MonitoringHeader(DateTime creationTime)
        {
            // The common login/device/time header followed by a constant "id=1&" field.
            return DataHeader(creationTime) + "id=1&";
        }

        /// <summary>
        /// Форматирует заголовочную часть для сообщения с мониторингом.
        /// </summary>
        /// <param name="creationTime">Время регистрации измерения</param>
        /// <param name="normativeDoc">Нормативная документация</param>
        /// <returns></returns>
        public string MonitoringHeader(DateTime creationTime, string normativeDoc)
        {
            // Like the single-argument form, but the normative document field comes before
            // "id=1&".
            return DataHeader(creationTime, normativeDoc) + "id=1&";
        }

        /// <summary>
        /// Форматирует заголовочную часть сообщения с регламент-отчетом.
        /// </summary>
        /// <param name="creationTime">Дата регистрации отчета</param>
        /// <param name="reportName">Наименование регламент-отчета</param>
        /// <param name="measMode">Режим измерений в данном сообщении (обычный - false; ошибка - true)</param>
        /// <param name="tableHeader">Наименование заголовочного блока таблицы с результатами</param>
        /// <param name="normativeDoc">Нормативная документация</param>
        /// <param name="equipment">Контрольно-измерительное оборудование</param>
        /// <returns></returns>
        public string ReglamentHeader(DateTime creationTime, string reportName, string measMode, string tableHeader, string normativeDoc, string equipment)
        {
            // Starts from the common header. The next line appends the report fields, each
            // URL-encoded, and ends with '&' so records can follow directly.
            StringBuilder resultSb = new StringBuilder(DataHeader(creationTime));
            resultSb.AppendFormat(CultureInfo.InvariantCulture, "name={0}&measurement_mode={1}&table_header={2}&normative_doc={3}&equipment={4}&", WebUtility.UrlEncode(reportName), WebUtility.UrlEncode(measMode), WebUtility.UrlEncode(tableHeader), WebUtility.UrlEncode(normativeDoc), WebUtility.UrlEncode(equipment));
            return resultSb.ToString();
        }

        /// <summary>
        /// Отправляет сообщение, содержащее параметры контроля, на сервер 
        /// </summary>
        /// <param name="message">Отправляемое сообщение</param>
        /// <returns>Результат выполнения операции (OK или ответ сервера, содержащий ошибку)</returns>
        public string SendMeasMessage(string message)
        {
            // A new POST request is prepared before every send because each HttpWebRequest can
            // carry only one body.
            SetupRequest(_measCreateUrl, "POST");
            // The last character is indexed directly, so the message must not be empty.
            int lastCharPos = message.Length - 1;
            // A single trailing '&' left by the last record is removed before UTF-8 encoding; only
            // one character is checked.
            return SendData(Encoding.UTF8.GetBytes(message[lastCharPos] == '&' ? message.Remove(lastCharPos, 1) : message));
        }

        /// <summary>
        /// Отправляет сообщения, содержащие параметры контроля, на сервер
        /// </summary>
        /// <param name="messages">Отправляемый массив сообщений</param>
        /// <returns>Пустая строка (<see cref="String.Empty"/>)</returns>
        public string SendMeasMessages(string[] messages)
        {
            // Each message gets its own request. The messages are sent as given, without removing
            // a trailing '&'.
            for (int i = 0, count = messages.Length; i < count; i++)
            {
                SetupRequest(_measCreateUrl, "POST");
                SendData(Encoding.UTF8.GetBytes(messages[i]));
            }

            // The server replies from SendData are not kept; the method always returns an empty
            // string once every send has completed.
            return string.Empty;
        }

        /// <summary>
        /// Отправляет файл изображения на сервер в порядке замены <see cref="ReportingCommunicator.UploadFile(string, string, string, string, string)"/>
        /// </summary>
        /// <param name="pictId">Идентификатор рисунка.</param>
        /// <param name="pictPath">Путь к файлу рисунка на локальном устройстве.</param>
        public string UploadPicture(string pictId, string pictPath)
        {
            // Sends the picture as a multipart upload under the field name "picture_file" with
            // type image/png to "/measurings/attach_picture/" followed by pictId.
            return UploadFile(pictId, pictPath, "picture_file", "/measurings/attach_picture/", "image/png");
        }

        /// <summary>
        /// Отправляет файл PDF-документа на сервер в порядке замены <see cref="ReportingCommunicator.UploadFile(string, string, Stream, string, string, string)"/>
        /// </summary>
        /// <param name="pdfId">Идентификатор PDF-документа.</param>
        /// <param name="reportPath">Путь к файлу PDF-документа на локальном устройстве.</param>
        /// <param name="contentStream">Поток данных PDF-документа.</param>
        /// <returns></returns>
        public string UploadPdf(string pdfId, string reportPath, Stream contentStream)
        {
            // Sends the PDF content from the given stream under the field name "pdf", with
            // reportPath given as the file name.
            return UploadFile(pdfId, reportPath, contentStream, "pdf", "/measurings/attach_pdf/", "application/pdf");
        }
        #endregion

        #region Приватные методы

        /// <summary>
        /// Отправляет файл на сервер с запросом указанного типа.
        /// </summary>
        /// <param name="id">Идентификатор файла.</param>
        /// <param name="path">Путь к файлу на локальном устройстве.</param>
        /// <param name="contentStream">Поток данных файла.</param>
        /// <param name="type">Тип параметра запроса (picture_file, pdf).</param>
        /// <param name="command">Команда, обрабатываемая по принятию запроса</param>
        /// <param name="mime">Тип содержимого файла</param>
        string UploadFile(string id, string path, Stream contentStream, string type, string command, string mime)
        {
            // Login and password travel as ordinary form fields of the multipart body rather than
            // as HTTP authentication.
            Dictionary<string, string> userParams = new Dictionary<string, string>(2);
            userParams.Add("login", _options.UserCredentials.LogOn);
            userParams.Add("password", _options.UserCredentials.Password);
            // Describes the file part: the name sent for the file, its form field name and its
            // content type.
            Dictionary<string, string> fileFormat = new Dictionary<string, string>(3);
            fileFormat.Add("FileName", path);
            fileFormat.Add("ParamName", type);
            fileFormat.Add("ContentType", mime);
            // The id is appended to the command path without encoding, so command
            // "/measurings/attach_pdf/" and id "42" give the path "/measurings/attach_pdf/42".
            UriBuilder uriBuilder = new UriBuilder("HTTP", _options.HostAddress, _options.HostPort, command + id);
            _request = WebRequest.Create(uriBuilder.Uri) as HttpWebRequest;
            // The user agent is the runtime type name of the request object.
            _request.UserAgent = _request.GetType().ToString();
            _request.Method = "POST";

            // создание и установка полей заголовка
            string boundary = string.Empty;
            // PrepareForm fills boundary through the ref argument, so the Content-Type header
            // below can only be built after this call. The form text is turned into bytes with
            // code page 28591, one byte per character.
            byte[] dataToSend = Encoding.GetEncoding(28591).GetBytes(Multipart.PrepareForm(userParams, fileFormat, contentStream, ref boundary));
            _request.ContentType = "multipart/form-data; charset=utf8; boundary=" + boundary;
            // The length must equal the bytes written below or the request cannot complete.
            _request.ContentLength = dataToSend.Length;
            _request.Proxy = _proxy;

            // выполнение запроса
            using (Stream requestStream = _request.GetRequestStream())
            {
                // The response is requested while the request stream is still open inside its
                // using block.
                requestStream.Write(dataToSend, 0, dataToSend.Length);
                using (HttpWebResponse response = _request.GetResponse() as HttpWebResponse)
                {
                    StreamReader responseReader = new StreamReader(response.GetResponseStream());
                    string respString = responseReader.ReadToEnd();
                    responseReader.Close();
                    // Returns the raw reply body. Unlike SendData, an empty reply is not replaced
                    // by the Status header.
                    return respString;
                }
            }
        }

        /// <summary>
        /// Отправляет файл на сервер с запросом указанного типа.
        /// </summary>
        /// <param name="id">Идентификатор файла.</param>
        /// <param name="path">Путь к файлу на локальном устройстве.</param>
        /// <param name="type">Тип параметра запроса (picture_file, pdf).</param>
        /// <param name="command">Команда, обрабатываемая по принятию запроса</param>
        /// <param name="mime">Тип содержимого файла</param>
        string UploadFile(string id, string path, string type, string command, string mime)
        {
            // Same steps as the stream overload, except that PrepareForm is called without a
            // content stream.
            Dictionary<string, string> userParams = new Dictionary<string, string>(2);
            userParams.Add("login", _options.UserCredentials.LogOn);
            userParams.Add("password", _options.UserCredentials.Password);
            Dictionary<string, string> fileFormat = new Dictionary<string, string>(3);
            fileFormat.Add("FileName", path);
            fileFormat.Add("ParamName", type);
            fileFormat.Add("ContentType", mime);
            UriBuilder uriBuilder = new UriBuilder("HTTP", _options.HostAddress, _options.HostPort, command + id);
            _request = WebRequest.Create(uriBuilder.Uri) as HttpWebRequest;
            _request.UserAgent = _request.GetType().ToString();
            _request.Method = "POST";

            // создание и установка полей заголовка
            string boundary = string.Empty;
            // As above, the boundary produced by PrepareForm is needed for the Content-Type header
            // on the next line.
            byte[] dataToSend = Encoding.GetEncoding(28591).GetBytes(Multipart.PrepareForm(userParams, fileFormat,  ref boundary));
            _request.ContentType = "multipart/form-data; charset=utf8; boundary=" + boundary;
            _request.ContentLength = dataToSend.Length;
            _request.Proxy = _proxy;

            // выполнение запроса
            using (Stream requestStream = _request.GetRequestStream())
            {
                requestStream.Write(dataToSend, 0, dataToSend.Length);
                using (HttpWebResponse response = _request.GetResponse() as HttpWebResponse)
                {
                    StreamReader responseReader = new StreamReader(response.GetResponseStream());
                    string respString = responseReader.ReadToEnd();
                    responseReader.Close();
                    return respString;
                }
            }
        }

        /// <summary>
        /// Отправка информации о устройстве
        /// </summary>
        /// <returns>Результат выполнения отправки</returns>
        string TransmitDeviceInfo()
        {
            // Needs a request already set up by CreateDevice or UpdateDevice. Every value is
            // URL-encoded, and the body has no trailing '&'. For example, id "7", name "Line A",
            // login "u" and password "p" give
            // "device[id]=7&device[name]=Line+A&login=u&password=p".
            return SendData(Encoding.UTF8.GetBytes(
                                string.Format(
                                    CultureInfo.InvariantCulture,
                                    "device[id]={0}&device[name]={1}&login={2}&password={3}",
                                    WebUtility.UrlEncode(_options.DeviceId), WebUtility.UrlEncode(_options.DeviceName), WebUtility.UrlEncode(_options.UserCredentials.LogOn),
                                    WebUtility.UrlEncode(_options.UserCredentials.Password))));
        }

        /// <summary>
        /// Отправляет данные на сервер BRATAVEX
        /// </summary>
        /// <param name="data">Отправляемые данные</param>
        /// <returns>Результат выполнения операции (OK или ответ сервера, содержащий ошибку)</returns>
        string SendData(byte[] data)
        {
            // Content length has to be set before the request stream is opened, because the
            // request uses it for the body it expects.
            _request.ContentLength = data.Length;
            var result = string.Empty;
            using (Stream requestStream = _request.GetRequestStream())
            {
                requestStream.Write(data, 0, data.Length);
                using (HttpWebResponse response = _request.GetResponse() as HttpWebResponse)
                {
                    using (var streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        result = streamReader.ReadToEnd();
                    }
                    // When the reply body is empty or a single space, the "Status" response header
                    // is returned instead; that is null if the server sent no such header.
                    if (string.IsNullOrEmpty(result) || result == " ")
                        result = response.Headers["Status"];
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the URL from the options' host, port and the given path, and stores the request
        /// for the next SendData call. No body is written here.
        /// </summary>
        void SetupRequest(string url, string method, string contentType)
        {
            UriBuilder uriBuilder = new UriBuilder("HTTP", _options.HostAddress, _options.HostPort, url);
            _request = WebRequest.Create(uriBuilder.Uri) as HttpWebRequest;
            _request.UserAgent = _request.GetType().ToString();
            _request.Method = method;
            _request.ContentType = contentType;
            _request.Proxy = _proxy;
        }

        void SetupRequest(string url, string method)
        {
            // Every form send uses URL-encoded form content, matching the key=value& text built by
            // the record and header methods.
            SetupRequest(url, method, "application/x-www-form-urlencoded");
        }

        /// <summary>
        /// The created_local value is five comma-separated numbers, year, month, day, hour and
        /// minute, with no zero padding and no seconds; for example, month 3 is written as "3", not
        /// "03".
        /// </summary>
        string DataHeader(DateTime creationTime)
        {
            return String.Format(CultureInfo.InvariantCulture,
                                        "login={0}&password={1}&device_id={2}&created_local={3},{4},{5},{6},{7}&", WebUtility.UrlEncode(_options.UserCredentials.LogOn), WebUtility.UrlEncode(_options.UserCredentials.Password), WebUtility.UrlEncode(_options.DeviceId),
                                        creationTime.Year, creationTime.Month, creationTime.Day, creationTime.Hour,
                                        creationTime.Minute);
        }

        /// <summary>
        /// The normative document field is URL-encoded and placed after the common header fields.
        /// </summary>
        string DataHeader(DateTime creationTime, string normativeDoc)
        {
            return DataHeader(creationTime) + String.Format(CultureInfo.InvariantCulture, "normative_doc={0}&", WebUtility.UrlEncode(normativeDoc));
        }
        #endregion

        #region Свойства
        /// <summary>
        /// Информация о прокси-сервере. Устанавливается в конструкторе принимающем параметр типа <see cref="CommunicationOptions"/>.
        /// </summary>
        public WebProxy Proxy
        {
            // Returns the proxy given to every request the class prepares.
            get
            {
                return _proxy;
            }
            set
            {
                // A new proxy applies to requests prepared after the assignment; the request
                // already held in _request keeps the one it was given.
                _proxy = value;
            }
        }

        /// <summary>
        /// Информация о настройках соединения с сервером.
        /// </summary>
        public CommunicationOptions Options
        {
            // Null when the default constructor was used and nothing has been assigned.
            get
            {
                return _options;
            }
            set
            {
                // Replacing the options does not rebuild the proxy; that happens only in the
                // constructor that takes options.
                _options = value;
            }
        }
        #endregion
    }
}
