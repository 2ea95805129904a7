/*
 * Handles the customer-entry side of the main form. It covers a touch keypad that types digits and
 * Korean address words into the field last entered, saving a caller as a customer of store v_SEQ,
 * and adding extra phone numbers to a saved customer. It also covers picking menu items into an
 * order list with a running food total, a rider map, the status and contract captions, and caller
 * ID read from a serial port. Each database step creates its own DBCONN, opens it, runs its
 * statement and closes it, with text spliced into SQL literals through EscapeSqlLiteral. Caller ID
 * flows from sp1_DataReceived through cidBuffer into SetText, which logs the number, refills the
 * recent-caller grid through button41_Click and loads the newest caller through cid_select.
 */
namespace CUSTPOS
{
    using AxMULTICIDLib;
    using System;
    using System.Data;
    using System.IO.Ports;
    using System.Linq;
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Security.Permissions;
    using System.Text;
    using System.Threading;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Doubles every single quote so the text can sit between quotes in a SQL literal, and
        /// turns null into an empty string: O'Neil becomes O''Neil. Only quotes are changed;
        /// callers add the surrounding quotes themselves.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Empties the six fields the keypad serves. v_keypadbox is left as it was, so later keypad
        /// presses still go to the field last entered.
        /// </summary>
        private void voidOrderButton_Click_1(object sender, EventArgs e)
        {
            if (this.T_CUST_DONGHO.Text.Length > 0)
            {
                this.T_CUST_DONGHO.Text = "";
            }
            if (this.T_CUST_HPNO.Text.Length > 0)
            {
                this.T_CUST_HPNO.Text = "";
            }
            if (this.T_CUST_TELNO.Text.Length > 0)
            {
                this.T_CUST_TELNO.Text = "";
            }
            if (this.T_BUNGI.Text.Length > 0)
            {
                this.T_BUNGI.Text = "";
            }
            if (this.T_FOOD_AMT.Text.Length > 0)
            {
                this.T_FOOD_AMT.Text = "";
            }
            if (this.T_ORDER_DELVFEE.Text.Length > 0)
            {
                this.T_ORDER_DELVFEE.Text = "";
            }
        }

        /// <summary>
        /// Types one character of the panel15 keypad into the entry field it serves: the last of
        /// its six fields entered (voidOrderButton clears the same six), T_CUST_DONGHO at first.
        /// </summary>
        private void numberPress(char theNewCharacter)
        {
            TextBox box = this.v_keypadbox ?? this.T_CUST_DONGHO;
            box.Text += theNewCharacter.ToString();
            // Moving the caret to the end and scrolling keeps each new character visible after the
            // last one. Focus returns focus to the box after the keypad button took it, which also
            // raises keypadbox_Enter for the same box.
            box.SelectionStart = box.TextLength;
            box.ScrollToCaret();
            box.Focus();
        }

        private void keypadbox_Enter(object sender, EventArgs e)
        {
            // Shared Enter handler for the keypad's fields. sender is cast to TextBox, so wiring
            // it to any other kind of control throws InvalidCastException when that control is
            // entered.
            this.v_keypadbox = (TextBox)sender;
        }

        private void doneButton_Click_1(object sender, EventArgs e)
        {
            // Only hides the keypad panel; text already typed stays in its fields.
            this.panel15.Visible = false;
        }

        /// <summary>
        /// Types 1층 (first floor). Each character goes through numberPress separately, so the
        /// target field receives both.
        /// </summary>
        private void miscTenderButton_Click_1(object sender, EventArgs e)
        {
            this.numberPress('1');
            this.numberPress('층');
        }

