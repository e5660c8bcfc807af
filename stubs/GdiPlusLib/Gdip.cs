// A small replacement for GdiPlusLib (NETMaster's "Twain for .NET" sample, in the program's customised
// form), which can't be had: only the members the scan preview (WeldeLio ScanShow.cs) calls. SaveDIB writes
// a scanned device-independent bitmap (header, colour table, pixels) to a .bmp file in the temporary
// folder and returns its path. With the TwainLib stand-in no scan ever reaches it.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace GdiPlusLib
{
    /// <summary>The Windows BITMAPINFOHEADER, read with Marshal.PtrToStructure.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public class BITMAPINFOHEADER
    {
        public int biSize;
        public int biWidth;
        public int biHeight;
        public short biPlanes;
        public short biBitCount;
        public int biCompression;
        public int biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public int biClrUsed;
        public int biClrImportant;
    }

    public class Gdip
    {
        /// <summary>Saves the DIB at bmpInfo (pixels at pixels) as a .bmp file named after title;
        /// returns the file's path, or null when it can't be written.</summary>
        public static string SaveDIB(string title, IntPtr bmpInfo, IntPtr pixels)
        {
            try
            {
                BITMAPINFOHEADER h = new BITMAPINFOHEADER();
                Marshal.PtrToStructure(bmpInfo, h);
                int size = h.biSizeImage != 0 ? h.biSizeImage : ((h.biWidth * h.biBitCount + 31) & ~31) / 8 * Math.Abs(h.biHeight);
                int offset = (int) (pixels.ToInt64() - bmpInfo.ToInt64());
                byte[] dib = new byte[offset + size];
                Marshal.Copy(bmpInfo, dib, 0, dib.Length);
                foreach (char c in Path.GetInvalidFileNameChars())
                    title = title.Replace(c, '_');
                string path = Path.Combine(Path.GetTempPath(), title + " " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bmp");
                using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                {
                    w.Write((short) 0x4D42);
                    w.Write(14 + dib.Length);
                    w.Write(0);
                    w.Write(14 + offset);
                    w.Write(dib);
                }
                return path;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
