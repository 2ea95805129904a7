using System;
using System.Drawing;
using System.Windows.Forms;

namespace CUSTPOS
{
    /// <summary>Shows one notice (p_title, p_bigo); FrmOrder opens one per unread notice.</summary>
    public class FrmKongi1 : Form
    {
        public string p_title = "";
        public string p_bigo = "";
        private Label label1 = new Label();
        private TextBox textBox1 = new TextBox();

        public FrmKongi1()
        {
            this.Text = "공지사항";
            this.ClientSize = new Size(400, 300);
            this.label1.Dock = DockStyle.Top;
            this.label1.Height = 30;
            this.label1.Font = new Font(this.Font, FontStyle.Bold);
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Load += new EventHandler(this.FrmKongi1_Load);
        }

        private void FrmKongi1_Load(object sender, EventArgs e)
        {
            label1.Text = p_title;
            textBox1.Text = p_bigo;
        }
    }
}
