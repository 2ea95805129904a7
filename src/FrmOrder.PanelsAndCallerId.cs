/*
 * Adds KISA messaging and balance transfers, N_CUSTKONGI notes and CID capture to the order form,
 * writing to the database through DBCONN with SQL built by string concatenation. Choosing a
 * dataGridView1 row through button8 or button11 stores its F_KISA_SEQ in vv_KISA_SEQ, and the send
 * and transfer buttons then use that key. CID data comes in on ports opened by OpenComm. The
 * DataReceived handlers run on the port thread and append to cidBuffer, then SetText or SetText1
 * log the number on the UI thread and call cid_select to reload dataGridView7. Port settings are
 * kept under HKCU\ResCust and in printset.ini.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.Security.Authentication;
using System.Net.Security;
using System.Web.Script.Serialization;
using System.Threading;
using System.ServiceProcess;
using System.Data;
using System.Management;
using System.Security.Permissions;

namespace CUSTPOS
{
    public partial class FrmOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Status text of the row last clicked in dataGridView1, written by
        /// dataGridView1_CellClick; an empty value there stops that handler before any panel or
        /// radio button changes.
        /// </summary>
        string vF_STATUSNM = "";
        /// <summary>
        /// Opens the text panel (panel42) for the current dataGridView1 row. vv_KISA_SEQ is
        /// overwritten before the empty-phone check, so even when the handler returns early, the
        /// key used by button114_Click and button117_Click has already changed.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            // With no rows, CurrentRow is null and the cell reads below would throw.
            if (dataGridView1.RowCount < 1)
            {
                return;
            }
            string seq = dataGridView1.CurrentRow.Cells["f_kisa_hpno"].Value.ToString();
            string F_KISA_NM = dataGridView1.CurrentRow.Cells["F_KISA_NM"].Value.ToString();
            vv_KISA_SEQ = dataGridView1.CurrentRow.Cells["F_KISA_SEQ"].Value.ToString();

            if (seq == "") { return; }

            textBox17.Text = "";
            panel42.Visible = true;
            panel42.BringToFront();
            // T_KISA_AMT is shared with panel17; resetting it to 0 means a transfer attempted
            // without a new entry fails the amount check.
            T_KISA_AMT.Text = "0";
            // label53 keeps "name:phone", and button117_Click reuses this text in the memo of the
            // customer-side ledger row.
            label53.Text = F_KISA_NM + ":" + seq;
            textBox17.Focus();
        }

        private void button113_Click(object sender, EventArgs e)
        {
            panel42.Visible = false;
        }

        /// <summary>
        /// Stores the entered text as one N_KISASTORE_KONGI row for the key picked in
        /// button8_Click, tagged with the branch code, the current customer key FrmMain.v_SEQ,
        /// f_gbn 'S' and f_yn 'N'. Empty text is refused before any connection is opened.
        /// </summary>
        private void button114_Click(object sender, EventArgs e)
        {
            if (textBox17.Text == "")
            {
                MessageBox.Show("전송내용을 입력하세요");
                textBox17.Focus();
                return;
            }
            DBCONN db = new DBCONN();
            db.Open();
            string sql = "";

            sql = " insert into N_KISASTORE_KONGI  (f_bran_cd,f_kisa_seq,f_content,f_gbn,f_yn,f_custseq) values";
            sql = sql + "   ('" + FrmMain.v_BRAN_CD + "','" + vv_KISA_SEQ + "','" + EscapeSqlLiteral(textBox17.Text) + "','S','N','" + FrmMain.v_SEQ + "') ";

            db.ExecuteSQL(sql);

            db.Close();
            MessageBox.Show("전송되었습니다");
            panel42.Visible = false;
        }

        //기사송금
        private void button117_Click(object sender, EventArgs e)
        {
            // Moves stored credit from the current N_CUSTOMER row to the N_KISA row picked in
            // button8_Click; with nothing picked it returns without a message.
            if (vv_KISA_SEQ == "")
            {
                return;
            }
            // Thousands separators are stripped first, so "12,000" becomes "12000"; this cleaned
            // string, not the parsed double, is what goes into the SQL text below.
            string F_CUST_AMT1 = T_KISA_AMT.Text.Replace(",", "");
            if (F_CUST_AMT1 == "")
            {
                MessageBox.Show("송금액을 입력하세요");
                T_KISA_AMT.Focus();
                return;
            }
            // Rejects non-numeric text and anything below 1, such as "0" or "0.5"; together with
            // the next check the accepted range is 1 to 50000 inclusive, so 50000 passes and 50001
            // is refused.
            if (!double.TryParse(F_CUST_AMT1, out double amt) || amt < 1)
            {
                MessageBox.Show("송금액을 입력하세요");
                T_KISA_AMT.Focus();
                return;
            }
            if (Convert.ToDouble(F_CUST_AMT1) > 50000)
            {
                MessageBox.Show("송금액을 50000원 이하로 입력하세요");
                T_KISA_AMT.Focus();
                return;
            }
            //적립을 초과하는지 확인
            DBCONN dbc = new DBCONN();
            // The balance is read fresh from N_CUSTOMER, with null read as 0, instead of relying
            // on the value already cached in FrmMain.v_cust_amt.
            dbc.Open();

            string sqlc = "";
            sqlc = " select isnull(F_CUST_AMT1,0) as f_cust_amt   ";
            sqlc += " from N_CUSTOMER with(nolock)";
            sqlc = sqlc + " where f_seq = '" + FrmMain.v_SEQ + "' ";

            DataSet MyDatac = dbc.GetDataSet(sqlc);

            // If no customer row comes back, FrmMain.v_cust_amt keeps whatever value it already
            // held, and that value is what the comparison below uses.
            if (MyDatac.Tables[0].Rows.Count > 0)
            {
                FrmMain.v_cust_amt = MyDatac.Tables[0].Rows[0]["f_cust_amt"].ToString();

            }

            // Example: a balance of 10000 with an amount of 12000 is refused here, while a balance
            // of 12000 with 12000 passes, because only a strictly smaller balance blocks. This
            // exit closes the connection; the earlier exits never opened one.
            if (Convert.ToDouble(FrmMain.v_cust_amt) < Convert.ToDouble(F_CUST_AMT1))
            {
                MessageBox.Show("적립금이 송금액보다 작아서 송금할수없습니다");
                T_KISA_AMT.Focus();
                dbc.Close();
                return;
            }
            string sql = "";
            string F_BIGO = FrmMain.v_CUST_COMPNM + " 상점에서 기사송금";
            string F_BIGO1 = label53.Text + " 기사송금";

            // A single ExecuteSQL call sends a batch of four statements. It inserts a type '1'
            // N_ALLOWANCE row for the KISA key, raises N_KISA.F_KISA_AMT, inserts a type '2'
            // N_ALLOWANCE row for the customer, and lowers N_CUSTOMER.F_CUST_AMT1.
            sql = " insert into N_ALLOWANCE (F_GBN,F_SEQ,F_AMT,F_BIGO,F_REGDTE,F_RECVSEQ,F_RECVNM,f_delvgbn,F_VAT,F_FEE,F_SAMT,F_TAX,F_TAX1,F_CURAMT) values";
            sql = sql + " ('1','" + vv_KISA_SEQ + "','" + F_CUST_AMT1 + "','" + EscapeSqlLiteral(F_BIGO) + "',convert(varchar,getdate(),112),'','" + EscapeSqlLiteral(FrmMain.v_CUST_COMPNM) + "','','0','0','" + F_CUST_AMT1 + "','0','0','" + F_CUST_AMT1 + "')";
            // The amount is quoted here, so SQL Server converts the string for the addition; with
            // 12000 the stored F_KISA_AMT grows by 12000.
            sql = sql + " update N_KISA set F_KISA_AMT = isnull(F_KISA_AMT,0) + '" + F_CUST_AMT1 + "'";
            sql = sql + " where F_SEQ = '" + vv_KISA_SEQ + "'";

            sql += " insert into N_ALLOWANCE (F_GBN,F_SEQ,F_AMT,F_BIGO,F_REGDTE,f_delvgbn,F_VAT,F_FEE,F_SAMT,F_CURAMT,F_RECVSEQ,F_RECVNM) values";
            // Here the amount is unquoted and multiplied by -1 in SQL, so 12000 is stored as
            // -12000 in F_AMT while F_SAMT and F_CURAMT hold the positive 12000; f_delvgbn is 'Y'
            // on this row only.
            sql = sql + " ('2','" + FrmMain.v_SEQ + "'," + F_CUST_AMT1 + "*-1,'" + EscapeSqlLiteral(F_BIGO1) + "',convert(varchar,getdate(),112),'Y','0','0','" + F_CUST_AMT1 + "','" + F_CUST_AMT1 + "','','" + EscapeSqlLiteral(FrmMain.v_CUST_COMPNM) + "')";
            // Subtracts the same amount the balance check allowed, so a balance of 12000 drops to
            // 0 after a 12000 transfer.
            sql = sql + " update N_CUSTOMER set F_CUST_AMT1 = isnull(F_CUST_AMT1,0) - '" + F_CUST_AMT1 + "'";
            sql = sql + " where F_SEQ = '" + FrmMain.v_SEQ + "'";

            dbc.ExecuteSQL(sql);

            dbc.Close();
            MessageBox.Show("송금되었습니다");
        }

        private void button9_Click(object sender, EventArgs e)
        {
            panel16.Visible = true;
            panel16.BringToFront();
            dataviewcust();
        }

        /// <summary>
        /// Loads the ten highest-f_seq N_CUSTKONGI rows for the current customer into
        /// dataGridView16 as a new DataTable, replacing the previous binding. Rows added later by
        /// button110_Click appear only after this runs again.
        /// </summary>
        private void dataviewcust()
        {
            DBCONN db = new DBCONN();
            db.Open();
            string sql = "Select top 10 a.f_seq as bunho11";
            sql += " ,a.f_regdte as a_DTE1";
            sql += " ,a.f_bigo as F_BIGO11 ";
            sql += " from dbo.N_CUSTKONGI a with(nolock) ";
            sql = sql + " where a.f_custseq = '" + FrmMain.v_SEQ + "' ";
            sql += " order by a.f_seq desc ";

            DataSet MyData = db.GetDataSet(sql);
            dataGridView16.DataSource = MyData.Tables[0];
            db.Close();

            dataGridView16.Focus();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            panel16.Visible = false;
        }

        /// <summary>
        /// After OK in the confirm box, this stores t_custbigo as a new N_CUSTKONGI row with an
        /// empty f_gbn and the branch code; Cancel does nothing. The text box is not cleared here
        /// and dataGridView16 is not reloaded.
        /// </summary>
        private void button110_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == MessageBox.Show("회사에 메세지를 보내시겠습니까", "알림", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
            {
                string sql = "";

                DBCONN db = new DBCONN();
                db.Open();

                sql = " insert into N_CUSTKONGI (f_custseq,f_bigo,f_gbn,f_bran_cd) values";
                sql = sql + " ('" + FrmMain.v_SEQ + "','" + EscapeSqlLiteral(t_custbigo.Text) + "','','" + FrmMain.v_BRAN_CD + "')";

                if (sql != "")
                {
                    db.ExecuteSQL(sql);
                }
                db.Close();
            }
        }

        private void button112_Click(object sender, EventArgs e)
        {
            t_custbigo.Text = "";
        }

        private void button16_Click(object sender, EventArgs e)
        {
            panel17.Visible = false;
        }

        /// <summary>
        /// Works like button8_Click but opens the transfer panel (panel17). label4 gets only the
        /// name, and both label4 and vv_KISA_SEQ are set before the empty-phone return.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount < 1)
            {
                return;
            }
            string seq = dataGridView1.CurrentRow.Cells["f_kisa_hpno"].Value.ToString();
            string F_KISA_NM = dataGridView1.CurrentRow.Cells["F_KISA_NM"].Value.ToString();
            vv_KISA_SEQ = dataGridView1.CurrentRow.Cells["F_KISA_SEQ"].Value.ToString();
            label4.Text = F_KISA_NM;
            if (seq == "") { return; }
            panel17.Visible = true;
            panel17.BringToFront();
            T_KISA_AMT.Text = "0";
        }

        /// <summary>
        /// Uses the same validation, balance check and four-statement batch as button117_Click. The
        /// differences are that the customer-side memo is built from label4, which holds the name
        /// only, and that panel17 is hidden after a successful transfer.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if (vv_KISA_SEQ == "")
            {
                return;
            }
            string F_CUST_AMT1 = T_KISA_AMT.Text.Replace(",", "");
            if (F_CUST_AMT1 == "")
            {
                MessageBox.Show("송금액을 입력하세요");
                T_KISA_AMT.Focus();
                return;
            }
            if(!double.TryParse(F_CUST_AMT1, out double amt) || amt < 1)
            {
                MessageBox.Show("송금액을 입력하세요");
                T_KISA_AMT.Focus();
                return;
            }
            if (Convert.ToDouble(F_CUST_AMT1) > 50000)
            {
                MessageBox.Show("송금액을 50000원 이하로 입력하세요");
                T_KISA_AMT.Focus();
                return;
            }
            //적립을 초과하는지 확인
            DBCONN dbc = new DBCONN();
            dbc.Open();

            string sqlc = "";
            sqlc = " select isnull(F_CUST_AMT1,0) as f_cust_amt   ";
            sqlc += " from N_CUSTOMER with(nolock)";
            sqlc = sqlc + " where f_seq = '" + FrmMain.v_SEQ + "' ";

            DataSet MyDatac = dbc.GetDataSet(sqlc);

            if (MyDatac.Tables[0].Rows.Count > 0)
            {
                FrmMain.v_cust_amt = MyDatac.Tables[0].Rows[0]["f_cust_amt"].ToString();

            }

            if (Convert.ToDouble(FrmMain.v_cust_amt) < Convert.ToDouble(F_CUST_AMT1))
            {
                MessageBox.Show("적립금이 송금액보다 작아서 송금할수없습니다");
                T_KISA_AMT.Focus();
                dbc.Close();
                return;
            }
            string sql = "";
            string F_BIGO = FrmMain.v_CUST_COMPNM + " 상점에서 기사송금";
            string F_BIGO1 = label4.Text + " 기사송금";

            sql = " insert into N_ALLOWANCE (F_GBN,F_SEQ,F_AMT,F_BIGO,F_REGDTE,F_RECVSEQ,F_RECVNM,f_delvgbn,F_VAT,F_FEE,F_SAMT,F_TAX,F_TAX1,F_CURAMT) values";
            sql = sql + " ('1','" + vv_KISA_SEQ + "','" + F_CUST_AMT1 + "','" + EscapeSqlLiteral(F_BIGO) + "',convert(varchar,getdate(),112),'','" + EscapeSqlLiteral(FrmMain.v_CUST_COMPNM) + "','','0','0','" + F_CUST_AMT1 + "','0','0','" + F_CUST_AMT1 + "')";
            sql = sql + " update N_KISA set F_KISA_AMT = isnull(F_KISA_AMT,0) + '" + F_CUST_AMT1 + "'";
            sql = sql + " where F_SEQ = '" + vv_KISA_SEQ + "'";

            sql += " insert into N_ALLOWANCE (F_GBN,F_SEQ,F_AMT,F_BIGO,F_REGDTE,f_delvgbn,F_VAT,F_FEE,F_SAMT,F_CURAMT,F_RECVSEQ,F_RECVNM) values";
            sql = sql + " ('2','" + FrmMain.v_SEQ + "'," + F_CUST_AMT1 + "*-1,'" + EscapeSqlLiteral(F_BIGO1) + "',convert(varchar,getdate(),112),'Y','0','0','" + F_CUST_AMT1 + "','" + F_CUST_AMT1 + "','','" + EscapeSqlLiteral(FrmMain.v_CUST_COMPNM) + "')";
            sql = sql + " update N_CUSTOMER set F_CUST_AMT1 = isnull(F_CUST_AMT1,0) - '" + F_CUST_AMT1 + "'";
            sql = sql + " where F_SEQ = '" + FrmMain.v_SEQ + "'";

            dbc.ExecuteSQL(sql);

            dbc.Close();
            MessageBox.Show("송금되었습니다");
            panel17.Visible = false;
        }

        private void button13_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Masking off Shift and Control makes Space, Shift+Space and Ctrl+Space all stringify as
        /// "Space", but Alt+Space becomes "Space, Alt" and does not match. Outside a text box the
        /// key triggers button5_Click and is still passed to the base handler, so the focused
        /// control also gets it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData & ~(Keys.Shift | Keys.Control)).ToString() == "Space" && !(ActiveControl is TextBoxBase))
            {
                button5_Click(null, null);
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The caption serves as the toggle state, with "CID닫기" meaning the grid is showing. The
        /// choice is saved as CID=Y or N under HKCU\ResCust, and hiding dataGridView7 also makes
        /// cid_refresh skip its query.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (button10.Text == "CID닫기")
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey("ResCust");
                key.SetValue("CID", "N");

                dataGridView7.Visible = false;
                button10.Text = "CID보기";
            }
            else
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey("ResCust");
                key.SetValue("CID", "Y");

                dataGridView7.Visible = true;
                button10.Text = "CID닫기";
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            MessageBox.Show("준비중입니다");
        }

        private void button18_Click(object sender, EventArgs e)
        {
            panel18.Visible = true;
        }

        private void button17_Click(object sender, EventArgs e)
        {
            panel18.Visible = false;
        }

        private void button27_Click(object sender, EventArgs e)
        {
            OpenComm();
        }

        /// <summary>
        /// Opens CID ports according to getReg values. CIDGBN picks sp1 or sp2, which both take the
        /// port name from CIDID and the baud rate from CIDPWD, and CIDGBNa separately picks sp4
        /// from CIDIDa and CIDPWDa. A port that is already open keeps its old settings, so newly
        /// saved names only take effect after that port is closed.
        /// </summary>
        public void OpenComm()
        {
            if (getReg("CIDGBN") == "콜스타")
            {
                frameLength = 22;
                try
                {
                    if (!sp1.IsOpen)
                    {
                        sp1.PortName = getReg("CIDID");
                        // A non-numeric or out-of-range CIDPWD throws here or in Open; the catch
                        // only shows the message, so the later blocks still run.
                        sp1.BaudRate = Convert.ToInt32(getReg("CIDPWD"));
                        sp1.RtsEnable = true;
                        sp1.Open();
                    }
                }
                catch (Exception eex)
                {
                    MessageBox.Show(eex.Message);
                }
            }
            
            // This block is evaluated whatever the first one did, so sp1 and sp4 can both end up
            // open. frameLength is shared, and the last matching block sets it: with CIDGBNa '콜스타'
            // and CIDGBN '부르미' it ends at 10.
            if (getReg("CIDGBNa") == "콜스타")
            {
                frameLength = 22;
                try
                {
                    if (!sp4.IsOpen)
                    {
                        sp4.PortName = getReg("CIDIDa");
                        sp4.BaudRate = Convert.ToInt32(getReg("CIDPWDa"));
                        sp4.RtsEnable = true;
                        sp4.Open();
                    }
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }

           
            // CIDGBN cannot equal both texts, so at most one of sp1 and sp2 is opened per call.
            if (getReg("CIDGBN") == "부르미")
            {
                frameLength = 10;
                try
                {
                    if (!sp2.IsOpen)
                    {
                        sp2.PortName = getReg("CIDID");
                        sp2.BaudRate = Convert.ToInt32(getReg("CIDPWD"));
                        sp2.RtsEnable = true;
                        sp2.Open();
                    }
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message);
                }
            }
            
        }

        private void button26_Click(object sender, EventArgs e)
        {
            // Saves the CID device type, port and baud rate plus the six p_ serial fields under
            // HKCU\ResCust, reopening or creating the key before each write. It then writes the p_
            // fields to printset.ini as well.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("ResCust");
            key.SetValue("CIDGBN", comboBox1.Text);
            key = Registry.CurrentUser.CreateSubKey("ResCust");
            key.SetValue("CIDID", c_port.Text);
            key = Registry.CurrentUser.CreateSubKey("ResCust");
            key.SetValue("CIDPWD", c_bit.Text);
            key = Registry.CurrentUser.CreateSubKey("ResCust");
            key.SetValue("p_port", p_port.Text);
            key = Registry.CurrentUser.CreateSubKey("ResCust");
            key.SetValue("p_rate", p_rate.Text);
            key = Registry.CurrentUser.CreateSubKey("ResCust");
            key.SetValue("p_billength", p_billength.Text);
            key = Registry.CurrentUser.CreateSubKey("ResCust");
            key.SetValue("p_parity", p_parity.Text);
            key = Registry.CurrentUser.CreateSubKey("ResCust");
            key.SetValue("p_stopbit", p_stopbit.Text);
            key = Registry.CurrentUser.CreateSubKey("ResCust");
            key.SetValue("p_handshake", p_handshake.Text);
            key.Close();

            make_setupfile1();
        }

        /// <summary>
        /// Rewrites printset.ini in the application base directory with one value per line, in the
        /// fixed order port, baud rate, length, parity, stop bit and handshake. Anything that reads
        /// the file by line position depends on that order.
        /// </summary>
        private void make_setupfile1()
        {
            System.IO.FileStream fs = null;
            System.IO.StreamWriter file = null;
            string v_dir2 = AppDomain.CurrentDomain.BaseDirectory;
            v_dir2 = v_dir2 + "printset.ini";
            // FileMode.OpenOrCreate does not truncate, so without this delete a shorter new
            // content would leave trailing bytes of the old file. File.Delete does nothing for a
            // missing file, but it runs outside the try, so its other IO errors reach the caller.
            System.IO.File.Delete(v_dir2);

            try
            {
                
                fs = new System.IO.FileStream(v_dir2, FileMode.OpenOrCreate, FileAccess.Write);
                // On .NET Framework, Encoding.Default is the machine's ANSI code page, so
                // non-ASCII field text is written in that code page.
                file = new System.IO.StreamWriter(fs, System.Text.Encoding.Default);
                file.WriteLine(p_port.Text);  //PORT 
                file.WriteLine(p_rate.Text);  //BAUDRATE
                file.WriteLine(p_billength.Text);  //LENGTH 
                file.WriteLine(p_parity.Text);  //PARITY
                file.WriteLine(p_stopbit.Text);  //STOPBIT
                file.WriteLine(p_handshake.Text);
            }
            catch (System.IO.IOException msg)
            {
                System.Windows.Forms.MessageBox.Show(msg.Message);
            }
            finally
            {
                // Closing the writer first flushes its buffered lines into fs; closing fs
                // afterwards then has nothing left to write.
                if (file != null)
                    file.Close();
                if (fs != null)
                    fs.Close();
            }
        }

        //CID
        private void sp1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            #region 기존 소스
            // Runs on the serial port's worker thread. Nothing is read until at least 22 bytes are
            // waiting, the same figure OpenComm gives frameLength for '콜스타'; smaller arrivals stay
            // in the port's input buffer for a later event.
            try
            {
                int inByte = sp1.BytesToRead;

                if (inByte >= 22)
                {
                    byte[] buf = new byte[inByte];
                    try
                    {
                        sp1.Read(buf, 0, inByte);
                        // All waiting bytes are read, passed through watUTF8.AddBytes and appended
                        // to cidBuffer, so one read can hold more than one frame; SetText then
                        // parses and clears the buffer.
                        cidBuffer = cidBuffer + watUTF8.AddBytes(buf.ToList());
                        SetText(cidBuffer);
                        inByte = 0;
                    }
                    catch (Exception ex)
                    { MessageBox.Show(ex.Message); }
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            #endregion 
        }


        /// <summary>
        /// Follows the pattern of sp1_DataReceived for sp2, but waits for 12 bytes and hands
        /// cidBuffer to SetText1.
        /// </summary>
        private void sp2_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            #region 기존 소스
            try
            {
                int inByte = sp2.BytesToRead;

                if (inByte >= 12)
                {
                    byte[] buf = new byte[inByte];
                    try
                    {
                        sp2.Read(buf, 0, inByte);
                        cidBuffer = cidBuffer + watUTF8.AddBytes(buf.ToList());
                        SetText1(cidBuffer);
                        inByte = 0;
                    }
                    catch (Exception ex)
                    { MessageBox.Show(ex.Message); }
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            #endregion 
        }

        private void sp3_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// When called from the port thread, Invoke re-enters this method on the UI thread and
        /// blocks the port thread until it finishes. An exception thrown there comes back through
        /// Invoke to the caller's catch.
        /// </summary>
        public void SetText(string value)
        {
            string cid = "";

            if (this.InvokeRequired)
            {
                this.Invoke(new SetTextDelegate(this.SetText), new object[] { value });
                
            }
            else
            {
                //콜스타 - 발신자없음 or 전화불가전화거절 무시.
                if (cidBuffer.Substring(2, 1).Trim() == "s" || cidBuffer.Substring(2, 1).Trim() == "S" || cidBuffer.Substring(2, 1).Trim() == "e" || cidBuffer.Substring(2, 1).Trim() == "E")
                {
                    // A third character of s, S, e or E drops the frame without logging it.
                    // sp1_DataReceived passes cidBuffer itself as value, so both names hold the
                    // same text here. A buffer shorter than 3 characters makes the Substring check
                    // throw.
                    cidBuffer = "";
                    
                }
                else
                {
                    //콜스타
                    cid = cidBuffer.Substring(3, value.Length - 5).Trim(); //CID01234,0XXXXXXXXXXX
                    // The Substring above starts at index 3 with length value.Length - 5, cutting
                    // off the first three and the last two characters: a 22-character frame yields
                    // 17 characters before trimming. A value shorter than 5 characters makes it
                    // throw.
                    if (cid.Length == 0)
                    {
                        cidBuffer = "";
                        return;
                    }

                    
                    //CID 테이블에 Insert 하기
                    if (cid != "")
                    {
                        // The number is recorded through pr_callcid_insert with the branch and
                        // customer keys. The 100 ms sleep runs on the UI thread before cid_select
                        // reads the list back, so the form pauses briefly on every number.
                        DBCONN db = new DBCONN();
                        db.Open();

                        string sql = "  exec [dbo].[pr_callcid_insert] '" + EscapeSqlLiteral(cid.Trim()) + "', '" + FrmMain.v_BRAN_CD + "', '" + FrmMain.v_SEQ + "'";
                        db.ExecuteSQL(sql);

                        db.Close();
                        Thread.Sleep(100);

                        txtUse1.AppendText(cid.Trim() + "\n");

                        cid_select();
                    }
                    // The whole buffer is cleared after one number, so any further characters from
                    // the same read are discarded.
                    cidBuffer = "";
                    return;
                }
                return;
            }
        }
    
        /// <summary>
        /// UI-thread parser for sp2 data. It trims value and drops its first character; an empty or
        /// whitespace-only value makes Substring(1) throw.
        /// </summary>
        public void SetText1(string value)
        {
            string cid = "";

            if (this.InvokeRequired)
            {
                this.Invoke(new SetTextDelegate(this.SetText1), new object[] { value });
            }
            else
            {
                //부르미
                cid = value.Trim().Substring(1);
                
                if (cid.Length == 0)
                {
                    return;
                }
                //CID 테이블에 Insert 하기
                if (cid != "")
                {
                    DBCONN db = new DBCONN();
                    db.Open();

                    try
                    {
                        string sql;

                        int outText;
                        // Int32.TryParse accepts only digit strings within int range, so "0123"
                        // passes and is stored as text with its leading zero, while a digit string
                        // above 2147483647 fails and goes to the decoding branch.
                        bool isNumber = Int32.TryParse(cid.Trim(), out outText);

                        if (isNumber)
                        {
                            sql = "  exec [dbo].[pr_callcid_insert] '" + EscapeSqlLiteral(cid.Trim()) + "', '" + FrmMain.v_BRAN_CD + "', '" + FrmMain.v_SEQ + "'";
                            db.ExecuteSQL(sql);

                            db.Close();
                            Thread.Sleep(100);

                            txtUse1.AppendText(cid.Trim() + "\n");

                            cid_select();
                        }
                        else
                        {
                            // This branch removes 'F', turns each character into its hex code and
                            // keeps only the second hex digit, so ':' (0x3A) gives "A" and '1'
                            // (0x31) gives "1"; any 'F' digits produced are then removed. A
                            // character below 0x10 has a one-digit code, so Substring(1, 1) throws
                            // ArgumentOutOfRangeException, which the FormatException catch does
                            // not handle.
                            string s1 = cid.Trim().Replace("F", "");
                            string ss = "";
                            char[] charValues = s1.ToCharArray();

                            foreach (char cs in charValues)
                            {
                                int i = System.Convert.ToInt32(cs);

                                ss = ss + string.Format("{0:X}", i).Substring(1, 1);
                            }

                            cid = ss.Replace("F", "");

                            sql = "  exec [dbo].[pr_callcid_insert] '" + EscapeSqlLiteral(cid.Trim()) + "', '" + FrmMain.v_BRAN_CD + "', '" + FrmMain.v_SEQ + "'";
                            db.ExecuteSQL(sql);
                            db.Close();
                            Thread.Sleep(100);

                            txtUse1.AppendText(cid.Trim() + "\n");

                            cid_select();

                        }
                        
                        
                    }
                    catch (FormatException e) { }
                    finally { db.Close(); }
                    
                }
                // The finally closes the connection on every path, including after each branch's
                // own Close. An empty cid returns early and an uncaught exception propagates, and
                // both skip this reset, leaving old text in cidBuffer for the next read.
                cidBuffer = "";
                return;
            }
        }

        //cid CallID
        private void cid_select()
        {
            #region SEQ
            // Rebuilds dataGridView7 from pr_restcid_select for this branch and customer, copying
            // 14 named columns row by row. Each name must exist both as a grid column and as a
            // result column, or the indexer throws.
            dataGridView7.Rows.Clear();

            DBCONN db = new DBCONN();
            db.Open();

            string sql = "";
            sql = " exec [dbo].[pr_restcid_select] '" + FrmMain.v_BRAN_CD + "','" + FrmMain.v_SEQ + "' ";

            DataSet MyData = db.GetDataSet(sql);
            int rowIdx = 0;

            if (MyData.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < MyData.Tables[0].Rows.Count; i++)
                {
                    rowIdx = dataGridView7.Rows.Add();
                    dataGridView7.Rows[rowIdx].Cells["subun"].Value = MyData.Tables[0].Rows[i]["subun"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_seq"].Value = MyData.Tables[0].Rows[i]["c_seq"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["F_gbn"].Value = MyData.Tables[0].Rows[i]["F_gbn"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_cust_addrdong"].Value = MyData.Tables[0].Rows[i]["c_cust_addrdong"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["f_dte"].Value = MyData.Tables[0].Rows[i]["f_dte"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["C_HPNO"].Value = MyData.Tables[0].Rows[i]["C_HPNO"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_cust_compnm"].Value = MyData.Tables[0].Rows[i]["c_cust_compnm"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_cust_addrdongnm"].Value = MyData.Tables[0].Rows[i]["c_cust_addrdongnm"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_addr"].Value = MyData.Tables[0].Rows[i]["c_addr"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["C_CUST_BLD"].Value = MyData.Tables[0].Rows[i]["C_CUST_BLD"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["C_BUNGI"].Value = MyData.Tables[0].Rows[i]["C_BUNGI"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["C_CUST_DONGHO"].Value = MyData.Tables[0].Rows[i]["C_CUST_DONGHO"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["F_SIGUN1"].Value = MyData.Tables[0].Rows[i]["F_SIGUN1"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["f_oldnewgbn"].Value = MyData.Tables[0].Rows[i]["f_oldnewgbn"].ToString();
                    // With checkBox9 ticked, the first row alone opens an FrmOrderD owned by this
                    // form at x = Common.order_global.P_ORDERPOP_POS, y = 10, and passes it the
                    // row's C_HPNO, c_seq and F_gbn. p_chkvoice is "1" when chkvoice is ticked and
                    // empty otherwise. Each call that returns rows creates a new FrmOrderD
                    // instance.
                    if (i == 0  && checkBox9.Checked)
                    {
                        FrmOrderD frm = new FrmOrderD();
                        FormIsExist_Order(frm.GetType());
                        frm.Location = new Point(Common.order_global.P_ORDERPOP_POS, 10);
                        frm.p_seq = "";
                        if (chkvoice.Checked)
                        {
                            frm.p_chkvoice = "1";
                        }
                        else
                        {
                            frm.p_chkvoice = "";
                        }
                        frm.p_cidhpno = MyData.Tables[0].Rows[i]["C_HPNO"].ToString();
                        frm.p_c_seq = MyData.Tables[0].Rows[i]["c_seq"].ToString();
                        frm.p_gbn = MyData.Tables[0].Rows[i]["F_gbn"].ToString();

                        // CallFunc is subscribed to this instance's FormSendEvent before Show, so
                        // it is already attached when the form opens.
                        frm.FormSendEvent += new FrmOrderD.FormSendDataHandler(CallFunc);
                        if (MyData.Tables[0].Rows[i]["F_gbn"].ToString() == "신규")
                        {
                        }
                        if (MyData.Tables[0].Rows[i]["F_gbn"].ToString() == "고객")
                        {

                        }

                        frm.Show(this);
                    }

                }
            }
            db.Close();
            #endregion 
        }

        //cid CallID
        //AI CID 갱신
        private void cid_refresh()
        {
            // Reloads the grid the same way as cid_select but never opens FrmOrderD, and it does
            // nothing at all while dataGridView7 is hidden, which button10_Click controls.
            if (!dataGridView7.Visible)
                return;

            #region SEQ
            dataGridView7.Rows.Clear();

            DBCONN db = new DBCONN();
            db.Open();

            string sql = "";
            sql = " exec [dbo].[pr_restcid_select] '" + FrmMain.v_BRAN_CD + "','" + FrmMain.v_SEQ + "' ";

            DataSet MyData = db.GetDataSet(sql);
            int rowIdx = 0;

            if (MyData.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < MyData.Tables[0].Rows.Count; i++)
                {
                    rowIdx = dataGridView7.Rows.Add();
                    dataGridView7.Rows[rowIdx].Cells["subun"].Value = MyData.Tables[0].Rows[i]["subun"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_seq"].Value = MyData.Tables[0].Rows[i]["c_seq"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["F_gbn"].Value = MyData.Tables[0].Rows[i]["F_gbn"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_cust_addrdong"].Value = MyData.Tables[0].Rows[i]["c_cust_addrdong"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["f_dte"].Value = MyData.Tables[0].Rows[i]["f_dte"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["C_HPNO"].Value = MyData.Tables[0].Rows[i]["C_HPNO"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_cust_compnm"].Value = MyData.Tables[0].Rows[i]["c_cust_compnm"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_cust_addrdongnm"].Value = MyData.Tables[0].Rows[i]["c_cust_addrdongnm"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["c_addr"].Value = MyData.Tables[0].Rows[i]["c_addr"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["C_CUST_BLD"].Value = MyData.Tables[0].Rows[i]["C_CUST_BLD"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["C_BUNGI"].Value = MyData.Tables[0].Rows[i]["C_BUNGI"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["C_CUST_DONGHO"].Value = MyData.Tables[0].Rows[i]["C_CUST_DONGHO"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["F_SIGUN1"].Value = MyData.Tables[0].Rows[i]["F_SIGUN1"].ToString();
                    dataGridView7.Rows[rowIdx].Cells["f_oldnewgbn"].Value = MyData.Tables[0].Rows[i]["f_oldnewgbn"].ToString();
                }
            }
            db.Close();
            #endregion 
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.RowCount < 1)
            {
                return;
            }
            try
            {
                // current_row and current_col are stored before any check. A null cell value or a
                // missing column throws, and the empty catch ignores it, so the click then has no
                // further effect.
                current_row = dataGridView1.CurrentCell.RowIndex;
                current_col = dataGridView1.CurrentCell.ColumnIndex;

                vF_STATUSNM = dataGridView1.CurrentRow.Cells["F_STATUSNM"].Value.ToString();
                // An empty status or F_ETC4NM returns early, leaving button19, panel19 and the
                // radio buttons as they were.
                if (vF_STATUSNM == "") { return; }

                if (dataGridView1.CurrentRow.Cells["F_ETC4NM"].Value.ToString() == "") { return; }
                // Only the status '대기' shows button19 and panel19; any other non-empty status
                // hides them.
                if (vF_STATUSNM == "대기")
                {
                    button19.Visible = true;
                    panel19.Visible = true;
                }
                else
                {
                    button19.Visible = false;
                    panel19.Visible = false;
                }
                // The F_ETC4NM text '현금', '카드', '선결제' or '신용' checks R_PAY1 to R_PAY4 in that
                // order; any other text leaves the current radio selection unchanged.
                if (dataGridView1.CurrentRow.Cells["F_ETC4NM"].Value.ToString() == "현금")
                {
                    R_PAY1.Checked = true;
                }
                if (dataGridView1.CurrentRow.Cells["F_ETC4NM"].Value.ToString() == "카드")
                {
                    R_PAY2.Checked = true;
                }
                if (dataGridView1.CurrentRow.Cells["F_ETC4NM"].Value.ToString() == "선결제")
                {
                    R_PAY3.Checked = true;
                }
                if (dataGridView1.CurrentRow.Cells["F_ETC4NM"].Value.ToString() == "신용")
                {
                    R_PAY4.Checked = true;
                }
            }
            catch (Exception ex)
            { }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }


    }
}
