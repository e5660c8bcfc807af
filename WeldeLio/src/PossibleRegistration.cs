/*
 * Derives a 20-character hex machine key by hashing, with MD5, the first install-date value found
 * in three registry locations. When none of those keys exists, a random number is written under
 * the current user's key. Later calls read that number back, so they yield the same key.
 */
using System;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;

namespace WeldeLio
{
    class PossibleRegistration
    {
        public PossibleRegistration()
        {
        }

        private static string GetMachineKeyString()
        {
            object key2 = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion", "InstallDate", "");

            // A null result, which GetValue gives when the registry key is absent, falls through
            // to the next location.
            if (key2 != null)
            {
                return Convert.ToString(key2);
            }
            else
            {
                key2 = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion", "FirstInstallDateTime", "");

                if (key2 != null)
                {
                    return Convert.ToString(key2);                    
                }
                else
                {
                    key2 = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion", "FirstInstallDateTime", "");

                    if (key2 != null)
                    {
                        return Convert.ToString(key2);            
                    }
                    else
                    {
                        Random rnd = new Random();

                        // Knowingly create an invalid random value in case key2 is not set
                        int rndVal = rnd.Next(1000000000, 1200000000);
                        // Use HKCU, as it doesn't require elevation other than during the very first run.
                        Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion", "FirstInstallDateTime", rndVal);

                        // Writing an int makes SetValue store a DWORD. On the next call the
                        // current-user lookup returns it, and Convert.ToString gives back the same
                        // digits, which keeps the key stable.
                        return rndVal.ToString();
                    }
                }
            }
        }

        public static string GetMachineKey()
        {
            MD5 md5Hasher = new MD5CryptoServiceProvider();
            byte[] hashedBytes = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(GetMachineKeyString()));

            StringBuilder returnString = new StringBuilder();

            // MD5 yields 16 bytes at two hex digits each, 32 characters in all, and only the first
            // 20 are kept.
            foreach (byte valHash in hashedBytes)
            {
                returnString.Append(valHash.ToString("x2").ToLower());
            }

            // return a 20 characters long string
            return returnString.ToString().Substring(0, 20);
        }

    }
}
