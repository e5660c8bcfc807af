// A plain stand-in for the Skype4COM interop assembly (namespace SKYPE4COMLib), a host program that
// can't be had here: only the members the program's dialling (WeldeLio AppUtils.SkypeCall) calls. Skype is
// not running and can't be started: Client.Start and PlaceCall throw a COMException saying so.
using System.Runtime.InteropServices;

namespace SKYPE4COMLib
{
    public class Skype
    {
        internal const string NotRunning = "Skype nie jest zainstalowany ani uruchomiony na tym komputerze.";
        private readonly Client client = new Client();

        public Client Client { get { return client; } }

        public Call PlaceCall(string target, string target2, string target3, string target4)
        {
            throw new COMException(NotRunning);
        }
    }

    /// <summary>The Skype program on this computer: not running.</summary>
    public class Client
    {
        public bool IsRunning { get { return false; } }

        public void Start(bool minimized, bool nosplash)
        {
            throw new COMException(Skype.NotRunning);
        }
    }

    /// <summary>A placed call (never made here).</summary>
    public class Call
    {
    }
}
