/*
 * Checks install prerequisites: the platform check always passes with an empty message, and the
 * installed check reads the product's key under the machine-wide Uninstall registry path. The
 * product counts as installed only when its Completed value is 1 and its DisplayVersion equals the
 * requested version; any exception is logged and yields false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Resources;

using Installer.InstallerUtil;


namespace Installer.ProductLib
{
    public class ProductInstallLib
    {
        public bool IsPlatformPresent(IDictionary properties, out string errorMessage)
        {
            errorMessage = "";
            return true;
        }
        public bool IsProductInstalled(IDictionary properties, string currentProductName, string currentDisplayVersion)
        {
            string regkey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + currentProductName;
            try
            {
                var LocalMachineHive = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey regLocalMachineSubKey = LocalMachineHive.OpenSubKey(regkey);

                if (regLocalMachineSubKey != null)
                {
                    // A missing Completed value defaults to 0, so it means not installed; a
                    // non-integer value makes the cast throw into the catch below.
                    int compRegVal = (int)regLocalMachineSubKey.GetValue("Completed", 0);
                    // A missing DisplayVersion gives null, so ToString throws and the method logs
                    // and returns false.
                    string regValue_DisplayVersion = regLocalMachineSubKey.GetValue("DisplayVersion").ToString();

                    // The string comparison is exact and case-sensitive, so "1.0" does not match
                    // "1.0.0".
                    if (compRegVal == 1 && regValue_DisplayVersion == currentDisplayVersion )
                        return true;

                }
            }
            catch (Exception ge)
            {
                GlobalLog.Log(this, GlobalLog.LogLevel.Error, "Exception caught in IsProductInstalled() -->" + ge, null);
            }
            return false;
        }
    }
}
