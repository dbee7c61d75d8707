/*
 * Tests the product library with an empty property table: platform detection, and
 * installed-version checks against a registry Uninstall entry that the test creates and then
 * edits.
 */
using System;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using Installer.ProductLib;
using Xunit;

public class ProductInstallLibTests
{
    ProductInstallLib lib = new ProductInstallLib();
    Hashtable properties = new Hashtable();

    [Fact]
    public void PlatformIsPresent()
    {
        string errorMessage;
        Assert.True(lib.IsPlatformPresent(properties, out errorMessage));
        Assert.Equal("", errorMessage);
    }

    [Fact]
    public void ProductInstalled()
    {
        var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Test");
        key.SetValue("Completed", 1);
        key.SetValue("DisplayVersion", "1.0");
        Assert.True(lib.IsProductInstalled(properties, "Test", "1.0"));
        // A version mismatch and an unknown product name must both report not installed.
        Assert.False(lib.IsProductInstalled(properties, "Test", "2.0"));
        Assert.False(lib.IsProductInstalled(properties, "None", "1.0"));
        key.DeleteValue("DisplayVersion");
        // Standard error is redirected so the next check can assert that the call wrote text
        // containing Error.
        var error = new StringWriter();
        Console.SetError(error);
        Assert.False(lib.IsProductInstalled(properties, "Test", "1.0"));
        Assert.Contains("Error", error.ToString());
    }
}
