using System.Windows.Forms;

namespace Registration.GUI
{
    public partial class WaitForm : Form
    {
        /// <summary>
        /// The designer turns off the control box, so the user cannot close it.
        /// </summary>
        public WaitForm()
        {
            InitializeComponent();
        }
    }
}
