/*
 * Shows a modal wait form while a background thread asks the server whether the stored serial is
 * active for this machine's hardware id. StartFunction starts the thread and then blocks in
 * ShowDialog. On success the thread saves the current hardware id, then hands the answer to the UI
 * thread, which sets Result and closes the form, ending ShowDialog.
 */
using Registration.GUI;
using Registration.Managers;
using Registration.WebSecuritySystem;
using System.Windows.Forms;

namespace Registration.Utilities
{
    public class WaitFormFunction : WaitForm
    {
        private bool result = false;
        public bool Result
        {
            get { return result; }
            set { result = value; }
        }

        private System.Threading.Thread thread;

        private delegate void ReturnFromThread(bool response);

        /// <summary>
        /// Invoke moves the call onto the form's own thread, since a form may be closed only from
        /// the thread that owns it.
        /// </summary>
        private void ReturnToGuiThread(bool response)
        {
            if (this.InvokeRequired)
            {
                ReturnFromThread del = new ReturnFromThread(ReturnToGuiThread);
                this.Invoke(del, new object[] { response });
            }
            else
            {
                result = response;
                Close();
            }
        }

        public void StartFunction()
        {
            StartPosition = FormStartPosition.CenterScreen;
            thread = new System.Threading.Thread(new System.Threading.ThreadStart(CheckAccountState));
            // A background thread does not keep the process alive if the application exits first.
            thread.IsBackground = true;
            thread.Start();
            this.ShowDialog();
        }

        private void CheckAccountState()
        {
            SecuritySystem security = new SecuritySystem();
            User user = UserManager.GetUser();
            bool response = security.CheckActiveStatus(user.Serial, StartUpFunctions.GetHardwareId());
            if (response)
            {
                user.HardwareId = StartUpFunctions.GetHardwareId();
                UserManager.SaveUser(user);
            }
            ReturnToGuiThread(response);
        }
    }
}
