/*
 * Reads process-wide values from the application config file and caches them in static fields: the
 * data directory that holds the database file, and the base URL of the API.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Net.NetworkInformation;

namespace SolreVex.Data
{
    public class Common
    {
        static string _appDataPath = null;

        public static string AppDataPath
        {
            get
            {
                if (_appDataPath == null)
                    CreateAppDataPath();
                return _appDataPath;
            }
        }

        static void CreateAppDataPath()
        {
            // A DataDirectory setting is used as given; otherwise the folder is SolreVex under the
            // machine's common application data folder.
            if(ConfigurationManager.AppSettings["DataDirectory"] != null)
            {
                _appDataPath = ConfigurationManager.AppSettings["DataDirectory"];
                return;
            }

         
            string appDataDir = "SolreVex";

            _appDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), appDataDir);
        }

        private static string apiEndpointBaseUrl = String.Empty;

        public static string ApiEndpointBaseUrl
        {
            get
            {
                if(String.IsNullOrEmpty(apiEndpointBaseUrl))
                {
                    try
                    {
                        var appConfig = ConfigurationManager.AppSettings;

                        string host = appConfig["Host"] ?? "localhost";
                        host = host.Replace("*", "localhost");

                        int port = 4114;
                        // TryParse writes 0 on failure, so the default is set again; a missing or
                        // non-numeric Port gives 4114.
                        if (!int.TryParse(appConfig["Port"], out port))
                            port = 4114;

                        bool useTLS = false;
                        bool.TryParse(appConfig["UseTLS"], out useTLS);

                        // Example: Host "*", Port "8080" and UseTLS "true" give scheme https, host
                        // localhost, port 8080 and path /api/v1; an unparsable UseTLS stays false.
                        apiEndpointBaseUrl = ((useTLS) ? "https" : "http") + String.Format("://{0}:{1}/api/v1", host, port);
                    }
                    catch(ConfigurationErrorsException)
                    {
                        // This fallback is cached too, so the config is not read again.
                        apiEndpointBaseUrl = "http://localhost:4114/api/v1";
                    }
                }

                return apiEndpointBaseUrl;
            }
        }
    }
}
