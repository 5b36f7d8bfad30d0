using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace Cysalix.LicensingHelper
{
    class Program
    {
        const string USAGE = "Usage: register \"<licenseFile>\" | unregister all";

        static void Main(string[] args)
        {
            try
            {
                // ThrowException always throws, so no check is followed by further steps once it
                // fails.
                if (args.Length != 2) ThrowException();
                string action = args[0].ToLower();
                string argument = args[1];
                switch (action)
                {
                    case "register":
                        // Removing old licenses first means earlier licenses do not remain
                        // alongside the new one.
                        RemoveAllLicenseFiles();
                        AddLicenseFile(argument);
                        break;

                    case "unregister":
                        if (argument.ToLower() != "all") ThrowException();
                        RemoveAllLicenseFiles();
                        break;

                    default:
                        ThrowException();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Usage errors and file exceptions both end here, and Main still returns normally
                // afterwards.
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        static void ThrowException()
        {
            // Main's handler shows this usage text as the dialog message.
            throw new SystemException(USAGE);
        }

        static void AddLicenseFile(string fullFileName)
        {
            // Only the name is kept, so C:\x\a.hmlic is copied to a.hmlic in the executable's
            // directory, overwriting any existing file with that name.
            string fileName = Path.GetFileName(fullFileName);

            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string ownPath = Path.GetDirectoryName(location);
            string licenseFile = Path.Combine(ownPath, fileName);

            File.Copy(fullFileName, licenseFile, true);
        }

        static void RemoveAllLicenseFiles()
        {
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string ownPath = Path.GetDirectoryName(location);

            // Only the top level of that directory is searched.
            string[] files = Directory.GetFiles(ownPath, "*.hmlic");
            foreach (string file in files)
            {
                File.Delete(file);
            }
        }
    }
}
