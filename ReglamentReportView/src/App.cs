namespace ReglamentReportView
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    static class App
    {
        /// <summary>
        /// Конвертит время запроса на отчет в datetime используя культуру приложения, если языковые
        /// настройки пользователя не совпадают с языковыми настройками приложения.
        /// </summary>
        /// <param name="date">День запроса документа</param>
        /// <param name="time">Время запроса документа</param>
        /// <returns><see cref="DateTime"/> с которым работает <see cref="ReportCreator"/></returns>
        /// <exception cref="FormatException">Если формат даты/времени некорректен ни в одной культуре</exception>
        public static DateTime ReportCreationTime(string date, string time)
        {
            var queryDate = DateTime.Now;
            try
            {
                // Russian format is tried first; only a FormatException falls back to en-US, and a
                // failure there propagates to the caller.
                queryDate =
                    Convert.ToDateTime(date, CultureInfo.GetCultureInfo("ru-RU").DateTimeFormat);
            }
            catch (FormatException)
            {
                queryDate =
                    Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-US").DateTimeFormat);
            }
            // The time is taken from a bracketed "[H:MM]" or "[HH:MM]" token anywhere in the
            // string, e.g. "[9:05]" gives 9 h 5 min.
            var timeRegex = new Regex(@"\[(?<hours>\d{1,2}):(?<minutes>\d{2})\]",
                                      RegexOptions.ExplicitCapture);
            var timeMatch = timeRegex.Match(time);
            // If nothing matches, the groups are empty and Convert.ToInt32 throws FormatException.
            var queryTime = new TimeSpan(Convert.ToInt32(timeMatch.Groups["hours"].Value),
                                         Convert.ToInt32(timeMatch.Groups["minutes"].Value), 0);
            // Adds the time to the parsed date, e.g. 01.02 00:00 plus 9:05 gives 01.02 09:05.
            queryDate += queryTime;
            return queryDate;
        }
    }
}
