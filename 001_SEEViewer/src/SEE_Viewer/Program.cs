/*
 * Starts the viewer window. With no arguments it opens at once with an empty path. From a command
 * line it attaches to the parent console and requires a .NET Framework 4 install found in the
 * registry. It then scans the arguments for a two-character slash switch or an XML path, and ends
 * with help text if that file cannot be found. The static fields carry the chosen path, and how it
 * was resolved, from argument parsing to the launch.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

// ReSharper disable CheckNamespace
namespace SeeEyeShotViewer
// ReSharper restore CheckNamespace
{
    // ReSharper disable once InconsistentNaming
    internal static class Program
    {
        /// <summary>
        /// -1 makes AttachConsole use the parent process's console rather than a specific process
        /// id.
        /// </summary>
        private const Int32 AttachParentProcess = -1;
        /// <summary>
        /// Empty when there are no arguments; otherwise it defaults to SeeEyeShotViewer.xml and is
        /// replaced by the last argument containing ".xml".
        /// </summary>
        private static string _strPath = "";
        private static bool _isAbsolute;

        /// <summary>
        /// The executable's directory, which is the second place a relative XML path is looked for.
        /// </summary>
        private static readonly string StrAbsolutePrefix =
            AppDomain.CurrentDomain.BaseDirectory;

        [DllImport("kernel32.dll")]
        private static extern bool AttachConsole(Int32 dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int FreeConsole();

        /// <summary>
        /// Overwrites the current line with spaces and returns the cursor to its start, so help
        /// text begins on a blank line; Math.Max keeps the space count at zero or more. It is
        /// skipped when output is redirected.
        /// </summary>
        public static void ClearCurrentConsoleLine()
        {
            if (Console.IsOutputRedirected)
                return;
            Console.Write("\r" + new string(' ', Math.Max(Console.WindowWidth - 1, 0)) + "\r");
        }

        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                // With no arguments the viewer opens with the empty path, skipping the framework
                // check and visual styles below.
                Application.Run(new SeeViewer(_strPath));
            }
            else
            {
                AttachConsole(AttachParentProcess);
                if (!GetVersionFromRegistry())
                {
                    DialogResult result = MessageBox.Show(SeeDefine.NETFRAMEWORKVERSION4NOTINSTALLED);
                    if (result == DialogResult.OK)
                    {
                        return;
                    }
                }

                _strPath = "SeeEyeShotViewer.xml";
                if (args.Length > 0)
                {
                    // GetCommandLineArgs also holds the executable path as its first element, so
                    // that path is scanned too.
                    var commandLineArgs = Environment.GetCommandLineArgs().ToList();

                    foreach (string strArg in commandLineArgs)
                    {
                        // Only arguments of exactly two characters starting with "/" are switches.
                        // "/?" and any other switch, such as "/x", print help and end the program,
                        // while a longer argument like "/file" falls to the XML check.
                        if (strArg.StartsWith("/") && strArg.Length == 2)
                        {
                            switch (strArg.Substring(0, 2).ToUpper())
                            {
                                case "/?":
                                {
                                    ClearCurrentConsoleLine();
                                    Console.Write(SeeDefine.SEE_3D_HELP);
                                    SendKeys.SendWait("{ENTER}");
                                    return;
                                }
                                default:
                                {
                                    ClearCurrentConsoleLine();
                                    Console.Write(SeeDefine.SEE_3D_HELP);
                                    SendKeys.SendWait("{ENTER}");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            if (strArg.Contains(".xml"))
                                _strPath = strArg;
                        }
                    }
                }
                else
                {
                    ClearCurrentConsoleLine();
                    Console.WriteLine(SeeDefine.SEE_3D_HELP);
                    SendKeys.SendWait("{ENTER}");
                }

                if (args.Length > 0)
                {
                    // The file must exist as given or under the executable's directory; otherwise
                    // help and a message naming the path are shown, and the viewer never opens.
                    if (
                        !(File.Exists(_strPath) ||
                          File.Exists(StrAbsolutePrefix + _strPath)))
                    {
                        ClearCurrentConsoleLine();
                        Console.WriteLine(SeeDefine.SEE_3D_HELP);
                        MessageBox.Show(SeeDefine.SeeViewer_OnImportXmlFile_Xml_Not_Found + StrAbsolutePrefix + _strPath,
                            SeeDefine.SEEELECTRICALBUILDING);
                        SendKeys.SendWait("{ENTER}");
                        return;
                    }
                }

                // The path as given wins. If "plan.xml" is absent from the working directory but
                // sits beside the executable, this gives false, and the viewer receives
                // StrAbsolutePrefix + "plan.xml".
                _isAbsolute = File.Exists(_strPath);

                Application.EnableVisualStyles();
                if (args.Length > 0)
                {
                    if (_isAbsolute)
                        Application.Run(new SeeViewer(_strPath));
                    else
                    {
                        Application.Run(new SeeViewer(StrAbsolutePrefix + _strPath));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a "v4" key in the 32-bit view of HKLM has no Version value of its
        /// own and its "Full" subkey reports Install "1". An empty Install there returns false at
        /// once, and so does finding no such key.
        /// </summary>
        private static bool GetVersionFromRegistry()
        {
            // Opens the registry key for the .NET Framework entry.
            using (RegistryKey ndpKey =
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).
                    OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                if (ndpKey != null)
                {
                    foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                    {
                        if (versionKeyName.StartsWith("v4"))
                        {
                            using (RegistryKey versionKey = ndpKey.OpenSubKey(versionKeyName))
                            if (versionKey != null)
                            {
                                string name = (string) versionKey.GetValue("Version", "");
                                string sp = versionKey.GetValue("SP", "").ToString();
                                string install = versionKey.GetValue("Install", "").ToString();
                                if (name != "")
                                {
                                    continue;
                                }

                                foreach (string subKeyName in versionKey.GetSubKeyNames())
                                {
                                    if (subKeyName == "Full")
                                    {
                                        using (RegistryKey subKey = versionKey.OpenSubKey(subKeyName))
                                        if (subKey != null)
                                        {
                                            name = (string) subKey.GetValue("Version", "");
                                            if (name != "")
                                                sp = subKey.GetValue("SP", "").ToString();
                                            install = subKey.GetValue("Install", "").ToString();
                                        }

                                        if (install == "")
                                            return false;
                                        if (install == "1")
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
    }
}
