/*
 * Blinks an image: the timer started in the constructor toggles the picture box's visibility on
 * each tick, so the image shows for one interval and hides for the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneTix.Controles
{
    public partial class ucBlinkingImage : UserControl
    {
        public ucBlinkingImage()
        {
            InitializeComponent();
            timer1.Enabled = true;
        }

        public int Interval
        {
            get { return timer1.Interval; }
            // Milliseconds between toggles, 400 by default from the designer.
            set { timer1.Interval = value; }
        }

        public Image Image
        {
            get { return pictureBox1.Image; }
            set { pictureBox1.Image = value; }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            pictureBox1.Visible = !pictureBox1.Visible;
        }

    }
}
