using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// Dialog around MountDecPierSettings. OK keeps the values and Cancel tells the caller to give
    /// up; the caller reads the values from mountDecPierSettings1.
    /// </summary>
    public partial class FormMountDecPierStettings : Form
    {
        public FormMountDecPierStettings()
        {
            InitializeComponent();
        }
    }
}
