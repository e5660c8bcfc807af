using System;
using System.Windows.Forms;

namespace WeldeLioPDA
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Main's constructor shows the splash and loads data before the message loop begins.
            Application.Run(new Main());
        }
    }
}
