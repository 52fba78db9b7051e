using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>The window shown while the program starts.</summary>
    public class SplashForm : Form
    {
        private ProgressBar progressBar1;
        private Label lblStatus;

        public SplashForm()
        {
            InitializeComponent();
        }

        // No message loop runs while the splash is up, so it repaints itself.
        public void UpdateProgress(int percent, string text)
        {
            progressBar1.Value = percent;
            lblStatus.Text = text;
            Refresh();
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.progressBar1.Location = new System.Drawing.Point(20, 60);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 20);
            this.lblStatus.Location = new System.Drawing.Point(20, 90);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(360, 20);
            this.lblStatus.BackColor = Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.BackColor = Color.LightSteelBlue;
            this.Name = "SplashForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Restaurant";
            this.ResumeLayout(false);
        }
    }
}
