/*
 * Partial class of the main form that covers three on-screen number keypads, a customer lookup,
 * four settlement views and two static helpers. Each keypad is a panel that opens when its text
 * box is clicked, unless checkBox11 is ticked. Its buttons append digits to that box, delete the
 * last character or clear it. The customer lookup finds past customers of the store in v_SEQ by
 * phone digits and copies the chosen row into the order fields. The settlement views query the
 * same store over the dates in T_REGDTEKB and T_REGDTEKB1, and write their totals into the shared
 * textBox14, textBox15, textBox10 and textBox13 under captions that each view sets in label50 to
 * label47.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;

using System.Security.Permissions;
using System.Data.SqlClient;
using System.Drawing;
using System.Data;

namespace CUSTPOS
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Writes the table as one worksheet, with a heading row and then one row per data row, and
        /// shows each failure in a Retry/Cancel box. Retry runs the whole write again from the
        /// start. Because result starts as Retry, the loop always runs at least once. It ends
        /// either after a full write, which sets Cancel, or when the user picks Cancel. A failure
        /// while opening the finished file also lands in the catch, so Retry then writes the file
        /// again before trying to open it.
        /// </summary>
        public static void ExcelExport(DataTable data, string fileName, bool openAfter)
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Retry;
            while (result == System.Windows.Forms.DialogResult.Retry)
            {
                try
                {
                    using (ExcelWriter writer = new ExcelWriter(fileName))
                    {
                        writer.WriteStartDocument();

                        writer.WriteStartWorksheet("Sheet1");

                        // Write a row showing the column headings
                        writer.WriteStartRow();

                        foreach (DataColumn col in data.Columns)
                        {
                            
                            // Caption is used rather than ColumnName. For a DataColumn with no
                            // caption set, Caption falls back to the column name, so every column
                            // still gets a heading.
                            writer.WriteExcelUnstyledCell(col.Caption);
                        }
                        writer.WriteEndRow();

                        // Write a row for each row in the data
                        
                       
                        foreach (DataRow row in data.Rows)
                        {
                            writer.WriteStartRow();
                            // ItemArray holds the values in the same order as data.Columns, so
                            // each value lands under the heading written for its column.
                            foreach (object item in row.ItemArray)
                            {
                                
                                    // Values are passed as raw objects, unlike the header
                                    // captions, which are already strings.
                                    writer.WriteExcelAutoStyledCell(item);
                            }
                            writer.WriteEndRow();

                        }

                        // Close off the Worksheet
                        writer.WriteEndWorksheet();
                        writer.WriteEndDocument();
                        // The writer is closed here, before the launch below, rather than left to
                        // the end of the using block. The program that opens the file is started
                        // only after this call.
                        writer.Close();

                        if (openAfter)
                        {
                            System.Windows.Forms.MessageBox.Show(fileName + " 파일이 생성되었습니다");
                            // Launch the newly created Excel document, it will find the correct document handler to use
                            System.Diagnostics.Process p = new System.Diagnostics.Process();
                            // The file path itself is what gets started, so whichever program is
                            // tied to its extension opens it.
                            p.StartInfo.FileName = fileName;

                            p.Start();
                        }
                        // Cancel is set only after every step above has succeeded, and it is what
                        // ends the retry loop.
                        result = DialogResult.Cancel;
                    }
                }
                catch (Exception f)
                {
                    result = MessageBox.Show(f.Message, "Excel Export", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Hides panel27, the keypad that types into s_text.
        /// </summary>
        private void button72_Click(object sender, EventArgs e)
        {
            panel27.Visible = false;
        }

        


        /// <summary>
        /// Backspace for s_text: the text is rebuilt from all of its characters but the last, so
        /// "123" becomes "12". The length check keeps an empty box from asking for a length of -1.
        /// </summary>
        private void button61_Click(object sender, EventArgs e)
        {
            if (s_text.Text.Length > 0)
            {
                char[] a = s_text.Text.ToCharArray();
                String str = new String(a, 0, s_text.Text.Length - 1);
                s_text.Text = str;
            }
        }

        /// <summary>
        /// Clears s_text; button60_Click does the same.
        /// </summary>
        private void button73_Click(object sender, EventArgs e)
        {
             if (s_text.Text.Length > 0)
            {
                s_text.Text = "";
            }
        }

        private void button60_Click(object sender, EventArgs e)
        {
            if (s_text.Text.Length > 0)
            {
                s_text.Text = "";
            }
        }

        private void button65_Click(object sender, EventArgs e)
        {
            // Each keypad handler below passes one digit to the shared append helper. On this pad,
            // buttons 65 to 63 give 7 to 9, buttons 68 to 66 give 4 to 6, buttons 71 to 69 give 1
            // to 3, and button62 gives 0.
            numberPressSearch('7');
        }

        /// <summary>
        /// Appends one digit to s_text and moves the caret past it. It then scrolls the caret into
        /// view and gives s_text focus, so the box shows the end of what was typed even after a
        /// keypad button took the focus.
        /// </summary>
        private void numberPressSearch(char theNewCharacter)
        {
            s_text.Text += theNewCharacter.ToString();
            s_text.SelectionStart = s_text.TextLength;
            s_text.ScrollToCaret();
            s_text.Focus();
        }

        private void button64_Click(object sender, EventArgs e)
        {
            numberPressSearch('8');
        }

        private void button63_Click(object sender, EventArgs e)
        {
            numberPressSearch('9');
        }

        private void button68_Click(object sender, EventArgs e)
        {
            numberPressSearch('4');
        }

        private void button67_Click(object sender, EventArgs e)
        {
            numberPressSearch('5');
        }

        private void button66_Click(object sender, EventArgs e)
        {
            numberPressSearch('6');
        }

        private void button71_Click(object sender, EventArgs e)
        {
            numberPressSearch('1');
        }

        private void button70_Click(object sender, EventArgs e)
        {
            numberPressSearch('2');
        }

        private void button69_Click(object sender, EventArgs e)
        {
            numberPressSearch('3');
        }

        private void button62_Click(object sender, EventArgs e)
        {
            numberPressSearch('0');
        }

        private void button55_Click(object sender, EventArgs e)
        {
            // The double-zero key makes two single appends, so "12" becomes "1200".
            numberPressSearch('0');
            numberPressSearch('0');
        }

        private void s_text_Click(object sender, EventArgs e)
        {
            // With checkBox11 ticked, clicking the box opens no keypad.
            if (checkBox11.Checked == false)
            {
                panel27.Visible = true;
            }
        }

        private void textBox11_Click(object sender, EventArgs e)
        {
            // Clicking textBox11 records the ss_CUST_TELNO control as the last focus, and
            // numberPressPhone later maps that marker back to textBox11. Unlike textBox12_Click,
            // this opens panel28 whatever the state of checkBox11.
            v_lastfocus = ss_CUST_TELNO;
            panel28.Visible = true;
        }
        /// <summary>
        /// Routes a phone keypad digit to the box chosen by v_lastfocus: ss_CUST_HPNO means
        /// textBox12 and ss_CUST_TELNO means textBox11. The comparison is by reference. If
        /// v_lastfocus is neither marker, the key changes nothing.
        /// </summary>
        private void numberPressPhone(char theNewCharacter)
        {
            if (v_lastfocus == ss_CUST_HPNO)
            {
                textBox12.Text += theNewCharacter.ToString();
                textBox12.SelectionStart = textBox12.TextLength;
                textBox12.ScrollToCaret();
                textBox12.Focus();
            }
            if (v_lastfocus == ss_CUST_TELNO)
            {
                textBox11.Text += theNewCharacter.ToString();
                textBox11.SelectionStart = textBox11.TextLength;
                textBox11.ScrollToCaret();
                textBox11.Focus();
            }
        }

        private void button47_Click(object sender, EventArgs e)
        {
            // Backspace on the phone pad acts only on the box that v_lastfocus selects. Each
            // branch also checks that its box is not empty before cutting one character.
            if (v_lastfocus == ss_CUST_HPNO && textBox12.Text.Length > 0)
            {
                char[] a = textBox12.Text.ToCharArray();
                String str = new String(a, 0, textBox12.Text.Length - 1);
                textBox12.Text = str;
            }
            if (v_lastfocus == ss_CUST_TELNO && textBox11.Text.Length > 0)
            {
                char[] a = textBox11.Text.ToCharArray();
                String str = new String(a, 0, textBox11.Text.Length - 1);
                textBox11.Text = str;
            }
        }

        private void button74_Click(object sender, EventArgs e)
        {
            // Clears only the box that v_lastfocus selects.
            if (v_lastfocus == ss_CUST_HPNO)
            {
                if (textBox12.Text.Length > 0)
                {
                    textBox12.Text = "";
                }
            }
            if (v_lastfocus == ss_CUST_TELNO)
            {
                if (textBox11.Text.Length > 0)
                {
                    textBox11.Text = "";
                }
            }
        }

        /// <summary>
        /// Clears both phone boxes, whichever one the keypad is currently aimed at.
        /// </summary>
        private void button46_Click(object sender, EventArgs e)
        {
            if (textBox12.Text.Length > 0)
            {
                textBox12.Text = "";
            }
            if (textBox11.Text.Length > 0)
            {
                textBox11.Text = "";
            }
        }

        private void button51_Click(object sender, EventArgs e)
        {
            // Phone keypad digits: buttons 51 to 49 give 7 to 9, buttons 54 to 52 give 4 to 6,
            // buttons 58 to 56 give 1 to 3, and button48 gives 0.
            numberPressPhone('7');
        }

        private void button50_Click(object sender, EventArgs e)
        {
            numberPressPhone('8');
        }

        private void button49_Click(object sender, EventArgs e)
        {
            numberPressPhone('9');
        }

        private void button54_Click(object sender, EventArgs e)
        {
            numberPressPhone('4');
        }

        private void button53_Click(object sender, EventArgs e)
        {
            numberPressPhone('5');
        }

        private void button52_Click(object sender, EventArgs e)
        {
            numberPressPhone('6');
        }

        private void button58_Click(object sender, EventArgs e)
        {
            numberPressPhone('1');
        }

        private void button57_Click(object sender, EventArgs e)
        {
            numberPressPhone('2');
        }

        private void button56_Click(object sender, EventArgs e)
        {
            numberPressPhone('3');
        }

        private void button48_Click(object sender, EventArgs e)
        {
            numberPressPhone('0');
        }

        private void button45_Click(object sender, EventArgs e)
        {
            // Double zero for the active phone box, made from two single appends.
            numberPressPhone('0');
            numberPressPhone('0');
        }


       

        private void button59_Click(object sender, EventArgs e)
        {
            // Hides panel28, the phone keypad.
            panel28.Visible = false;
        }

        

        private void textBox12_Click(object sender, EventArgs e)
        {
            if (checkBox11.Checked == false)
            {
                // v_lastfocus is set only when the pad actually opens, so while checkBox11 is
                // ticked, clicks on textBox12 leave the keypad's target unchanged.
                v_lastfocus = ss_CUST_HPNO;
                panel28.Visible = true;
            }
        }

       


        private void button78_Click(object sender, EventArgs e)
        {
            // Backspace for textBox8, the customer search box, with the same
            // rebuild-minus-one-character step as the other pads.
            if (textBox8.Text.Length > 0)
            {
                char[] a = textBox8.Text.ToCharArray();
                String str = new String(a, 0, textBox8.Text.Length - 1);
                textBox8.Text = str;
            }
        }

        private void button90_Click(object sender, EventArgs e)
        {
            // Clears textBox8; button77_Click does the same.
            if (textBox8.Text.Length > 0)
            {
                textBox8.Text = "";
            }
        }

        private void button77_Click(object sender, EventArgs e)
        {
            if (textBox8.Text.Length > 0)
            {
                textBox8.Text = "";
            }
        }
        /// <summary>
        /// Same append, caret and focus steps as numberPressSearch, aimed at textBox8.
        /// </summary>
        private void numberPressCustomer(char theNewCharacter)
        {
            textBox8.Text += theNewCharacter.ToString();
            textBox8.SelectionStart = textBox8.TextLength;
            textBox8.ScrollToCaret();
            textBox8.Focus();
        }
        private void button82_Click(object sender, EventArgs e)
        {
            // Customer keypad digits: buttons 82 to 80 give 7 to 9, buttons 85 to 83 give 4 to 6,
            // buttons 88 to 86 give 1 to 3, and button79 gives 0.
            numberPressCustomer('7');
        }

        private void button81_Click(object sender, EventArgs e)
        {
            numberPressCustomer('8');
        }

        private void button80_Click(object sender, EventArgs e)
        {
            numberPressCustomer('9');
        }

        private void button85_Click(object sender, EventArgs e)
        {
            numberPressCustomer('4');
        }

        private void button84_Click(object sender, EventArgs e)
        {
            numberPressCustomer('5');
        }

        private void button83_Click(object sender, EventArgs e)
        {
            numberPressCustomer('6');
        }


        private void button88_Click(object sender, EventArgs e)
        {
            numberPressCustomer('1');
        }

        private void button87_Click(object sender, EventArgs e)
        {
            numberPressCustomer('2');
        }

        private void button86_Click(object sender, EventArgs e)
        {
            numberPressCustomer('3');
        }


        private void button79_Click(object sender, EventArgs e)
        {
            numberPressCustomer('0');
        }

        private void button76_Click(object sender, EventArgs e)
        {
            // Double zero for textBox8.
            numberPressCustomer('0');
            numberPressCustomer('0');
        }

        

        private void button89_Click(object sender, EventArgs e)
        {
            // Hides panel31, the customer keypad.
            panel31.Visible = false;
        }

        private void textBox8_Click(object sender, EventArgs e)
        {
            if (checkBox11.Checked == false)
            {
                // Opens the customer keypad only while checkBox11 is unticked.
                panel31.Visible = true;
            }
        }

        /// <summary>
        /// Lists up to 30 customers of the store in v_SEQ, newest first by their latest order. The
        /// inner join to N_ORDER leaves out customers with no order row. The finally block closes
        /// the connection even if the query throws.
        /// </summary>
        private void button75_Click(object sender, EventArgs e)
        {
            DBCONN dao = new DBCONN();
            dao.Open();
            try
            {
                // The j_ column aliases become the grid's column names, and
                // dataGridView9_CellClick reads the cells by exactly these names. Renaming one
                // here means renaming it there too.
                string sql = " select  top 30 a.seq as j_SEQ1,[dbo].[FN_HANDPH](a.f_cust_hpno) as j_hpno,a.f_cust_compnm as j_custnm,a.f_cust_addr as j_addr1,";
                sql += " a.F_CUST_BLD as j_CUST_BLD2,a.F_BUNGI as j_BUNGI2, a.F_CUST_DONGHO as j_CUST_DONGHO2 ,a.F_CUST_ADDRDONG as j_CUST_ADDRDONG3, ";
                sql += " a.F_CUST_ADDRDONGNM as j_CUST_ADDRDONGNM3,F_SIGUN as j_SIGUN,a.F_GBN as j_GBN1,max(b.f_seq)  as bf_seq ";
                sql += " from N_CUSTOMER_CUST a with(nolock)  ";
                sql += " join N_ORDER b with(nolock) on a.seq = b.f_customer_seq2 ";
                sql += " where a.f_seq = '" + v_SEQ + "'";

                // With textBox8 empty there is no phone filter, so the 30 customers with the most
                // recent orders are listed.
                if (textBox8.Text != "")
                {
                    // The typed text has its hyphens removed and any single quote doubled. It is
                    // then matched anywhere inside the raw f_cust_hpno column, so "010-12" becomes
                    // the pattern %01012%. The FN_HANDPH form is only the displayed j_hpno.
                    sql += " and a.f_cust_hpno like '%"+textBox8.Text.Replace("-","").Replace("'", "''")+"%'";
                }
                // Every non-aggregated column in the select list is repeated in the group by,
                // which gives one row per customer with max(b.f_seq) as its latest order.
                sql += " group by a.seq ,a.f_cust_hpno ,a.f_cust_compnm ,a.f_cust_addr , a.F_CUST_BLD ,a.F_BUNGI ,  ";
                sql += " a.F_CUST_DONGHO  ,a.F_CUST_ADDRDONG ,  a.F_CUST_ADDRDONGNM ,F_SIGUN ,a.F_GBN ";
                sql += " order by max(b.f_seq) desc ";
                DataSet ds = dao.GetDataSet(sql);
                this.dataGridView9.DataSource = ds.Tables[0];
            }
            finally
            {
                dao.Close();
            }
        }

        /// <summary>
        /// Copies the picked customer into the order entry fields. It reads the grid's CurrentRow,
        /// not e.RowIndex, so a click on a header cell still uses whichever row is current.
        /// </summary>
        private void dataGridView9_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView9.Rows.Count == 0)
            {
                // An empty grid has no current row to read, so the handler stops here.
                return;
            }
            else
            {
                // The form's own handlers run first: button2_Click, then dataview1 and
                // dataGridView2_CellClick. The customer fields are assigned only afterwards, so
                // any value those handlers leave in the same boxes is replaced by the picked row.
                button2_Click(null,null);
                string  GBN = dataGridView9.CurrentRow.Cells["j_GBN1"].Value.ToString(); //개인구분, O-업체
                // Only the exact value "O" selects radioButton3. Anything else, including an empty
                // value, selects radioButton2.
                if (GBN == "O") { radioButton3.Checked = true; radioButton2.Checked = false; }
                else { radioButton3.Checked = false; radioButton2.Checked = true; } 
                dataview1();          
                dataGridView2_CellClick(null, null);            
                T_SEQ.Text = "";
               string SEQ1= dataGridView9.CurrentRow.Cells["j_SEQ1"].Value.ToString(); 
               string hpno = dataGridView9.CurrentRow.Cells["j_hpno"].Value.ToString(); 
               string custnm = dataGridView9.CurrentRow.Cells["j_custnm"].Value.ToString(); 
               string addr1 = dataGridView9.CurrentRow.Cells["j_addr1"].Value.ToString(); 

               string CUST_BLD2 = dataGridView9.CurrentRow.Cells["j_CUST_BLD2"].Value.ToString();
               string BUNGI2 = dataGridView9.CurrentRow.Cells["j_BUNGI2"].Value.ToString();
               string CUST_DONGHO2 = dataGridView9.CurrentRow.Cells["j_CUST_DONGHO2"].Value.ToString(); 
               
               string CUST_ADDRDONG3 = dataGridView9.CurrentRow.Cells["j_CUST_ADDRDONG3"].Value.ToString();
               string CUST_ADDRDONGNM3 = dataGridView9.CurrentRow.Cells["j_CUST_ADDRDONGNM3"].Value.ToString(); 
               string SIGUN  = dataGridView9.CurrentRow.Cells["j_SIGUN"].Value.ToString(); 
               
               T_CUST_HPNO.Text = hpno;
               T_CUST_BLD.Text = CUST_BLD2;
               T_BUNGI.Text = BUNGI2;
               T_CUST_ADDRDONGNM.Text = CUST_ADDRDONGNM3;
               T_CUST_ADDRDONG.Text = CUST_ADDRDONG3;
               // T_ADDR receives the F_SIGUN value, while textBox6 gets the full f_cust_addr text.
               T_ADDR.Text = SIGUN;
               T_CUSTOMER_SEQ.Text = SEQ1;
               // textBox8 takes the displayed phone form, which may contain hyphens. A later
               // search with it still works because button75_Click strips hyphens before matching.
               textBox8.Text = hpno;
               textBox6.Text = addr1;
               T_CUST_DONGHO.Text = CUST_DONGHO2;
               T_GBN.Text = GBN;
            }
        }

        private void button91_Click(object sender, EventArgs e)
        {
            textBox8.Text = "";
        }

        private void button92_Click(object sender, EventArgs e)
        {
            textBox12.Text = "";
        }

        private void button94_Click(object sender, EventArgs e)
        {
            // Each visible settlement grid has its query run. The checks are independent, so if
            // two grids were visible, both would run in turn and the later one would leave its
            // captions and totals in the shared boxes.
            if (dataGridView10.Visible == true) { amtinq1(); }
            if (dataGridView11.Visible == true) { amtinq2(); }
            if (dataGridView14.Visible == true) { amtinq3(); }
            if (dataGridView15.Visible == true) { amtinq4(); }
        }

        /// <summary>
        /// Ledger view for the store in v_SEQ. It unions five kinds of movement, tagged gbn 5 down
        /// to 1, sorts them, and walks the rows keeping a running balance. The running balance is
        /// written back into each row's addamt1 cell.
        /// </summary>
        private void amtinq1()
        {
            // The three total boxes are shown and all four are reset to "0". If the query returns
            // no rows, these zeros stay in place.
            label50.Text = "배달비";
            label49.Text = "입금";
            label48.Text = "출금";
            label47.Text = "적립금";
            textBox14.Visible = true;
            textBox15.Visible = true;
            textBox10.Visible = true;
            textBox14.Text = "0";
            textBox15.Text = "0";
            textBox10.Text = "0";
            textBox13.Text = "0";
            DBCONN dao = new DBCONN();
            dao.Open();
            try
            {
                string sql = " select a.gbn as gbn1,a.F_BRAN_CD as F_BRAN_CD1,a.F_BRAN_COMPNM as f_bran_nm1,a.f_order_dte as f_order_dte1,a.f_dte as f_dte1,a.f_cust_compnm as f_cust_compnm1   ";
                sql += " ,a.f_cust_prs as f_cust_prs1,a.f_cust_addr1 as f_cust_addrdongnm1,a.f_cust_addr2 as f_cust_addrdongnm2,a.F_KISA_FEE as F_KISA_FEE1,a.f_order_rate as f_order_rate1    ";
                sql += " ,a.inamt as inamt1,a.outamt as outamt1,a.F_ORDER_TFEE as F_ORDER_TFEE1,a.addamt as addamt1,a.F_ETC4 as F_ETC4_1  ,a.F_ETC2 as F_ETC2_1,a.F_ETC1 as F_ETC1_1 ";
                sql += " ,a.f_kisanm,a.bigo as bigo1,a.F_BRAN_CDNM as F_BRAN_CDNM1,a.K_BRAN_CDNM as K_BRAN_CDNM1,a.F_ORDER_GBN as F_ORDER_GBN1,a.kisaseq    ";
                sql += " from     ";
                // gbn 5 is the carried-in balance: the n_customer_acc rows from the day before
                // each end of the range, with F_BRAN_AMT in addamt. Their time is moved 29 hours
                // forward, so a row whose FN_CONDTE value is midnight of day D sorts at 05:00 on
                // D+1.
                sql += " (select 5 as gbn,    b.f_seq as F_BRAN_CD   ,b.f_cust_compnm as F_BRAN_COMPNM   ,convert(datetime,dateadd(hour,29,[dbo].[FN_CONDTE](a.F_CAC_DTE)))  as f_order_dte     ";
                sql += " ,''  as f_dte    ,'' as f_cust_compnm    ,'' as f_cust_prs    ,'' as f_cust_addr1    ,'전일적립금' as f_cust_addr2    ,'0' as F_KISA_FEE    ,'0' as f_order_rate     ";
                sql += " ,'0' as inamt    ,'0' as  outamt    ,'0' as F_ORDER_TFEE    ,a.F_BRAN_AMT as addamt    ,'' as   F_ETC4    ,'' as  F_ETC2    ,'' as  F_ETC1    ,'' as f_kisanm     ";
                sql += " ,'' as bigo    ,'' as  F_BRAN_CDNM    ,'' as  K_BRAN_CDNM    ,'' as  F_ORDER_GBN    ,'' as  kisaseq     ";
                sql += " from n_customer_acc a with(nolock)     ";
                sql += " join n_customer b with(nolock)  on a.f_seq = b.f_seq     ";
                // In this branch both range ends are shifted back one day, while every other
                // branch uses the dates as picked.
                sql += " where  a.F_CAC_DTE between dateadd(dd,-1, '"+T_REGDTEKB.Value.ToString("yyyyMMdd")+"') and dateadd(dd,-1, '"+T_REGDTEKB1.Value.ToString("yyyyMMdd")+"')   ";
                sql += " and a.f_seq = '" + v_SEQ + "'";
                sql += " union all    ";
                // gbn 4 takes n_order1 rows with f_gbn 'Y' for orders in status '16'. Their
                // F_ORDER_TFEE counts as outamt only when R_SALE_METHOD is '1', and as 0
                // otherwise.
                sql += " select 4 as gbn    ,b.f_seq as F_BRAN_CD   ,b.f_cust_compnm as F_BRAN_COMPNM   ,a.f_reg_dte  as f_order_dte    ,[dbo].[FN_CONDTE](c.F_ORDER_DTE)   as f_dte  ";
                sql += " ,c.f_cust_compnm as f_cust_compnm    ,c.f_cust_prs as f_cust_prs    ,c.f_cust_addrdongnm1 as f_cust_addr1    ,c.f_cust_addr2 as f_cust_addr2     ";
                sql += " ,isnull(c.F_KISA_FEE,0) as F_KISA_FEE    ,isnull(c.f_order_rate,0) as f_order_rate    ,0  as inamt    ,case when a.R_SALE_METHOD = '1'  then a.F_ORDER_TFEE else 0 end as  outamt    ,c.F_ORDER_TFEE    ,0 as addamt     ";
                sql += " ,[dbo].[FN_CODENM]('008',c.F_ETC4) as   F_ETC4    ,[dbo].[FN_CODENM]('024',c.F_ETC2) as  F_ETC2    ,[dbo].[FN_CODENM]('023',c.F_ETC1) as  F_ETC1     ";
                sql += " ,d.f_kisa_nm+'-'+d.f_kisa_bun as f_kisanm    ,'배달대행비'+' ('+[dbo].[FN_CONDTE](c.f_order_dte)+')' as  bigo    ,[dbo].[FN_BRANNM](c.F_BRAN_CD) as  F_BRAN_CDNM     ";
                sql += " ,[dbo].[FN_BRANNM](d.F_BRAN_CD) as  K_BRAN_CDNM    ,[dbo].[FN_CODENM]('009',c.F_ORDER_GBN)  as  F_ORDER_GBN    ,d.f_seq as  kisaseq     ";
                sql += " from n_order1 a with(nolock)     ";
                sql += " join n_order c with(nolock)  on c.f_seq = a.f_seq ";
                sql += " join n_customer b with(nolock)  on c.f_customer_seq = b.f_seq   and c.f_customer_seq = '" + v_SEQ + "'   ";
                sql += " join n_kisa d with(nolock) on c.f_kisa_seq = d.f_seq     ";
                sql += " where  a.f_order_dte between  '" + T_REGDTEKB.Value.ToString("yyyyMMdd") + "' and  '" + T_REGDTEKB1.Value.ToString("yyyyMMdd") + "'  and c.f_status = '16' and a.f_gbn = 'Y'   ";
                // Branches 4 to 1 all keep only rows registered after 05:00 on the first picked
                // day, which matches the 29-hour shift given to the gbn 5 rows.
                sql += "  and a.f_reg_dte > dateadd(hh,5,'" + T_REGDTEKB.Value.ToString("yyyyMMdd") + "') ";
                sql += " union all    ";
                // gbn 3 mirrors gbn 4 for n_order1 rows with f_gbn 'C', putting the same fee into
                // inamt instead of outamt.
                sql += " select 3 as gbn    ,b.f_seq as F_BRAN_CD   ,b.f_cust_compnm as F_BRAN_COMPNM   ,a.f_reg_dte  as f_order_dte    ,[dbo].[FN_CONDTE](c.F_ORDER_DTE)   as f_dte ";
                sql += " ,c.f_cust_compnm as f_cust_compnm    ,c.f_cust_prs as f_cust_prs    ,c.f_cust_addrdongnm1 as f_cust_addr1    ,c.f_cust_addr2 as f_cust_addr2     ";
                sql += " ,isnull(c.F_KISA_FEE,0) as F_KISA_FEE    ,isnull(c.f_order_rate,0) as f_order_rate    ,case when a.R_SALE_METHOD = '1'  then a.F_ORDER_TFEE else 0 end  as inamt    ,0 as  outamt    ,c.F_ORDER_TFEE    ,0 as addamt     ";
                sql += " ,[dbo].[FN_CODENM]('008',c.F_ETC4) as   F_ETC4    ,[dbo].[FN_CODENM]('024',c.F_ETC2) as  F_ETC2    ,[dbo].[FN_CODENM]('023',c.F_ETC1) as  F_ETC1     ";
                sql += " ,d.f_kisa_nm+'-'+d.f_kisa_bun as f_kisanm    ,'배달대행비 취소'+' ('+[dbo].[FN_CONDTE](c.f_order_dte)+')' as  bigo    ,[dbo].[FN_BRANNM](c.F_BRAN_CD) as  F_BRAN_CDNM     ";
                sql += " ,[dbo].[FN_BRANNM](d.F_BRAN_CD) as  K_BRAN_CDNM    ,[dbo].[FN_CODENM]('009',c.F_ORDER_GBN)  as  F_ORDER_GBN    ,d.f_seq as  kisaseq     ";
                sql += " from n_order1 a with(nolock)     ";
                sql += " join n_order c with(nolock)  on c.f_seq = a.f_seq ";
                sql += " join n_customer b with(nolock)  on c.f_customer_seq = b.f_seq   and c.f_customer_seq = '" + v_SEQ + "'   ";
                sql += " join n_kisa d with(nolock) on c.f_kisa_seq = d.f_seq     ";
                sql += " where  a.f_order_dte between  '" + T_REGDTEKB.Value.ToString("yyyyMMdd") + "' and  '" + T_REGDTEKB1.Value.ToString("yyyyMMdd") + "'  and c.f_status = '16' and a.f_gbn = 'C'   ";
                sql += "  and a.f_reg_dte > dateadd(hh,5,'" + T_REGDTEKB.Value.ToString("yyyyMMdd") + "') ";

                sql += " union all    ";
                // gbn 2 takes N_ALLOWANCE rows with F_GBN '2' and splits their sign. A positive
                // f_amt goes to inamt. A negative one goes to outamt as a positive number, so an
                // f_amt of -3000 gives outamt 3000 and inamt 0.
                sql += " select 2 as gbn    ,b.f_seq as F_BRAN_CD   ,b.f_cust_compnm as F_BRAN_COMPNM   ,a.f_reg_dte  as f_order_dte    ,''  as f_dte    ,'' as f_cust_compnm     ";
                sql += " ,'' as f_cust_prs    ,'' as f_cust_addr1    ,'' as f_cust_addr2    ,'0' as F_KISA_FEE    ,'0' as f_order_rate  ";
                sql += " ,case when a.f_amt > 0 then a.f_amt else 0 end    as inamt  ";
                sql += " ,case when a.f_amt > 0 then 0 else a.f_amt*-1 end as outamt     ";
                sql += " ,'0' as F_ORDER_TFEE    ,0 as addamt    ,'' as   F_ETC4    ,'' as  F_ETC2    ,'' as  F_ETC1    ,'' as f_kisanm     ";
                sql += " ,a.F_BIGO + ' ('+[dbo].[FN_CONDTE](a.f_regdte)+')' as  bigo    ,'' as  F_BRAN_CDNM    ,'' as  K_BRAN_CDNM    ,'' as  F_ORDER_GBN    ,'' as  kisaseq     ";
                sql += " from N_ALLOWANCE a with(nolock)    join n_customer b with(nolock)  on a.f_seq = b.f_seq    where  a.f_regdte between  '" + T_REGDTEKB.Value.ToString("yyyyMMdd") + "' and  '" + T_REGDTEKB1.Value.ToString("yyyyMMdd") + "' and a.f_seq = '" + v_SEQ + "' and a.F_GBN='2'    ";
                sql += " and a.f_reg_dte > dateadd(hh,5,'" + T_REGDTEKB.Value.ToString("yyyyMMdd") + "') ";
                sql += " union all    ";
                // gbn 1 takes N_BRAN_AMTHIS rows flagged f_etc4 'x', each charging its
                // F_ORDER_RATE as outamt.
                sql += " select 1 as gbn    ,b.f_seq as F_BRAN_CD   ,b.f_cust_compnm as F_BRAN_COMPNM   ,a.f_reg_dte  as f_order_dte    ,[dbo].[FN_CONDTE](a.f_order_dte)   as f_dte     ";
                sql += " ,'' as f_cust_compnm    ,'' as f_cust_prs    ,'' as f_cust_addr1    ,''  as f_cust_addr2    ,'0' as F_KISA_FEE   ";
                sql += " ,a.F_ORDER_RATE as f_order_rate    ";
                sql += " ,0 as inamt     ";
                sql += " , a.F_ORDER_RATE  as outamt    ";
                sql += " ,'0' as F_ORDER_TFEE    ,0 as addamt    ,'' as F_ETC4    ,'' as  F_ETC2    ,'' as  F_ETC1    ,'' as f_kisanm     ";
                sql += " ,a.f_bigo+' ('+[dbo].[FN_CONDTE](a.f_order_dte)+')' as  bigo    ,'' as  F_BRAN_CDNM    ,'' as  K_BRAN_CDNM    ,'' as  F_ORDER_GBN    ,'' as  kisaseq     ";
                sql += " from N_BRAN_AMTHIS a with(nolock)    join n_customer b with(nolock)  on a.o_seq = b.f_seq     ";
                sql += " where  convert(varchar,a.f_reg_dte,112)  between  '" + T_REGDTEKB.Value.ToString("yyyyMMdd") + "' and  '" + T_REGDTEKB1.Value.ToString("yyyyMMdd") + "' and a.f_etc4 = 'x' and b.f_seq = '" + v_SEQ + "'  and a.f_reg_dte > dateadd(hh,5,'" + T_REGDTEKB.Value.ToString("yyyyMMdd") + "') ";

                sql += " ) a";
                // Rows are sorted by store name, then time, then gbn descending. At equal times
                // the higher gbn comes first, so the carried-in balance row leads anything sharing
                // its timestamp.
                sql += " order by a.F_BRAN_COMPNM asc,a.f_order_dte asc ,a.gbn desc  ";

                DataSet ds = dao.GetDataSet(sql);

                this.dataGridView10.DataSource = ds.Tables[0];

                double totKISA_FEE = 0;
                double totINAMT = 0;
                double totOUTAMT = 0;
                double totADDAMT = 0;
                double balance = 0;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Grid row i and table row i are read as the same record. This holds while the
                    // grid shows the table in its own order.
                    for (int i = 0; i < dataGridView10.Rows.Count; i++)
                    {

                        // The column totals are added before the addamt1 cell of row i is
                        // overwritten below, so totADDAMT adds the queried addamt values, not the
                        // running balances.
                        totKISA_FEE += Convert.ToDouble(dataGridView10.Rows[i].Cells["F_KISA_FEE1"].Value.ToString());
                        totINAMT += Convert.ToDouble(dataGridView10.Rows[i].Cells["inamt1"].Value.ToString());
                        totOUTAMT += Convert.ToDouble(dataGridView10.Rows[i].Cells["outamt1"].Value.ToString());
                        totADDAMT += Convert.ToDouble(dataGridView10.Rows[i].Cells["addamt1"].Value.ToString());
                   

                        // A gbn 5 row is shaded in every column and restarts the running balance
                        // from its own addamt. Each later row then changes the balance by
                        // subtracting outamt and adding inamt.
                        if(ds.Tables[0].Rows[i]["gbn1"].ToString()=="5")
                        {
                            for (int j = 0; j < dataGridView10.ColumnCount; j++)
                            {
                                dataGridView10[j, i].Style.BackColor = Color.LemonChiffon;
                            }
                            balance = Convert.ToDouble(dataGridView10.Rows[i].Cells["addamt1"].Value.ToString());
                       
                        }
                        else
                        {
                            balance = balance - Convert.ToDouble(dataGridView10.Rows[i].Cells["outamt1"].Value.ToString());
                            balance = balance + Convert.ToDouble(dataGridView10.Rows[i].Cells["inamt1"].Value.ToString());
                            // Running balance example: a carried-in 10000, then a row with outamt
                            // 3000, gives 7000. A following row with inamt 1000 gives 8000, and
                            // each value is written into that row's addamt1 cell.
                            dataGridView10.Rows[i].Cells["addamt1"].Value = balance.ToString();
                        }
                    }
                    // The format "#,###" groups thousands and shows a total of zero as an empty
                    // box, so 1234567 shows as 1,234,567 and 0 shows as nothing.
                    textBox14.Text = string.Format("{0:#,###}", totKISA_FEE);
                    textBox15.Text = string.Format("{0:#,###}", totINAMT);
                    textBox10.Text = string.Format("{0:#,###}", totOUTAMT);
                    // textBox13 shows the balance after the last row in sort order, not the summed
                    // addamt.
                    textBox13.Text = string.Format("{0:#,###}", balance);
                }
            }
            finally
            {
                dao.Close();
            }

        }
        /// <summary>
        /// Deposit view: it lists the store's N_ALLOWANCE rows in the period that have a positive
        /// f_amt and f_delvgbn 'Y', and totals amount, VAT, fee and the F_SAMT column.
        /// </summary>
        private void amtinq2()
        {
            label50.Text = "입금액";
            label49.Text = "부가세";
            label48.Text = "수수료";
            label47.Text = "실입금액";
            textBox14.Visible = true;
            textBox15.Visible = true;
            textBox10.Visible = true;
            textBox14.Text = "0";
            textBox15.Text = "0";
            textBox10.Text = "0";
            textBox13.Text = "0";
            DBCONN dao = new DBCONN();
            dao.Open();
            try
            {
                string sql = " select [dbo].[FN_CONDTE](a.f_regdte)  as i_regdte         ";
                sql+= " ,a.f_amt   as i_amt  ";
                // VAT, fee and F_SAMT are wrapped in isnull so the sums below can parse them.
                // f_amt is not wrapped, but the f_amt > 0 filter already drops null amounts.
                sql += " ,isnull(a.F_VAT,0)  as i_vat  ";
                sql += " ,isnull(a.F_FEE,0) as i_fee     ";
                sql += " ,isnull(a.F_SAMT,0) as i_ramt     ";
                sql += " ,a.f_reg_dte as   i_reg_dte ,a.f_bigo as i_bigo  ";
                sql += " from N_ALLOWANCE a with(nolock)    join n_customer b with(nolock)  on a.f_seq = b.f_seq   ";
                sql += " where  a.f_regdte between  '" + T_REGDTEKB.Value.ToString("yyyyMMdd") + "' and  '" + T_REGDTEKB1.Value.ToString("yyyyMMdd") + "' and a.f_seq = '" + v_SEQ + "' and a.f_amt > 0 and a.f_delvgbn='Y' ";

          
                double sum_amt = 0;
                double sum_vat = 0;
                double sum_fee = 0;
                double sum_samt = 0;
                double fin_amt = 0;
                double fin_amt2 = 0;
           
                DataSet ds = dao.GetDataSet(sql);

                this.dataGridView11.DataSource = ds.Tables[0];
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dataGridView11.Rows.Count; i++)
                    {

                        // The sums read the bound grid cells row by row, assuming the grid lists
                        // exactly the table's rows.
                        sum_amt += Convert.ToDouble(dataGridView11.Rows[i].Cells["i_amt"].Value.ToString());
                        sum_vat += Convert.ToDouble(dataGridView11.Rows[i].Cells["i_vat"].Value.ToString());
                        sum_fee += Convert.ToDouble(dataGridView11.Rows[i].Cells["i_fee"].Value.ToString());
                        sum_samt += Convert.ToDouble(dataGridView11.Rows[i].Cells["i_ramt"].Value.ToString());
                    }
                    // The same "#,###" format is used here, so a total of zero shows as an empty
                    // box.
                    textBox14.Text = string.Format("{0:#,###}", sum_amt);
                    textBox15.Text = string.Format("{0:#,###}", sum_vat);
                    textBox10.Text = string.Format("{0:#,###}", sum_fee);
                    textBox13.Text = string.Format("{0:#,###}", sum_samt);
                }
            }
            finally
            {
                dao.Close();
            }
        }

       


        /// <summary>
        /// Settlement view 3: the store's orders per day in the period (cancelled ones left out),
        /// with counts, food, delivery and card amounts.
        /// </summary>
        private void amtinq3()
        {
            // The four captions are changed for this view. All boxes start at "0" and keep it when
            // the query returns no rows.
            label50.Text = "건수";
            label49.Text = "음식금액";
            label48.Text = "배달비";
            label47.Text = "카드금액";
            textBox14.Visible = true;
            textBox15.Visible = true;
            textBox10.Visible = true;
            textBox14.Text = "0";
            textBox15.Text = "0";
            textBox10.Text = "0";
            textBox13.Text = "0";
            DBCONN dao = new DBCONN();
            dao.Open();
            try
            {
                string sql = " select [dbo].[FN_CONDTE](a.F_ORDER_DTE) as s_order_dte, count(*) as s_cnt, sum(isnull(a.F_FOOD_AMT,0)) as s_food_amt ";
                sql += " ,sum(isnull(a.F_ORDER_TOTFEE,0)) as s_totfee, sum(isnull(a.pay8023,0)) as s_card_amt ";
                sql += " from N_ORDER a with(nolock) ";
                // Unlike the two views above, this query passes the store and the date range as
                // SqlParameters rather than building them into the text. Status '18' rows are left
                // out.
                sql += " where a.F_CUSTOMER_SEQ = @seq and a.F_ORDER_DTE between @dtes and @dtee and a.F_STATUS <> '18' ";
                sql += " group by a.F_ORDER_DTE order by a.F_ORDER_DTE ";
                DataSet ds = dao.GetDataSet(sql, new SqlParameter("@seq", v_SEQ), new SqlParameter("@dtes", T_REGDTEKB.Value.ToString("yyyyMMdd")), new SqlParameter("@dtee", T_REGDTEKB1.Value.ToString("yyyyMMdd")));

                this.dataGridView14.DataSource = ds.Tables[0];
                double sum_cnt = 0;
                double sum_food = 0;
                double sum_fee = 0;
                double sum_card = 0;
                // The totals are read straight from the DataTable rather than the grid. Summing
                // s_cnt gives the total number of orders, so days with 3 and 5 orders give 8.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    sum_cnt += Convert.ToDouble(ds.Tables[0].Rows[i]["s_cnt"].ToString());
                    sum_food += Convert.ToDouble(ds.Tables[0].Rows[i]["s_food_amt"].ToString());
                    sum_fee += Convert.ToDouble(ds.Tables[0].Rows[i]["s_totfee"].ToString());
                    sum_card += Convert.ToDouble(ds.Tables[0].Rows[i]["s_card_amt"].ToString());
                }
                if (ds.Tables[0].Rows.Count > 0)
                {
                    textBox14.Text = string.Format("{0:#,###}", sum_cnt);
                    textBox15.Text = string.Format("{0:#,###}", sum_food);
                    textBox10.Text = string.Format("{0:#,###}", sum_fee);
                    textBox13.Text = string.Format("{0:#,###}", sum_card);
                }
            }
            finally
            {
                dao.Close();
            }
        }

        /// <summary>
        /// Settlement view 4: the store's withdrawals in the period (N_ALLOWANCE rows below zero,
        /// the other side of amtinq2's deposits), with their count and sum.
        /// </summary>
        private void amtinq4()
        {
            label50.Text = "건수";
            label49.Text = "출금액";
            // This view has only two totals. The last two captions are blanked, textBox10 is
            // hidden and textBox13 is emptied. The next view to run shows textBox10 again.
            label48.Text = "";
            label47.Text = "";
            textBox14.Visible = true;
            textBox15.Visible = true;
            textBox10.Visible = false;
            textBox14.Text = "0";
            textBox15.Text = "0";
            textBox10.Text = "0";
            textBox13.Text = "";
            DBCONN dao = new DBCONN();
            dao.Open();
            try
            {
                // f_amt*-1 turns the negative withdrawal amounts into positive ones, so an f_amt
                // of -2500 is listed as 2500.
                string sql = " select [dbo].[FN_CONDTE](a.f_regdte) as o_regdte, a.f_amt*-1 as o_amt, a.f_bigo as o_bigo, a.f_reg_dte as o_reg_dte ";
                sql += " from N_ALLOWANCE a with(nolock) ";
                sql += " where a.f_regdte between @dtes and @dtee and a.f_seq = @seq and a.F_GBN = '2' and a.f_amt < 0 ";
                sql += " order by a.f_reg_dte ";
                DataSet ds = dao.GetDataSet(sql, new SqlParameter("@seq", v_SEQ), new SqlParameter("@dtes", T_REGDTEKB.Value.ToString("yyyyMMdd")), new SqlParameter("@dtee", T_REGDTEKB1.Value.ToString("yyyyMMdd")));

                this.dataGridView15.DataSource = ds.Tables[0];
                double sum_amt = 0;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    sum_amt += Convert.ToDouble(ds.Tables[0].Rows[i]["o_amt"].ToString());
                }
                // These two boxes are set even when no rows come back. The count is shown
                // unformatted, and "#,##0" keeps a zero sum visible as "0", unlike the other
                // views' "#,###".
                textBox14.Text = ds.Tables[0].Rows.Count.ToString();
                textBox15.Text = string.Format("{0:#,##0}", sum_amt);
            }
            finally
            {
                dao.Close();
            }
        }

        /// <summary>
        /// Returns the last day of the given month, or -1 when the year is below 1 or the month is
        /// outside 1 to 12. It works by taking the first of the month, adding one month and
        /// stepping back a day. For month 2 of a leap year, March 1st minus a day gives 29. For
        /// month 12, January 1st of the next year minus a day gives 31.
        /// </summary>
        public static int GetLastDayOfMonth(int nYear, int nMonth)
        {
            int nDay = -1;

            try
            {
                if (nYear >= 1 && (1 <= nMonth & nMonth <= 12))
                {
                    // The DateTime calls throw once the year goes past 9999, either in the
                    // constructor or, for month 12 of year 9999, in AddMonths. The empty catch
                    // turns these cases into the -1 result.
                    DateTime currentDT = new DateTime(nYear, nMonth, 1);
                    currentDT = currentDT.AddMonths(1);
                    currentDT = currentDT.AddDays(-1);

                    nDay = currentDT.Day;
                }
            }
            catch (Exception)
            {
            }

            return nDay;
        }
    }
}
