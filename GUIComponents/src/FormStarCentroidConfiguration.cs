using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// Dialog around StarCentroidConfiguration; the caller reads the values from
    /// starCentroidConfiguration1 when it closes.
    /// </summary>
    public partial class FormStarCentroidConfiguration : Form
    {
        public FormStarCentroidConfiguration()
        {
            InitializeComponent();
        }
    }
}
