/*
 * Removes five .wxc files (info, data, configuration, Changes.data and email) from four hard-coded
 * folders, one folder after another in a single run of Main. Each folder follows the same pattern:
 * an existence guard, five deletes inside a try, and a filtered catch that prints the error text.
 * The folders share no state, and a failure in one does not stop the next.
 */
using System;
using System.IO;

namespace ResetToolbox
{
    class ResetToolbox
    {
        static void Main(string[] args)
        {
            // The guard ORs five File.Exists calls, so the block runs when at least one of the
            // files is present. When none are present, the folder is skipped silently and nothing
            // is printed.
            if(File.Exists(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\info.wxc") || File.Exists(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\data.wxc") || File.Exists(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\configuration.wxc") || File.Exists(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\Changes.data.wxc") || File.Exists(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\email.wxc"))
            {
                try
                {
                    // File.Delete does nothing when a file is missing, so the five deletes can run
                    // as soon as any one of the five files exists. An IOException or a denied access on
                    // one delete skips the rest of this folder, but the later folders are still processed.
                    File.Delete(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\info.wxc");
                    File.Delete(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\data.wxc");
                    File.Delete(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\configuration.wxc");
                    File.Delete(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\Changes.data.wxc");
                    File.Delete(@"C:\Program Files\SysaVan\SysaVan Online Toolbox\email.wxc");
                }
                catch (Exception iox) when (iox is IOException || iox is UnauthorizedAccessException)
                {
                    // The filter catches only IOException, with subclasses such as
                    // DirectoryNotFoundException and PathTooLongException, plus
                    // UnauthorizedAccessException. Any other exception thrown by File.Delete
                    // passes through and ends Main before the remaining folders are reached.
                    Console.WriteLine(iox.Message);
                }
            }

            // This block covers the same five files under the 32-bit Program Files path, with the
            // same guard and error handling as the block above.
            if (File.Exists(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\info.wxc") || File.Exists(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\data.wxc") || File.Exists(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\configuration.wxc") || File.Exists(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\Changes.data.wxc") || File.Exists(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\email.wxc"))
            {
                try
                {
                    File.Delete(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\info.wxc");
                    File.Delete(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\data.wxc");
                    File.Delete(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\configuration.wxc");
                    File.Delete(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\Changes.data.wxc");
                    File.Delete(@"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\email.wxc");
                }
                catch (Exception iox) when (iox is IOException || iox is UnauthorizedAccessException)
                {
                    Console.WriteLine(iox.Message);
                }
            }

            // The third folder sits at the root of drive C and is handled the same way.
            if (File.Exists(@"C:\SysaVan\SysaVan Online Toolbox\info.wxc") || File.Exists(@"C:\SysaVan\SysaVan Online Toolbox\data.wxc") || File.Exists(@"C:\SysaVan\SysaVan Online Toolbox\configuration.wxc") || File.Exists(@"C:\SysaVan\SysaVan Online Toolbox\Changes.data.wxc") || File.Exists(@"C:\SysaVan\SysaVan Online Toolbox\email.wxc"))
            {
                try
                {
                    File.Delete(@"C:\SysaVan\SysaVan Online Toolbox\info.wxc");
                    File.Delete(@"C:\SysaVan\SysaVan Online Toolbox\data.wxc");
                    File.Delete(@"C:\SysaVan\SysaVan Online Toolbox\configuration.wxc");
                    File.Delete(@"C:\SysaVan\SysaVan Online Toolbox\Changes.data.wxc");
                    File.Delete(@"C:\SysaVan\SysaVan Online Toolbox\email.wxc");
                }
                catch (Exception iox) when (iox is IOException || iox is UnauthorizedAccessException)
                {
                    Console.WriteLine(iox.Message);
                }
            }

            // Unlike the three blocks above, this guard checks only configuration.wxc. If that
            // file is missing here, the other four files are left in place even when they exist.
            if (File.Exists(@"E:\SysaVan\Custom Code\SysaVanOnlineToolbox\bin\Debug\configuration.wxc"))
            {
                try
                {
                    File.Delete(@"E:\SysaVan\Custom Code\SysaVanOnlineToolbox\bin\Debug\info.wxc");
                    File.Delete(@"E:\SysaVan\Custom Code\SysaVanOnlineToolbox\bin\Debug\data.wxc");
                    File.Delete(@"E:\SysaVan\Custom Code\SysaVanOnlineToolbox\bin\Debug\configuration.wxc");
                    File.Delete(@"E:\SysaVan\Custom Code\SysaVanOnlineToolbox\bin\Debug\Changes.data.wxc");
                    File.Delete(@"E:\SysaVan\Custom Code\SysaVanOnlineToolbox\bin\Debug\email.wxc");
                }
                catch (Exception iox) when (iox is IOException || iox is UnauthorizedAccessException)
                {
                    // Main returns void, so the process still ends with exit code 0 after a
                    // printed failure. Callers can only detect a problem by reading the console
                    // output.
                    Console.WriteLine(iox.Message);
                }
            }
        }
    }
}
