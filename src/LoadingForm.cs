using System.Drawing;
using System.Windows.Forms;

namespace CUSTPOS
{
    /// <summary>
    /// The splash FrmMain shows while it looks up a new caller. It has only a label, so Refresh()
    /// paints it whole before the caller's thread sleeps.
    /// </summary>
    public class LoadingForm : Form
    {
        public LoadingForm()
        {
            Label label1 = new Label();
            label1.Text = "신규고객 조회중입니다...";
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            label1.Font = new Font(label1.Font.FontFamily, 14F);
            this.Controls.Add(label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(320, 100);
            this.ShowInTaskbar = false;
            this.TopMost = true;
        }
    }
}
