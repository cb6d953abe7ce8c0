/*
 * Helpers shared by the service calls. Two of them copy the admin service's environment into the
 * separate Environ types that the DC and GC proxies expect. The third rewrites a URL's scheme to
 * match the SSL setting.
 */
using DcwsSampleCalcArea.DCAdmin;
using System;

namespace DcwsSampleCalcArea
{
    static class Utilities
    {
        /// <summary>
        /// DCAdminEnvironをDCEnvironに変換する。
        /// </summary>
        /// <param name="adminEnviron">変換するDCAdminEnviron</param>
        /// <returns>変換されたDCEnviron</returns>
        public static DcwsSampleCalcArea.DCService.Environ GetDCServiceEnviron(Environ adminEnviron)
        {
            // The four fields are copied one by one because each proxy namespace has its own
            // Environ type; a null adminEnviron throws NullReferenceException.
            var environ = new DcwsSampleCalcArea.DCService.Environ()
            {
                UserID = adminEnviron.UserID,
                UUID = adminEnviron.UUID,
                Host = adminEnviron.Host,
                Port = adminEnviron.Port
            };

            return environ;
        }

        /// <summary>
        /// DCAdminEnvironをGCEnvironに変換する。
        /// </summary>
        public static DcwsSampleCalcArea.GCService.Environ GetGCServiceEnviron(Environ adminEnviron)
        {
            // Same field-by-field copy as the DC version, targeting the GC proxy's Environ.
            var environ = new DcwsSampleCalcArea.GCService.Environ()
            {
                UserID = adminEnviron.UserID,
                UUID = adminEnviron.UUID,
                Host = adminEnviron.Host,
                Port = adminEnviron.Port
            };

            return environ;
        }

        /// <summary>
        /// HTTPとHTTPSを切り替える。
        /// </summary>
        /// <param name="url">変換する文字列</param>
        /// <returns>変換結果</returns>
        public static string ChangeProtocol(string url, bool sslMode)
        {
            // Throws UriFormatException for a relative or malformed url.
            Uri uri = new Uri(url);

            string scheme = sslMode ? "https" : "http";

            return string.Format("{0}://{1}{2}", scheme, uri.Authority, uri.PathAndQuery);
        }
    }
}
