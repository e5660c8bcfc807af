/*
 * Holds the settings for reaching an SMTP server: host name, port, authentication type and
 * credentials. All are plain read/write properties with no checks. The constructors either set
 * every value, set only host and port, or set nothing. Any value a constructor does not set keeps
 * its field default: "LOCALHOST", port 25, no authentication and empty credentials.
 */
namespace SmartMail.SMTP
{
    public class SMTPHost
    {
        private string _HostName = "LOCALHOST";
        private string _Username = string.Empty;
        private string _Password = string.Empty;
        private int _Port = 25;
        private SMTPHostAuthType _AuthType = SMTPHostAuthType.None;

        public string HostName
        {
            get
            {
                return _HostName;
            }
            set
            {
                _HostName = value;
            }
        }
        public string Username
        {
            get
            {
                return _Username;
            }
            set
            {
                _Username = value;
            }
        }
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
            }
        }
        public int Port
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
            }
        }
        public SMTPHostAuthType AuthType
        {
            get
            {
                return _AuthType;
            }
            set
            {
                _AuthType = value;
            }
        }

        /// <summary>
        /// Each argument goes through its property setter as given, so a null credential or an
        /// out-of-range port is stored unchanged.
        /// </summary>
        public SMTPHost(string HostName, int Port, SMTPHostAuthType AuthType, string Username, string Password)
        {
            this.HostName = HostName;
            this.Port = Port;
            this.AuthType = AuthType;
            this.Username = Username;
            this.Password = Password;
        }
        /// <summary>
        /// Username and Password keep their empty-string defaults here, and AuthType is set to
        /// None, which matches its default.
        /// </summary>
        public SMTPHost(string HostName, int Port)
        {
            this.HostName = HostName;
            this.Port = Port;
            this.AuthType = SMTPHostAuthType.None;
        }
        public SMTPHost()
        {
        }
    }
}
