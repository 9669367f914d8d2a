/*
 * A modal "please wait" box: it shows msg, and its timer closes it once a worker thread sets
 * ShouldCloseNow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Esta12
{
    public class PleaseWaitDlg : Form
    {
        public string msg = "";
        /// <summary>
        /// Volatile because a worker thread sets it while the UI timer reads it, so each tick sees
        /// the latest value; the box closes within about one 100 ms tick after it turns true.
        /// </summary>
        public volatile bool ShouldCloseNow;
        private Label lblMsg = new Label();
        private Timer timer1 = new Timer();

        public PleaseWaitDlg()
        {
            Text = "Please wait";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 80);
            lblMsg.Dock = DockStyle.Fill;
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblMsg);
            timer1.Interval = 100;
            timer1.Tick += new EventHandler(timer1_Tick);
            Load += new EventHandler(PleaseWaitDlg_Load);
        }

        /// <summary>
        /// The label takes msg only here, so msg has to be set before the box is shown; later
        /// changes to msg do not appear.
        /// </summary>
        private void PleaseWaitDlg_Load(object sender, EventArgs e)
        {
            lblMsg.Text = msg;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (ShouldCloseNow)
            {
                // The timer is stopped first so that no further tick runs against a form that is
                // closing.
                timer1.Stop();
                Close();
            }
        }
    }
}