        private void number_7_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('7');
        }

        private void number_8_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('8');
        }

        private void number_9_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('9');
        }

        private void button32_Click_1(object sender, EventArgs e)
        {
            this.numberPress('-');
        }

        /// <summary>
        /// Types 2층, just as miscTenderButton types the first floor.
        /// </summary>
        private void BankCardTenderButton_Click_1(object sender, EventArgs e)
        {
            this.numberPress('2');
            this.numberPress('층');
        }

        private void number_4_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('4');
        }

        private void number_5_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('5');
        }

        private void number_6_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('6');
        }

        private void button33_Click_1(object sender, EventArgs e)
        {
            this.numberPress('*');
        }

        private void CheckTenderButton_Click_1(object sender, EventArgs e)
        {
            this.numberPress('3');
            this.numberPress('층');
        }

        private void number_1_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('1');
        }

        private void number_2_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('2');
        }

        private void number_3_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('3');
        }

        private void button34_Click_1(object sender, EventArgs e)
        {
            this.numberPress(' ');
        }

        /// <summary>
        /// Types only 층, for a floor number already keyed with the digit buttons.
        /// </summary>
        private void cashTenderButton_Click_1(object sender, EventArgs e)
        {
            this.numberPress('층');
        }

        private void number_0_Button_Click_1(object sender, EventArgs e)
        {
            this.numberPress('0');
        }

        /// <summary>
        /// Types two zeros, each as a separate press.
        /// </summary>
        private void Number_00_Click_1(object sender, EventArgs e)
        {
            this.numberPress('0');
            this.numberPress('0');
        }

        /// <summary>
        /// Types 동 (building) rather than a decimal point. button31 below types 호 (unit), so a
        /// keypad entry reads like 101동 1203호.
        /// </summary>
        private void number_decimalpoint_Click_1(object sender, EventArgs e)
        {
            this.numberPress('동');
        }

        private void button31_Click_1(object sender, EventArgs e)
        {
            this.numberPress('호');
        }

        /// <summary>
        /// The word keys append whole words to the address. This one gives 큰문 (main gate); the
        /// handlers below give 왼쪽 (left), 오른쪽 (right), 가운데 (middle), 끝집 (end house) and 작은문 (small
        /// gate).
        /// </summary>
        private void totalButton_Click_1(object sender, EventArgs e)
        {
            this.numberPress('큰');
            this.numberPress('문');
        }

        private void button38_Click_1(object sender, EventArgs e)
        {
            this.numberPress('왼');
            this.numberPress('쪽');
        }

        private void button37_Click_1(object sender, EventArgs e)
        {
            this.numberPress('오');
            this.numberPress('른');
            this.numberPress('쪽');
        }

        private void button36_Click_1(object sender, EventArgs e)
        {
            this.numberPress('가');
            this.numberPress('운');
            this.numberPress('데');
        }

        private void button35_Click_1(object sender, EventArgs e)
        {
            this.numberPress('끝');
            this.numberPress('집');
        }

        private void button39_Click_1(object sender, EventArgs e)
        {
            this.numberPress('작');
            this.numberPress('은');
            this.numberPress('문');
        }

        /// <summary>
        /// Saves the entry as a customer of store v_SEQ in N_CUSTOMER_CUST. The phone field and the
        /// dong name are required; each check shows a message and stops. Hyphens are stripped from
        /// the phone, and the result is stored both as F_CUST_HPNO and as F_CUST_COMPNM.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.T_CUST_HPNO.Text == "")
            {
                MessageBox.Show("고객전화를 입력하세요");
            }
            else if (this.T_CUST_ADDRDONGNM.Text == "")
            {
                MessageBox.Show("고객 시동명을 선택하세요");
            }
            else
            {
                string sql = "";
                string address = "";
                DBCONN dbconn = new DBCONN();
                dbconn.Open();
                string hpNo = EscapeSqlLiteral(this.T_CUST_HPNO.Text.Replace("-", ""));
                // gbn (O or Y) is stored as F_GBN and sets the order of the address parts: O puts
                // the lot number before the building name, Y puts the building first. On the first
                // tab radioButton3 chooses. On any other tab T_GBN's text chooses, and anything
                // but O counts as Y.
                string gbn = "O";
                if (this.tabControl2.SelectedIndex == 0)
                {
                    if (this.radioButton3.Checked)
                    {
                        gbn = "O";
                    }
                    else
                    {
                        gbn = "Y";
                    }
                    if (this.radioButton3.Checked)
                    {
                        // Take address A, dong name B, lot 12-3, building C and unit 101: O gives
                        // A B 12-3 C 101 and Y gives A B C 12-3 101. An empty part leaves a double
                        // space, since the separators are never collapsed.
                        address = this.T_ADDR.Text.Trim() + " " + this.T_CUST_ADDRDONGNM.Text.Trim() + " " + this.T_BUNGI.Text.Trim() + " " + this.T_CUST_BLD.Text.Trim() + " " + this.T_CUST_DONGHO.Text.Trim();
                    }
                    else
                    {
                        address = this.T_ADDR.Text.Trim() + " " + this.T_CUST_ADDRDONGNM.Text.Trim() + " " + this.T_CUST_BLD.Text.Trim() + " " + this.T_BUNGI.Text.Trim() + " " + this.T_CUST_DONGHO.Text.Trim();
                    }
                }
                else if (this.T_GBN.Text == "O")
                {
                    gbn = "O";
                    address = this.T_ADDR.Text.Trim() + " " + this.T_CUST_ADDRDONGNM.Text.Trim() + " " + this.T_BUNGI.Text.Trim() + " " + this.T_CUST_BLD.Text.Trim() + " " + this.T_CUST_DONGHO.Text.Trim();
                }
                else
                {
                    gbn = "Y";
                    address = this.T_ADDR.Text.Trim() + " " + this.T_CUST_ADDRDONGNM.Text.Trim() + " " + this.T_CUST_BLD.Text.Trim() + " " + this.T_BUNGI.Text.Trim() + " " + this.T_CUST_DONGHO.Text.Trim();
                }
                // An empty or 0 T_CUSTOMER_SEQ means a new customer. The insert copies v_SEQ into
                // F_SEQ and selects from n_customer where f_seq equals v_SEQ, so it adds one row
                // per matching n_customer row. With no match it adds none, and the saved message
                // still shows.
                if (this.T_CUSTOMER_SEQ.Text == "" || this.T_CUSTOMER_SEQ.Text == "0")
                {
                    sql = " insert into N_CUSTOMER_CUST (F_SEQ,F_CUST_COMPNM,F_CUST_PRS,F_CUST_HPNO,F_CUST_ADDRDONG,F_CUST_ADDRDONGNM,F_CUST_ADDR,F_CUST_TELNO," + " F_CUST_DEPT,F_CUST_ADDR_DETAIL,F_CUST_EMAIL,F_CUST_POSTNO,F_CUST_BLD,F_BUNGI,F_CUST_DONGHO,F_SIGUN,F_GBN  )  " + " select '" + EscapeSqlLiteral(v_SEQ) + "','" + hpNo + "','','" + hpNo + "','" + EscapeSqlLiteral(this.T_CUST_ADDRDONG.Text) + "','" + EscapeSqlLiteral(this.T_CUST_ADDRDONGNM.Text) + "','" + EscapeSqlLiteral(address) + "',''," + " '','','','' ,'" + EscapeSqlLiteral(this.T_CUST_BLD.Text) + "','" + EscapeSqlLiteral(this.T_BUNGI.Text) + "','" + EscapeSqlLiteral(this.T_CUST_DONGHO.Text) + "','" + EscapeSqlLiteral(this.T_ADDR.Text.Trim()) + "','" + gbn + "'" + " from n_customer with(nolock) where f_seq  = '" + EscapeSqlLiteral(v_SEQ) + "' ";
                }
                else
                {
                    // For a known customer, the row whose seq equals T_CUSTOMER_SEQ is
                    // overwritten: phone, address parts, F_SIGUN and F_GBN. The extra phone slots
                    // F_CUST_HPNO1 to F_CUST_HPNO9 are left as they are.
                    sql = " update N_CUSTOMER_CUST set F_CUST_COMPNM = '" + hpNo + "',F_CUST_HPNO = '" + hpNo + "',F_CUST_ADDRDONG = '" + EscapeSqlLiteral(this.T_CUST_ADDRDONG.Text) + "',F_CUST_ADDRDONGNM = '" + EscapeSqlLiteral(this.T_CUST_ADDRDONGNM.Text) + "'" + "    ,F_CUST_ADDR = '" + EscapeSqlLiteral(address) + "',F_CUST_BLD = '" + EscapeSqlLiteral(this.T_CUST_BLD.Text) + "',F_BUNGI = '" + EscapeSqlLiteral(this.T_BUNGI.Text) + "',F_CUST_DONGHO = '" + EscapeSqlLiteral(this.T_CUST_DONGHO.Text) + "'" + "    ,F_SIGUN = '" + EscapeSqlLiteral(this.T_ADDR.Text.Trim()) + "'  ,F_GBN = '" + gbn + "'" + " where seq = '" + EscapeSqlLiteral(this.T_CUSTOMER_SEQ.Text) + "' ";
                }
                if (sql != "")
                {
                    dbconn.ExecuteSQL(sql);
                }
                // The connection is released before the message box waits for the user.
                dbconn.Close();
                if (sql != "")
                {
                    MessageBox.Show("고객저장되었습니다");
                }
            }
        }

        /// <summary>
        /// Toggles a map of the selected rider's position, using the button's caption as its state.
        /// With 기사관제 it opens the map and switches the caption to 관제닫기. With any other caption it
        /// sends the browser back and restores 기사관제. Nothing happens when no order row is selected.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            if (this.button24.Text == "기사관제")
            {
                if (this.dataGridView1.CurrentRow == null) { return; }
                string kisaSeq = this.dataGridView1.CurrentRow.Cells["F_KISA_SEQ"].Value.ToString();
                DBCONN dbconn = new DBCONN();
                dbconn.Open();
                string sql = "";
                string lat = "";
                string lng = "";
                string kisaAddr = "";
                sql = " select b.f_lat,b.f_lng,b.f_addr ";
                // The rider row from N_kisa is joined to N_kisaloc on phone number to get the last
                // reported latitude, longitude and address. Only the first row is used if several
                // match.
                sql = sql + " from N_kisa a with(nolock)" + " join N_kisaloc b with(nolock) on a.f_kisa_hpno = b.f_phone";
                sql = sql + " where a.f_seq = '" + EscapeSqlLiteral(kisaSeq) + "'  ";
                DataSet dataSet = dbconn.GetDataSet(sql);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    lat = dataSet.Tables[0].Rows[0]["f_lat"].ToString();
                    lng = dataSet.Tables[0].Rows[0]["f_lng"].ToString();
                    kisaAddr = dataSet.Tables[0].Rows[0]["f_addr"].ToString();
                }
                else
                {
                    lat = "";
                    lng = "";
                    kisaAddr = "";
                }
                dbconn.Close();
                // A missing location, or one with no latitude or address, shows a message and
                // leaves the caption unchanged, so the next click tries again.
                if (lat == "" || kisaAddr == "")
                {
                    MessageBox.Show("기사위치가 정확하지않습니다");
                }
                else
                {
                    this.webBrowser1.BringToFront();
                    string startLat = lat;
                    string startLng = lng;
                    string person = "";
                    string position = "3";
                    string address = kisaAddr;
                    // The destination sent to the map defaults to the rider's own address. Tabs 2
                    // and 3 take it from textBox6 and textBox2 instead.
                    if (this.tabControl2.SelectedIndex == 2)
                    {
                        address = this.textBox6.Text;
                    }
                    if (this.tabControl2.SelectedIndex == 3)
                    {
                        address = this.textBox2.Text;
                    }
                    // When a unit is entered, every occurrence of T_CUST_DONGHO's text is cut out
                    // of the address before posting. B 12-3 101 with unit 101 is sent as B 12-3
                    // with a trailing space. The body is posted as form fields, with the rider's
                    // coordinates as the starting point.
                    if (this.T_CUST_DONGHO.Text != "")
                    {
                        this.webBrowser1.Navigate("http://delivery-map.example/gmap/gmapdelv.php", "", Encoding.UTF8.GetBytes("address=" + address.Replace(this.T_CUST_DONGHO.Text, "") + "&strperson=" + person + "&position=" + position + "&s_lat=" + startLat + "&s_lng=" + startLng), "Content-Type: application/x-www-form-urlencoded");
                    }
                    else
                    {
                        this.webBrowser1.Navigate("http://delivery-map.example/gmap/gmapdelv.php", "", Encoding.UTF8.GetBytes("address=" + address + "&strperson=" + person + "&position=" + position + "&s_lat=" + startLat + "&s_lng=" + startLng), "Content-Type: application/x-www-form-urlencoded");
                    }
                    this.button24.Text = "관제닫기";
                }
            }
            else
            {
                this.webBrowser1.SendToBack();
                this.button24.Text = "기사관제";
            }
        }

        /// <summary>
        /// Loads the menu categories (N_MENU_NM.f_seq) into dataGridView3; menuCategoryCount is their
        /// number.
        /// </summary>
        private void dataview_menu()
        {
            DBCONN dbconn = new DBCONN();
            dbconn.Open();
            // distinct gives one row per category, and the alias f_bun is the column
            // dataGridView3_CellClick reads.
            DataSet dataSet = dbconn.GetDataSet(" select distinct f_seq as f_bun from N_MENU_NM with(nolock) order by f_seq ");
            dbconn.Close();
            this.dataGridView3.DataSource = dataSet.Tables[0];
            this.menuCategoryCount = dataSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Loads the menu items for the clicked category. This runs only when menuCategoryCount is
        /// positive.
        /// </summary>
        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.menuCategoryCount > 0)
            {
                DBCONN dbconn = new DBCONN();
                dbconn.Open();
                string sql = "";
                // The category comes from the grid's current row. The query's f_goodsnm and f_amt
                // columns are what dataGridView5_CellClick reads.
                string bun = this.dataGridView3.CurrentRow.Cells["f_bun"].Value.ToString();
                sql = " select seq ,f_goodsnm,f_amt   ";
                sql = sql + " from N_MENU_NM with(nolock)" + " where f_seq = '" + EscapeSqlLiteral(bun) + "'";
                DataSet dataSet = dbconn.GetDataSet(sql);
                this.dataGridView5.DataSource = dataSet.Tables[0];
                dbconn.Close();
            }
        }

        /// <summary>
        /// Appends the clicked menu item to dataGridView13 as a new row, even if the same item is
        /// already listed, and shows panel36. It then rebuilds textBox1 and T_FOOD_AMT from every
        /// row of the list.
        /// </summary>
        private void dataGridView5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.panel36.Visible)
            {
                this.panel36.Visible = true;
            }
            string goodsName = this.dataGridView5.CurrentRow.Cells["f_goodsnm"].Value.ToString();
            string amount = this.dataGridView5.CurrentRow.Cells["f_amt"].Value.ToString();
            int index = this.dataGridView13.Rows.Add();
            this.dataGridView13.Rows[index].Cells["v_goodsnm"].Value = goodsName;
            this.dataGridView13.Rows[index].Cells["v_amt"].Value = amount;
            if (this.dataGridView13.RowCount > 0)
            {
                string goodsNames = "";
                double total = 0.0;
                for (int i = 0; i < this.dataGridView13.Rows.Count; i++)
                {
                    goodsNames = goodsNames + this.dataGridView13.Rows[i].Cells["v_goodsnm"].Value.ToString() + "^";
                    total += Convert.ToDouble(this.dataGridView13.Rows[i].Cells["v_amt"].Value.ToString().Replace(",", ""));
                }
                this.textBox1.Text = goodsNames;
                this.T_FOOD_AMT.Text = Convert.ToString(total);
            }
        }

        /// <summary>
        /// Lists the customers of store v_SEQ in dataGridView6. The aliases F_SEQ1, F_CUST_TELNOC1
        /// and F_CUST_HPNOC1 to F_CUST_HPNOC9 are the column names button29_Click reads from the
        /// selected row.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            DBCONN dbconn = new DBCONN();
            dbconn.Open();
            string sql = " select a.seq as F_SEQ1,[dbo].[FN_HANDPH](a.f_cust_hpno) as f_hpno,a.f_cust_compnm as f_custnm,a.f_cust_addr as f_addr1,";
            sql = sql + " a.F_CUST_BLD as F_CUST_BLD2,a.F_BUNGI as F_BUNGI2, a.F_CUST_DONGHO as F_CUST_DONGHO2 ,a.F_CUST_ADDRDONG as F_CUST_ADDRDONG3,a.F_CUST_ADDRDONGNM as F_CUST_ADDRDONGNM3,F_SIGUN,isnull(a.F_GBN,'O') as F_GBN1 " + " ,a.F_CUST_HPNO1 as F_CUST_HPNOC1 ,a.F_CUST_HPNO2 as F_CUST_HPNOC2 ,a.F_CUST_HPNO3 as F_CUST_HPNOC3 ,a.F_CUST_HPNO4 as F_CUST_HPNOC4 ,a.F_CUST_HPNO5 as F_CUST_HPNOC5 " + " ,a.F_CUST_HPNO6 as F_CUST_HPNOC6 ,a.F_CUST_HPNO7 as F_CUST_HPNOC7 ,a.F_CUST_HPNO8 as F_CUST_HPNOC8 ,a.F_CUST_HPNO9 as F_CUST_HPNOC9 ,a.F_CUST_TELNO as F_CUST_TELNOC1 " + " from N_CUSTOMER_CUST a with(nolock)  " + " where a.f_seq = '" + EscapeSqlLiteral(v_SEQ) + "'";
            // With text in textBox12, hyphens are removed, and a customer matches when that text
            // appears anywhere in the main phone, the landline or any of the nine extra phones.
            // For example, 010-12 searches for %01012%. Empty text lists every customer of the
            // store.
            if (this.textBox12.Text != "")
            {
                sql = sql + " and (a.f_cust_hpno like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' or a.F_CUST_TELNO like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' " + " or a.F_CUST_HPNO1 like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' or a.F_CUST_HPNO2 like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' " + " or a.F_CUST_HPNO3 like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' or a.F_CUST_HPNO4 like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' " + " or a.F_CUST_HPNO5 like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' or a.F_CUST_HPNO6 like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' " + " or a.F_CUST_HPNO7 like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' or a.F_CUST_HPNO8 like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' " + " or a.F_CUST_HPNO9 like '%" + EscapeSqlLiteral(this.textBox12.Text.Replace("-", "")) + "%' ) ";
            }
            DataSet dataSet = dbconn.GetDataSet(sql);
            this.dataGridView6.DataSource = dataSet.Tables[0];
            dbconn.Close();
        }

        /// <summary>
        /// Stores the number in textBox11, hyphens removed, in the first empty slot of the selected
        /// customer. Slots are tried in the order F_CUST_TELNO, then F_CUST_HPNO1 to F_CUST_HPNO9.
        /// With the landline and HPNO1 filled and HPNO2 empty, it goes to HPNO2. When all ten are
        /// filled, nothing is written and no message appears.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            if (this.textBox11.Text == "")
            {
                MessageBox.Show("번호를 입력하세요");
                this.textBox11.Focus();
            }
            else
            {
                if (this.dataGridView6.CurrentRow == null) { return; }
                string sql = "";
                DBCONN dbconn = new DBCONN();
                dbconn.Open();
                string custSeq = EscapeSqlLiteral(this.dataGridView6.CurrentRow.Cells["F_SEQ1"].Value.ToString());
                // Emptiness is judged from the grid values loaded by the last button25 search, not
                // from a fresh read, and the grid is not reloaded here. A new search is needed
                // before the next add can see a slot just filled. A number already stored in
                // another slot is added again.
                string telNo = this.dataGridView6.CurrentRow.Cells["F_CUST_TELNOC1"].Value.ToString();
                string hpNo1 = this.dataGridView6.CurrentRow.Cells["F_CUST_HPNOC1"].Value.ToString();
                string hpNo2 = this.dataGridView6.CurrentRow.Cells["F_CUST_HPNOC2"].Value.ToString();
                string hpNo3 = this.dataGridView6.CurrentRow.Cells["F_CUST_HPNOC3"].Value.ToString();
                string hpNo4 = this.dataGridView6.CurrentRow.Cells["F_CUST_HPNOC4"].Value.ToString();
                string hpNo5 = this.dataGridView6.CurrentRow.Cells["F_CUST_HPNOC5"].Value.ToString();
                string hpNo6 = this.dataGridView6.CurrentRow.Cells["F_CUST_HPNOC6"].Value.ToString();
                string hpNo7 = this.dataGridView6.CurrentRow.Cells["F_CUST_HPNOC7"].Value.ToString();
                string hpNo8 = this.dataGridView6.CurrentRow.Cells["F_CUST_HPNOC8"].Value.ToString();
                string hpNo9 = this.dataGridView6.CurrentRow.Cells["F_CUST_HPNOC9"].Value.ToString();
                if (telNo == "")
                {
                    sql = " update N_CUSTOMER_CUST set f_cust_telno = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else if (hpNo1 == "")
                {
                    sql = " update N_CUSTOMER_CUST set F_CUST_HPNO1 = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else if (hpNo2 == "")
                {
                    sql = " update N_CUSTOMER_CUST set F_CUST_HPNO2 = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else if (hpNo3 == "")
                {
                    sql = " update N_CUSTOMER_CUST set F_CUST_HPNO3 = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else if (hpNo4 == "")
                {
                    sql = " update N_CUSTOMER_CUST set F_CUST_HPNO4 = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else if (hpNo5 == "")
                {
                    sql = " update N_CUSTOMER_CUST set F_CUST_HPNO5 = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else if (hpNo6 == "")
                {
                    sql = " update N_CUSTOMER_CUST set F_CUST_HPNO6 = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else if (hpNo7 == "")
                {
                    sql = " update N_CUSTOMER_CUST set F_CUST_HPNO7 = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else if (hpNo8 == "")
                {
                    sql = " update N_CUSTOMER_CUST set F_CUST_HPNO8 = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else if (hpNo9 == "")
                {
                    sql = " update N_CUSTOMER_CUST set F_CUST_HPNO9 = '" + EscapeSqlLiteral(this.textBox11.Text.Replace("-", "")) + "' where seq =  '" + custSeq + "' ";
                    dbconn.ExecuteSQL(sql);
                    MessageBox.Show("전화번호가 추가되었습니다");
                    dbconn.Close();
                }
                else
                {
                    dbconn.Close();
                }
            }
        }

        /// <summary>
        /// Recounts the totals after the order list is refreshed: FrmMain's totals are the status
        /// line and contract captions of inq_bottom.
        /// </summary>
        private void Inq_total()
        {
            this.inq_bottom();
        }

        private void inq_bottom()
        {
            string sql = "";
            string receivedCount = "";
            string progressCount = "";
            string surcharge = "";
            string halSnow = "";
            string halHoliday = "";
            string halNight = "";
            string nightYn = "";
            DBCONN dbconn = new DBCONN();
            dbconn.Open();
            // Both procedures run in one batch, so GetDataSet returns two tables. Tables[0] comes
            // from pr_pos_amt: order counts and the store's delay in F_STOREKONGI. Tables[1] comes
            // from pr_cust_amt: surcharge flags and contract and balance figures. The first block
            // also reads row 0 of Tables[1], so it expects pr_cust_amt to return a row whenever
            // pr_pos_amt does.
            sql = "  exec [dbo].[pr_pos_amt] '" + EscapeSqlLiteral(Convert.ToString(v_BRAN_CD)) + "','" + EscapeSqlLiteral(Convert.ToString(v_SEQ)) + "'";
            sql = sql + "   exec pr_cust_amt '" + EscapeSqlLiteral(Convert.ToString(v_SEQ)) + "'";
            DataSet dataSet = dbconn.GetDataSet(sql);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                receivedCount = dataSet.Tables[0].Rows[0]["cnt1"].ToString();
                progressCount = dataSet.Tables[0].Rows[0]["cnt2"].ToString();
                halSnow = dataSet.Tables[1].Rows[0]["R_HAL_SNOW"].ToString();
                halHoliday = dataSet.Tables[1].Rows[0]["R_HAL_H"].ToString();
                halNight = dataSet.Tables[1].Rows[0]["R_HAL_NHT"].ToString();
                nightYn = dataSet.Tables[1].Rows[0]["nhtyn"].ToString();
                // Surcharge words are appended in a fixed order, each with a leading space, and
                // the night word also needs nhtyn Y. With snow 1, holiday 0, night 1, nhtyn Y, 3
                // received and 2 in progress, label14 reads 접수 3건  진행 2건 비/눈할증 심야할증.
                if (halSnow == "1")
                {
                    surcharge = surcharge + " 비/눈할증";
                }
                if (halHoliday == "1")
                {
                    surcharge = surcharge + " 휴일할증";
                }
                if (halNight == "1" && nightYn == "Y")
                {
                    surcharge = surcharge + " 심야할증";
                }
                this.label14.Text = "접수 " + receivedCount + "건  진행 " + progressCount + "건" + surcharge;
                // A delay other than empty or 0 is shown on button109 and checks the matching
                // radio button: 5 checks R_TIME2, and so on in steps of 5 up to 30 for R_TIME7.
                // Any other value checks none. All seven radio buttons stay disabled while a delay
                // is set. When the delay is empty or 0 they are enabled again and button109's
                // caption is cleared, but its visibility is left unchanged.
                if (dataSet.Tables[0].Rows[0]["F_STOREKONGI"].ToString() != "" && dataSet.Tables[0].Rows[0]["F_STOREKONGI"].ToString() != "0")
                {
                    this.button109.Visible = true;
                    this.button109.Text = "현재[" + dataSet.Tables[0].Rows[0]["F_STOREKONGI"].ToString() + "분] 신규콜 처리가 지연됩니다";
                    if (dataSet.Tables[0].Rows[0]["F_STOREKONGI"].ToString() == "5")
                    {
                        this.R_TIME2.Checked = true;
                    }
                    if (dataSet.Tables[0].Rows[0]["F_STOREKONGI"].ToString() == "10")
                    {
                        this.R_TIME3.Checked = true;
                    }
                    if (dataSet.Tables[0].Rows[0]["F_STOREKONGI"].ToString() == "15")
                    {
                        this.R_TIME4.Checked = true;
                    }
                    if (dataSet.Tables[0].Rows[0]["F_STOREKONGI"].ToString() == "20")
                    {
                        this.R_TIME5.Checked = true;
                    }
                    if (dataSet.Tables[0].Rows[0]["F_STOREKONGI"].ToString() == "25")
                    {
                        this.R_TIME6.Checked = true;
                    }
                    if (dataSet.Tables[0].Rows[0]["F_STOREKONGI"].ToString() == "30")
                    {
                        this.R_TIME7.Checked = true;
                    }
                    this.R_TIME1.Enabled = false;
                    this.R_TIME2.Enabled = false;
                    this.R_TIME3.Enabled = false;
                    this.R_TIME4.Enabled = false;
                    this.R_TIME5.Enabled = false;
                    this.R_TIME6.Enabled = false;
                    this.R_TIME7.Enabled = false;
                }
                else
                {
                    this.button109.Text = "";
                    this.R_TIME1.Enabled = true;
                    this.R_TIME2.Enabled = true;
                    this.R_TIME3.Enabled = true;
                    this.R_TIME4.Enabled = true;
                    this.R_TIME5.Enabled = true;
                    this.R_TIME6.Enabled = true;
                    this.R_TIME7.Enabled = true;
                }
            }
            if (dataSet.Tables[1].Rows.Count > 0)
            {
                this.strcurhh = dataSet.Tables[1].Rows[0]["curhh"].ToString();
                v_R_CONTRACT_CALLCNT = dataSet.Tables[1].Rows[0]["F_CUST_CONTCNT"].ToString();
                v_cust_amt = dataSet.Tables[1].Rows[0]["F_CUST_AMT"].ToString();
                // {0:#,###} groups thousands and shows nothing for zero: 12345 gives 적립금 :
                // 12,345원, and 0 gives 적립금 : 원. An empty or non-integer value makes
                // Convert.ToInt32 throw FormatException, which nothing here catches.
                this.button28.Text = "적립금 : " + string.Format("{0:#,###}", Convert.ToInt32(dataSet.Tables[1].Rows[0]["F_CUST_AMT"].ToString())) + "원";
                this.button30.Text = "계약콜 : " + string.Format("{0:#,###}", Convert.ToInt32(v_R_CONTRACT_CALLCNT)) + "콜 남은콜수 : " + string.Format("{0:#,###}", Convert.ToInt32(dataSet.Tables[1].Rows[0]["F_CUST_RESAMT"].ToString())) + "콜";
                // v_R_CONTRACT_CTD decides which contract captions show. 1 hides button30. 2 and 3
                // put the contract start and end dates on button42, and button43 is shown only for
                // 2. Any other value hides button42 and button43. None of these branches makes
                // button30 or button42 visible again.
                if (v_R_CONTRACT_CTD == "1")
                {
                    this.button30.Visible = false;
                }
                if ((v_R_CONTRACT_CTD == "2") || (v_R_CONTRACT_CTD == "3"))
                {
                    v_R_CONTRACT_DTES = dataSet.Tables[1].Rows[0]["R_CONTRACT_DTES"].ToString();
                    v_R_CONTRACT_DTEE = dataSet.Tables[1].Rows[0]["R_CONTRACT_DTEE"].ToString();
                    this.button42.Text = "계약기준일 : " + v_R_CONTRACT_DTES + "  종료일 : " + v_R_CONTRACT_DTEE;
                    if (v_R_CONTRACT_CTD == "2")
                    {
                        this.button43.Visible = true;
                    }
                    else
                    {
                        this.button43.Visible = false;
                    }
                }
                else
                {
                    this.button42.Visible = false;
                    this.button43.Visible = false;
                }
                // With contract type 2, v_CONTRACT_AUTO 2 and remaining calls 0, button43_Click_1
                // runs once. isStop is set before the call and nothing here clears it, so later
                // refreshes do not repeat it.
                if (((v_R_CONTRACT_CTD == "2") && (v_CONTRACT_AUTO == "2")) && ((dataSet.Tables[1].Rows[0]["F_CUST_RESAMT"].ToString() == "0") && !this.isStop))
                {
                    this.isStop = true;
                    this.button43_Click_1(null, null);
                }
            }
            dbconn.Close();
        }

        private void button40_Click(object sender, EventArgs e)
        {
            this.dataGridView1.BringToFront();
        }

        /// <summary>
        /// Shows and refills the recent caller-ID grid for branch v_BRAN_CD and store v_SEQ from
        /// pr_restcid_select. The grid is cleared first, so a result with no rows leaves it empty.
        /// Each named column must exist in both the grid and the procedure's result, or the copy
        /// throws.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            this.dataGridView7.BringToFront();
            this.dataGridView7.Rows.Clear();
            DBCONN dbconn = new DBCONN();
            dbconn.Open();
            string sql = " exec [dbo].[pr_restcid_select] '" + EscapeSqlLiteral(v_BRAN_CD) + "','" + EscapeSqlLiteral(v_SEQ) + "' ";
            DataSet dataSet = dbconn.GetDataSet(sql);
            int index = 0;
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    index = this.dataGridView7.Rows.Add();
                    this.dataGridView7.Rows[index].Cells["subun"].Value = dataSet.Tables[0].Rows[i]["subun"].ToString();
                    this.dataGridView7.Rows[index].Cells["c_seq"].Value = dataSet.Tables[0].Rows[i]["c_seq"].ToString();
                    this.dataGridView7.Rows[index].Cells["F_gbn"].Value = dataSet.Tables[0].Rows[i]["F_gbn"].ToString();
                    this.dataGridView7.Rows[index].Cells["c_cust_addrdong"].Value = dataSet.Tables[0].Rows[i]["c_cust_addrdong"].ToString();
                    this.dataGridView7.Rows[index].Cells["f_dte"].Value = dataSet.Tables[0].Rows[i]["f_dte"].ToString();
                    this.dataGridView7.Rows[index].Cells["C_HPNO"].Value = dataSet.Tables[0].Rows[i]["C_HPNO"].ToString();
                    this.dataGridView7.Rows[index].Cells["c_cust_compnm"].Value = dataSet.Tables[0].Rows[i]["c_cust_compnm"].ToString();
                    this.dataGridView7.Rows[index].Cells["c_cust_addrdongnm"].Value = dataSet.Tables[0].Rows[i]["c_cust_addrdongnm"].ToString();
                    this.dataGridView7.Rows[index].Cells["c_addr"].Value = dataSet.Tables[0].Rows[i]["c_addr"].ToString();
                    this.dataGridView7.Rows[index].Cells["C_CUST_BLD"].Value = dataSet.Tables[0].Rows[i]["C_CUST_BLD"].ToString();
                    this.dataGridView7.Rows[index].Cells["C_BUNGI"].Value = dataSet.Tables[0].Rows[i]["C_BUNGI"].ToString();
                    this.dataGridView7.Rows[index].Cells["C_CUST_DONGHO"].Value = dataSet.Tables[0].Rows[i]["C_CUST_DONGHO"].ToString();
                    this.dataGridView7.Rows[index].Cells["F_SIGUN1"].Value = dataSet.Tables[0].Rows[i]["F_SIGUN1"].ToString();
                    this.dataGridView7.Rows[index].Cells["f_oldnewgbn"].Value = dataSet.Tables[0].Rows[i]["f_oldnewgbn"].ToString();
                }
            }
            dbconn.Close();
        }

        private void button27_Click(object sender, EventArgs e)
        {
            // Opens the caller-ID port with the current settings; a port that is already open is
            // left as it is.
            this.OpenComm();
        }

        /// <summary>
        /// comboBox1 picks the caller-ID device type. Each type has its own port object and
        /// expected frameLength. Open errors are swallowed and leave the port closed.
        /// </summary>
        private void OpenComm()
        {
            if (this.comboBox1.SelectedIndex == 0)
            {
                this.frameLength = 22;
                try
                {
                    if (!this.sp1.IsOpen)
                    {
                        // Port name and baud rate come from c_port and c_bit, and they apply only
                        // while the port is closed. A non-numeric c_bit, or a busy or missing
                        // port, throws, and the catch below leaves the port closed with no
                        // message.
                        this.sp1.PortName = this.c_port.Text;
                        this.sp1.BaudRate = Convert.ToInt32(this.c_bit.Text);
                        this.sp1.RtsEnable = true;
                        this.sp1.Open();
                    }
                }
                catch (Exception)
                {
                }
            }
            // Both ifs are evaluated, but SelectedIndex matches at most one of them, and -1
            // (nothing selected) opens neither port.
            if (this.comboBox1.SelectedIndex == 1)
            {
                this.frameLength = 10;
                try
                {
                    if (!this.sp2.IsOpen)
                    {
                        this.sp2.PortName = this.c_port.Text;
                        this.sp2.BaudRate = Convert.ToInt32(this.c_bit.Text);
                        this.sp2.RtsEnable = true;
                        this.sp2.Open();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Acts once at least 22 bytes (one frame) are waiting, and then reads all that is
        /// waiting. Fewer bytes are left in the port buffer until more arrive.
        /// </summary>
        private void sp1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // DataReceived is raised on a secondary thread, not the UI thread, which is why
                // SetText marshals its work back to the form.
                int bytesToRead = this.sp1.BytesToRead;
                if (bytesToRead >= 22)
                {
                    byte[] buffer = new byte[bytesToRead];
                    try
                    {
                        // Reads exactly the count sampled above; bytes that arrive after the
                        // sample stay buffered for the next event.
                        this.sp1.Read(buffer, 0, bytesToRead);
                        // The decoded text accumulates in cidBuffer until SetText handles it and
                        // resets it.
                        this.cidBuffer = this.cidBuffer + this.watUTF8.AddBytes(buffer.ToList<byte>());
                        this.SetText(this.cidBuffer);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the newest caller (row 0 of the recent caller-ID grid button41 has just refilled)
        /// into the entry, as a click on that row does.
        /// </summary>
        private void cid_select()
        {
            if (this.dataGridView7.Rows.Count == 0) { return; }
            this.dataGridView7.CurrentCell = this.dataGridView7.Rows[0].Cells["subun"];
            // Setting CurrentCell first makes row 0 the grid's current row before the click
            // handler runs with null sender and arguments.
            this.dataGridView7_CellClick(null, null);
        }

        public void SetText(string value)
        {
            string cid = "";
            // When called from the serial thread, Invoke reruns SetText on the UI thread with the
            // same value and blocks until it finishes. The control and database work below
            // therefore runs only on the UI thread.
            if (this.InvokeRequired)
            {
                SetTextDelegate method = new SetTextDelegate(this.SetText);
                base.Invoke(method, new object[] { value });
            }
            else
            {
                // Drops the first 3 and last 2 characters and trims the rest, so a 22-character
                // buffer leaves a 17-character span. A value shorter than 5 characters makes
                // Substring throw. On the serial path, sp1_DataReceived swallows that exception
                // and cidBuffer keeps its text, so the next bytes are appended to it.
                cid = this.cidBuffer.Substring(3, value.Length - 5).Trim();
                // A blank number discards the buffer without touching the form or the database.
                if (cid.Length == 0)
                {
                    this.cidBuffer = "";
                }
                else
                {
                    // The order number and phone fields are cleared, and button6's caption is
                    // reset to 콜주문, before the call is logged.
                    this.T_SEQ.Text = "";
                    this.T_CUST_HPNO.Text = "";
                    this.button6.Text = "콜주문";
                    if (cid != "")
                    {
                        DBCONN dbconn = new DBCONN();
                        dbconn.Open();
                        string sql = "  exec [dbo].[pr_callcid_insert] '" + EscapeSqlLiteral(cid.Trim()) + "', '" + EscapeSqlLiteral(v_BRAN_CD) + "', '" + EscapeSqlLiteral(v_SEQ) + "'";
                        dbconn.ExecuteSQL(sql);
                        dbconn.Close();
                        // Blocks the UI thread for half a second between logging the call and
                        // rereading the recent-caller list.
                        Thread.Sleep(500);
                        this.txtUse1.AppendText(cid.Trim() + "\n");
                        this.button41_Click(null, null);
                        if (this.T_CUST_HPNO.Text == "")
                        {
                            this.cid_select();
                        }
                    }
                    // Reset only after the number is handled, so the next frame starts from an
                    // empty buffer.
                    this.cidBuffer = "";
                }
            }
        }
    }
}
