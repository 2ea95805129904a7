using System;
using System.Windows.Forms;

namespace CUSTPOS
{
    /// <summary>
    /// The main window: an MDI container whose menu opens the program's forms and whose status
    /// strip shows the store's contract lines.
    /// </summary>
    public class MDIParent1 : Form
    {
        public ToolStripStatusLabel toolStripStatusLabel1 = new ToolStripStatusLabel();
        public ToolStripStatusLabel toolStripStatusLabel2 = new ToolStripStatusLabel();
        private MenuStrip menuStrip = new MenuStrip();
        private StatusStrip statusStrip = new StatusStrip();

        public MDIParent1()
        {
            this.Text = "CUSTPOS";
            this.IsMdiContainer = true;
            // Without a window manager (Xvfb) Maximized does not resize the window, so it starts
            // at the screen's size as well.
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            this.WindowState = FormWindowState.Maximized;
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripStatusLabel2 });
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.AddMenu<FrmOrder>("배차관리");
            this.AddMenu<FrmMain>("POS 메인화면");
            this.Load += new EventHandler(this.MDIParent1_Load);
        }

        /// <summary>At start the POS entry screen and the order board, on top, open as children.</summary>
        private void MDIParent1_Load(object sender, EventArgs e)
        {
            this.ShowChild<FrmMain>();
            this.ShowChild<FrmOrder>();
        }

        /// <summary>
        /// Opens the child form of type T, or activates it when one is already open.
        /// </summary>
        public T ShowChild<T>() where T : Form, new()
        {
            foreach (Form f in this.MdiChildren)
            {
                if (f is T)
                {
                    f.Activate();
                    return (T)f;
                }
            }
            T child = new T();
            child.MdiParent = this;
            child.WindowState = FormWindowState.Maximized;
            child.Show();
            return child;
        }

        /// <summary>Adds a menu item that opens or activates the child form of type T.</summary>
        private void AddMenu<T>(string caption) where T : Form, new()
        {
            this.menuStrip.Items.Add(new ToolStripMenuItem(caption, null, (s, e) => this.ShowChild<T>()));
        }
    }
}
