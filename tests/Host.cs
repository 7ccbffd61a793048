using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Registration.Managers;
using Registration.Utilities;
using Registration.WebSecuritySystem;

namespace Registration.Tests
{
    // What a host program gives the library: a reg file, the service URL and someone to answer its dialogs.
    static class Host
    {
        /// <summary>
        /// The address the stub server is expected to listen on.
        /// </summary>
        public const string StandIn = "http://localhost:8731/SecuritySystem.asmx";

        // The test host's config file is not ours, so the service URL is set in memory.
        public static void UseServer(string url)
        {
            // The settings class is reached by name through reflection, and the change lasts only
            // in this process.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(RegistrationManager).Assembly
                .GetType("Registration.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["Client_Utilities_WebSecuritySystem_SecuritySystem"] = url;
        }

        public static void FreshRegFile()
        {
            // Deleting first makes CheckRegFile write a newly cleared file.
            File.Delete(FileManager.GetFileInLocalDataFolder("reg.dat"));
            SecurityUtilities.Current.CheckRegFile();
        }

        /// <summary>
        /// Saves a fixed e-mail and serial with the given hardware id.
        /// </summary>
        public static User SavedUser(string hardwareId)
        {
            User user = new User();
            user.Email = "user@example.com";
            user.HardwareId = hardwareId;
            user.Serial = "serial";
            UserManager.SaveUser(user);
            return user;
        }

        // Runs the call, closing each dialog that stays open for a second; returns their texts (Mono's MessageBoxForm) or form names.
        public static List<string> AnswerDialogs(Action call)
        {
            List<string> shown = new List<string>();
            // A Windows Forms timer ticks on this thread, so it fires only while the call pumps
            // messages, as a modal dialog does.
            Timer timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += delegate
            {
                // Copied first because closing a form changes OpenForms during the loop.
                foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    // This field belongs to Mono's message box; any other form is reported by its
                    // type name.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(text == null ? form.GetType().Name : (string)text.GetValue(form));
                    form.Close();
                }
            };
            timer.Start();
            call();
            // Disposed after the call so that no tick fires later.
            timer.Dispose();
            return shown;
        }
    }
}
