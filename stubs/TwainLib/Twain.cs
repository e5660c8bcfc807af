// A plain stand-in for TwainLib (NETMaster's "Twain for .NET"), a scanner interface that can't be had
// here: only the members the attachments window (WeldeLio Attachments.cs) calls. There is no TWAIN source
// manager, so choosing a source or starting a scan tells the user that no scanner is available; no
// message is ever a TWAIN message and no picture is ever transferred.
using System;
using System.Collections;
using System.Windows.Forms;

namespace TwainLib
{
    /// <summary>What a window message meant to the TWAIN source.</summary>
    public enum TwainCommand
    {
        Not = -1,
        Null = 0,
        TransferReady = 1,
        CloseRequest = 2,
        CloseOk = 3,
        DeviceEvent = 4
    }

    public class Twain
    {
        private const string NoSource = "Skanowanie nie jest dostępne: na tym komputerze nie ma źródła TWAIN (skanera).";

        public void Init(IntPtr hwndp) { }

        /// <summary>Choosing a source: none is available.</summary>
        public void Select()
        {
            MessageBox.Show(NoSource, "Skaner", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Starting a scan: no source is available.</summary>
        public void Acquire()
        {
            MessageBox.Show(NoSource, "Skaner", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public TwainCommand PassMessage(ref Message m)
        {
            return TwainCommand.Not;
        }

        public ArrayList TransferPictures()
        {
            return new ArrayList();
        }

        public void CloseSrc() { }

        public void Finish() { }
    }
}
