/*
 * Splash form whose designer-enabled timer ticks after 2000 ms, then opens the main window and
 * hides itself.
 */
using ZenbeTia_BEL;
using ZenbeTia_BLL;
using System;
using System.Windows.Forms;

namespace ZenbeTia
{
    public partial class Galrilix_Open : Form
    {
        public Galrilix_Open()
        {
            InitializeComponent();
        }

        private void Galrilix_Open_Load(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so later ticks cannot open another main window.
            timer1.Enabled = false;
            Galrilix_Main main = new Galrilix_Main();
            main.Opacity = 1;
            main.Show();
            this.Hide();
        }
    }
}
