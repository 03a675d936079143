using System;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Melvirix.FAS
{
    public class Program
    {
        //This procedure is no longer required
        //write a manifest file (app.manifest) & add it to the app.
        //parameter: requestedExecutionLevel level="requireAdministrator"
        [Obsolete("This procedure is no longer required as an app.manifest was added with 'requestedExecutionLevel=requireAdministrator'", true)]
        static bool Elevate()
        {
            // Returns true only when an elevated copy was started, telling the caller to exit this
            // one. The Obsolete error flag makes any call a compile error.
            bool result = false;
            if (!Util.IsUserAnAdmin())
            {
                result = true;
                ProcessStartInfo startInfo;

                // UseShellExecute must be true for the "runas" verb to raise the UAC prompt. If
                // the prompt is declined, Process.Start throws.
                startInfo = new ProcessStartInfo(Application.ExecutablePath)
                {
                    UseShellExecute = true,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Normal,
                };
                Process.Start(startInfo);
            }
            return result;
        }

        /// <summary>
        /// Create account file system permission
        /// </summary>
        public static void Main(string[] args)
        {
            //Application Startup Path
            string installDir = Application.StartupPath;
            //Create Windows Users Group File System Control
            WellKnownSidType[] sidTypes = new[] { WellKnownSidType.BuiltinUsersSid };
            // More well-known groups can be added to the array, and each one is tried on its own.
            foreach (WellKnownSidType sid in sidTypes)
            {
                Console.WriteLine(sid);
                try
                {
                    // A null domain SID is accepted for built-in groups, since they need no domain
                    // part.
                    SecurityIdentifier securityAccount = new SecurityIdentifier(sid, null);
                    SetAccessControl(securityAccount, installDir);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// File System Access Permission Control
        /// </summary>
        /// <param name="identity">User Object</param>
        /// <param name="pathstr">Directory Path</param>
        /// <returns></returns>
        static bool SetAccessControl(SecurityIdentifier identity, string pathstr)
        {
            // The rule covers the folder and its direct files and subfolders. NoPropagateInherit
            // stops it from reaching deeper levels.
            try
            {
                //Create A Directory Object
                DirectoryInfo dirInfo = new DirectoryInfo(pathstr);
                //Get Access Control Object
                DirectorySecurity dirControl = dirInfo.GetAccessControl();

                //Add File System Directory File Access Control Rules
                dirControl.AddAccessRule(new FileSystemAccessRule(identity, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));

                //Assigning Access Control Object To Directory Object
                dirInfo.SetAccessControl(dirControl);
                return true;
            }
            catch (IdentityNotMappedException ex)
            {
                Console.WriteLine("{0} {1} {2}", ex.GetType().Name, identity.Value, ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine("{0} {1} {2}", ex.GetType().Name, identity.Value, ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} {1} {2}", ex.GetType().Name, identity.Value, ex.Message);
            }
            // Reached only after one of the handlers above has written the exception type, SID and
            // message.
            return false;
        }

        /// <summary>
        /// The account name goes into the rule. The SID type is used only for the mapping check and
        /// the log output.
        /// </summary>
        static bool SetAccessControl(string identity, string pathstr, WellKnownSidType sidType)
        {
            SecurityIdentifier securityAccount = new SecurityIdentifier(sidType, null);

            // Translate is called for its exception: a SID with no account name throws
            // IdentityNotMappedException before the folder ACL is read or written.
            try
            {
                //Create A Directory Object
                DirectoryInfo dirInfo = new DirectoryInfo(pathstr);
                //Translate The SID To An NTAccount Object
                securityAccount.Translate(typeof(NTAccount));
                //Get Access Control Object
                DirectorySecurity dirControl = dirInfo.GetAccessControl();

                //Add File System Directory File Access Control Rules
                dirControl.AddAccessRule(new FileSystemAccessRule(identity, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));

                //Assigning Access Control Object To Directory Object
                dirInfo.SetAccessControl(dirControl);
                return true;
            }
            catch (IdentityNotMappedException ex)
            {
                Console.WriteLine("{0} {1} {2}", ex.GetType().Name, sidType, ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine("{0} {1} {2}", ex.GetType().Name, sidType, ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} {1} {2}", ex.GetType().Name, sidType, ex.Message);
            }
            return false;
        }
    }
    internal static class Util
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern uint FormatMessage(uint dwFlags, IntPtr lpSource, uint dwMessageId, uint dwLanguageId, ref IntPtr lpBuffer, int nSize, IntPtr[] Arguments);

        [DllImport("kernel32.dll")]
        static extern IntPtr LocalFree(IntPtr hMem);

        [DllImport("kernel32.dll")]
        internal static extern uint GetLastError();

        [DllImport("shell32.dll")]
        internal static extern bool IsUserAnAdmin();

        internal static string GetErrorMessage(uint errorCode)
        {
            const uint FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
            // Inserts are ignored because no arguments are passed, so placeholders stay as literal
            // text.
            const uint FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
            const uint FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;

            uint dwFlags = FORMAT_MESSAGE_ALLOCATE_BUFFER | FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_IGNORE_INSERTS;
            IntPtr lpSource = IntPtr.Zero;
            // Zero lets the system choose the message language.
            uint dwLanguageId = 0;
            // With FORMAT_MESSAGE_ALLOCATE_BUFFER the system allocates the text and hands back its
            // address, which is read here and given back with LocalFree.
            IntPtr lpBuffer = IntPtr.Zero;
            int nSize = 0x200; // Allocate buffer of 512 chars
            IntPtr[] arguments = null;

            FormatMessage(dwFlags, lpSource, errorCode, dwLanguageId, ref lpBuffer, nSize, arguments);

            String message = Marshal.PtrToStringAuto(lpBuffer) ?? "";
            LocalFree(lpBuffer);
            return message;
        }
    }
}
