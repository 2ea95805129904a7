namespace CUSTPOS
{
    partial class FrmOrderD
    {
        private System.Windows.Forms.Label T_GBN;
        private System.Windows.Forms.TextBox T_CUST_HPNO;
        private System.Windows.Forms.TextBox T_CUST_COMPNM;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.TextBox T_ADDR;
        private System.Windows.Forms.TextBox T_CUST_ADDRDONGNM;
        private System.Windows.Forms.TextBox T_CUST_BLD;
        private System.Windows.Forms.TextBox T_BUNGI;
        private System.Windows.Forms.TextBox T_CUST_DONGHO;
        private System.Windows.Forms.TextBox T_ORDER_DISTANCE;
        private System.Windows.Forms.TextBox T_FOOD_AMT;
        private System.Windows.Forms.RadioButton R_PAY1;
        private System.Windows.Forms.RadioButton R_PAY2;
        private System.Windows.Forms.RadioButton R_PAY3;
        private System.Windows.Forms.TextBox T_ORDER_BIGO;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        private void InitializeComponent()
        {
            this.T_GBN = new System.Windows.Forms.Label();
            this.T_CUST_HPNO = new System.Windows.Forms.TextBox();
            this.T_CUST_COMPNM = new System.Windows.Forms.TextBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.T_ADDR = new System.Windows.Forms.TextBox();
            this.T_CUST_ADDRDONGNM = new System.Windows.Forms.TextBox();
            this.T_CUST_BLD = new System.Windows.Forms.TextBox();
            this.T_BUNGI = new System.Windows.Forms.TextBox();
            this.T_CUST_DONGHO = new System.Windows.Forms.TextBox();
            this.T_ORDER_DISTANCE = new System.Windows.Forms.TextBox();
            this.T_FOOD_AMT = new System.Windows.Forms.TextBox();
            this.R_PAY1 = new System.Windows.Forms.RadioButton();
            this.R_PAY2 = new System.Windows.Forms.RadioButton();
            this.R_PAY3 = new System.Windows.Forms.RadioButton();
            this.T_ORDER_BIGO = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();

            // One label per row on the left, its field on the right.
            string[] captions = { "구분", "전화번호", "고객명", "주소 선택", "시군", "동", "건물", "번지", "동호", "거리(km)", "음식금액", "결제", "메모" };
            int[] tops = { 12, 42, 72, 102, 232, 262, 292, 322, 352, 382, 412, 442, 472 };
            for (int i = 0; i < captions.Length; i++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Text = captions[i];
                label.Location = new System.Drawing.Point(12, tops[i] + 3);
                label.Size = new System.Drawing.Size(80, 20);
                this.Controls.Add(label);
            }

            this.T_GBN.Location = new System.Drawing.Point(100, 15);
            this.T_GBN.Size = new System.Drawing.Size(300, 20);
            this.T_GBN.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);

            this.T_CUST_HPNO.Location = new System.Drawing.Point(100, 42);
            this.T_CUST_HPNO.Size = new System.Drawing.Size(200, 21);
            this.T_CUST_COMPNM.Location = new System.Drawing.Point(100, 72);
            this.T_CUST_COMPNM.Size = new System.Drawing.Size(200, 21);

            // The address list: the project's dong rows, as FrmMain's dataGridView2.
            this.dataGridView2.Location = new System.Drawing.Point(100, 102);
            this.dataGridView2.Size = new System.Drawing.Size(330, 120);
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Columns.Add("f_addr_name", "시군");
            this.dataGridView2.Columns.Add("f_dong_name", "동");
            this.dataGridView2.Columns.Add("f_buildingbun", "동코드");
            this.dataGridView2.Columns.Add("f_lat1", "위도");
            this.dataGridView2.Columns.Add("f_lng1", "경도");
            this.dataGridView2.Columns["f_addr_name"].Width = 90;
            this.dataGridView2.Columns["f_dong_name"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridView2.Columns["f_buildingbun"].Visible = false;
            this.dataGridView2.Columns["f_lat1"].Visible = false;
            this.dataGridView2.Columns["f_lng1"].Visible = false;
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);

            System.Windows.Forms.TextBox[] boxes = { this.T_ADDR, this.T_CUST_ADDRDONGNM, this.T_CUST_BLD, this.T_BUNGI, this.T_CUST_DONGHO, this.T_ORDER_DISTANCE, this.T_FOOD_AMT };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Location = new System.Drawing.Point(100, tops[i + 4]);
                boxes[i].Size = new System.Drawing.Size(200, 21);
            }
            this.T_ORDER_DISTANCE.ReadOnly = true;
            this.T_ORDER_DISTANCE.Text = "0";

            this.R_PAY1.Text = "현금";
            this.R_PAY2.Text = "카드";
            this.R_PAY3.Text = "선결제";
            this.R_PAY1.Checked = true;
            this.R_PAY1.Location = new System.Drawing.Point(100, 442);
            this.R_PAY2.Location = new System.Drawing.Point(170, 442);
            this.R_PAY3.Location = new System.Drawing.Point(240, 442);
            this.R_PAY1.Size = new System.Drawing.Size(65, 22);
            this.R_PAY2.Size = new System.Drawing.Size(65, 22);
            this.R_PAY3.Size = new System.Drawing.Size(75, 22);

            this.T_ORDER_BIGO.Location = new System.Drawing.Point(100, 472);
            this.T_ORDER_BIGO.Size = new System.Drawing.Size(330, 50);
            this.T_ORDER_BIGO.Multiline = true;

            this.button1.Text = "저장";
            this.button1.Location = new System.Drawing.Point(250, 535);
            this.button1.Size = new System.Drawing.Size(85, 30);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Text = "취소";
            this.button2.Location = new System.Drawing.Point(345, 535);
            this.button2.Size = new System.Drawing.Size(85, 30);
            this.button2.Click += new System.EventHandler(this.button2_Click);

            this.ClientSize = new System.Drawing.Size(445, 578);
            this.Controls.Add(this.T_GBN);
            this.Controls.Add(this.T_CUST_HPNO);
            this.Controls.Add(this.T_CUST_COMPNM);
            this.Controls.Add(this.dataGridView2);
            this.Controls.AddRange(boxes);
            this.Controls.Add(this.R_PAY1);
            this.Controls.Add(this.R_PAY2);
            this.Controls.Add(this.R_PAY3);
            this.Controls.Add(this.T_ORDER_BIGO);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "주문접수";
            this.Load += new System.EventHandler(this.FrmOrderD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
