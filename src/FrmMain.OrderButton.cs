/*
 * Runs the order button: it stops when the day is flagged as ended, registers the typed customer
 * if needed, and checks the store's contract. It then gathers the customer, address, payment,
 * time, delivery and menu values from the form into a FrmSave dialog and shows it modally. A
 * non-empty p_seq coming back from that dialog counts as a saved order, so the screen is refreshed
 * and cleared. timer1 is off from the field gathering until the dialog closes or the dong-name
 * prompt shows. contractcheck and customersave each open and close their own DBCONN.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CUSTPOS
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal in the SQL built
        /// below, and turns null into an empty string; O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // When v_WORK_ENDCHK is "1", the message shows and nothing else runs.
            if (v_WORK_ENDCHK == "1")
            {
                MessageBox.Show("금일 영업을 종료합니다");
                return;
            }
            // Calls customersave when both phone and dong name are filled, or when there is no
            // customer number yet. customersave only inserts when T_CUSTOMER_SEQ is empty or "0";
            // with a number already set, it runs no SQL.
            if ((T_CUST_HPNO.Text != "" && T_CUST_ADDRDONGNM.Text != "")
                || (T_CUSTOMER_SEQ.Text == "" || T_CUSTOMER_SEQ.Text == "0"))
            {
                customersave();
            }
            // contractcheck shows its own refusal message. timer1 is still on at this point, so
            // returning here needs no restore.
            if (!contractcheck())
            {
                return;
            }
            // Every path past this line turns timer1 back on, either after the dong-name prompt or
            // after the dialog closes.
            timer1.Enabled = false;

            // Thousands separators are dropped, so "3,000" becomes "3000".
            string p_ORDER_DELVFEE = T_ORDER_DELVFEE.Text.Replace(",", "");
            string p_ORDER_FOODFEE = T_FOOD_AMT.Text.Replace(",", "");
            string p_ADDRDONGNM = T_CUST_ADDRDONGNM.Text.Replace(",", "");
            string p_CUSTOMER_SEQ = T_CUSTOMER_SEQ.Text;
            string p_CUSTOMER_COMPNM = T_CUST_COMPNM.Text;

            string p_REQ_TIME = "";
            string p_DELV = "";
            string p_PAY = "";

            string p_CUST_B_GBN = "0";
            string p_ADDR = T_ADDR.Text;
            string p_CUST_ADDR2 = "";
            // With no T_SEQ, or with an address typed, the full address is composed from the
            // fields. Otherwise it is read from the selected row of dataGridView1, which needs a
            // current row. Both radioButton3 branches build the same string.
            if (T_SEQ.Text == ""||T_ADDR.Text!="")
            {
                if (tabControl2.SelectedIndex != 2 && tabControl2.SelectedIndex != 3)
                {
                    if (radioButton3.Checked == true)
                    {
                        p_CUST_ADDR2 = T_ADDR.Text.Trim() + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_BUNGI.Text.Trim() + " " + T_CUST_BLD.Text.Trim();
                    }
                    else
                    {
                        p_CUST_ADDR2 = T_ADDR.Text.Trim() + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_BUNGI.Text.Trim() + " " + T_CUST_BLD.Text.Trim();
                    }
                }
                // The third and fourth tabs take the whole address from their own text box
                // instead.
                if (tabControl2.SelectedIndex == 2)
                {
                    p_CUST_ADDR2 = textBox6.Text;
                }
                if (tabControl2.SelectedIndex == 3)
                {
                    p_CUST_ADDR2 = textBox2.Text;
                }
            }
            else
            {
                p_CUST_ADDR2 = dataGridView1.CurrentRow.Cells["F_CUST_ADDR2"].Value.ToString();

            }

            // The "1"/"0" flag follows the T_CUST_B_GBN checkbox. An empty delivery fee is sent as
            // "0".
            if (T_CUST_B_GBN.Checked == true) { p_CUST_B_GBN = "1"; } else { p_CUST_B_GBN = "0"; }
            if (p_ORDER_DELVFEE == "") { p_ORDER_DELVFEE = "0"; }
            // A dong name is required. Without one, focus moves to that field, timer1 is restored
            // and no dialog opens.
            if (T_CUST_ADDRDONGNM.Text == "")
            {
                MessageBox.Show("시,동명을 선택하세요");
                T_CUST_ADDRDONGNM.Focus();
                timer1.Enabled = true;
            }
            else
            {
                // Payment codes are "1", "3" and "7". If no payment radio is checked, p_PAY stays
                // empty.
                if (R_PAY1.Checked == true) { p_PAY = "1"; }
                if (R_PAY2.Checked == true) { p_PAY = "3"; }
                if (R_PAY3.Checked == true) { p_PAY = "7"; }

                // The request-time radios map to "01" through "07"; with none checked, p_REQ_TIME
                // stays empty.
                if (R_TIME1.Checked == true) { p_REQ_TIME = "01"; }
                if (R_TIME2.Checked == true) { p_REQ_TIME = "02"; }
                if (R_TIME3.Checked == true) { p_REQ_TIME = "03"; }
                if (R_TIME4.Checked == true) { p_REQ_TIME = "04"; }
                if (R_TIME5.Checked == true) { p_REQ_TIME = "05"; }
                if (R_TIME6.Checked == true) { p_REQ_TIME = "06"; }
                if (R_TIME7.Checked == true) { p_REQ_TIME = "07"; }

                if (R_DELV1.Checked == true) { p_DELV = "1"; }
                if (R_DELV2.Checked == true) { p_DELV = "2"; }

                // An empty distance is sent as "0".
                string p_F_DISTANCE = T_ORDER_DISTANCE.Text;
                if (p_F_DISTANCE == "")
                {
                    p_F_DISTANCE = "0";
                }
                // FrmSave gets every value through its public fields, and all of them are set
                // before ShowDialog.
                FrmSave frm = new FrmSave();

                frm.p_lat = t_lat.Text;
                frm.p_lng = t_lng.Text;

                frm.p_ADDRDONGNM = p_ADDRDONGNM;
                frm.p_ORDER_DELVFEE = p_ORDER_DELVFEE;
                frm.p_CUSTOMER_SEQ = p_CUSTOMER_SEQ;
                frm.p_CUSTOMER_COMPNM = p_CUSTOMER_COMPNM;
                // Dashes are stripped from both numbers, so "010-1234-5678" becomes "01012345678".
                frm.p_CUSTOMER_HPNO = T_CUST_HPNO.Text.Replace("-", "");
                frm.p_CUSTOMER_TELNO = T_CUST_TELNO.Text.Replace("-", "");

                frm.p_CUSTOMER_ADDRDONG = T_CUST_ADDRDONG.Text;
                frm.p_CUSTOMER_ADDRDONGNM = T_CUST_ADDRDONGNM.Text;
                // Postal code and p_CUSTOMER_YAKDO are passed empty. p_CUSTOMER_ADDR carries the
                // building text from T_CUST_BLD.
                frm.p_CUSTOMER_POSTNO = "";
                frm.p_CUSTOMER_ADDR = T_CUST_BLD.Text;
                frm.p_CUSTOMER_YAKDO = "";
                frm.p_BIGO = T_ORDER_BIGO.Text;
                frm.p_ORDER_FOODFEE = p_ORDER_FOODFEE;
                frm.p_FOOD_FEE = v_FOOD_FEE;
                frm.p_REQ_TIME = p_REQ_TIME;//배달 요청시간
                frm.p_DELV = p_DELV;
                // s_seq takes T_SEQ unchanged, including when it is empty.
                frm.s_seq = T_SEQ.Text;
                frm.p_PAY = p_PAY;
                frm.p_CUST_B_GBN = p_CUST_B_GBN;
                frm.p_F_DISTANCE = p_F_DISTANCE;
                frm.p_ADDR = p_ADDR;
                frm.p_BUNGI = this.T_BUNGI.Text;
                frm.p_DONGHO = this.T_CUST_DONGHO.Text;

                // Rebuilt from the values just handed to the dialog, except on the third and fourth
                // tabs, whose address comes from their own box above.
                if (tabControl2.SelectedIndex != 2 && tabControl2.SelectedIndex != 3)
                {
                    // The order is address, dong name, bungi, building, without dong-ho. Outside
                    // tabs 2 and 3, this also replaces the value read from dataGridView1 above.
                    p_CUST_ADDR2 = frm.p_ADDR.Trim() + " " + frm.p_CUSTOMER_ADDRDONGNM.Trim() + " " + frm.p_BUNGI.Trim() + " " + frm.p_CUSTOMER_ADDR.Trim();
                }
                frm.p_CUST_ADDR2 = p_CUST_ADDR2;
                string p_fname = "";
                string p_amt = "";
                // Each item name and amount is followed by "^". Two rows give "A^B^" and
                // "1000^2000^", and an empty grid gives two empty strings.
                for (int intr = 0; intr < dataGridView13.Rows.Count; intr++)
                {
                    p_fname = p_fname + dataGridView13.Rows[intr].Cells["v_goodsnm"].Value.ToString() + "^";
                    p_amt = p_amt + dataGridView13.Rows[intr].Cells["v_amt"].Value.ToString() + "^";
                }
                frm.p_FOOD_NM = p_fname;
                frm.p_FOOD_AMT = p_amt;

                // ShowDialog blocks until FrmSave closes. An empty p_seq leaves the entry as it is
                // for another try.
                frm.ShowDialog(this);
                if (frm.p_seq != "")
                {
                    // After a save, dataGridView1 is raised and button7_Click is run.
                    // button2_Click then clears the entry for the next order.
                    dataGridView1.BringToFront();
                    button7_Click(null, null);
                    button2_Click(null, null);
                }

                timer1.Enabled = true;

            }
        }

        /// <summary>
        /// The order button's business-hours, contract-period and calls-left checks on the store's
        /// contract; shows the refusal and returns false when no order may be taken.
        /// </summary>
        public static bool contractcheck()
        {
            // Every return below closes this connection first.
            DBCONN db = new DBCONN();
            db.Open();

            // cnt is contracted calls minus used calls, with nulls as 0. curtime takes the time in
            // style 114 with colons removed and keeps the first four characters. For example,
            // 14:05:33:120 becomes "140533120", and SUBSTRING from 0 with length 5 yields "1405".
            // todte is today as yyyymmdd.
            string contract_sql = " select isnull(R_CONTRACT_CALLCNT,0)-isnull(R_CONTRACT_USECNT,0) as cnt ,substring(replace(convert(varchar,getdate(),114),':',''),0,5) as curtime,R_CONTRACT_DTEE,convert(varchar,getdate(),112) as todte   ";
            contract_sql += " from n_customer with(nolock)";
            contract_sql = contract_sql + " where f_seq = '" + SqlText(v_SEQ) + "'";

            DataSet ds_contract = db.GetDataSet(contract_sql);
            // If no n_customer row matches v_SEQ, every check is skipped and true is returned.
            if (ds_contract.Tables[0].Rows.Count > 0)
            {
                string curtime = ds_contract.Tables[0].Rows[0]["curtime"].ToString();
                // A start earlier than the end means a same-day window. With 0900-2200, 0830 and
                // 2230 are refused, while 0900 and 2200 themselves pass.
                if (Convert.ToInt32(v_R_OPEN_TIMEF) < Convert.ToInt32(v_R_OPEN_TIMEE))
                {
                    if (Convert.ToInt32(v_R_OPEN_TIMEF) > Convert.ToInt32(curtime))
                    {
                        MessageBox.Show("업무시간이 아닙니다\n업무시간: " + v_R_OPEN_TIMEF + "-" + v_R_OPEN_TIMEE);
                        db.Close();

                        return false;
                    }
                    if (Convert.ToInt32(v_R_OPEN_TIMEE) < Convert.ToInt32(curtime))
                    {
                        MessageBox.Show("업무시간이 아닙니다\n업무시간: " + v_R_OPEN_TIMEF + "-" + v_R_OPEN_TIMEE);
                        db.Close();

                        return false;
                    }
                }
                else
                {
                    // Otherwise the window crosses midnight. With 1800-0300, 1200 is refused and
                    // 0100 passes. Equal start and end can never meet both conditions, so such a
                    // window never refuses.
                    if (Convert.ToInt32(curtime) < Convert.ToInt32(v_R_OPEN_TIMEF) && Convert.ToInt32(curtime) > Convert.ToInt32(v_R_OPEN_TIMEE))
                    {
                        MessageBox.Show("업무시간이 아닙니다\n업무시간: " + v_R_OPEN_TIMEF + "-" + v_R_OPEN_TIMEE);
                        db.Close();

                        return false;
                    }
                }
                // Contract type "3" compares the yyyymmdd end date with today as integers, so the
                // end date itself still passes.
                if (v_R_CONTRACT_CTD == "3")
                {
                    if (Convert.ToInt32(ds_contract.Tables[0].Rows[0]["R_CONTRACT_DTEE"].ToString()) < Convert.ToInt32(ds_contract.Tables[0].Rows[0]["todte"].ToString()))
                    {
                        MessageBox.Show("기간이 만료되었습니다. 계약갱신 후 사용하세요");
                        db.Close();

                        return false;
                    }
                }
                // Types "2" and "4" refuse only when cnt's text is exactly "0".
                if (v_R_CONTRACT_CTD == "2" || v_R_CONTRACT_CTD == "4")
                {
                    if(ds_contract.Tables[0].Rows[0]["cnt"].ToString()=="0")
                    {
                        MessageBox.Show("사용가능 계약콜이 없습니다 계약갱신 후 사용하세요");
                        db.Close();

                        return false;
                    }
                }
            }
            db.Close();
            return true;
        }

        /// <summary>
        /// Registers the typed customer under the current contract when no customer number exists
        /// yet, and takes the new row's seq as the customer number, so a second click inserts no
        /// second row.
        /// </summary>
        private void customersave()
        {
            string insql = "";
            string p_address = "";
            DBCONN db = new DBCONN();
            db.Open();

            string hpno = T_CUST_HPNO.Text.Replace("-", "");
            // gbn marks the address layout. "O" puts bungi before building, and "Y" puts building
            // before bungi.
            string gbn = "O";
            // On the first tab, radioButton3 picks the layout. On other tabs, T_GBN's text
            // decides, and anything but "O" gives "Y".
            if (tabControl2.SelectedIndex == 0)
            {
                if (radioButton3.Checked == true)
                {
                    gbn = "O";
                }
                else
                {
                    gbn = "Y";
                }
                if (radioButton3.Checked == true)
                {
                    p_address = T_ADDR.Text.Trim() + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_BUNGI.Text.Trim() + " " + T_CUST_BLD.Text.Trim() + " " + T_CUST_DONGHO.Text.Trim();
                }
                else
                {
                    p_address = T_ADDR.Text.Trim() + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_CUST_BLD.Text.Trim() + " " + T_BUNGI.Text.Trim() + " " + T_CUST_DONGHO.Text.Trim();
                }
            }
            else
            {
                if (T_GBN.Text == "O")
                {
                    gbn = "O";
                    p_address = T_ADDR.Text.Trim() + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_BUNGI.Text.Trim() + " " + T_CUST_BLD.Text.Trim() + " " + T_CUST_DONGHO.Text.Trim();
                }

                else
                {
                    gbn = "Y";
                    p_address = T_ADDR.Text.Trim() + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_CUST_BLD.Text.Trim() + " " + T_BUNGI.Text.Trim() + " " + T_CUST_DONGHO.Text.Trim();
                }
            }

            // Only a missing or "0" customer number builds an insert. Otherwise insql stays empty
            // and no SQL runs.
            if (T_CUSTOMER_SEQ.Text == "" || T_CUSTOMER_SEQ.Text == "0")
            {
                insql = " insert into N_CUSTOMER_CUST (F_SEQ,F_CUST_COMPNM,F_CUST_PRS,F_CUST_HPNO,F_CUST_ADDRDONG,F_CUST_ADDRDONGNM,F_CUST_ADDR,F_CUST_TELNO,";
                insql += " F_CUST_DEPT,F_CUST_ADDR_DETAIL,F_CUST_EMAIL,F_CUST_POSTNO,F_CUST_BLD,F_BUNGI,F_CUST_DONGHO,F_SIGUN,F_GBN  )  ";
                // INSERT ... SELECT from n_customer adds a row only if the store row for v_SEQ
                // exists. Company name and phone both get the stripped phone number, and F_SIGUN
                // gets the trimmed T_ADDR.
                insql = insql + " select '" + SqlText(v_SEQ) + "','" + SqlText(hpno) + "','','" + SqlText(hpno) + "','" + SqlText(T_CUST_ADDRDONG.Text) + "','" + SqlText(T_CUST_ADDRDONGNM.Text) + "','" + SqlText(p_address) + "','',";
                insql = insql + " '','','','' ,'" + SqlText(T_CUST_BLD.Text) + "','" + SqlText(T_BUNGI.Text) + "','" + SqlText(T_CUST_DONGHO.Text) + "','" + SqlText(T_ADDR.Text.Trim()) + "','" + gbn + "'";
                insql = insql + " from n_customer with(nolock) where f_seq  = '" + SqlText(v_SEQ) + "' ";
            }

            try
            {
                if (insql != "")
                {
                    db.ExecuteSQL(insql);
                    // Reads back the largest seq for this store and phone. If nothing matches,
                    // isnull gives "0", which leaves the customer unregistered for the next click.
                    T_CUSTOMER_SEQ.Text = db.GetDataSet(" select isnull(max(seq),0) as seq from N_CUSTOMER_CUST where F_SEQ = @F_SEQ and F_CUST_HPNO = @F_CUST_HPNO ",
                        new SqlParameter("@F_SEQ", v_SEQ), new SqlParameter("@F_CUST_HPNO", hpno)).Tables[0].Rows[0]["seq"].ToString();
                }
            }
            finally
            {
                // The connection is closed even when the insert or the lookup throws.
                db.Close();
            }

        }

        /// <summary>
        /// 신규: clears the entry for a new order, the customer and address fields as well as the
        /// picked menu items.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            T_CUST_HPNO.Text = "";
            T_CUST_TELNO.Text = "";
            T_CUST_COMPNM.Text = "";
            T_ADDR.Text = "";
            T_CUST_ADDRDONG.Text = "";
            T_CUST_ADDRDONGNM.Text = "";
            T_CUST_BLD.Text = "";
            T_BUNGI.Text = "";
            T_CUST_DONGHO.Text = "";
            // Clearing T_CUSTOMER_SEQ makes the next order button click register a customer again.
            T_CUSTOMER_SEQ.Text = "";
            T_SEQ.Text = "";
            T_GBN.Text = "";
            t_lat.Text = "";
            t_lng.Text = "";
            T_ORDER_DISTANCE.Text = "";
            T_FOOD_AMT.Text = "";
            T_ORDER_DELVFEE.Text = "";
            T_ORDER_BIGO.Text = "";
            textBox1.Text = "";
            // Removing the grid rows empties the item list that button6_Click joins with "^".
            dataGridView13.Rows.Clear();
        }

        private void radioButton10_Click(object sender, EventArgs e)
        {
            // Repeats the handling of a click on dataGridView2, passing null sender and arguments.
            dataGridView2_CellClick(null, null);
        }

        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
