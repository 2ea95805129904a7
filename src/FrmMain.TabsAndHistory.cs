/*
 * Handles the main form's device settings, customer-row selection, tab switching and order
 * history. button26_Click writes the device and printer fields to HKCU\ResCust and to
 * printset.ini, and reg_set reads the same value names back into the fields. Clicking a row in
 * dataGridView7 or dataGridView6 runs button2_Click and dataview1, then copies that row's phone
 * and address into the entry fields. Selecting a tab in tabControl1 or tabControl2 changes the
 * layout, opens another form or web page, or loads data. Tabs 1 and 3 of tabControl1 run
 * dataviewcmdInq, which fills dataGridView8 with v_SEQ's orders for v_BRAN_CD in the
 * T_REGDTE–T_REGDTE1 range and then calls Inq_total1 to put payment counts into the checkbox
 * captions; dataview1_exl runs a similar query and passes the table to ExcelExport.
 */
using System;
using System.Drawing;
using CUSTPOS;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using System.Security.Permissions;
using System.Management;
using System.Diagnostics;
using System.IO.Ports;
using System.IO;
using Microsoft.Win32;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Dynamic;
using System.CodeDom.Compiler;
using System.Data.SqlClient;


namespace CUSTPOS
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Stores each device and printer field as a string value under HKCU\ResCust, then rewrites
        /// printset.ini from the printer fields. The value names must match the ones reg_set reads,
        /// or that setting is lost on the next start. The c_port text is stored under CIDID and the
        /// c_bit text under CIDPWD.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            // CreateSubKey opens the key if it exists and creates it otherwise, so a repeated save
            // overwrites the values in place. The key is reopened before, and closed after, each
            // SetValue below.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("ResCust");

            key.SetValue("CIDGBN", this.comboBox1.Text);
            key.Close();
            key = Registry.CurrentUser.CreateSubKey("ResCust");

            key.SetValue("CIDID", this.c_port.Text);
            key.Close();
            key = Registry.CurrentUser.CreateSubKey("ResCust");

            key.SetValue("CIDPWD", this.c_bit.Text);
            key.Close();
            key = Registry.CurrentUser.CreateSubKey("ResCust");

            key.SetValue("p_port", this.p_port.Text);
            key.Close();
            key = Registry.CurrentUser.CreateSubKey("ResCust");

            key.SetValue("p_rate", this.p_rate.Text);
            key.Close();
            key = Registry.CurrentUser.CreateSubKey("ResCust");

            key.SetValue("p_billength", this.p_billength.Text);
            key.Close();
            key = Registry.CurrentUser.CreateSubKey("ResCust");

            key.SetValue("p_parity", this.p_parity.Text);
            key.Close();
            key = Registry.CurrentUser.CreateSubKey("ResCust");

            key.SetValue("p_stopbit", this.p_stopbit.Text);
            key.Close();
            key = Registry.CurrentUser.CreateSubKey("ResCust");

            key.SetValue("p_handshake", this.p_handshake.Text);
            key.Close();
            // Runs only after every registry write has succeeded. An exception in any SetValue
            // leaves printset.ini unchanged.
            make_setupfile1();
        }

        /// <summary>
        /// Writes the six printer serial settings to printset.ini, one per line, in this fixed
        /// order: port, rate, bit length, parity, stop bits, handshake. Anything that reads the
        /// file by line position depends on this order.
        /// </summary>
        private void make_setupfile1()
        {
            FileStream fs = null;
            StreamWriter sw = null;

            string filePath = System.AppDomain.CurrentDomain.BaseDirectory + @"printset.ini";
            // File.Delete does not throw when the file is absent, so the first save still reaches
            // the write below.
            File.Delete(filePath);

            string file = @"printset.ini";
            try
            {
                // FileMode.Create truncates an existing file, so the new lines replace any earlier
                // content rather than being appended to it.
                fs = new FileStream(file, FileMode.Create, FileAccess.Write);
                // Encoding.Default is the system's ANSI code page under .NET Framework, so
                // non-ASCII text in these fields is written in that code page.
                sw = new StreamWriter(fs, Encoding.Default);
                sw.WriteLine(p_port.Text);
                sw.WriteLine(p_rate.Text);
                sw.WriteLine(p_billength.Text);
                sw.WriteLine(p_parity.Text);
                sw.WriteLine(p_stopbit.Text);
                sw.WriteLine(p_handshake.Text);
            }
            catch (IOException ee)
            {
                // Only an IOException is reported in a message box. Other exceptions, such as
                // UnauthorizedAccessException, are not caught here and propagate to
                // button26_Click.
                MessageBox.Show(ee.Message);
            }
            finally
            {
                // Closing the writer flushes the buffered lines and also closes the underlying
                // stream, so the following fs.Close has nothing left to do.
                if (sw != null) { sw.Close(); }
                if (fs != null) { fs.Close(); }
            }
        }

        /// <summary>
        /// Fills the device fields with what button26 saved under HKCU\ResCust, so that 포트열기
        /// (OpenComm) opens the saved ports after a restart. The device type keeps its first item
        /// until one is saved.
        /// </summary>
        private void reg_set()
        {
            if (getReg("CIDGBN") != "")
            {
                this.comboBox1.Text = getReg("CIDGBN");
            }
            // Unlike CIDGBN, these fields are assigned with no check, so each one is replaced by
            // whatever getReg returns for its name, even if nothing was saved.
            this.c_port.Text = getReg("CIDID");
            this.c_bit.Text = getReg("CIDPWD");
            this.p_port.Text = getReg("p_port");
            this.p_rate.Text = getReg("p_rate");
            this.p_billength.Text = getReg("p_billength");
            this.p_parity.Text = getReg("p_parity");
            this.p_stopbit.Text = getReg("p_stopbit");
            this.p_handshake.Text = getReg("p_handshake");
        }

        /// <summary>
        /// Loads the clicked dataGridView7 row into the customer entry fields. The order is:
        /// button2_Click, then the radio buttons from f_oldnewgbn, then dataview1, and only then
        /// the text fields. Because the text fields come last, the row's values replace anything
        /// the earlier calls put in the same boxes.
        /// </summary>
        private void dataGridView7_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty grid has no current row to read, so the method returns before changing any
            // field.
            if (dataGridView7.Rows.Count == 0) { return; }
            button2_Click(null, null);

            string subun;
            string seq;
            string dong_gbn;
            string f_dte;
            string ADDR;
            string ADDR1;
            string TEL;
            string custnm;
            string f_addrdong;
            string bld;
            string bungi;
            string donho;
            string sigun;
            string f_oldnewgbn;

            // Every lookup is by column name and calls ToString on the cell value. A DBNull cell
            // becomes an empty string, but an unknown column name or a null Value throws.
            subun = dataGridView7.CurrentRow.Cells["subun"].Value.ToString();
            seq = dataGridView7.CurrentRow.Cells["c_seq"].Value.ToString();
            dong_gbn = dataGridView7.CurrentRow.Cells["F_gbn"].Value.ToString();        // 상태 신규
            f_dte = dataGridView7.CurrentRow.Cells["f_dte"].Value.ToString();        //날짜
            ADDR = dataGridView7.CurrentRow.Cells["c_cust_addrdongnm"].Value.ToString();      //주소
            ADDR1 = dataGridView7.CurrentRow.Cells["c_addr"].Value.ToString();            //상세주소
            TEL = dataGridView7.CurrentRow.Cells["C_HPNO"].Value.ToString();          // 폰번호
            custnm = dataGridView7.CurrentRow.Cells["c_cust_compnm"].Value.ToString();      // 업체명
            f_addrdong = dataGridView7.CurrentRow.Cells["c_cust_addrdong"].Value.ToString();  // 동
            bld = dataGridView7.CurrentRow.Cells["C_CUST_BLD"].Value.ToString();        // 건물코드
            bungi = dataGridView7.CurrentRow.Cells["C_BUNGI"].Value.ToString();        // 번지
            donho = dataGridView7.CurrentRow.Cells["C_CUST_DONGHO"].Value.ToString();      // 동호
            sigun = dataGridView7.CurrentRow.Cells["F_SIGUN1"].Value.ToString();
            f_oldnewgbn = dataGridView7.CurrentRow.Cells["f_oldnewgbn"].Value.ToString();
            // "O" selects radioButton3; any other value, including an empty cell, selects
            // radioButton2. The two buttons are never both checked after this.
            if (f_oldnewgbn == "O")
            {
                radioButton3.Checked = true;
                radioButton2.Checked = false;
            }
            else
            {
                radioButton3.Checked = false;
                radioButton2.Checked = true;
            }
            dataview1();
            this.T_CUST_HPNO.Text = TEL;
            this.T_CUST_COMPNM.Text = custnm;
            this.T_CUST_ADDRDONG.Text = f_addrdong;
            this.T_CUST_ADDRDONGNM.Text = ADDR;
            // T_ADDR takes the F_SIGUN1 column as is. dataGridView6_CellClick instead uses F_SIGUN
            // and falls back to v_areanm when it is empty.
            this.T_ADDR.Text = sigun;
            this.T_CUST_BLD.Text = bld;
            this.T_BUNGI.Text = bungi;
            this.T_CUST_DONGHO.Text = donho;
            // The coordinates are cleared so values from the previously selected customer do not
            // stay attached to this address.
            t_lat.Text = "";
            t_lng.Text = "";
            this.T_CUSTOMER_SEQ.Text = seq;


            // A row whose F_gbn is "신규" gets extra steps. A bell plays through FrmOrder.orderbell3
            // if checkBox5 is ticked, radioButton3 is forced on and its click handler runs, and a
            // LoadingForm is shown briefly. This overrides the radio choice made from f_oldnewgbn
            // above.
            if (dong_gbn == "신규")
            {
                if (checkBox5.Checked)
                {
                    FrmOrder.orderbell3();
                }
                radioButton3.Checked = true;
                radioButton2.Checked = false;
                // The handler is called directly with null arguments, so it must not depend on
                // sender or e.
                radioButton3_Click(null, null);
                // Refresh paints the form right away. Thread.Sleep then blocks the UI thread for
                // 800 ms, so the form is visible but no input is handled until it is closed and
                // disposed below.
                LoadingForm f = new LoadingForm();
                f.Show();
                f.Refresh();
                Thread.Sleep(800);
                if (f != null)
                {
                    f.Close();
                    f.Dispose();
                    f = null;
                }
            }
        }

        private void dataGridView6_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Loads the clicked dataGridView6 row into the entry fields. The order is: button2_Click,
        /// the radio buttons from F_GBN1, dataview1, dataGridView2_CellClick with null arguments,
        /// clearing T_SEQ, and finally the row's own values. Because the row's values come last,
        /// they replace whatever the earlier calls left in the same boxes.
        /// </summary>
        private void dataGridView6_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView6.Rows.Count == 0) { return; }

            button2_Click(null, null);

            string gbn;
            // Same rule as in dataGridView7: "O" selects radioButton3 and anything else selects
            // radioButton2. The raw value is also stored in T_GBN at the end.
            gbn = dataGridView6.CurrentRow.Cells["F_GBN1"].Value.ToString();
            if (gbn == "O")
            {
                radioButton3.Checked = true;
                radioButton2.Checked = false;
            }
            else
            {
                radioButton3.Checked = false;
                radioButton2.Checked = true;
            }
            dataview1();
            dataGridView2_CellClick(null, null);
            // T_SEQ is emptied after dataGridView2_CellClick, so any value that handler put there
            // does not remain for this selection.
            T_SEQ.Text = "";

            string seq;
            string f_hpno;
            string f_custnm;
            string f_addr1;                   //상세주소
            string f_cust_bld2;               //건물코드
            string f_bungi2;                  // 번지
            string f_cust_donho2;             // 동호
            string f_addrdong3;               // 고객 주소 동 
            string f_addrdongnm3;             // 고객 주소 동 이름
            string F_SIGUN;                   // 시군
            string F_CUST_HPNOC1;
            string F_CUST_HPNOC2;
            string F_CUST_HPNOC3;
            string F_CUST_HPNOC4;
            string F_CUST_HPNOC5;
            string F_CUST_HPNOC6;
            string F_CUST_HPNOC7;
            string F_CUST_HPNOC8;
            string F_CUST_HPNOC9;

            seq = dataGridView6.CurrentRow.Cells["F_SEQ1"].Value.ToString();
            f_hpno = dataGridView6.CurrentRow.Cells["f_hpno"].Value.ToString();
            f_custnm = dataGridView6.CurrentRow.Cells["f_custnm"].Value.ToString();
            f_addr1 = dataGridView6.CurrentRow.Cells["f_addr1"].Value.ToString();             //상세주소
            f_cust_bld2 = dataGridView6.CurrentRow.Cells["F_CUST_BLD2"].Value.ToString();        // 건물코드
            f_bungi2 = dataGridView6.CurrentRow.Cells["F_BUNGI2"].Value.ToString();        // 번지
            f_cust_donho2 = dataGridView6.CurrentRow.Cells["F_CUST_DONGHO2"].Value.ToString();      // 동호
            f_addrdong3 = dataGridView6.CurrentRow.Cells["F_CUST_ADDRDONG3"].Value.ToString();  // 주소 동
            f_addrdongnm3 = dataGridView6.CurrentRow.Cells["F_CUST_ADDRDONGNM3"].Value.ToString();  // 주소 동 이름
            F_SIGUN = dataGridView6.CurrentRow.Cells["F_SIGUN"].Value.ToString();  // 시군
            // A blank F_SIGUN falls back to the form's v_areanm. For example, a row with an empty
            // F_SIGUN shows v_areanm in T_ADDR.
            if (F_SIGUN == "") { F_SIGUN = v_areanm; }
            F_CUST_HPNOC1 = dataGridView6.CurrentRow.Cells["F_CUST_HPNOC1"].Value.ToString();
            F_CUST_HPNOC2 = dataGridView6.CurrentRow.Cells["F_CUST_HPNOC2"].Value.ToString();
            F_CUST_HPNOC3 = dataGridView6.CurrentRow.Cells["F_CUST_HPNOC3"].Value.ToString();
            F_CUST_HPNOC4 = dataGridView6.CurrentRow.Cells["F_CUST_HPNOC4"].Value.ToString();
            F_CUST_HPNOC5 = dataGridView6.CurrentRow.Cells["F_CUST_HPNOC5"].Value.ToString();
            F_CUST_HPNOC6 = dataGridView6.CurrentRow.Cells["F_CUST_HPNOC6"].Value.ToString();
            F_CUST_HPNOC7 = dataGridView6.CurrentRow.Cells["F_CUST_HPNOC7"].Value.ToString();
            F_CUST_HPNOC8 = dataGridView6.CurrentRow.Cells["F_CUST_HPNOC8"].Value.ToString();
            F_CUST_HPNOC9 = dataGridView6.CurrentRow.Cells["F_CUST_HPNOC9"].Value.ToString();

            this.T_CUST_HPNO.Text = f_hpno;
            this.T_CUST_BLD.Text = f_cust_bld2;
            this.T_BUNGI.Text = f_bungi2;
            this.T_CUST_ADDRDONGNM.Text = f_addrdongnm3;
            this.T_CUST_ADDRDONG.Text = f_addrdong3;
            this.T_ADDR.Text = F_SIGUN;
            this.T_CUSTOMER_SEQ.Text = seq;
            // The phone number goes to both T_CUST_HPNO and textBox12. The detail address goes
            // only to textBox2.
            this.textBox12.Text = f_hpno;
            this.textBox2.Text = f_addr1;
            this.T_CUST_DONGHO.Text = f_cust_donho2;

            this.T_GBN.Text = gbn;
        }

        /// <summary>
        /// Does nothing when there is no phone number. Otherwise, setting tabControl2 to index 3
        /// raises tabControl2_SelectedIndexChanged, which runs button25_Click before textBox11
        /// receives the phone number. If tab 3 is already selected, the event does not fire and
        /// button25_Click is not called.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
                if (this.T_CUST_HPNO.Text == "") { return; }
            this.tabControl2.SelectedIndex = 3;
            this.textBox11.Text = this.T_CUST_HPNO.Text;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs 1 and 3 fill the whole form and hide panel12 and panel17. Every other tab,
            // including 4, 5 and 6, docks tabControl1 on the right with panel17 filling the rest,
            // and then also runs its own step below.
            if (tabControl1.SelectedIndex == 1 || tabControl1.SelectedIndex == 3)
            {
                tabControl1.Dock = DockStyle.Fill;
                tabControl1.BringToFront();
                panel12.Visible = false;
                panel17.Visible = false;

                // The history is reloaded on every switch to tab 1 or 3, using the dates,
                // checkboxes and search text currently set.
                dataviewcmdInq();
            }
            else
            {
                panel12.Visible = true;
                panel17.Visible = true;


                tabControl1.Dock = DockStyle.Right;
                tabControl1.BringToFront();
                // Docking follows z-order, so panel17 is brought to the front after tabControl1.
                // This lets the Fill panel take only the space left beside the right-docked tab
                // control.
                panel17.Dock = DockStyle.Fill;
                panel17.BringToFront();
            }
            
            if (tabControl1.SelectedIndex == 4)
            {
                // A new FrmKongi is created and shown modelessly, owned by this form, each time
                // tab 4 is selected.
                FrmKongi frm = new FrmKongi();
                frm.Show(this);
            }
            //페이앤샵
            if (tabControl1.SelectedIndex == 5)
            {
                try
                {
                    // Process.Start with a URL opens it through the shell's default handler.
                    Process.Start("http://p.paynshop.co.kr");
                }
                catch (System.ComponentModel.Win32Exception noBrowser)
                {
                    // Only a Win32Exception with this exact ErrorCode shows the no-browser
                    // message. A Win32Exception with any other code is caught and dropped without
                    // a message.
                    if (noBrowser.ErrorCode == -2147467259)
                        MessageBox.Show("웹브라우저가 없습니다");
                }
                catch (System.Exception other)
                {
                    MessageBox.Show(other.Message);
                }
            }
            //공지사항
            if (tabControl1.SelectedIndex == 6)
            {
                // The notice list is reloaded each time tab 6 is selected.
                dataviewcust();
            }
        }

        //공지사항
        private void dataviewcust()
        {
            // Fetches at most ten N_CUSTKONGI rows for customer v_SEQ, highest f_seq first, and
            // binds the table directly to dataGridView16. The aliases bunho11, a_DTE1 and F_BIGO11
            // are the column names the grid receives.
            DBCONN conn = new DBCONN();
            conn.Open();
            string sql;
            sql = "Select top 10 a.f_seq as bunho11";
            sql = sql + " ,a.f_regdte as a_DTE1";
            sql = sql + " ,a.f_bigo as F_BIGO11 ";
            sql = sql + " from dbo.N_CUSTKONGI a with(nolock) ";
            sql = sql + " where a.f_custseq = '" + v_SEQ + "' ";
            sql = sql + " order by a.f_seq desc ";
            DataSet ds = conn.GetDataSet(sql);
            dataGridView16.DataSource = ds.Tables[0];
            conn.Close();
            dataGridView16.Focus();
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts on the tab just selected: tab 5 opens a web page, 3 runs button25_Click, 2 runs
            // button75_Click, and 1 re-runs dataGridView3_CellClick. Other tabs only switch.
            if (tabControl2.SelectedIndex == 5)
            {
                try
                {
                    Process.Start("http://939.co.kr/SUPPORT_ID");
                }
                catch (System.ComponentModel.Win32Exception noBrowser)
                {
                    if (noBrowser.ErrorCode == -2147467259)
                        MessageBox.Show("웹브라우저가 없습니다");
                }
                catch (System.Exception other)
                {
                    MessageBox.Show(other.Message);
                }                

            }

            //배차요청
            if (tabControl2.SelectedIndex == 3)
            {
                button25_Click(null,null);
            }
            //등록
            if (tabControl2.SelectedIndex == 2)
            {
                button75_Click(null, null);
            }
            //주문처리
            if (tabControl2.SelectedIndex == 1)
            {
                // dataGridView3_CellClick is called with null arguments, and only when that grid
                // has rows.
                if (dataGridView3.RowCount > 0)
                {
                    dataGridView3_CellClick(null, null);
                }
            }
        }

        private void button42_Click(object sender, EventArgs e)
        {
            
        }

        private void button43_Click(object sender, EventArgs e)
        {
            
        }

        private void button43_Click_1(object sender, EventArgs e)
        {
            // Stores the result of FrmOrder.ContractExtension in the form's isStop field.
            isStop = FrmOrder.ContractExtension();
        }

        private void cmdInq_Click(object sender, EventArgs e)
        {
            dataviewcmdInq();
        }

        //조회
        private void dataviewcmdInq()
        {
            // Rebuilds the order-history grid for customer v_SEQ in branch v_BRAN_CD. The grid is
            // emptied and the four total boxes are set to "0" before the query, so an empty result
            // leaves no rows and zero totals.
            dataGridView8.Rows.Clear();
            DBCONN conn = new DBCONN();
            conn.Open();

            txtcnt.Text = "0";
            txttotamt.Text = "0";
            textBox7.Text = "0";
            textBox9.Text = "0";

            string sql;
            // ROW_NUMBER numbers the rows oldest first, while the final ORDER BY lists the newest
            // first, so the top row has the largest number. Orders on three successive days appear
            // as 3, 2, 1 from the top.
            sql = " Select ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho1, ";
            sql = sql + "  a.F_SEQ    ";
            sql = sql + "  ,a.F_INPUTDTE as a_ORDER_DTE   ";
            // The elapsed-time column is blank for statuses 16, 17 and 18. Otherwise it comes from
            // FN_durtime, using the input time and F_REQ_TIME, with '00' when F_REQ_TIME is null.
            sql = sql + "  ,case when a.f_status = '16' or a.f_status = '17' or a.f_status = '18' then '' else [dbo].[FN_durtime](a.f_inputdte,isnull(a.F_REQ_TIME,'00'))  end as a_durtime	";
            sql = sql + "  ,[dbo].[FN_REQ_TIMENM](a.F_REQ_TIME) as F_REQ_TIMENM1 ";
            sql = sql + "  ,[dbo].[FN_HANDPH](a.F_CUST_HPNO2) as a_CUST_HPNO2";
            sql = sql + "  ,a.F_CUST_ADDR2 as a_CUST_ADDR2";
            sql = sql + "  ,[dbo].[FN_CODENM]('022',a.F_STATUS)  as a_STATUSNM    ";
            sql = sql + "  ,a.F_STATUS ";
            sql = sql + "  ,[dbo].[FN_CODENM]('008',a.F_ETC4) as a_ETC4NM";
            sql = sql + "  ,isnull(a.F_FOOD_AMT,0) as a_FOOD_AMT ";
            sql = sql + "  ,a.F_ORDER_TOTFEE as a_ORDER_TOTFEE ";
            sql = sql + "  ,F_DELV_GBN as a_DELV_GBN";
            sql = sql + "  ,case when a.F_DELV_GBN = '1'  then '자체배달' else '배달대행' end as a_DELV_GBNNM	";
            sql = sql + "  ,[dbo].[FN_KISANM](a.F_KISA_SEQ)  AS a_KISA_NM";
            sql = sql + "  ,[dbo].[FN_HANDPH](isnull(b.f_kisa_hpno,'')) as a_kisa_hpno";
            // Turns HHmm text into HH:mm; for example, '1435' becomes '14:35'.
            sql = sql + "  ,SUBSTRING(a.F_ORDER_TIME,1,2)+':'+SUBSTRING(a.F_ORDER_TIME,3,2) AS a_ORDER_TIME    ";
            sql = sql + "  ,SUBSTRING(a.F_SELECT_TIME,1,2)+':'+SUBSTRING(a.F_SELECT_TIME,3,2) AS a_SELECT_TIME    ";
            sql = sql + "  ,SUBSTRING(a.F_PICK_TIME,1,2)+':'+SUBSTRING(a.F_PICK_TIME,3,2) AS a_PICK_TIME    ";
            sql = sql + "  ,SUBSTRING(a.F_END_TIME,1,2)+':'+SUBSTRING(a.F_END_TIME,3,2) AS a_END_TIME    ";
            sql = sql + "  ,a.F_DAY_SEQ  as a_DAY_SEQ  ";
            sql = sql + "  ,[dbo].[FN_CODENM]('023',a.F_ETC1) as a_ETC1NM";
            sql = sql + "  ,[dbo].[FN_CODENM]('024',a.F_ETC2) as a_ETC2NM";
            sql = sql + "  ,[dbo].[FN_CODENM]('025',a.F_ETC3) as a_ETC3NM";
            sql = sql + "  ,a.F_ORDER_BIGO as F_ORDER_BIGO1";
            sql = sql + "  ,isnull(a.pay8023,'0') as a_CARD_AMT ";
            // The approval text is the approval number with spaces removed, a slash, and the card
            // number. It is empty when ok_num is null or empty.
            sql = sql + "  ,case when isnull(a.ok_num,'') = '' then '' else isnull(replace(a.ok_num,' ',''),'')+'/'+isnull(a.card_num,'') end as F_APPR_NO ";
            sql = sql + " from N_ORDER a with(nolock) ";
            sql = sql + "    left join N_KISA b with(nolock) on a.F_KISA_SEQ = b.F_SEQ ";
            sql = sql + "    join n_company c with(nolock) on a.F_BRAN_CD = c.F_BRAN_CD ";
            sql = sql + "    left join n_company d with(nolock) on b.F_BRAN_CD = d.F_BRAN_CD ";
            sql = sql + " where a.F_BRAN_CD = '" + v_BRAN_CD + "' and a.F_CUSTOMER_SEQ = '" + v_SEQ + "' ";
            // Both dates are formatted as yyyyMMdd strings and compared with BETWEEN, so the start
            // day and the end day are both included.
            sql = sql + "    and f_order_dte between '" + T_REGDTE.Value.ToString("yyyyMMdd") + "' and '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "'";
            // The payment filter is added only when checkBox8, checkBox7 or checkBox6 is ticked.
            // Each ticked box appends its code and a comma, and the closing 'x' absorbs the last
            // comma. With checkBox8 and checkBox6 ticked, the clause is F_ETC4 in ('1', '7', 'x').
            // checkBox9 adds '2' only inside this branch.
            if (!(checkBox8.Checked == false && checkBox7.Checked == false && checkBox6.Checked == false))
            {
                sql = sql + "    and F_ETC4 in ( ";
                if (checkBox8.Checked)
                {
                    sql = sql + "    '1', ";
                }
                if (checkBox7.Checked)
                {
                    sql = sql + "   '3' ,";
                }
                if (checkBox6.Checked)
                {
                    sql = sql + "    '7', ";
                }
                if (checkBox9.Checked)
                {
                    sql = sql + "    '2', ";
                }
                sql = sql + "   'x' ) ";
            }

            if (s_text.Text != "")
            {
                // Single quotes in the search text are doubled so the text stays inside the SQL
                // string literal. The text matches anywhere in the mobile number, telephone number
                // or company name.
                sql = sql + " and (a.F_CUST_HPNO2 like '%" + s_text.Text.Replace("'", "''") + "%' or a.F_CUST_TELNO2 like '%" + s_text.Text.Replace("'", "''") + "%' or a.F_CUST_COMPNM2 like '%" + s_text.Text.Replace("'", "''") + "%') ";
            }

            if (this.textBox18.Text != "")
            {
                // This filter tests columns of the left-joined N_KISA row. Once textBox18 has
                // text, orders with no rider cannot match.
                sql = sql + " and (b.F_KISA_NM like '%" + this.textBox18.Text.Replace("'", "''") + "%' or b.F_KISA_BUN like '%" + this.textBox18.Text.Replace("'", "''") + "%') ";
            }
            sql = sql + " order by a.F_ORDER_DTE desc,a.F_STATUS asc, a.F_REGDTE desc";
            DataSet ds = conn.GetDataSet(sql);
            // The connection is closed as soon as the DataSet is filled. The grid is then built
            // from the in-memory table.
            conn.Close();
            if (ds.Tables[0].Rows.Count > 0)
            {
                int sum_cnt = 0;
                double sum_fee = 0;
                double sum_food = 0;
                double sum_card = 0;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Each row is added and then filled cell by cell by column name, so every name
                    // used here must exist as a column of dataGridView8.
                    int ii = this.dataGridView8.Rows.Add();
                    this.dataGridView8.Rows[ii].Cells["bunho1"].Value = ds.Tables[0].Rows[i]["bunho1"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_ORDER_DTE"].Value = ds.Tables[0].Rows[i]["a_ORDER_DTE"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_durtime"].Value = ds.Tables[0].Rows[i]["a_durtime"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_CUST_HPNO2"].Value = ds.Tables[0].Rows[i]["a_CUST_HPNO2"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_CUST_ADDR2"].Value = ds.Tables[0].Rows[i]["a_CUST_ADDR2"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_STATUSNM"].Value = ds.Tables[0].Rows[i]["a_STATUSNM"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_ETC4NM"].Value = ds.Tables[0].Rows[i]["a_ETC4NM"].ToString();
                    // "{0:#,###}" adds group separators but prints nothing for zero: 12000 becomes
                    // "12,000" and 0 becomes an empty cell. Convert.ToInt32 needs the text to be a
                    // whole number.
                    this.dataGridView8.Rows[ii].Cells["a_FOOD_AMT"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["a_FOOD_AMT"].ToString()));
                    this.dataGridView8.Rows[ii].Cells["a_ORDER_TOTFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["a_ORDER_TOTFEE"].ToString()));
                    this.dataGridView8.Rows[ii].Cells["a_DELV_GBN"].Value = ds.Tables[0].Rows[i]["a_DELV_GBN"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_DELV_GBNNM"].Value = ds.Tables[0].Rows[i]["a_DELV_GBNNM"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_KISA_NM"].Value = ds.Tables[0].Rows[i]["a_KISA_NM"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_kisa_hpno"].Value = ds.Tables[0].Rows[i]["a_kisa_hpno"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_ORDER_TIME"].Value = ds.Tables[0].Rows[i]["a_ORDER_TIME"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_SELECT_TIME"].Value = ds.Tables[0].Rows[i]["a_SELECT_TIME"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_PICK_TIME"].Value = ds.Tables[0].Rows[i]["a_PICK_TIME"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_END_TIME"].Value = ds.Tables[0].Rows[i]["a_END_TIME"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_DAY_SEQ"].Value = ds.Tables[0].Rows[i]["a_DAY_SEQ"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_ETC2NM"].Value = ds.Tables[0].Rows[i]["a_ETC2NM"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_ETC1NM"].Value = ds.Tables[0].Rows[i]["a_ETC1NM"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_ETC3NM"].Value = ds.Tables[0].Rows[i]["a_ETC3NM"].ToString();
                    this.dataGridView8.Rows[ii].Cells["F_ORDER_BIGO1"].Value = ds.Tables[0].Rows[i]["F_ORDER_BIGO1"].ToString();

                    // The query already turns a null pay8023 into '0', so this branch only catches
                    // an empty string, which is shown as "0" rather than blank.
                    if (ds.Tables[0].Rows[i]["a_CARD_AMT"].ToString() == "")
                    {
                        this.dataGridView8.Rows[ii].Cells["a_CARD_AMT"].Value = "0";
                    }
                    else
                    {
                        this.dataGridView8.Rows[ii].Cells["a_CARD_AMT"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["a_CARD_AMT"].ToString()));
                    }
                    this.dataGridView8.Rows[ii].Cells["a_APPR_NO"].Value = ds.Tables[0].Rows[i]["F_APPR_NO"].ToString();
                    this.dataGridView8.Rows[ii].Cells["a_STATUS"].Value = ds.Tables[0].Rows[i]["F_STATUS"].ToString();
                    this.dataGridView8.Rows[ii].Cells["F_REQ_TIMENM1"].Value = ds.Tables[0].Rows[i]["F_REQ_TIMENM1"].ToString();
                    // Rows with status "18" are listed and colored but left out of the count and
                    // the three sums. For example, three orders with fees 3000, 3000 and 4000, the
                    // last with status 18, give a count of 2 and a fee total of 6,000.
                    if (ds.Tables[0].Rows[i]["F_STATUS"].ToString() != "18")
                    {
                        sum_cnt = sum_cnt + 1;
                        // The sums parse the raw table text, with any commas removed, not the
                        // formatted grid cells.
                        sum_fee = sum_fee + Convert.ToDouble(ds.Tables[0].Rows[i]["a_ORDER_TOTFEE"].ToString().Replace(",", ""));
                        sum_food = sum_food + Convert.ToDouble(ds.Tables[0].Rows[i]["a_FOOD_AMT"].ToString().Replace(",", ""));
                        if (ds.Tables[0].Rows[i]["a_CARD_AMT"].ToString() != "")
                        {
                            sum_card = sum_card + Convert.ToDouble(ds.Tables[0].Rows[i]["a_CARD_AMT"].ToString().Replace(",", ""));
                        }
                    }
                }
                txtcnt.Text = sum_cnt.ToString();
                // The totals also use "#,###", so a zero total shows as an empty box instead of
                // the "0" set at the start.
                txttotamt.Text = string.Format("{0:#,###}", Convert.ToInt32(sum_fee.ToString()));
                textBox7.Text = string.Format("{0:#,###}", Convert.ToInt32(sum_food.ToString()));
                textBox9.Text = string.Format("{0:#,###}", Convert.ToInt32(sum_card.ToString()));

                string stat;

                stat = "";
                // Colors each row by its a_STATUS cell. "01" and "16" change only column index 5,
                // while "03", "04", "17" and "18" color every cell in the row; other statuses keep
                // the default style. Column index 5 depends on the grid's column order.
                for (int ii = 0; ii < this.dataGridView8.Rows.Count; ii++)
                {
                    stat = this.dataGridView8.Rows[ii].Cells["a_STATUS"].Value.ToString();

                    switch (stat)
                    {
                        case "01":
                            this.dataGridView8[5, ii].Style.BackColor = System.Drawing.Color.LightYellow;
                            break;
                        case "03":
                            for (int j = 0; j < this.dataGridView8.ColumnCount; j++)
                            {
                                this.dataGridView8[j, ii].Style.BackColor = System.Drawing.Color.LightGreen;
                            }
                            break;
                        case "04":
                            for (int j = 0; j < this.dataGridView8.ColumnCount; j++)
                            {
                                this.dataGridView8[j, ii].Style.BackColor = System.Drawing.Color.Orange;
                            }
                            break;
                        case "16":
                            this.dataGridView8[5, ii].Style.ForeColor = System.Drawing.Color.LightSeaGreen;
                            break;
                        case "18":
                            for (int j = 0; j < this.dataGridView8.ColumnCount; j++)
                            {
                                this.dataGridView8[j, ii].Style.BackColor = System.Drawing.Color.LightGray;
                            }
                            break;
                        case "17":
                            for (int j = 0; j < this.dataGridView8.ColumnCount; j++)
                            {
                                this.dataGridView8[j, ii].Style.BackColor = System.Drawing.Color.LightPink;
                            }
                            break;
                    }
                }

            }
            // Runs even when no order was found, so the checkbox captions are refreshed after
            // every query.
            Inq_total1();
        }

        //토탈자료읽기
        private void Inq_total1()
        {
            // Counts the customer's orders in the same date range, excluding status 18, and writes
            // the counts into the four payment checkbox captions. An aggregate with no GROUP BY
            // returns exactly one row, so the loop below runs once.
            DBCONN conn = new DBCONN();
            conn.Open();

            string sql;
            sql = " Select  ";
            // When no rows match, SUM returns NULL, which becomes an empty string, so the caption
            // reads "전체 건" with no number.
            sql = sql + "  sum(1)  as cnt1    ";
            sql = sql + "  ,sum(case when a.F_ETC4 = '1' then 1 else 0 end) as cnt2    ";
            sql = sql + "  ,sum(case when a.F_ETC4 in ('3') then 1 else 0 end) as cnt3    ";
            sql = sql + "  ,sum(case when a.F_ETC4 in ('7') then 1 else 0 end) as cnt4    ";
            sql = sql + " from N_ORDER a with(nolock) ";
            sql = sql + " where a.F_BRAN_CD = '" + v_BRAN_CD + "' and a.F_CUSTOMER_SEQ = '" + v_SEQ + "' and a.f_status != '18'";
            sql = sql + "    and f_order_dte between '" + T_REGDTE.Value.ToString("yyyyMMdd") + "' and '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "'";

            // This IN list uses only checkBox8, 7 and 6, so the counts follow the current filter.
            // With only checkBox8 ticked, the card and prepaid captions show 0 because those rows
            // are filtered out.
            if (!(checkBox8.Checked == false && checkBox7.Checked == false && checkBox6.Checked == false))
            {
                sql = sql + "    and F_ETC4 in ( ";
                if (checkBox8.Checked)
                {
                    sql = sql + "    '1', ";
                }
                if (checkBox7.Checked)
                {
                    sql = sql + "   '3' ,";
                }
                if (checkBox6.Checked)
                {
                    sql = sql + "    '7', ";
                }
                sql = sql + "   'x' ) ";
            }
            DataSet ds = conn.GetDataSet(sql);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // checkBox9's caption shows every order that passed the filter, not only
                    // orders with code '2'.
                    checkBox9.Text = "전체 " + ds.Tables[0].Rows[i]["cnt1"].ToString() + "건";            //전체
                    checkBox8.Text = "현금 " + ds.Tables[0].Rows[i]["cnt2"].ToString() + "건";            //현금
                    checkBox7.Text = "카드 " + ds.Tables[0].Rows[i]["cnt3"].ToString() + "건";            //카드
                    checkBox6.Text = "선결제 " + ds.Tables[0].Rows[i]["cnt4"].ToString() + "건";          //선결제
                }
            }

            conn.Close();
        }
        //엑셀
        private void cmdExl_Click(object sender, EventArgs e)
        {
            dataview1_exl();
        }

        private void dataview1_exl()
        {
                        // Builds an export table whose Korean column aliases become the column
                        // names passed to ExcelExport. Unlike dataviewcmdInq, it filters only by
                        // date, customer and search text, with no branch, payment or rider filter.
                        // It also excludes status 18 and sorts by f_seq, newest first.
                        DBCONN conn = new DBCONN();
            conn.Open();

            string sql;
            sql = " select ";
            sql = sql + "  [dbo].[FN_CONDTE](a.F_ORDER_DTE) as 접수일자   ";
            // Elapsed time here is whole minutes from the input time to the server's current time,
            // using DATEDIFF(mi), instead of FN_durtime.
            sql = sql + "  ,case when a.f_status = '16' or a.f_status = '17' or a.f_status = '18' then '' else datediff(mi,a.f_inputdte,getdate()) end as 경과시	";
            sql = sql + "  ,[dbo].[FN_HANDPH](a.F_CUST_HPNO2) as 고객전화";
            sql = sql + "  ,isnull(a.F_CUST_ADDR2,'') as 도착지주소";
            sql = sql + "  ,[dbo].[FN_CODENM]('022',a.F_STATUS)  as 상태    ";
            sql = sql + "  ,[dbo].[FN_CODENM]('008',a.F_ETC4) as 결제";
            sql = sql + "  ,isnull(a.F_FOOD_AMT,0) as 음식비 ";
            sql = sql + "  ,isnull(a.F_ORDER_TOTFEE,0) as 배달비 ";
            sql = sql + "  ,case when a.F_DELV_GBN = '1'  then '자체배달' else '배달대행' end as 구분	";
            sql = sql + "  ,[dbo].[FN_KISANM](a.F_KISA_SEQ)  AS 배송기사";
            sql = sql + "  ,[dbo].[FN_HANDPH](isnull(b.f_kisa_hpno,'')) as 기사휴대폰";
            sql = sql + "  ,case when isnull(a.F_ORDER_TIME,'') = '' then '' else SUBSTRING(a.F_ORDER_TIME,1,2)+':'+SUBSTRING(a.F_ORDER_TIME,3,2) end AS 접수    ";
            sql = sql + "  ,case when isnull(a.F_SELECT_TIME,'') = '' then '' else SUBSTRING(a.F_SELECT_TIME,1,2)+':'+SUBSTRING(a.F_SELECT_TIME,3,2) end AS 배차    ";
            sql = sql + "  ,case when isnull(a.F_PICK_TIME,'') = '' then '' else SUBSTRING(a.F_PICK_TIME,1,2)+':'+SUBSTRING(a.F_PICK_TIME,3,2) end AS 픽업    ";
            sql = sql + "  ,case when isnull(a.F_END_TIME,'') = '' then '' else SUBSTRING(a.F_END_TIME,1,2)+':'+SUBSTRING(a.F_END_TIME,3,2) end AS 완료    ";
            sql = sql + "  ,a.F_DAY_SEQ  as 번호  ";
            sql = sql + "  ,isnull(a.pay8023,'0') as 카드결제금액 ";
            sql = sql + "  ,case when isnull(a.ok_num,'') = '' then '' else isnull(replace(a.ok_num,' ',''),'')+'/'+isnull(a.card_num,'') end as 승인정보 ";
            sql = sql + " from N_ORDER a with(nolock) ";
            sql = sql + " left join N_KISA b with(nolock) on a.F_KISA_SEQ = b.F_SEQ ";
            sql = sql + " where a.F_ORDER_DTE between '" + T_REGDTE.Value.ToString("yyyyMMdd") + "' and '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "' ";
            sql = sql + " and a.F_CUSTOMER_SEQ = '" + v_SEQ + "' ";

            if (s_text.Text != "")
            {
                sql = sql + " and (a.F_CUST_HPNO2 like '%" + s_text.Text.Replace("'", "''") + "%' or a.F_CUST_TELNO2 like '%" + s_text.Text.Replace("'", "''") + "%' or a.F_CUST_COMPNM2 like '%" + s_text.Text.Replace("'", "''") + "%') ";
            }
            sql = sql + " and a.F_STATUS <> '18' ";

            sql = sql + " order by a.f_seq desc ";
            DataSet ds = conn.GetDataSet(sql);
            // The query runs and the connection closes before the save dialog opens, so cancelling
            // the dialog throws the result away and writes no file.
            conn.Close();

            string FilePath = "";

            // The dialog starts in c:\ with the name TempName and only the .xls filter.
            saveFileDialog1.FileName = "TempName";
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.Filter = "Excel files (*.xls)|*.xls";
            saveFileDialog1.InitialDirectory = "c:\\";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                FilePath = saveFileDialog1.FileName;
            }
            else
            {
                return;
            }
            // Only a confirmed dialog gets here; the whole first table and the chosen path are
            // passed to ExcelExport.
            ExcelExport(ds.Tables[0], FilePath, true);
        }

    }
}
