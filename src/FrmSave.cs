/*
 * Shows an order that the caller has put into the public p_ fields, and saves it when the user
 * confirms. Load reads those fields once into read-only boxes and a menu grid, so the caller must
 * set them before showing the form. Save opens a DBCONN and finds the customer's seq if none was
 * passed. It inserts the order through RegisterOrderAUTO, then updates the new N_ORDER row with
 * the values the insert does not carry. The new key is left in p_seq, and the store's own values
 * come from FrmMain's static fields.
 */
namespace CUSTPOS
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Order save dialog of FrmMain's order button: shows the order it was handed and saves it,
    /// status '00', through DBCONN.RegisterOrderAUTO. p_seq is the saved F_SEQ, "" when cancelled.
    /// </summary>
    public class FrmSave : Form
    {
        public string p_lat = "";
        public string p_lng = "";
        public string p_ADDRDONGNM = "";
        public string p_ORDER_DELVFEE = "";
        public string p_CUSTOMER_SEQ = "";
        public string p_CUSTOMER_COMPNM = "";
        public string p_CUSTOMER_HPNO = "";
        public string p_CUSTOMER_TELNO = "";
        public string p_CUSTOMER_ADDRDONG = "";
        public string p_CUSTOMER_ADDRDONGNM = "";
        public string p_CUSTOMER_POSTNO = "";
        public string p_CUSTOMER_ADDR = "";
        public string p_CUSTOMER_YAKDO = "";
        public string p_BIGO = "";
        public string p_ORDER_FOODFEE = "";
        public string p_FOOD_FEE = "";
        public string p_REQ_TIME = "";
        public string p_DELV = "";
        public string s_seq = "";
        public string p_PAY = "";
        public string p_CUST_B_GBN = "";
        public string p_F_DISTANCE = "";
        public string p_ADDR = "";
        public string p_BUNGI = "";
        public string p_DONGHO = "";
        public string p_CUST_ADDR2 = "";
        public string p_FOOD_NM = "";
        public string p_FOOD_AMT = "";
        /// <summary>
        /// Filled only by a save, with RegisterOrderAUTO's result, and emptied by Cancel; closing
        /// the window any other way leaves it as it was.
        /// </summary>
        public string p_seq = "";

        /// <summary>
        /// Indexed in the same order as the captions in InitializeComponent, and FrmSave_Load
        /// writes to them by these indexes (0 name, 1 phone … 8 memo).
        /// </summary>
        private Label[] labels = new Label[9];
        private TextBox[] textBoxes = new TextBox[9];
        private DataGridView dataGridView1;
        private Button button1;
        private Button button2;

        public FrmSave()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows are 32 px apart, and rows from index 3 on move down by 130 so the menu grid fits at
        /// y 111–231; for example row 2 sits at 79, row 3 at 241, and the 50 px memo (row 8) at 401
        /// ends at 451, above the buttons at 470.
        /// </summary>
        private void InitializeComponent()
        {
            string[] captions = { "고객명", "전화번호", "주소", "음식금액", "배달비", "결제", "배달", "요청시간", "메모" };
            this.SuspendLayout();
            for (int i = 0; i < captions.Length; i++)
            {
                // The menu grid sits between the address and the amounts.
                int top = 15 + i * 32 + (i >= 3 ? 130 : 0);
                this.labels[i] = new Label();
                this.labels[i].Text = captions[i];
                this.labels[i].Location = new Point(15, top + 3);
                this.labels[i].Size = new Size(80, 20);
                this.textBoxes[i] = new TextBox();
                this.textBoxes[i].ReadOnly = true;
                this.textBoxes[i].Location = new Point(100, top);
                this.textBoxes[i].Size = new Size(360, 23);
                this.Controls.Add(this.labels[i]);
                this.Controls.Add(this.textBoxes[i]);
            }
            this.textBoxes[8].Multiline = true;
            this.textBoxes[8].Size = new Size(360, 50);

            this.dataGridView1 = new DataGridView();
            this.dataGridView1.Location = new Point(100, 111);
            this.dataGridView1.Size = new Size(360, 120);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Columns.Add("v_goodsnm", "메뉴");
            this.dataGridView1.Columns.Add("v_amt", "금액");
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Label label10 = new Label();
            label10.Text = "메뉴";
            label10.Location = new Point(15, 114);
            label10.Size = new Size(80, 20);
            this.Controls.Add(label10);
            this.Controls.Add(this.dataGridView1);

            this.button1 = new Button();
            this.button1.Text = "저장";
            this.button1.Location = new Point(270, 470);
            this.button1.Size = new Size(90, 32);
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2 = new Button();
            this.button2.Text = "취소";
            this.button2.Location = new Point(370, 470);
            this.button2.Size = new Size(90, 32);
            this.button2.Click += new EventHandler(this.button2_Click);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);

            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(480, 517);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "주문 저장";
            this.Load += new EventHandler(this.FrmSave_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs once when the form is shown, so p_ fields changed after that are not displayed.
        /// </summary>
        private void FrmSave_Load(object sender, EventArgs e)
        {
            string[] req_time = { "즉시", "5분", "10분", "15분", "20분", "25분", "30분" };
            textBoxes[0].Text = p_CUSTOMER_COMPNM;
            // The mobile number is shown first, and the landline only when the mobile is empty.
            textBoxes[1].Text = p_CUSTOMER_HPNO != "" ? p_CUSTOMER_HPNO : p_CUSTOMER_TELNO;
            // Trim drops the joining space when either part is empty.
            textBoxes[2].Text = (p_CUST_ADDR2 + " " + p_DONGHO).Trim();
            textBoxes[3].Text = p_ORDER_FOODFEE;
            textBoxes[4].Text = p_ORDER_DELVFEE;
            // Only codes 1, 3 and 7 get a caption; any other code shows blank but is still saved
            // unchanged as p_PAY.
            textBoxes[5].Text = p_PAY == "1" ? "현금" : p_PAY == "3" ? "카드" : p_PAY == "7" ? "선결제" : "";
            textBoxes[6].Text = p_DELV == "1" ? "자체배달" : p_DELV == "2" ? "배달대행" : "";
            int t;
            // The code is a 1-based index into req_time: "3" gives req_time[2], "10분"; "0", "8" or
            // non-numeric text shows blank.
            textBoxes[7].Text = int.TryParse(p_REQ_TIME, out t) && t >= 1 && t <= req_time.Length ? req_time[t - 1] : "";
            textBoxes[8].Text = p_BIGO;
            this.ActiveControl = button1;

            // Items come joined by '^' after each one: "A^B^" and "5000^3000^".
            string[] names = p_FOOD_NM.Split('^');
            string[] amts = p_FOOD_AMT.Split('^');
            // Each item ends with '^', so the split has one empty last element that the loop
            // skips: "A^B^" gives ["A","B",""] and two rows. An empty p_FOOD_NM gives [""] and no
            // rows.
            for (int i = 0; i < names.Length - 1; i++)
            {
                // A missing amount for a name shows blank instead of going out of range.
                dataGridView1.Rows.Add(names[i], i < amts.Length ? amts[i] : "");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // This one connection serves the lookup, the insert and the update, and is closed at
            // the end.
            DBCONN db = new DBCONN();
            db.Open();

            // A customer handed on without its seq is the store's newest customer with this
            // phone.
            string c_seq = p_CUSTOMER_SEQ;
            // A seq of "" and a seq of "0" are both treated as "not known".
            if (c_seq == "" || c_seq == "0")
            {
                // isnull(max(seq),0) makes a phone with no match return "0" rather than a null row
                // value.
                DataSet ds = db.GetDataSet(" select isnull(max(seq),0) as seq from N_CUSTOMER_CUST where F_SEQ = @F_SEQ and F_CUST_HPNO = @F_CUST_HPNO ",
                    new SqlParameter("@F_SEQ", FrmMain.v_SEQ), new SqlParameter("@F_CUST_HPNO", p_CUSTOMER_HPNO));
                c_seq = ds.Tables[0].Rows[0]["seq"].ToString();
            }
            // An empty food fee is sent as "0".
            string p_FOODFEE = p_ORDER_FOODFEE == "" ? "0" : p_ORDER_FOODFEE;
            // Dashes are removed, so a postcode such as "123-456" is sent as "123456".
            string p_POSTNO = FrmMain.v_CUST_POSTNO.Replace("-", "");

            // The store's FrmMain values fill two blocks of arguments, and the p_CUSTOMER_* values
            // fill the delivery side. The date is today's in yyyyMMdd, and the result is the new
            // row's F_SEQ, which the update below uses as its key.
            p_seq = db.RegisterOrderAUTO(
                "", FrmMain.v_BRAN_CD, DateTime.Now.ToString("yyyyMMdd"), "", "00", FrmMain.v_SEQ,
                FrmMain.v_CUST_COMPNM, FrmMain.v_CUST_PRS, FrmMain.v_CUST_HPNO, FrmMain.v_CUST_DEPT, FrmMain.v_CUST_TELNO, FrmMain.v_CUST_ADDRDONG,
                FrmMain.v_CUST_ADDRDONGNM, p_POSTNO, FrmMain.v_CUST_ADDR, FrmMain.v_CUST_YAKDO, FrmMain.v_SEQ, FrmMain.v_CUST_COMPNM,
                FrmMain.v_CUST_PRS, FrmMain.v_CUST_HPNO, FrmMain.v_CUST_DEPT, FrmMain.v_CUST_TELNO, FrmMain.v_CUST_ADDRDONG, FrmMain.v_CUST_ADDRDONGNM,
                p_POSTNO, FrmMain.v_CUST_ADDR, FrmMain.v_CUST_YAKDO, p_ORDER_DELVFEE, p_CUSTOMER_COMPNM, "",
                p_CUSTOMER_HPNO, "", p_CUSTOMER_TELNO, p_CUSTOMER_ADDRDONG, p_ADDRDONGNM, p_CUSTOMER_POSTNO,
                p_CUST_ADDR2, p_CUSTOMER_YAKDO, "19", "", "02", "0",
                "0", "0", "0", "0", "0", "0",
                "0", "0", p_BIGO, "", "", "",
                "", "N", "", "", "", "1",
                "19", "01", p_PAY, p_DELV, "7", "",
                "", "", "", "", "", "0",
                "", "0", "", "0", "", p_F_DISTANCE,
                "0", p_FOODFEE, "01", "2", p_lat, p_lng,
                p_CUSTOMER_ADDR, p_BUNGI, p_DONGHO, "", "0", "",
                p_lat, p_lng, "0", "0", "", "");

            // Values no argument of the insert carries: the customer, request time, flag and items.
            db.ExecuteSQL(" update N_ORDER set F_CUSTOMER_SEQ2 = @F_CUSTOMER_SEQ2, F_REQ_TIME = @F_REQ_TIME, F_CUST_B_GBN = @F_CUST_B_GBN, F_FOOD_NM = @F_FOOD_NM, F_FOOD_PRICE = @F_FOOD_PRICE where F_SEQ = @F_SEQ ",
                new SqlParameter("@F_CUSTOMER_SEQ2", c_seq), new SqlParameter("@F_REQ_TIME", p_REQ_TIME), new SqlParameter("@F_CUST_B_GBN", p_CUST_B_GBN),
                new SqlParameter("@F_FOOD_NM", p_FOOD_NM), new SqlParameter("@F_FOOD_PRICE", p_FOOD_AMT), new SqlParameter("@F_SEQ", p_seq));
            db.Close();

            // OK tells the ShowDialog caller that p_seq holds the saved order.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            p_seq = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
