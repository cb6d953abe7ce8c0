/*
 * Holds one signed-in account for the admin service. It keeps the credentials and admin address
 * given at construction, plus the SSL choice that decides that address's scheme. It also has
 * settable slots for network and user information obtained later. GetAdminEnviron packages the
 * credentials for admin calls, and the two Update methods record the local time of the latest DC
 * and GC activity.
 */
using DcwsSampleCalcArea.DCAdmin;
using System;

namespace DcwsSampleCalcArea
{
    public class User
    {
        public User(string userID, string password, string adminUrl, bool sslMode)
        {
            userID_     = userID;
            password_   = password;
            adminUrl_   = adminUrl;
            sslMode_    = sslMode;
        }

        /// <summary>
        /// Only UserID and UUID are filled, with the password sent as the UUID; Host and Port keep
        /// their defaults.
        /// </summary>
        public Environ GetAdminEnviron()
        {
            var environ = new Environ()
            {
                UserID  = userID_,
                UUID    = password_
            };

            return environ;
        }

        public void UpdateLastDCTime()
        {
            // Stamps local time rather than UTC.
            lastDCTime_ = DateTime.Now;
        }

        public void UpdateLastGCTime()
        {
            lastGCTime_ = DateTime.Now;
        }

        public string UserID
        {
            get
            {
                return userID_;
            }
        }

        public string Password
        {
            get
            {
                return password_;
            }
        }

        /// <summary>
        /// Rebuilt from the stored address on every read. The scheme follows SslMode; the port, path
        /// and query of the stored address are kept.
        /// </summary>
        public string AdminUrl
        {
            get
            {
                return Utilities.ChangeProtocol(adminUrl_, sslMode_);
            }
        }

        public bool SslMode
        {
            get
            {
                return sslMode_;
            }
        }

        /// <summary>
        /// Reads DateTime.MinValue until UpdateLastDCTime has been called; LastGCTime behaves the
        /// same way with UpdateLastGCTime.
        /// </summary>
        public DateTime LastDCTime
        {
            get
            {
                return lastDCTime_;
            }
        }

        public DateTime LastGCTime
        {
            get
            {
                return lastGCTime_;
            }
        }

        public NWInfo NWInfo
        {
            get
            {
                return nwInfo_;
            }
            set
            {
                nwInfo_ = value;
            }
        }

        public UserInformation2 UserInfo
        {
            get
            {
                return userInfo_;
            }
            set
            {
                userInfo_ = value;
            }
        }

        private string userID_;
        private string password_;
        /// <summary>
        /// Stored exactly as given; the scheme is applied only when AdminUrl is read.
        /// </summary>
        private string adminUrl_;
        private bool sslMode_;

        private DateTime lastDCTime_;
        private DateTime lastGCTime_;

        private NWInfo nwInfo_;
        private UserInformation2 userInfo_;
    }
}
