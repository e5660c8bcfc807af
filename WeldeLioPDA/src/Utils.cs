using System;
using System.IO;
using System.Reflection;

namespace WeldeLioPDA
{
    public class Utils
    {
        /// <summary>
        /// Gets application startup path
        /// </summary>
        /// <returns>String: application path</returns>
        public static string ApplicationPath()
        {
            // Location gives the assembly's file path; its directory is the base for the data folder.
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return strPath;
        }
    }
}
