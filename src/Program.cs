/*
 * Starts the message window from the command line. The first argument is matched to a send mode
 * without regard to case. Folder mode passes only the device list file on. Any other mode passes
 * the next six arguments to the device constructor. The chosen window then runs as the
 * application's message loop.
 */
using System;
using System.Windows.Forms;

namespace SmartSystemsSendMessageTool
{
    static class Program
    {
        /// <summary>
        /// SendMessage.exe Folder deviceListFile
        /// SendMessage.exe Device clientName coreName hardwareVersion osNameVer ipAddress messageVersion
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FormSendMessage.SendMessageModes mode =
                (FormSendMessage.SendMessageModes)Enum.Parse(typeof(FormSendMessage.SendMessageModes), args[0], true);

            if (mode == FormSendMessage.SendMessageModes.Folder)
            {
                Application.Run(new FormSendMessage(mode, args[1]));
            }
            else
            {
                // Arguments 1 to 6 are passed in the order the summary above lists them, from
                // client name through message version.
                Application.Run(new FormSendMessage(mode, args[1], args[2], args[3], args[4], args[5], args[6]));
            }
        }
    }
}
