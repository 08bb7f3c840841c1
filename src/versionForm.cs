using System;
using System.Windows.Forms;

namespace Tris
{
    /// <summary>
    /// The version for a sighted player, in place of the spoken one.
    /// </summary>
    public partial class versionForm : Form
    {
        public versionForm()
        {
            InitializeComponent();

            // The version is the entry assembly's, as Form1 speaks it.
            Version v = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            versioneLbl.Text = "versione " + v.Major.ToString() + "." + v.Minor.ToString();
        }
    }
}
