/*
 * Main window; its size, title and components come from InitializeComponent.
 */
using System.Windows.Forms;

namespace DrasaRo
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
