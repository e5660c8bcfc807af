/*
 * Reads the MailPort setting and returns it as a port when it parses as an integer from 1 to
 * 60000; anything else, including an empty value, gives 25.
 */
using WeldeLio.Data;

namespace WeldeLio
{
    public class MailUtil
    {
        private const int DEFAULT_PORT_NUMBER = 25;
        private const int MIN_PORTS = 1;
        private const int MAX_PORTS = 60000;

        public static int GetPortNumber()
        {
            string value = Data.Settings.Get("MailPort");
            int port;
            if (value != "" && int.TryParse(value, out port) && port >= MIN_PORTS && port <= MAX_PORTS)
                return port;
            return DEFAULT_PORT_NUMBER;
        }
    }
}
