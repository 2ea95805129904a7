using System;
using System.Windows.Forms;
using System.Drawing;

namespace CUSTPOS
{
    public partial class FrmOrder : Form
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are released only when
            // disposing is true, because the finalizer path must not touch other managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the board's controls: the summary row, the filter bar, the command buttons,
        /// the order list (dataGridView1), the caller-ID list and the overlay panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button109 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.T_KISA_AMT = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.S_ORDER_CNT = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.chk3 = new System.Windows.Forms.CheckBox();
            this.chk4 = new System.Windows.Forms.CheckBox();
            this.s_gbn = new System.Windows.Forms.ComboBox();
            this.s_comp_nm = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.chkvoice = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.T_REGDTE = new System.Windows.Forms.DateTimePicker();
            this.imgCalendar = new System.Windows.Forms.PictureBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.T_REGDTE1 = new System.Windows.Forms.DateTimePicker();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button10 = new System.Windows.Forms.Button();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.txtUse1 = new System.Windows.Forms.TextBox();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.panel19 = new System.Windows.Forms.Panel();
            this.R_PAY1 = new System.Windows.Forms.RadioButton();
            this.R_PAY2 = new System.Windows.Forms.RadioButton();
            this.R_PAY3 = new System.Windows.Forms.RadioButton();
            this.R_PAY4 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button19 = new System.Windows.Forms.Button();
            this.panel16 = new System.Windows.Forms.Panel();
            this.dataGridView16 = new System.Windows.Forms.DataGridView();
            this.t_custbigo = new System.Windows.Forms.TextBox();
            this.button110 = new System.Windows.Forms.Button();
            this.button112 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.button15 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.panel42 = new System.Windows.Forms.Panel();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.button114 = new System.Windows.Forms.Button();
            this.button117 = new System.Windows.Forms.Button();
            this.button113 = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.c_port = new System.Windows.Forms.TextBox();
            this.c_bit = new System.Windows.Forms.TextBox();
            this.p_port = new System.Windows.Forms.TextBox();
            this.p_rate = new System.Windows.Forms.TextBox();
            this.p_billength = new System.Windows.Forms.TextBox();
            this.p_parity = new System.Windows.Forms.TextBox();
            this.p_stopbit = new System.Windows.Forms.TextBox();
            this.p_handshake = new System.Windows.Forms.TextBox();
            this.button26 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.R_TIME = new System.Windows.Forms.ComboBox();
            this.button24 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.axMulticid1 = new AxMULTICIDLib.AxMulticid();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.sp1 = new System.IO.Ports.SerialPort(this.components);
            this.sp2 = new System.IO.Ports.SerialPort(this.components);
            this.sp3 = new System.IO.Ports.SerialPort(this.components);
            this.sp4 = new System.IO.Ports.SerialPort(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.datasetN_DELV_dong = new System.Data.DataSet();
            this.datasetN_DELV_dong.Tables.Add(new System.Data.DataTable());
            this.SuspendLayout();
            //
            // summary row: clock, counts, banner, balance
            //
            this.button1.Location = new System.Drawing.Point(5, 5);
            this.button1.Size = new System.Drawing.Size(230, 44);
            this.button3.Location = new System.Drawing.Point(240, 5);
            this.button3.Size = new System.Drawing.Size(560, 44);
            this.button109.Location = new System.Drawing.Point(805, 5);
            this.button109.Size = new System.Drawing.Size(200, 44);
            this.button43.Location = new System.Drawing.Point(1010, 5);
            this.button43.Size = new System.Drawing.Size(60, 44);
            this.button43.Text = "연장";
            this.button43.Visible = false;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            this.label6.Location = new System.Drawing.Point(1075, 5);
            this.label6.Size = new System.Drawing.Size(55, 44);
            this.label6.Text = "적립금";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Location = new System.Drawing.Point(1130, 5);
            this.label5.Size = new System.Drawing.Size(110, 44);
            this.label5.Text = "0원";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Location = new System.Drawing.Point(1240, 5);
            this.label7.Size = new System.Drawing.Size(55, 44);
            this.label7.Text = "송금액";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.T_KISA_AMT.Location = new System.Drawing.Point(1300, 16);
            this.T_KISA_AMT.Size = new System.Drawing.Size(90, 21);
            this.T_KISA_AMT.Text = "0";
            this.label3.Location = new System.Drawing.Point(5, 52);
            this.label3.Size = new System.Drawing.Size(1570, 0);
            this.label3.AutoSize = true;
            this.label3.Visible = false;
            //
            // filter bar
            //
            this.S_ORDER_CNT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.S_ORDER_CNT.Items.AddRange(new object[] { "무제한", "30", "100", "300", "500" });
            this.S_ORDER_CNT.SelectedIndex = 2;
            this.S_ORDER_CNT.Location = new System.Drawing.Point(5, 72);
            this.S_ORDER_CNT.Size = new System.Drawing.Size(70, 21);
            this.checkBox1.Text = "대기/접수";
            this.checkBox1.Location = new System.Drawing.Point(80, 72);
            this.checkBox1.Size = new System.Drawing.Size(85, 22);
            this.checkBox2.Text = "배차";
            this.checkBox2.Location = new System.Drawing.Point(165, 72);
            this.checkBox2.Size = new System.Drawing.Size(55, 22);
            this.checkBox7.Text = "픽업";
            this.checkBox7.Location = new System.Drawing.Point(220, 72);
            this.checkBox7.Size = new System.Drawing.Size(55, 22);
            this.checkBox3.Text = "완료";
            this.checkBox3.Location = new System.Drawing.Point(275, 72);
            this.checkBox3.Size = new System.Drawing.Size(55, 22);
            this.checkBox4.Text = "취소";
            this.checkBox4.Location = new System.Drawing.Point(330, 72);
            this.checkBox4.Size = new System.Drawing.Size(55, 22);
            this.checkBox6.Text = "예약";
            this.checkBox6.Location = new System.Drawing.Point(385, 72);
            this.checkBox6.Size = new System.Drawing.Size(55, 22);
            this.checkBox5.Text = "자체배달";
            this.checkBox5.Location = new System.Drawing.Point(440, 72);
            this.checkBox5.Size = new System.Drawing.Size(80, 22);
            this.chk1.Text = "현금";
            this.chk1.Location = new System.Drawing.Point(530, 72);
            this.chk1.Size = new System.Drawing.Size(55, 22);
            this.chk2.Text = "카드";
            this.chk2.Location = new System.Drawing.Point(585, 72);
            this.chk2.Size = new System.Drawing.Size(55, 22);
            this.chk3.Text = "선결제";
            this.chk3.Location = new System.Drawing.Point(640, 72);
            this.chk3.Size = new System.Drawing.Size(65, 22);
            this.chk4.Text = "신용";
            this.chk4.Location = new System.Drawing.Point(705, 72);
            this.chk4.Size = new System.Drawing.Size(55, 22);
            this.s_gbn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s_gbn.Items.AddRange(new object[] { "기사명/번호", "전달내용", "도착지주소" });
            this.s_gbn.SelectedIndex = 0;
            this.s_gbn.Location = new System.Drawing.Point(765, 72);
            this.s_gbn.Size = new System.Drawing.Size(105, 21);
            this.s_comp_nm.Location = new System.Drawing.Point(875, 72);
            this.s_comp_nm.Size = new System.Drawing.Size(120, 21);
            this.label8.Text = "고객전화";
            this.label8.Location = new System.Drawing.Point(1000, 72);
            this.label8.Size = new System.Drawing.Size(60, 22);
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.textBox1.Location = new System.Drawing.Point(1065, 72);
            this.textBox1.Size = new System.Drawing.Size(110, 21);
            this.chkvoice.Text = "음성";
            this.chkvoice.Location = new System.Drawing.Point(1185, 72);
            this.chkvoice.Size = new System.Drawing.Size(55, 22);
            this.button4.Text = "조회";
            this.button4.Location = new System.Drawing.Point(1245, 70);
            this.button4.Size = new System.Drawing.Size(90, 52);
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.checkBox8.Text = "기간";
            this.checkBox8.Location = new System.Drawing.Point(5, 98);
            this.checkBox8.Size = new System.Drawing.Size(55, 22);
            this.checkBox8.Click += new System.EventHandler(this.checkBox8_Click);
            this.T_REGDTE.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.T_REGDTE.Location = new System.Drawing.Point(60, 98);
            this.T_REGDTE.Size = new System.Drawing.Size(105, 21);
            this.imgCalendar.Location = new System.Drawing.Point(168, 98);
            this.imgCalendar.Size = new System.Drawing.Size(22, 22);
            this.imgCalendar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgCalendar.Image = new System.Drawing.Bitmap(20, 20);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(this.imgCalendar.Image))
            {
                g.Clear(System.Drawing.Color.White);
                g.DrawString("▼", this.Font, System.Drawing.Brushes.SteelBlue, 3, 4);
            }
            this.imgCalendar.ContextMenu = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {
                new System.Windows.Forms.MenuItem("오늘", new System.EventHandler(this.imgClickEventHandler)),
                new System.Windows.Forms.MenuItem("어제", new System.EventHandler(this.imgClickEventHandler)),
                new System.Windows.Forms.MenuItem("내일", new System.EventHandler(this.imgClickEventHandler)),
                new System.Windows.Forms.MenuItem("최근3일", new System.EventHandler(this.imgClickEventHandler)),
                new System.Windows.Forms.MenuItem("최근1주일", new System.EventHandler(this.imgClickEventHandler)),
                new System.Windows.Forms.MenuItem("최근3개월", new System.EventHandler(this.imgClickEventHandler)),
                new System.Windows.Forms.MenuItem("지난달", new System.EventHandler(this.imgClickEventHandler)),
                new System.Windows.Forms.MenuItem("이번달", new System.EventHandler(this.imgClickEventHandler)) });
            this.imgCalendar.Click += new System.EventHandler(this.imgCalendar_Click);
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new System.Drawing.Point(195, 98);
            this.comboBox3.Size = new System.Drawing.Size(45, 21);
            this.label9.Text = "시 ~";
            this.label9.Location = new System.Drawing.Point(240, 98);
            this.label9.Size = new System.Drawing.Size(35, 22);
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.T_REGDTE1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.T_REGDTE1.Location = new System.Drawing.Point(275, 98);
            this.T_REGDTE1.Size = new System.Drawing.Size(105, 21);
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Location = new System.Drawing.Point(385, 98);
            this.comboBox4.Size = new System.Drawing.Size(45, 21);
            for (int h = 1; h <= 24; h++)
            {
                this.comboBox3.Items.Add(h.ToString());
                this.comboBox4.Items.Add(h.ToString());
            }
            this.comboBox3.SelectedIndex = 5;
            this.comboBox4.SelectedIndex = 23;
            this.label10.Text = "시";
            this.label10.Location = new System.Drawing.Point(430, 98);
            this.label10.Size = new System.Drawing.Size(25, 22);
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // command buttons
            //
            this.button5.Text = "신규접수(Space)";
            this.button5.Location = new System.Drawing.Point(460, 97);
            this.button5.Size = new System.Drawing.Size(110, 25);
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button8.Text = "기사메세지";
            this.button8.Location = new System.Drawing.Point(572, 97);
            this.button8.Size = new System.Drawing.Size(80, 25);
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.button11.Text = "기사송금";
            this.button11.Location = new System.Drawing.Point(654, 97);
            this.button11.Size = new System.Drawing.Size(70, 25);
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button9.Text = "회사메세지";
            this.button9.Location = new System.Drawing.Point(726, 97);
            this.button9.Size = new System.Drawing.Size(80, 25);
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.button23.Text = "주소/픽업시간";
            this.button23.Location = new System.Drawing.Point(808, 97);
            this.button23.Size = new System.Drawing.Size(95, 25);
            this.button23.Click += new System.EventHandler(this.button23_Click);
            this.button29.Text = "조리완료";
            this.button29.Location = new System.Drawing.Point(905, 97);
            this.button29.Size = new System.Drawing.Size(70, 25);
            this.button29.Click += new System.EventHandler(this.button29_Click);
            this.button12.Text = "엑셀";
            this.button12.Location = new System.Drawing.Point(977, 97);
            this.button12.Size = new System.Drawing.Size(50, 25);
            this.button12.Click += new System.EventHandler(this.button12_Click_1);
            this.button13.Text = "출력";
            this.button13.Location = new System.Drawing.Point(1029, 97);
            this.button13.Size = new System.Drawing.Size(50, 25);
            this.button13.Click += new System.EventHandler(this.button13_Click_1);
            this.button18.Text = "설정";
            this.button18.Location = new System.Drawing.Point(1081, 97);
            this.button18.Size = new System.Drawing.Size(50, 25);
            this.button18.Click += new System.EventHandler(this.button18_Click);
            this.button22.Text = "PC등록";
            this.button22.Location = new System.Drawing.Point(1133, 97);
            this.button22.Size = new System.Drawing.Size(60, 25);
            this.button22.Click += new System.EventHandler(this.button22_Click);
            this.button20.Text = "기타";
            this.button20.Location = new System.Drawing.Point(1195, 97);
            this.button20.Size = new System.Drawing.Size(45, 25);
            this.button20.Click += new System.EventHandler(this.button20_Click);
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(5, 126);
            this.panel1.Size = new System.Drawing.Size(1570, 3);
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            //
            // dataGridView1: the order list
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Location = new System.Drawing.Point(5, 133);
            this.dataGridView1.Size = new System.Drawing.Size(1200, 700);
            this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            foreach (string name in layoutColumnNames)
            {
                this.dataGridView1.Columns.Add(name, name);
            }
            foreach (string name in new string[] { "f_ongbn", "F_ORDER_DELVFEES", "F_ORDER_DELVFEEH", "g_LAT", "g_LNG", "F_APPR_NO1", "f_baecha", "F_SEQ" })
            {
                this.dataGridView1.Columns.Add(name, name);
            }
            string[] captions = new string[] { "번호", "상태", "요청", "경과", "결제", "도착지주소", "배달비", "기사", "기사전화", "음식비", "배달구분", "승인번호", "카드금액", "전달내용", "접수일시", "접수", "배차", "픽업", "완료", "고객전화", "메뉴" };
            for (int i = 0; i < captions.Length; i++)
            {
                this.dataGridView1.Columns[i].HeaderText = captions[i];
            }
            this.dataGridView1.Columns["F_CUST_ADDR2"].Width = 250;
            this.dataGridView1.Columns["F_ORDER_BIGO"].Width = 150;
            this.dataGridView1.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            //
            // caller ID: button10, checkBox9, txtUse1, dataGridView7
            //
            this.button10.Text = "CID닫기";
            this.button10.Location = new System.Drawing.Point(1210, 133);
            this.button10.Size = new System.Drawing.Size(80, 25);
            this.button10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.checkBox9.Text = "접수창 자동열기";
            this.checkBox9.Location = new System.Drawing.Point(1295, 135);
            this.checkBox9.Size = new System.Drawing.Size(130, 22);
            this.checkBox9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtUse1.Multiline = true;
            this.txtUse1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtUse1.Location = new System.Drawing.Point(1210, 162);
            this.txtUse1.Size = new System.Drawing.Size(365, 70);
            this.txtUse1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView7.AllowUserToAddRows = false;
            this.dataGridView7.AllowUserToDeleteRows = false;
            this.dataGridView7.ReadOnly = true;
            this.dataGridView7.RowHeadersVisible = false;
            this.dataGridView7.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView7.Location = new System.Drawing.Point(1210, 236);
            this.dataGridView7.Size = new System.Drawing.Size(365, 380);
            this.dataGridView7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView7.Columns.Add("subun", "순번");
            this.dataGridView7.Columns.Add("c_seq", "c_seq");
            this.dataGridView7.Columns.Add("F_gbn", "구분");
            this.dataGridView7.Columns.Add("c_cust_addrdong", "c_cust_addrdong");
            this.dataGridView7.Columns.Add("f_dte", "시간");
            this.dataGridView7.Columns.Add("C_HPNO", "전화번호");
            this.dataGridView7.Columns.Add("c_cust_compnm", "상호");
            this.dataGridView7.Columns.Add("c_cust_addrdongnm", "동");
            this.dataGridView7.Columns.Add("c_addr", "주소");
            this.dataGridView7.Columns.Add("C_CUST_BLD", "건물");
            this.dataGridView7.Columns.Add("C_BUNGI", "번지");
            this.dataGridView7.Columns.Add("C_CUST_DONGHO", "동호");
            this.dataGridView7.Columns.Add("F_SIGUN1", "시군");
            this.dataGridView7.Columns.Add("f_oldnewgbn", "f_oldnewgbn");
            this.dataGridView7.Columns["subun"].Width = 40;
            this.dataGridView7.Columns["c_seq"].Visible = false;
            this.dataGridView7.Columns["F_gbn"].Width = 45;
            this.dataGridView7.Columns["c_cust_addrdong"].Visible = false;
            this.dataGridView7.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView7_CellClick);
            this.dataGridView7.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView7_CellContentClick);
            //
            // panel19: options for sending a waiting (대기) order, with button19
            //
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Location = new System.Drawing.Point(1210, 620);
            this.panel19.Size = new System.Drawing.Size(365, 170);
            this.panel19.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panel19.Visible = false;
            this.R_PAY1.Text = "현금";
            this.R_PAY1.Location = new System.Drawing.Point(5, 5);
            this.R_PAY1.Size = new System.Drawing.Size(60, 22);
            this.R_PAY2.Text = "카드";
            this.R_PAY2.Location = new System.Drawing.Point(70, 5);
            this.R_PAY2.Size = new System.Drawing.Size(60, 22);
            this.R_PAY3.Text = "선결제";
            this.R_PAY3.Location = new System.Drawing.Point(135, 5);
            this.R_PAY3.Size = new System.Drawing.Size(70, 22);
            this.R_PAY4.Text = "신용";
            this.R_PAY4.Location = new System.Drawing.Point(210, 5);
            this.R_PAY4.Size = new System.Drawing.Size(60, 22);
            this.label11.Text = "음식금액";
            this.label11.Location = new System.Drawing.Point(5, 35);
            this.label11.Size = new System.Drawing.Size(65, 22);
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox5.Location = new System.Drawing.Point(75, 35);
            this.comboBox5.Size = new System.Drawing.Size(120, 21);
            this.comboBox5.Text = "";
            this.checkBox10.Text = "배차";
            this.checkBox10.Location = new System.Drawing.Point(205, 35);
            this.checkBox10.Size = new System.Drawing.Size(70, 22);
            this.textBox3.Multiline = true;
            this.textBox3.ReadOnly = true;
            this.textBox3.Location = new System.Drawing.Point(5, 65);
            this.textBox3.Size = new System.Drawing.Size(353, 95);
            this.panel19.Controls.AddRange(new System.Windows.Forms.Control[] { this.R_PAY1, this.R_PAY2, this.R_PAY3, this.R_PAY4, this.label11, this.comboBox5, this.checkBox10, this.textBox3 });
            this.button19.Text = "배차전송";
            this.button19.Location = new System.Drawing.Point(1210, 795);
            this.button19.Size = new System.Drawing.Size(365, 35);
            this.button19.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button19.Visible = false;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            //
            // panel16: messages to the company
            //
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel16.Location = new System.Drawing.Point(300, 160);
            this.panel16.Size = new System.Drawing.Size(560, 330);
            this.panel16.Visible = false;
            this.dataGridView16.AllowUserToAddRows = false;
            this.dataGridView16.ReadOnly = true;
            this.dataGridView16.RowHeadersVisible = false;
            this.label14.Text = "회사 메세지 (최근 10건)";
            this.label14.Location = new System.Drawing.Point(5, 5);
            this.label14.Size = new System.Drawing.Size(300, 20);
            this.dataGridView16.Location = new System.Drawing.Point(5, 27);
            this.dataGridView16.Size = new System.Drawing.Size(548, 178);
            this.dataGridView16.AutoGenerateColumns = false;
            this.dataGridView16.Columns.Add("bunho11", "번호");
            this.dataGridView16.Columns.Add("a_DTE1", "일시");
            this.dataGridView16.Columns.Add("F_BIGO11", "내용");
            foreach (System.Windows.Forms.DataGridViewColumn column in this.dataGridView16.Columns)
            {
                column.DataPropertyName = column.Name;
            }
            this.dataGridView16.Columns["a_DTE1"].Width = 140;
            this.dataGridView16.Columns["F_BIGO11"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.t_custbigo.Multiline = true;
            this.t_custbigo.Location = new System.Drawing.Point(5, 210);
            this.t_custbigo.Size = new System.Drawing.Size(548, 75);
            this.button110.Text = "보내기";
            this.button110.Location = new System.Drawing.Point(5, 292);
            this.button110.Size = new System.Drawing.Size(90, 28);
            this.button110.Click += new System.EventHandler(this.button110_Click);
            this.button112.Text = "지우기";
            this.button112.Location = new System.Drawing.Point(100, 292);
            this.button112.Size = new System.Drawing.Size(90, 28);
            this.button112.Click += new System.EventHandler(this.button112_Click);
            this.button14.Text = "닫기";
            this.button14.Location = new System.Drawing.Point(463, 292);
            this.button14.Size = new System.Drawing.Size(90, 28);
            this.button14.Click += new System.EventHandler(this.button14_Click);
            this.panel16.Controls.AddRange(new System.Windows.Forms.Control[] { this.label14, this.dataGridView16, this.t_custbigo, this.button110, this.button112, this.button14 });
            //
            // panel17: money transfer to the rider (amount in T_KISA_AMT)
            //
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel17.Location = new System.Drawing.Point(300, 160);
            this.panel17.Size = new System.Drawing.Size(400, 110);
            this.panel17.Visible = false;
            this.panel17.Paint += new System.Windows.Forms.PaintEventHandler(this.panel17_Paint);
            this.label15.Text = "기사송금";
            this.label15.Location = new System.Drawing.Point(5, 10);
            this.label15.Size = new System.Drawing.Size(80, 25);
            this.label4.Location = new System.Drawing.Point(90, 10);
            this.label4.Size = new System.Drawing.Size(300, 25);
            this.button15.Text = "송금 (송금액)";
            this.button15.Location = new System.Drawing.Point(5, 70);
            this.button15.Size = new System.Drawing.Size(120, 28);
            this.button15.Click += new System.EventHandler(this.button15_Click);
            this.button16.Text = "닫기";
            this.button16.Location = new System.Drawing.Point(300, 70);
            this.button16.Size = new System.Drawing.Size(90, 28);
            this.button16.Click += new System.EventHandler(this.button16_Click);
            this.panel17.Controls.AddRange(new System.Windows.Forms.Control[] { this.label15, this.label4, this.button15, this.button16 });
            //
            // panel42: message to the rider
            //
            this.panel42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel42.Location = new System.Drawing.Point(300, 160);
            this.panel42.Size = new System.Drawing.Size(460, 200);
            this.panel42.Visible = false;
            this.label16.Text = "기사 메세지";
            this.label16.Location = new System.Drawing.Point(5, 5);
            this.label16.Size = new System.Drawing.Size(90, 25);
            this.label53.Location = new System.Drawing.Point(100, 5);
            this.label53.Size = new System.Drawing.Size(350, 25);
            this.textBox17.Multiline = true;
            this.textBox17.Location = new System.Drawing.Point(5, 35);
            this.textBox17.Size = new System.Drawing.Size(445, 115);
            this.button114.Text = "전송";
            this.button114.Location = new System.Drawing.Point(5, 160);
            this.button114.Size = new System.Drawing.Size(90, 28);
            this.button114.Click += new System.EventHandler(this.button114_Click);
            this.button117.Text = "송금 (송금액)";
            this.button117.Location = new System.Drawing.Point(100, 160);
            this.button117.Size = new System.Drawing.Size(120, 28);
            this.button117.Click += new System.EventHandler(this.button117_Click);
            this.button113.Text = "닫기";
            this.button113.Location = new System.Drawing.Point(360, 160);
            this.button113.Size = new System.Drawing.Size(90, 28);
            this.button113.Click += new System.EventHandler(this.button113_Click);
            this.panel42.Controls.AddRange(new System.Windows.Forms.Control[] { this.label16, this.label53, this.textBox17, this.button114, this.button117, this.button113 });
            //
            // panel18: caller-ID and printer port settings
            //
            this.panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel18.Location = new System.Drawing.Point(300, 160);
            this.panel18.Size = new System.Drawing.Size(330, 330);
            this.panel18.Visible = false;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "콜스타", "부르미" });
            this.comboBox1.SelectedIndex = 0;
            string[] settingCaptions = new string[] { "CID장치", "CID포트", "CID속도", "프린터포트", "프린터속도", "데이터비트", "패리티", "정지비트", "핸드셰이크" };
            System.Windows.Forms.Control[] settingBoxes = new System.Windows.Forms.Control[] { this.comboBox1, this.c_port, this.c_bit, this.p_port, this.p_rate, this.p_billength, this.p_parity, this.p_stopbit, this.p_handshake };
            for (int i = 0; i < settingBoxes.Length; i++)
            {
                System.Windows.Forms.Label caption = new System.Windows.Forms.Label();
                caption.Text = settingCaptions[i];
                caption.Location = new System.Drawing.Point(5, 8 + i * 30);
                caption.Size = new System.Drawing.Size(90, 22);
                settingBoxes[i].Location = new System.Drawing.Point(100, 8 + i * 30);
                settingBoxes[i].Size = new System.Drawing.Size(220, 21);
                this.panel18.Controls.Add(caption);
                this.panel18.Controls.Add(settingBoxes[i]);
            }
            this.button26.Text = "저장";
            this.button26.Location = new System.Drawing.Point(5, 290);
            this.button26.Size = new System.Drawing.Size(90, 28);
            this.button26.Click += new System.EventHandler(this.button26_Click);
            this.button27.Text = "포트열기";
            this.button27.Location = new System.Drawing.Point(100, 290);
            this.button27.Size = new System.Drawing.Size(90, 28);
            this.button27.Click += new System.EventHandler(this.button27_Click);
            this.button17.Text = "닫기";
            this.button17.Location = new System.Drawing.Point(230, 290);
            this.button17.Size = new System.Drawing.Size(90, 28);
            this.button17.Click += new System.EventHandler(this.button17_Click);
            this.panel18.Controls.AddRange(new System.Windows.Forms.Control[] { this.button26, this.button27, this.button17 });
            //
            // panel20: address addition and pickup time of the selected order
            //
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel20.Location = new System.Drawing.Point(300, 160);
            this.panel20.Size = new System.Drawing.Size(460, 110);
            this.panel20.Visible = false;
            this.label12.Text = "주소추가";
            this.label12.Location = new System.Drawing.Point(5, 10);
            this.label12.Size = new System.Drawing.Size(70, 22);
            this.textBox2.Location = new System.Drawing.Point(80, 10);
            this.textBox2.Size = new System.Drawing.Size(270, 21);
            this.button24.Text = "주소저장";
            this.button24.Location = new System.Drawing.Point(355, 8);
            this.button24.Size = new System.Drawing.Size(95, 26);
            this.button24.Click += new System.EventHandler(this.button24_Click);
            this.label13.Text = "픽업시간";
            this.label13.Location = new System.Drawing.Point(5, 42);
            this.label13.Size = new System.Drawing.Size(70, 22);
            this.R_TIME.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.R_TIME.Items.AddRange(new object[] { "즉시", "5분", "10분", "15분", "20분", "25분", "30분", "35분", "40분", "45분", "50분", "55분", "60분" });
            this.R_TIME.Location = new System.Drawing.Point(80, 42);
            this.R_TIME.Size = new System.Drawing.Size(100, 21);
            this.R_TIME.SelectedIndexChanged += new System.EventHandler(this.R_TIME_SelectedIndexChanged);
            this.button25.Text = "시간저장";
            this.button25.Location = new System.Drawing.Point(355, 40);
            this.button25.Size = new System.Drawing.Size(95, 26);
            this.button25.Click += new System.EventHandler(this.button25_Click);
            this.button28.Text = "닫기";
            this.button28.Location = new System.Drawing.Point(355, 74);
            this.button28.Size = new System.Drawing.Size(95, 26);
            this.button28.Click += new System.EventHandler(this.button28_Click);
            this.panel20.Controls.AddRange(new System.Windows.Forms.Control[] { this.label12, this.textBox2, this.button24, this.label13, this.R_TIME, this.button25, this.button28 });
            //
            // not shown: the web pages, the caller-ID control
            //
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Size = new System.Drawing.Size(1, 1);
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser2.Location = new System.Drawing.Point(0, 0);
            this.webBrowser2.Size = new System.Drawing.Size(1, 1);
            this.webBrowser2.Visible = false;
            this.axMulticid1.Visible = false;
            this.axMulticid1.CidMsgRx += new AxMULTICIDLib._DMulticidEvents_CidMsgRxEventHandler(this.axMulticid1_CidMsgRx);
            //
            // timers and serial ports
            //
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.timer2.Enabled = true;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            this.sp1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.sp1_DataReceived);
            this.sp2.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.sp2_DataReceived);
            this.sp3.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.sp3_DataReceived);
            this.sp4.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.sp4_DataReceived);
            //
            // FrmOrder
            //
            this.ClientSize = new System.Drawing.Size(1580, 840);
            this.Text = "배차관리";
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.panel16, this.panel17, this.panel42, this.panel18, this.panel20, this.panel19, this.button19,
                this.button1, this.button3, this.button109, this.button43, this.label6, this.label5, this.label7, this.T_KISA_AMT, this.label3,
                this.S_ORDER_CNT, this.checkBox1, this.checkBox2, this.checkBox7, this.checkBox3, this.checkBox4, this.checkBox6, this.checkBox5,
                this.chk1, this.chk2, this.chk3, this.chk4, this.s_gbn, this.s_comp_nm, this.label8, this.textBox1, this.chkvoice, this.button4,
                this.checkBox8, this.T_REGDTE, this.imgCalendar, this.comboBox3, this.label9, this.T_REGDTE1, this.comboBox4, this.label10,
                this.button5, this.button8, this.button11, this.button9, this.button23, this.button29, this.button12, this.button13, this.button18, this.button22, this.button20,
                this.panel1, this.dataGridView1, this.button10, this.checkBox9, this.txtUse1, this.dataGridView7,
                this.webBrowser1, this.webBrowser2, this.axMulticid1 });
            this.Activated += new System.EventHandler(this.FrmOrder_Activated);
            this.Deactivate += new System.EventHandler(this.FrmOrder_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOrder_FormClosing);
            this.Load += new System.EventHandler(this.FrmOrder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button1, button3, button109, button43, button4, button5, button8, button9, button10, button11, button12, button13;
        private System.Windows.Forms.Button button14, button15, button16, button17, button18, button19, button20, button22, button23, button24, button25;
        private System.Windows.Forms.Button button26, button27, button28, button29, button110, button112, button113, button114, button117;
        private System.Windows.Forms.Label label3, label4, label5, label6, label7, label8, label9, label10, label11, label12, label13, label14, label15, label16, label53;
        private System.Windows.Forms.TextBox T_KISA_AMT, s_comp_nm, textBox1, txtUse1, textBox2, textBox3, textBox17, t_custbigo;
        private System.Windows.Forms.TextBox c_port, c_bit, p_port, p_rate, p_billength, p_parity, p_stopbit, p_handshake;
        private System.Windows.Forms.ComboBox S_ORDER_CNT, s_gbn, comboBox1, comboBox3, comboBox4, comboBox5, R_TIME;
        private System.Windows.Forms.CheckBox checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7, checkBox8, checkBox9, checkBox10;
        private System.Windows.Forms.CheckBox chk1, chk2, chk3, chk4, chkvoice;
        private System.Windows.Forms.RadioButton R_PAY1, R_PAY2, R_PAY3, R_PAY4;
        private System.Windows.Forms.DateTimePicker T_REGDTE, T_REGDTE1;
        private System.Windows.Forms.PictureBox imgCalendar;
        private System.Windows.Forms.Panel panel1, panel16, panel17, panel18, panel19, panel20, panel42;
        private System.Windows.Forms.DataGridView dataGridView1, dataGridView7, dataGridView16;
        private System.Windows.Forms.WebBrowser webBrowser1, webBrowser2;
        private AxMULTICIDLib.AxMulticid axMulticid1;
        private System.Windows.Forms.Timer timer1, timer2, timer3;
        private System.IO.Ports.SerialPort sp1, sp2, sp3, sp4;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Data.DataSet datasetN_DELV_dong;
    }
}
