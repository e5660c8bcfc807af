// A plain stand-in for OpenNETCF.Desktop.Communication (RAPI over ActiveSync), a device link that
// can't be had here: only the members the Pocket PC sync (WeldeLio SynchronizationPocketPC.cs) calls.
// There is no ActiveSync and no device: Connect throws saying so, DevicePresent and Connected stay
// false, and every device file call throws.
using System;

namespace OpenNETCF.Desktop.Communication
{
    /// <summary>The installed ActiveSync: none.</summary>
    public class ActiveSync
    {
        public string Version { get { return ""; } }
    }

    public class RAPI : IDisposable
    {
        private const string NoDevice = "ActiveSync (RAPI) nie jest dostępny na tym komputerze: brak połączenia z urządzeniem Pocket PC.";
        private readonly ActiveSync activeSync = new ActiveSync();

        public bool DevicePresent { get { return false; } }

        public bool Connected { get { return false; } }

        public ActiveSync ActiveSync { get { return activeSync; } }

        public void Connect() { throw new InvalidOperationException(NoDevice); }

        public void Connect(bool waitForever) { throw new InvalidOperationException(NoDevice); }

        public void Disconnect() { }

        public bool DeviceFileExists(string remoteFileName) { throw new InvalidOperationException(NoDevice); }

        public void CopyFileToDevice(string localFileName, string remoteFileName, bool overwrite) { throw new InvalidOperationException(NoDevice); }

        public void CreateDeviceDirectory(string path) { throw new InvalidOperationException(NoDevice); }

        public void RemoveDeviceDirectory(string path, bool recurse) { throw new InvalidOperationException(NoDevice); }

        public void Dispose() { }
    }
}
