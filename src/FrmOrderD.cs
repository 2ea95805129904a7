/*
 * A popup that takes one phone order, or corrects the address of an existing one. The caller sets
 * the public p_ fields before showing it, because Load reads them to choose between loading an
 * order, loading a customer, or starting blank. Load and a click in the dong grid fill v_addrdong,
 * t_lat and t_lng, and the save button reads them. Saving either updates N_ORDER's address columns
 * or passes the order to the owning FrmOrder board. For a caller with no customer number, it first
 * inserts a customer row. Afterwards it raises FormSendEvent with p_seq and closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CUSTPOS
{
    /// <summary>
    /// The order-intake popup of FrmOrder, the popup twin of FrmMain's entry panel.
    /// p_gbn "신규" registers the caller p_cidhpno as a customer, "고객" loads customer p_c_seq;
    /// both then create a waiting ('00') order through the board's AutoOrderSave. A non-empty
    /// p_seq loads that order so its address can be corrected, and saving updates it instead.
    /// </summary>
    public partial class FrmOrderD : Form
    {
        /// <summary>
        /// An empty p_seq means a new order; any other value is the N_ORDER F_SEQ whose address is
        /// corrected.
        /// </summary>
        public string p_seq = "";
        /// <summary>
        /// "1" enables the unknown-caller sound on Load.
        /// </summary>
        public string p_chkvoice = "";
        public string p_cidhpno = "";
        public string p_c_seq = "";
        /// <summary>
        /// Shown in T_GBN and passed on to AutoOrderSave; "고객" also selects the customer load on
        /// Load.
        /// </summary>
        public string p_gbn = "";

        public delegate void FormSendDataHandler(object obj);
        /// <summary>
        /// Raised after a successful save with p_seq, which is "" for a new order. Subscribers must
        /// be attached before the click.
        /// </summary>
        public event FormSendDataHandler FormSendEvent;

        // Address picked in the list: dong code and coordinates, as FrmMain's T_CUST_ADDRDONG,
        // t_lat and t_lng. gbn is the customer's address style (O: lot first, Y: building first).
        private string v_addrdong = "";
        private string t_lat = "";
        private string t_lng = "";
        /// <summary>
        /// Used only when a new customer row is inserted on save, to order the lot and building
        /// parts of its address.
        /// </summary>
        private string gbn = "O";

        public FrmOrderD()
        {
            InitializeComponent();
        }

        private void FrmOrderD_Load(object sender, EventArgs e)
        {
            // The caller's number also fills the name box, so a new caller is saved under the
            // number until someone types a name.
            T_GBN.Text = p_gbn;
            T_CUST_HPNO.Text = p_cidhpno;
            T_CUST_COMPNM.Text = p_cidhpno;
            // The area name defaults to the store's; a loaded customer's non-empty F_SIGUN
            // replaces it.
            T_ADDR.Text = FrmMain.v_areanm;
            // The dong list is filled before the branches, so it is available in every mode.
            dataview1();

            DBCONN db = new DBCONN();
            db.Open();
            if (p_seq != "")
            {
                T_GBN.Text = p_gbn + " (주문 주소수정)";
                DataSet ds = db.GetDataSet(" select F_CUST_HPNO2,F_CUST_COMPNM2,F_CUST_ADDRDONG2,F_CUST_ADDRDONGNM2,F_BLD,F_BUNGI,F_DONGHO,F_DISTANCE,g_LAT,g_LNG,F_FOOD_AMT,F_ORDER_BIGO from N_ORDER with(nolock) where F_SEQ = @F_SEQ ",
                    new SqlParameter("@F_SEQ", p_seq));
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    T_CUST_HPNO.Text = row["F_CUST_HPNO2"].ToString();
                    T_CUST_COMPNM.Text = row["F_CUST_COMPNM2"].ToString();
                    v_addrdong = row["F_CUST_ADDRDONG2"].ToString();
                    T_CUST_ADDRDONGNM.Text = row["F_CUST_ADDRDONGNM2"].ToString();
                    T_CUST_BLD.Text = row["F_BLD"].ToString();
                    T_BUNGI.Text = row["F_BUNGI"].ToString();
                    T_CUST_DONGHO.Text = row["F_DONGHO"].ToString();
                    T_ORDER_DISTANCE.Text = row["F_DISTANCE"].ToString();
                    t_lat = row["g_LAT"].ToString();
                    t_lng = row["g_LNG"].ToString();
                    T_FOOD_AMT.Text = row["F_FOOD_AMT"].ToString();
                    T_ORDER_BIGO.Text = row["F_ORDER_BIGO"].ToString();
                }
                // Only the address is corrected here; the order's other values stay as they are.
                T_CUST_HPNO.Enabled = false;
                T_CUST_COMPNM.Enabled = false;
                T_FOOD_AMT.Enabled = false;
                R_PAY1.Enabled = false;
                R_PAY2.Enabled = false;
                R_PAY3.Enabled = false;
                T_ORDER_BIGO.Enabled = false;
            }
            else if (p_gbn == "고객")
            {
                DataSet ds = db.GetDataSet(" select F_CUST_HPNO,F_CUST_COMPNM,F_CUST_ADDRDONG,F_CUST_ADDRDONGNM,F_SIGUN,F_CUST_BLD,F_BUNGI,F_CUST_DONGHO,F_GBN from N_CUSTOMER_CUST with(nolock) where seq = @seq ",
                    new SqlParameter("@seq", p_c_seq));
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    // A phone number handed in by the caller wins over the stored one.
                    if (T_CUST_HPNO.Text == "") { T_CUST_HPNO.Text = row["F_CUST_HPNO"].ToString(); }
                    T_CUST_COMPNM.Text = row["F_CUST_COMPNM"].ToString();
                    v_addrdong = row["F_CUST_ADDRDONG"].ToString();
                    T_CUST_ADDRDONGNM.Text = row["F_CUST_ADDRDONGNM"].ToString();
                    if (row["F_SIGUN"].ToString() != "") { T_ADDR.Text = row["F_SIGUN"].ToString(); }
                    T_CUST_BLD.Text = row["F_CUST_BLD"].ToString();
                    T_BUNGI.Text = row["F_BUNGI"].ToString();
                    T_CUST_DONGHO.Text = row["F_CUST_DONGHO"].ToString();
                    // NULL is read as 'O', as FrmMain reads it.
                    if (row["F_GBN"].ToString() == "Y") { gbn = "Y"; }
                }
            }
            db.Close();

            // The unknown-caller sound FrmMain plays for a 신규 caller.
            if (p_seq == "" && p_gbn == "신규" && p_chkvoice == "1")
            {
                FrmOrder.orderbell3();
            }
        }

        /// <summary>
        /// Lists the store's dongs in dataGridView2 from the address data FrmMain's dataview1 reads.
        /// </summary>
        private void dataview1()
        {
            // Clearing first keeps a second call from duplicating rows.
            dataGridView2.Rows.Clear();
            DBCONN db = new DBCONN();
            db.Open();
            DataSet ds = db.GetDataSet(" select f_dong_name, f_addr_name, f_buildingbun, f_lat as f_lat1, f_lng as f_lng1 from N_ADDR_DONG with(nolock) where f_custseq = @seq order by f_dong_name ",
                new SqlParameter("@seq", FrmMain.v_SEQ));
            // The DataSet holds its rows after the connection closes, so the grid is filled
            // afterwards.
            db.Close();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                int r = dataGridView2.Rows.Add();
                dataGridView2.Rows[r].Cells["f_addr_name"].Value = ds.Tables[0].Rows[i]["f_addr_name"].ToString();
                dataGridView2.Rows[r].Cells["f_dong_name"].Value = ds.Tables[0].Rows[i]["f_dong_name"].ToString();
                dataGridView2.Rows[r].Cells["f_buildingbun"].Value = ds.Tables[0].Rows[i]["f_buildingbun"].ToString();
                dataGridView2.Rows[r].Cells["f_lat1"].Value = ds.Tables[0].Rows[i]["f_lat1"].ToString();
                dataGridView2.Rows[r].Cells["f_lng1"].Value = ds.Tables[0].Rows[i]["f_lng1"].ToString();
            }
            // No row appears picked until the user clicks one.
            dataGridView2.ClearSelection();
        }

        /// <summary>
        /// Fills the address from the picked dong row and the distance from the store, as FrmMain's
        /// dataview2_clk.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click can arrive with no current row, for example on an empty grid.
            if (dataGridView2.CurrentRow == null)
                return;
            T_ADDR.Text = dataGridView2.CurrentRow.Cells["f_addr_name"].Value.ToString();
            T_CUST_ADDRDONGNM.Text = dataGridView2.CurrentRow.Cells["f_dong_name"].Value.ToString();
            v_addrdong = dataGridView2.CurrentRow.Cells["f_buildingbun"].Value.ToString();
            t_lat = dataGridView2.CurrentRow.Cells["f_lat1"].Value.ToString();
            t_lng = dataGridView2.CurrentRow.Cells["f_lng1"].Value.ToString();
            // Lot, building and unit belong to the previously picked dong, so they are cleared.
            // The distance goes back to "0" until it can be computed.
            T_CUST_BLD.Text = "";
            T_BUNGI.Text = "";
            T_CUST_DONGHO.Text = "";
            T_ORDER_DISTANCE.Text = "0";
            // The distance is computed only when both the store's and the dong's coordinates are
            // non-empty and non-zero; otherwise it stays "0".
            if (t_lat != "" && t_lat != "0" && t_lng != "" && t_lng != "0" &&
                 FrmMain.v_lat != "" && FrmMain.v_lat != "0" && FrmMain.v_lng != "" && FrmMain.v_lng != "0")
            {
                T_ORDER_DISTANCE.Text = Convert.ToString(FrmOrder.Distance(Convert.ToDouble(FrmMain.v_lat), Convert.ToDouble(FrmMain.v_lng), Convert.ToDouble(t_lat), Convert.ToDouble(t_lng)));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A new order is refused where FrmMain's order button refuses it; the address
            // correction of an existing order (p_seq) is not checked.
            if (p_seq == "")
            {
                // "1" means the day's business is closed.
                if (FrmMain.v_WORK_ENDCHK == "1")
                {
                    MessageBox.Show("금일 영업을 종료합니다");
                    return;
                }
                if (!FrmMain.contractcheck())
                {
                    return;
                }
            }
            if (T_CUST_ADDRDONGNM.Text == "")
            {
                MessageBox.Show("시,동명을 선택하세요");
                T_CUST_ADDRDONGNM.Focus();
                return;
            }
            // The phone number is saved and passed on with hyphens removed.
            string hpno = T_CUST_HPNO.Text.Replace("-", "");
            string p_F_DISTANCE = T_ORDER_DISTANCE.Text;
            // An empty distance is sent as "0".
            if (p_F_DISTANCE == "") { p_F_DISTANCE = "0"; }
            string p_PAY = "";
            // Payment codes: cash "1", card "3", prepaid "7". The radio buttons are exclusive and
            // R_PAY1 starts checked.
            if (R_PAY1.Checked == true) { p_PAY = "1"; }
            if (R_PAY2.Checked == true) { p_PAY = "3"; }
            if (R_PAY3.Checked == true) { p_PAY = "7"; }
            // The order's address as FrmMain builds it: 시군, dong, lot, building.
            string p_CUST_ADDR2 = (T_ADDR.Text.Trim() + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_BUNGI.Text.Trim() + " " + T_CUST_BLD.Text.Trim()).Trim();

            DBCONN db = new DBCONN();
            db.Open();
            // The correction updates only the address, dong code, distance and coordinates. Phone,
            // name, amount, payment and memo keep their stored values.
            if (p_seq != "")
            {
                db.ExecuteSQL(" update N_ORDER set F_CUST_ADDR2 = @F_CUST_ADDR2, F_CUST_ADDRDONG2 = @F_CUST_ADDRDONG2, F_CUST_ADDRDONGNM2 = @F_CUST_ADDRDONGNM2, F_BLD = @F_BLD, F_BUNGI = @F_BUNGI, F_DONGHO = @F_DONGHO, F_DISTANCE = @F_DISTANCE, g_LAT = @g_LAT, g_LNG = @g_LNG where F_SEQ = @F_SEQ ",
                    new SqlParameter("@F_CUST_ADDR2", p_CUST_ADDR2), new SqlParameter("@F_CUST_ADDRDONG2", v_addrdong), new SqlParameter("@F_CUST_ADDRDONGNM2", T_CUST_ADDRDONGNM.Text),
                    new SqlParameter("@F_BLD", T_CUST_BLD.Text), new SqlParameter("@F_BUNGI", T_BUNGI.Text), new SqlParameter("@F_DONGHO", T_CUST_DONGHO.Text),
                    new SqlParameter("@F_DISTANCE", p_F_DISTANCE), new SqlParameter("@g_LAT", t_lat), new SqlParameter("@g_LNG", t_lng), new SqlParameter("@F_SEQ", p_seq));
            }
            else
            {
                // The board saves the order and refreshes its list. Shown by an MDI child board, the
                // popup is owned by the MDI parent, which hands on the open board or opens it again.
                FrmOrder board = Owner as FrmOrder ?? ((MDIParent1)Owner).ShowChild<FrmOrder>();
                // A caller with no customer number is registered first, as FrmMain.customersave
                // does.
                if (p_c_seq == "" || p_c_seq == "0")
                {
                    // Unlike the order address, the customer address ends with the unit. With gbn
                    // "O" it reads area, dong, lot, building, unit; with "Y" the building comes
                    // before the lot.
                    string p_address;
                    if (gbn == "O")
                    {
                        p_address = T_ADDR.Text.Trim() + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_BUNGI.Text.Trim() + " " + T_CUST_BLD.Text.Trim() + " " + T_CUST_DONGHO.Text.Trim();
                    }
                    else
                    {
                        p_address = T_ADDR.Text.Trim() + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_CUST_BLD.Text.Trim() + " " + T_BUNGI.Text.Trim() + " " + T_CUST_DONGHO.Text.Trim();
                    }
                    // Because the insert selects from n_customer by the store seq, no customer row
                    // is added if the store has no n_customer row.
                    string insql = " insert into N_CUSTOMER_CUST (F_SEQ,F_CUST_COMPNM,F_CUST_PRS,F_CUST_HPNO,F_CUST_ADDRDONG,F_CUST_ADDRDONGNM,F_CUST_ADDR,F_CUST_TELNO,";
                    insql += " F_CUST_DEPT,F_CUST_ADDR_DETAIL,F_CUST_EMAIL,F_CUST_POSTNO,F_CUST_BLD,F_BUNGI,F_CUST_DONGHO,F_SIGUN,F_GBN  )  ";
                    insql += " select @F_SEQ,@F_CUST_COMPNM,'',@F_CUST_HPNO,@F_CUST_ADDRDONG,@F_CUST_ADDRDONGNM,@F_CUST_ADDR,'',";
                    insql += " '','','','' ,@F_CUST_BLD,@F_BUNGI,@F_CUST_DONGHO,@F_SIGUN,@F_GBN";
                    insql += " from n_customer with(nolock) where f_seq  = @F_SEQ ";
                    db.ExecuteSQL(insql,
                        new SqlParameter("@F_SEQ", FrmMain.v_SEQ), new SqlParameter("@F_CUST_COMPNM", T_CUST_COMPNM.Text), new SqlParameter("@F_CUST_HPNO", hpno),
                        new SqlParameter("@F_CUST_ADDRDONG", v_addrdong), new SqlParameter("@F_CUST_ADDRDONGNM", T_CUST_ADDRDONGNM.Text), new SqlParameter("@F_CUST_ADDR", p_address),
                        new SqlParameter("@F_CUST_BLD", T_CUST_BLD.Text), new SqlParameter("@F_BUNGI", T_BUNGI.Text), new SqlParameter("@F_CUST_DONGHO", T_CUST_DONGHO.Text),
                        new SqlParameter("@F_SIGUN", T_ADDR.Text.Trim()), new SqlParameter("@F_GBN", gbn));
                }

                // Commas are removed from the food amount, so "12,000" is passed as "12000".
                board.AutoOrderSave(p_PAY, T_CUST_COMPNM.Text, hpno, "", v_addrdong, "", T_CUST_ADDRDONGNM.Text, T_BUNGI.Text, p_CUST_ADDR2, T_CUST_DONGHO.Text, T_CUST_BLD.Text,
                    p_gbn, T_FOOD_AMT.Text.Replace(",", ""), p_F_DISTANCE, t_lat, t_lng, T_ORDER_BIGO.Text);
            }
            // The connection stays open through AutoOrderSave and closes only afterwards.
            db.Close();

            // The null check lets the form work when nothing has subscribed.
            if (FormSendEvent != null)
            {
                FormSendEvent(p_seq);
            }
            // The form closes only after a save that did not throw.
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without saving or raising FormSendEvent.
            this.Close();
        }
    }
}
