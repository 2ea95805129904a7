namespace CUSTPOS.Tests
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Windows.Forms;

    /// <summary>What the test classes share: forms' private members by reflection, SQL through DBCONN, message boxes.</summary>
    public static class TestKit
    {
        public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>A new T shown as the program shows it, after loading the seed store's session unless session is false.</summary>
        public static T Open<T>(bool session = true) where T : Form, new()
        {
            if (session)
                FrmMain.LoadSession();
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        public static void Call(object form, string handler)
        {
            MethodInfo m = form.GetType().GetMethod(handler, Any);
            m.Invoke(form, m.GetParameters().Length == 0 ? null : new object[] { null, null });
        }

        /// <summary>A caller-ID frame as the serial port delivers it: 3 lead characters, the number, 2 trailing.</summary>
        public static void Ring(FrmOrder board, string number)
        {
            string frame = "CID" + number.PadRight(17) + "\r\n";
            typeof(FrmOrder).GetField("cidBuffer", Any).SetValue(board, frame);
            board.SetText(frame);
        }

        [DllImport("libc")] private static extern int pipe(int[] fds);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern int close(int fd);

        /// <summary>
        /// A pipe stands in for the caller-ID device behind port (Mono's port stream reads a file
        /// descriptor): bytes are written to it, then read runs the port's handler, as Mono raises no
        /// DataReceived; all that was written must have been read.
        /// </summary>
        public static void Feed(SerialPort port, string bytes, Action read)
        {
            int[] fds = new int[2];
            pipe(fds);
            object stream = FormatterServices.GetUninitializedObject(typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream"));
            stream.GetType().GetField("fd", Any).SetValue(stream, fds[0]);
            stream.GetType().GetField("read_timeout", Any).SetValue(stream, -1);
            typeof(SerialPort).GetField("stream", Any).SetValue(port, stream);
            typeof(SerialPort).GetField("is_open", Any).SetValue(port, true);
            try
            {
                byte[] frame = System.Text.Encoding.ASCII.GetBytes(bytes);
                write(fds[1], frame, (IntPtr)frame.Length);
                Answering(read);
                Xunit.Assert.Equal(0, port.BytesToRead);
            }
            finally
            {
                port.Close();
                close(fds[1]);
            }
        }

        public static DataTable Query(string sql, params SqlParameter[] args)
        {
            DBCONN db = new DBCONN();
            db.Open();
            DataTable t = db.GetDataSet(sql, args).Tables[0];
            db.Close();
            return t;
        }

        public static void Execute(string sql, params SqlParameter[] args)
        {
            DBCONN db = new DBCONN();
            db.Open();
            db.ExecuteSQL(sql, args);
            db.Close();
        }

        /// <summary>Runs step with a pool of one connection, then queries: the query finds the connection only if step gave it back.</summary>
        public static void OnePooledConnection(Action step)
        {
            object server = CUSTPOS.Properties.Settings.Default["SqlServer"];
            CUSTPOS.Properties.Settings.Default["SqlServer"] = server + ";Max Pool Size=1;Connect Timeout=2";
            try
            {
                step();
                Query("select 1 as one");
            }
            finally
            {
                CUSTPOS.Properties.Settings.Default["SqlServer"] = server;
            }
        }

        /// <summary>Runs body under the test's own contract type and end date (null keeps the seed's), then puts the seed's back.</summary>
        public static void WithContract(string ctd, string dtee, Action body)
        {
            DataRow seed = Query("select R_CONTRACT_CTD, R_CONTRACT_DTEE from n_customer where F_SEQ = '1'").Rows[0];
            string sql = "update n_customer set R_CONTRACT_CTD = @ctd, R_CONTRACT_DTEE = @dtee where F_SEQ = '1'";
            Execute(sql, new SqlParameter("@ctd", ctd), new SqlParameter("@dtee", dtee ?? seed["R_CONTRACT_DTEE"].ToString()));
            FrmMain.LoadSession();
            try
            {
                body();
            }
            finally
            {
                Execute(sql, new SqlParameter("@ctd", seed["R_CONTRACT_CTD"].ToString()), new SqlParameter("@dtee", seed["R_CONTRACT_DTEE"].ToString()));
                FrmMain.LoadSession();
            }
        }

        /// <summary>
        /// Runs body, answers the message boxes it opens with OK where they offer it (else closes
        /// them) and returns the first one's text; the save dialog saveAs (if given) saves to path.
        /// </summary>
        public static string Answering(Action body, FileDialog saveAs = null, string path = null)
        {
            string message = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList())
                {
                    message = message ?? Get<string>(box, "msgbox_text");
                    Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                    if (ok != null)
                        ok.PerformClick();
                    else
                        box.Close();
                }
                if (saveAs == null)
                    return;
                ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(saveAs);
                Button save = (Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(saveAs);
                if (save.FindForm() != null && save.FindForm().Visible)
                {
                    name.Text = path;
                    save.PerformClick();
                }
            };
            timer.Start();
            try
            {
                body();
            }
            finally
            {
                timer.Stop();
            }
            return message;
        }
    }
}
