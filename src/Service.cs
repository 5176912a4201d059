/*
 * Provides one process-wide Service, created by the static field initializer through the private
 * constructor. Construction builds the row source and then configures NLog, so Logger is set
 * before Instance is first read. Log events go to a UTF-8 CSV file under the user's roaming
 * application data folder, and that file is rolled over daily into dated archives.
 */
using NLog.Targets;
using NLog;
using System;
using System.Text;
using zenvoVik.Source;
using System.IO;
using System.Windows.Forms;

namespace zenvoVik
{
    class Service
    {
        public CSPHimokuRowSource SPHimokuRowSource_;

        public Logger Logger { get; set; }
        public static Service Instance { get { return instance; } }

        public CCalcUnpanhiLog cCalcUnpanhiLog = new CCalcUnpanhiLog();
        private Service()
        {
            SPHimokuRowSource_ = new CSPHimokuRowSource();

            this.InitNLog();
        }

        private void InitNLog()
        {
            // Resolves to ApplicationData\Techno\<product name>, so each product gets its own log
            // folder.
            string LogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Techno", Application.ProductName);
            var config = new NLog.Config.LoggingConfiguration();
            // Each event becomes one CSV row with the columns below; at most seven daily archives
            // named Log_yyyy-MM-dd.csv are kept.
            var csvfile = new FileTarget
            {
                Name = "csvfile",
                FileName = Path.Combine(LogFolder, "log.csv"),
                Encoding = Encoding.UTF8,
                WriteBom = true,
                ArchiveNumbering = ArchiveNumberingMode.Date,
                ArchiveEvery = FileArchivePeriod.Day,
                ArchiveFileName = Path.Combine(LogFolder, @"Archive\Log_{#}.csv"),
                ArchiveDateFormat = @"yyyy-MM-dd",
                MaxArchiveFiles = 7,
                Layout = new NLog.Layouts.CsvLayout()
                {
                    Columns =
                    {
                        new NLog.Layouts.CsvColumn("date", @"${date:format=yyyy-MM-dd HH\:mm\:ss}"),
                        new NLog.Layouts.CsvColumn("level", @"${level}"),
                        new NLog.Layouts.CsvColumn("message", @"${message}"),
                        new NLog.Layouts.CsvColumn("properties", @"${all-event-properties}"),
                        new NLog.Layouts.CsvColumn("exception", @"${exception}"),
                        new NLog.Layouts.CsvColumn("callsite", @"${callsite}"),
                        new NLog.Layouts.CsvColumn("callsite-linenumber", @"${callsite-linenumber}"),
                        new NLog.Layouts.CsvColumn("stacktrace", @"${stacktrace}"),
                    }
                }
            };

            // Trace and Debug events are discarded; only Info through Fatal reach the file.
            config.AddRule(LogLevel.Info, LogLevel.Fatal, csvfile);

            // Replaces any NLog configuration already active in the process.
            NLog.LogManager.Configuration = config;
            Logger = NLog.LogManager.GetCurrentClassLogger();

        }
        private static Service instance = new Service();

    }
}
