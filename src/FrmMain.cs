/*
 * Part of the FrmMain form. It writes the current order to print.ini and starts an external
 * printing program, draws a fixed receipt layout for a PrintDocument page, reads string values
 * from two current-user registry keys, and turns a date into a Korean weekday name. On each timer
 * tick, auto_inq reads the database server's date and HHmm time and posts them to webBrowser2 as a
 * form, together with the store sequence, opening hours and five filter check boxes. Setlat2 takes
 * a '|'-separated list of '^'-separated order records. It rings a bell for watched orders whose
 * status changed, then rebuilds dataGridView1 from the records and colours each row by status. The
 * bell check reads the old grid, so it has to run before Setlat2 clears it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Management;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Text;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Web.Script.Serialization;

namespace CUSTPOS
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Returns the named value under HKCU\Pos as a string, or "" when the key does not exist. A
        /// missing value also gives "", because Convert.ToString turns a null object into an empty
        /// string.
        /// </summary>
        string getPosReg(string regVal)
        {
            RegistryKey HKCU = Registry.CurrentUser;
            // OpenSubKey returns null instead of throwing when the key is absent, and the check
            // below relies on that. The key is opened with write access, although it is only read
            // here.
            HKCU = HKCU.OpenSubKey("Pos", true);
            if (HKCU == null)
                return "";
            else
                return Convert.ToString(HKCU.GetValue(regVal));
        }


        /// <summary>
        /// Runs the setup-file step and then starts posprint.exe from the application's base
        /// directory, using that directory as its working directory. The call does not wait for the
        /// process, so the form keeps running while the other program works.
        /// </summary>
        private void Print()
        {
            // Called before the launch, so any print.ini it writes is already on disk when the
            // external program starts.
            Load_Initvaluefile();

            System.Diagnostics.Process proc = new System.Diagnostics.Process();

            // AppDomain.BaseDirectory ends with a directory separator, so plain concatenation
            // gives a full path to the executable.
            proc.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "posprint.exe";
            proc.StartInfo.WorkingDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            // The Process object is not kept after Start, so its exit code and completion are
            // never observed here.
            proc.Start();
        }
        /// <summary>
        /// Looks for initsetup.ini in the current working directory. If the file is missing,
        /// make_setupfile writes print.ini from the order on screen. If it exists, the file is
        /// opened for reading and closed again with no lines read. That branch only reports, in a
        /// message box, an IOException raised while opening the file.
        /// </summary>
        private void Load_Initvaluefile()
        {
            FileStream aFile = null;
            StreamReader sr = null;
            // A relative name, so it is resolved against the process working directory, which need
            // not be the base directory used for posprint.exe.
            string strFile = "initsetup.ini";

            if (!System.IO.File.Exists(strFile))
            {
                make_setupfile();
            }
            else
            {
                try
                {
                    //Pass the file path and file name to the StreamReader constructor
                    aFile = new FileStream(strFile, FileMode.OpenOrCreate, FileAccess.Read);
                    // Encoding.Default is the system ANSI code page on .NET Framework, so the file
                    // is expected in the machine's local encoding.
                    sr = new StreamReader(aFile, System.Text.Encoding.Default);
                }
                catch (IOException e)
                {
                    // Only I/O errors are caught and shown. Any other exception leaves the method
                    // after the finally block has closed what was opened.
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    //close the file
                    if (sr != null)
                        sr.Close();
                    // Closing the reader already closes its stream. Closing aFile again afterwards
                    // has no effect, and it still covers the case where only the stream was
                    // created.
                    if (aFile != null)
                        aFile.Close();
                }
            }
        }

        /// <summary>
        /// Writes the current order to print.ini, one value per line, in this order: local
        /// date-time, menu names joined by '^', food amount without commas, payment label, mobile
        /// number without hyphens, address, order note, company name, and amounts joined by '^'. If
        /// no payment button is checked, the payment line is not written and every later line moves
        /// up by one. Readers of the file depend on this exact order.
        /// </summary>
        private void make_setupfile()
        {
            FileStream aFile = null;
            StreamWriter sr = null;
            string lastname = System.AppDomain.CurrentDomain.BaseDirectory + "print.ini";
            // Removes any print.ini in the base directory first; File.Delete does not throw when
            // the file is absent. The new file below is created by a relative name, so both refer
            // to the same file only when the working directory is the base directory.
            System.IO.File.Delete(lastname);

            string strFile = "print.ini";


            try
            {
                // FileMode.Create truncates an existing file, so the file holds only this order
                // afterwards.
                aFile = new FileStream(strFile, FileMode.Create, FileAccess.Write);
                sr = new StreamWriter(aFile, System.Text.Encoding.Default);

                // v_paykind takes the code "1", "3" or "7" from the checked payment button and
                // stays "" when none is checked.
                string v_paykind = "";
                string fooddtl = "";
                string foodmenu = "";
                string foodamt = "";

                // The buttons are tested in order and each match overwrites v_paykind. If more
                // than one were checked, R_PAY3 would win as the last one tested.
                if (R_PAY1.Checked == true)
                {
                    v_paykind = "1";
                }
                if (R_PAY2.Checked == true)
                {
                    v_paykind = "3";
                }
                if (R_PAY3.Checked == true)
                {
                    v_paykind = "7";
                }

                // Adds a '^' after every entry. Rows ("A", 5000) and ("B", 3000) give foodmenu
                // "A^B^" and foodamt "5000^3000^"; with no rows both stay "". A null cell value
                // makes ToString throw a NullReferenceException, which the IOException handler
                // does not catch.
                for (int i = 0; i < dataGridView13.Rows.Count; i++)
                {
                    foodmenu = foodmenu + dataGridView13.Rows[i].Cells["v_goodsnm"].Value.ToString() + "^";
                    foodamt = foodamt + dataGridView13.Rows[i].Cells["v_amt"].Value.ToString() + "^";
                }

                string amt;
                // Removes thousands separators, so "12,500" on screen is written as "12500".
                amt = T_FOOD_AMT.Text.Replace(",", "");
                // DateTime.ToString() with no format uses the current culture, so the layout of
                // this first line follows the machine's regional settings.
                sr.WriteLine(System.DateTime.Now.ToString());
                // Trim removes only whitespace, so the trailing '^' stays in the written line.
                sr.WriteLine(foodmenu.Trim());
                sr.WriteLine(amt.Trim());
                // The code is written as a Korean label for cash, card or prepayment. Only one of
                // these three checks can match, so at most one label line is written.
                if (v_paykind == "1")
                {
                    sr.WriteLine("현금");
                }
                if (v_paykind == "3")
                {
                    sr.WriteLine("카드");
                }
                if (v_paykind == "7")
                {
                    sr.WriteLine("선결제");
                }

                string addr1;
                // Joins T_ADDR, T_CUST_ADDRDONGNM, T_BUNGI and T_CUST_BLD with single spaces. Only
                // the second and fourth are trimmed, and empty parts still leave their separating
                // spaces.
                addr1 = T_ADDR.Text + " " + T_CUST_ADDRDONGNM.Text.Trim() + " " + T_BUNGI.Text + " " + T_CUST_BLD.Text.Trim();
                // Removes hyphens before trimming, so "010-1234-5678" is written as "01012345678".
                sr.WriteLine(T_CUST_HPNO.Text.Replace("-", "").Trim());
                sr.WriteLine(addr1);
                sr.WriteLine(T_ORDER_BIGO.Text.Trim());
                // v_CUST_COMPNM is a form field, not a control. It must hold a string before this
                // runs, because Trim on null throws.
                sr.WriteLine(v_CUST_COMPNM.Trim());

                // The amounts come last, after the customer lines. Each amount pairs with the menu
                // name at the same '^' position on the second line.
                sr.WriteLine(foodamt.Trim());
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                //close the file
                if (sr != null)
                    sr.Close();
                if (aFile != null)
                    aFile.Close();
            }
        }
        /// <summary>
        /// PrintPage handler that draws a fixed receipt at the left edge: a heading, a ticket line,
        /// a ticket-date line, a dashed separator, a second separator and an amount line. Tracing
        /// z, the text lands at y = 5, 25 and 45, the first separator at 65, the second at 105 and
        /// the amount at 125. z also advances twice without drawing. Every string drawn is a
        /// literal, so the output does not depend on the current order.
        /// </summary>
        public void printDoc_PrintPage(System.Object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            System.Drawing.Font crFont = new System.Drawing.Font("김", 10);
            float ln = crFont.GetHeight();
            int x = 0;
            int y = 0;
            int z = 5;

            // For a custom paper size the width is set to 50; PaperSize measures in hundredths of
            // an inch, so this is half an inch.
            if (e.PageSettings.PaperSize.Kind == PaperKind.Custom)
                e.PageSettings.PaperSize.Width = 50;
            // x and y both stay 0, so z alone decides each line's vertical position. Each call
            // creates new Font and SolidBrush objects.
            g.DrawString("Welcome to MSST", new Font("맑은고딕", 8), new SolidBrush(Color.Black), x, y + z);
            z = z + 20;
            g.DrawString("티켓:4525554654545", new Font("맑은고딕", 14), new SolidBrush(Color.Black), x, y + z);
            z = z + 20;
            g.DrawString("티켓일자 :21/12/215", new Font("맑은고딕", 14), new SolidBrush(Color.Black), x, y + z);
            z = z + 20;
            // The same dashed string is drawn as a separator above and below the amount area.
            string gubun5 = "------------------------------------------";
            g.DrawString(gubun5, new Font("맑은고딕", 14), new SolidBrush(Color.Black), x, y + z);

            //////// 여기서 부터는 상품명, 갯수, 금액 출력

            z = z + 20;
            // Assigned here but drawn only after the second separator, at the bottom of the
            // layout.
            string goodsInfo = "금액 = 2566";
            
            // This second step in a row leaves a 40-unit gap between the separators where nothing
            // is drawn.
            z = z + 20;
            gubun5 = "------------------------------------------";
            g.DrawString(gubun5, new Font("맑은고딕", 14), new SolidBrush(Color.Black), x, y + z);
            z = z + 20;
            g.DrawString(goodsInfo, new Font("맑은고딕", 14), new SolidBrush(Color.Black), x, y + z);
        }

        /// <summary>
        /// Same as getPosReg but under HKCU\ResCust.
        /// </summary>
        internal static string getReg(string regVal)
        {
            RegistryKey HKCU = Registry.CurrentUser;
            // Static, so it can be called without a form instance. A missing ResCust key returns
            // "" instead of raising an exception, and the key is opened writable but only read.
            HKCU = HKCU.OpenSubKey("ResCust", true);
            if (HKCU == null)
                return "";
            else
                return Convert.ToString(HKCU.GetValue(regVal));
        }
        /// <summary>
        /// Returns the Korean name of the date's weekday; a Monday date gives "월요일". All seven
        /// DayOfWeek values have a case, so "" comes back only for a value outside the enum.
        /// </summary>
        public static string WeekDay(DateTime dateTime)
        {
            string msg = "";
            switch (dateTime.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    msg = "월요일";
                    break;
                case DayOfWeek.Tuesday:
                    msg = "화요일";
                    break;
                case DayOfWeek.Wednesday:
                    msg = "수요일";
                    break;
                case DayOfWeek.Thursday:
                    msg = "목요일";
                    break;
                case DayOfWeek.Friday:
                    msg = "금요일";
                    break;
                case DayOfWeek.Saturday:
                    msg = "토요일";
                    break;
                case DayOfWeek.Sunday:
                    msg = "일요일";
                    break;

            }
            return msg;
        }


        /// <summary>
        /// Timer handler. Each tick runs one full auto_inq cycle, meaning a database round trip
        /// followed by a browser post.
        /// </summary>
        public void timer_Tick(Object sender, EventArgs e)
        {
            auto_inq();
        }


        /// <summary>
        /// Builds and sends the request for the order list. It fills empty opening hours with "00",
        /// turns five filter check boxes into "1" or "", reads the server's current date and time,
        /// and posts everything as a form body through webBrowser2. Every call opens and closes its
        /// own DBCONN.
        /// </summary>
        private void auto_inq()
        {
            // Each flag is "1" when its box is checked and "" otherwise. An unchecked box is
            // therefore still sent, as an empty parameter, rather than left out.
            string chk1, chk2, chk3, chk4, chk10;
            chk1 = "";
            chk2 = "";
            chk3 = "";
            chk4 = "";
            chk10 = "";

            // The default is written back into the form field itself, so after one tick the field
            // stays "00" for all later ticks.
            if (v_R_OPEN_TIMEF == "")
            {
                v_R_OPEN_TIMEF = "00";
            }
            if (v_R_OPEN_TIMEE == "")
            {
                v_R_OPEN_TIMEE = "00";
            }

            if (checkBox1.Checked == true)
            {
                chk1 = "1";
            }
            if (checkBox2.Checked == true)
            {
                chk2 = "1";
            }
            if (checkBox3.Checked == true)
            {
                chk3 = "1";
            }
            if (checkBox4.Checked == true)
            {
                chk4 = "1";
            }
            if (checkBox10.Checked == true)
            {
                chk10 = "1";
            }

            


            // The connection is needed only for the clock query below.
            DBCONN myDB = new DBCONN();
            myDB.Open();
            string strQuery;
            string curdte = "";
            string curhm = "";

            // Reads the database server's clock, not the PC's. Style 112 gives eight digits
            // yyyymmdd. Style 114 gives hh:mi:ss:mmm; with the colons removed, SQL Server's
            // substring from position 0 for 5 characters keeps four, so "14:35:07:123" becomes
            // "1435".
            strQuery = "  select convert(varchar,getdate(),112) as curdte, substring(replace(convert(varchar,getdate(),114),':',''),0,5) as curhm";
            DataSet myDataSet = myDB.GetDataSet(strQuery);

            // If no row comes back, curdte and curhm stay "" and are posted as empty values.
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                curdte = myDataSet.Tables[0].Rows[0]["curdte"].ToString();
                curhm = myDataSet.Tables[0].Rows[0]["curhm"].ToString();
            }

            // Closed before navigating, because the browser post does not use the connection.
            myDB.Close();


            // Uses Navigate's postData overload with target frame "", the UTF-8 bytes of the form
            // body and a form-urlencoded header. Values are joined as they are, so none of them
            // may contain '&' or '=' if each parameter is to arrive as a separate field.
            webBrowser2.Navigate("http://mapserver.example/storen/maptest1.php", "", Encoding.UTF8.GetBytes("f_customer_seq="+v_SEQ+"&v_R_OPEN_TIMEF=" + v_R_OPEN_TIMEF + "&v_R_OPEN_TIMEE=" + v_R_OPEN_TIMEE + "&checkBox1=" + chk1 + "&checkBox2=" + chk2 + "&checkBox3=" + chk3 + "&checkBox4=" + chk4 + "&checkBox10=" + chk10 + "&curdte=" + curdte + "&curhm=" + curhm), "Content-Type: application/x-www-form-urlencoded");
        }
        
        /// <summary>
        /// Receives the order list as a string, with records separated by '|' and fields within a
        /// record by '^'. Field 1 is the status code, field 48 the order sequence, and the other
        /// fields are mapped by position to grid columns. When checkBox5 is checked, it first
        /// compares the incoming statuses with the rows shown and rings a bell on a change. It then
        /// clears dataGridView1, adds one row per non-empty record and colours each row by its
        /// final status.
        /// </summary>
        public void Setlat2(Object msg)
        {
            // An empty message leaves the grid, its rows and its colours exactly as they were.
            if (msg.ToString() == "")
            {
            }
            else
            {
                int i = 0;
                string v_seq;
                string v_status_chk;
                string v_status;
                int fi;

                v_seq = "";
                v_status_chk = "";
                v_status = "";
                fi = 0;

                // A trailing '|' produces a final empty element. Empty elements are skipped below
                // but still count in cnt.
                String[] words = msg.ToString().Split('|');
                // cnt is reused later as a countdown for the row numbers.
                int cnt = words.Length;

                if (cnt > 0)
                {
                    // Runs before the grid is cleared, because it reads the previous F_SEQ and
                    // F_STATUS of each displayed row.
                    if (checkBox5.Checked == true)
                    {
                        // Every incoming record is scanned for every existing row, so the work
                        // grows with rows times records.
                        for (int j = 0; j < dataGridView1.Rows.Count; j++)
                        {
                            v_seq = dataGridView1.Rows[j].Cells["F_SEQ"].Value.ToString();
                            v_status_chk = dataGridView1.Rows[j].Cells["F_STATUS"].Value.ToString();                            
                            foreach (string word in words)
                            {
                                // fi is the zero-based index of the current field within a record,
                                // and it restarts for each record.
                                fi = 0;

                                if (word != "")
                                {
                                    String[] words2 = word.ToString().Split('^');
                                    foreach (string word2 in words2)
                                    {
                                        //상태값
                                        if (fi == 1)
                                        {
                                            // Field 1 is stored so that when field 48 of the same
                                            // record is reached, v_status holds that record's
                                            // status.
                                            v_status = word2.ToString();
                                        }

                                        // Field 48 always comes after field 1 in the split order,
                                        // so the status compared here belongs to the record being
                                        // read.
                                        if (fi == 48)
                                        {
                                            if (v_seq == word2.ToString())
                                            {
                                                // A bell sounds only when the matched order's
                                                // incoming status differs from the one shown. The
                                                // new status picks the call: "03" gives orderbell,
                                                // "16" gives orderbell1 and "01" gives orderbell2.
                                                // Any other change is silent.
                                                if (v_status != v_status_chk)
                                                {
                                                    if (v_status == "03")
                                                    {
                                                        FrmOrder.orderbell();
                                                    }
                                                    if (v_status == "16")
                                                    {
                                                        FrmOrder.orderbell1();
                                                    }

                                                    if (v_status == "01")
                                                    {
                                                        FrmOrder.orderbell2();
                                                    }
                                                }
                                            }
                                        }
                                        fi = fi + 1;
                                    }
                                }
                            }
                        }
                    }

                    // All previous rows are removed here, along with the per-cell colours set on
                    // the previous pass.
                    dataGridView1.Rows.Clear();

                    //진행사항 초기화
                    try
                    {
                        //    並び順1科目1^1科目2^1科目3^1科目4^1科目5^|並び順2科目1^2科目2^2科目3^2科目4^2科目5^|並び順3科目1^3科目2^3科目3^3科目4^3科目5^| 

                        foreach (string word in words)
                        {
                            // Reset for each record, so field indexes start again at 0.
                            fi=0;

                            if (word != "")
                            {
                                String[] words2 = word.ToString().Split('^');
                                // Rows.Add returns the index of the new row, and every cell
                                // assignment below uses that index.
                                i = dataGridView1.Rows.Add();
                                // cnt counts down from the number of split elements, so rows are
                                // numbered in descending order. "a^b|c^d|" splits into three
                                // elements: the first record gets 2, the second gets 1, and the
                                // empty last element adds no row.
                                cnt = cnt - 1;

                                foreach (string word2 in words2)
                                {
                                    //bunho
                                    if (fi == 0)
                                    {
                                        // The first field only triggers the row number; its own
                                        // text is not stored.
                                        dataGridView1.Rows[i].Cells["bunho"].Value = cnt;
                                    }

                                    //상태값
                                    if (fi == 1)
                                    {
                                        // F_STATUS is set here from field 1 and again from field
                                        // 67 further on. The later value stays in the cell and
                                        // decides the colour, while F_STATUSNM always comes from
                                        // field 1.
                                        dataGridView1.Rows[i].Cells["F_STATUS"].Value = word2.ToString();
                                        // The code is passed with group "022" to
                                        // FrmOrder.Fn_condenm, and its result becomes the display
                                        // text.
                                        dataGridView1.Rows[i].Cells["F_STATUSNM"].Value = FrmOrder.Fn_condenm("022", word2.ToString());
                                    }
                                    //req_time
                                    if (fi == 2)
                                    {
                                        // Group "req" is used for this code, and the raw code is
                                        // kept in F_REQ_TIME next to the display text.
                                        dataGridView1.Rows[i].Cells["F_REQ_TIMENM"].Value = FrmOrder.Fn_condenm("req", word2.ToString());
                                        dataGridView1.Rows[i].Cells["F_REQ_TIME"].Value = word2.ToString();
                                    }
                                    //주문시간의 차이
                                    if (fi == 3)
                                    {
                                        dataGridView1.Rows[i].Cells["f_durtime"].Value = word2.ToString();
                                    }
                                    //ETC NM
                                    if (fi == 4)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ETC4NM"].Value = word2.ToString();
                                    }
                                    //ADDR2
                                    if (fi == 5)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDR2"].Value = word2.ToString();
                                    }
                                    //주문금액
                                    if (fi == 6)
                                    {
                                        if (word2.ToString().Trim() != "")
                                        {
                                            // Formatted with thousands separators, so "12500" is
                                            // shown as "12,500"; the '#' pattern shows a zero as
                                            // an empty cell. Text that is not an integer makes
                                            // Convert.ToInt32 throw a FormatException, which the
                                            // IOException handler does not catch.
                                            dataGridView1.Rows[i].Cells["F_ORDER_TOTFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(word2.ToString()));
                                        }
                                    }
                                    if (fi == 7)
                                    {
                                        dataGridView1.Rows[i].Cells["F_KISA_NM"].Value = word2.ToString();
                                    }
                                    if (fi == 8)
                                    {
                                        dataGridView1.Rows[i].Cells["f_kisa_hpno"].Value = word2.ToString();
                                    }
                                    //음식가액
                                    if (fi == 9)
                                    {
                                        if (word2.ToString().Trim() != "")
                                        {
                                            // Parsed as a double, so a decimal amount is accepted
                                            // and rounded by the pattern; "9800.4" is shown as
                                            // "9,800".
                                            dataGridView1.Rows[i].Cells["F_FOOD_AMT"].Value = string.Format("{0:#,###}", Convert.ToDouble(word2.ToString()));
                                        }
                                    }
                                    //배달구분
                                    if (fi == 10)
                                    {
                                        dataGridView1.Rows[i].Cells["F_DELV_GBNNM"].Value = word2.ToString();
                                    }
                                    //승인번호
                                    if (fi == 11)
                                    {
                                        dataGridView1.Rows[i].Cells["F_APPR_NO"].Value = word2.ToString();
                                    }
                                    //신용카드결제금액
                                    if (fi == 12)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CARD_AMT"].Value = word2.ToString();
                                    }
                                    //비고
                                    if (fi == 13)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_BIGO"].Value = word2.ToString();
                                    }
                                    //주문일
                                    if (fi == 14)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_DTE"].Value = word2.ToString();
                                    }
                                    //주문시간
                                    if (fi == 15)
                                    {
                                        // Times arrive as HHmm digits, so "1435" is shown as
                                        // "14:35". "" and "0" leave the cell blank. Any other
                                        // value shorter than four characters makes Substring throw
                                        // an ArgumentOutOfRangeException.
                                        if (word2.ToString() != "" && word2.ToString() != "0")
                                        {
                                            dataGridView1.Rows[i].Cells["F_ORDER_TIME"].Value = word2.ToString().Substring(0, 2) + ":" + word2.ToString().Substring(2, 2);
                                        }
                                    }
                                    //배차시간
                                    if (fi == 16)
                                    {                                        
                                        // The three time fields that follow use the same
                                        // HHmm-to-HH:mm rule and the same blank-value handling as
                                        // the order time.
                                        if (word2.ToString() != "" && word2.ToString() != "0")
                                        {
                                            dataGridView1.Rows[i].Cells["F_SELECT_TIME"].Value = word2.ToString().Substring(0, 2) + ":" + word2.ToString().Substring(2, 2);
                                        }
                                    }
                                    //픽업시간
                                    if (fi == 17)
                                    {
                                        if (word2.ToString() != "" && word2.ToString() != "0")
                                        {
                                            dataGridView1.Rows[i].Cells["F_PICK_TIME"].Value = word2.ToString().Substring(0, 2) + ":" + word2.ToString().Substring(2, 2);
                                        }
                                    }
                                    //완료시간
                                    if (fi == 18)
                                    {
                                        if (word2.ToString() != "" && word2.ToString() != "0")
                                        {
                                            dataGridView1.Rows[i].Cells["F_END_TIME"].Value = word2.ToString().Substring(0, 2) + ":" + word2.ToString().Substring(2, 2);
                                        }
                                    }
                                    //고객핸드폰
                                    if (fi == 19)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_HPNO2"].Value = word2.ToString();
                                    }
                                    //배달음식명
                                    if (fi == 20)
                                    {
                                        dataGridView1.Rows[i].Cells["F_DELV_GOODS"].Value = word2.ToString();
                                    }
                                    //배달구분
                                    if (fi == 21)
                                    {
                                        dataGridView1.Rows[i].Cells["F_DELV_GBN"].Value = word2.ToString();
                                    }
                                    //일순번
                                    if (fi == 22)
                                    {
                                        dataGridView1.Rows[i].Cells["F_DAY_SEQ"].Value = word2.ToString();
                                    }
                                    //관리자메모2
                                    if (fi == 23)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ETC2NM"].Value = word2.ToString();
                                    }
                                    //관리자메모1
                                    if (fi == 24)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ETC1NM"].Value = word2.ToString();
                                    }
                                    //관리자메모3
                                    if (fi == 25)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ETC3NM"].Value = word2.ToString();
                                    }
                                    //회사명
                                    if (fi == 26)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_COMPNM"].Value = word2.ToString();
                                    }
                                    //부서
                                    if (fi == 27)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_DEPT"].Value = word2.ToString();
                                    }
                                    //고객성명
                                    if (fi == 28)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_PRS"].Value = word2.ToString();
                                    }
                                    //고객핸드폰
                                    if (fi == 29)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_HPNO"].Value = word2.ToString();
                                    }
                                    //고객주소
                                    if (fi == 30)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDRDONGNM1"].Value = word2.ToString();
                                    }
                                    //고객주소2
                                    if (fi == 31)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDRDONGNM2"].Value = word2.ToString();
                                    }
                                    if (fi == 32)
                                    {
                                        dataGridView1.Rows[i].Cells["F_KISA_FEE"].Value = word2.ToString();
                                    }
                                    //가맹점수수료
                                    if (fi == 33)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_RATE"].Value = word2.ToString();
                                    }
                                    //인수구분
                                    if (fi == 34)
                                    {
                                        dataGridView1.Rows[i].Cells["F_RECV_SEQNM"].Value = word2.ToString();
                                    }
                                    //주문구분
                                    if (fi == 35)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_GBN"].Value = word2.ToString();
                                    }
                                    //업체명
                                    if (fi == 36)
                                    {
                                        dataGridView1.Rows[i].Cells["F_BRAN_CDNM"].Value = word2.ToString();
                                    }
                                    //업체명
                                    if (fi == 37)
                                    {
                                        dataGridView1.Rows[i].Cells["K_BRAN_CDNM"].Value = word2.ToString();
                                    }
                                    if (fi == 38)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_TELNO"].Value = word2.ToString();
                                    }
                                    if (fi == 39)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDR"].Value = word2.ToString();
                                    }
                                    //약도(고객주소)
                                    if (fi == 40)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_YAKDO"].Value = word2.ToString();
                                    }
                                    //추가요금
                                    if (fi == 41)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_ADDFEE"].Value = word2.ToString();
                                    }
                                    //티지에스 수수료
                                    if (fi == 42)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_TFEE"].Value = word2.ToString();
                                    }
                                    //할인 수수료
                                    if (fi == 43)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_DISFEE"].Value = word2.ToString();
                                    }
                                    //신용카드수수료
                                    if (fi == 44)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_CARDFEE"].Value = word2.ToString();
                                    }
                                    //할증요금
                                    if (fi == 45)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_HALFEE"].Value = word2.ToString();
                                    }
                                    //바코드
                                    if (fi == 46)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_BARCODE"].Value = word2.ToString();
                                    }
                                    //등록일자
                                    if (fi == 47)
                                    {
                                        dataGridView1.Rows[i].Cells["F_REGDTE"].Value = word2.ToString();
                                    }

                                    //seq
                                    if (fi == 48)
                                    {
                                        // This is the sequence that the bell check at the top of
                                        // this method matches against on the next call.
                                        dataGridView1.Rows[i].Cells["f_seq"].Value = word2.ToString();
                                    }//회사명
                                    if (fi == 49)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_COMPNM1"].Value = word2.ToString();
                                    }
                                    if (fi == 50)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_PRS1"].Value = word2.ToString();
                                    }
                                    if (fi == 51)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_HPNO1"].Value = word2.ToString();
                                    }
                                    if (fi == 52)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDR1"].Value = word2.ToString();
                                    }
                                    if (fi == 53)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_DEPT1"].Value = word2.ToString();
                                    }
                                    if (fi == 54)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_TELNO1"].Value = word2.ToString();
                                    }
                                    if (fi == 55)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDRDONG1"].Value = word2.ToString();
                                    }
                                    if (fi == 56)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_POSTNO1"].Value = word2.ToString();
                                    }
                                    if (fi == 57)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_YAKDO1"].Value = word2.ToString();
                                    }
                                    if (fi == 58)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_TONGB"].Value = word2.ToString();
                                    }
                                    if (fi == 59)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_DELV"].Value = word2.ToString();
                                    }
                                    if (fi == 60)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_FEETYPE"].Value = word2.ToString();
                                    }
                                    if (fi == 61)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_FEE"].Value = word2.ToString();
                                    }
                                    if (fi == 62)
                                    {
                                        dataGridView1.Rows[i].Cells["F_KISA_SEQ"].Value = word2.ToString();
                                    }
                                    if (fi == 63)
                                    {
                                        dataGridView1.Rows[i].Cells["F_KISA_GROUPCD"].Value = word2.ToString();
                                    }
                                    if (fi == 64)
                                    {
                                        dataGridView1.Rows[i].Cells["F_KISA_PSEQ"].Value = word2.ToString();
                                    }
                                    if (fi == 65)
                                    {
                                        dataGridView1.Rows[i].Cells["F_KISA_CARGB"].Value = word2.ToString();
                                    }
                                    if (fi == 66)
                                    {
                                        dataGridView1.Rows[i].Cells["F_PAY_GBN"].Value = word2.ToString();
                                    }
                                    if (fi == 67)
                                    {
                                        // The last write to F_STATUS in a record; the colouring
                                        // pass below uses this value.
                                        dataGridView1.Rows[i].Cells["F_STATUS"].Value = word2.ToString();
                                    }
                                    if (fi == 68)
                                    {
                                        dataGridView1.Rows[i].Cells["F_BRAN_CD"].Value = word2.ToString();
                                    }
                                    if (fi == 69)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUSTOMER_SEQ"].Value = word2.ToString();
                                    }
                                    if (fi == 70)
                                    {
                                        dataGridView1.Rows[i].Cells["F_KISA_PNM"].Value = word2.ToString();
                                    }
                                    if (fi == 71)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDRDONG"].Value = word2.ToString();
                                    }
                                    if (fi == 72)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_POSTNO"].Value = word2.ToString();
                                    }
                                    if (fi == 73)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDRDONGNM"].Value = word2.ToString();
                                    }
                                    if (fi == 74)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUSTOMER_SEQ1"].Value = word2.ToString();
                                    }
                                    if (fi == 75)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUSTOMER_SEQ2"].Value = word2.ToString();
                                    }
                                    if (fi == 76)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_COMPNM2"].Value = word2.ToString();
                                    }
                                    if (fi == 77)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_PRS2"].Value = word2.ToString();
                                    }
                                    if (fi == 78)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_DEPT2"].Value = word2.ToString();
                                    }
                                    if (fi == 79)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_TELNO2"].Value = word2.ToString();
                                    }
                                    if (fi == 80)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDRDONG2"].Value = word2.ToString();
                                    }
                                    if (fi == 81)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_POSTNO2"].Value = word2.ToString();
                                    }
                                    if (fi == 82)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_YAKDO2"].Value = word2.ToString();
                                    }
                                    if (fi == 83)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_RSVCHK"].Value = word2.ToString();
                                    }
                                    if (fi == 84)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_RSVDTE"].Value = word2.ToString();
                                    }
                                    if (fi == 85)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_RSVTIME"].Value = word2.ToString();
                                    }
                                    if (fi == 86)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_RSVMINUTE"].Value = word2.ToString();
                                    }
                                    if (fi == 87)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_DELVNM"].Value = word2.ToString();
                                    }
                                    if (fi == 88)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_TONGBNM"].Value = word2.ToString();
                                    }
                                    if (fi == 89)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_FEETYPENM"].Value = word2.ToString();
                                    }
                                    if (fi == 90)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ETC1"].Value = word2.ToString();
                                    }
                                    if (fi == 91)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ETC2"].Value = word2.ToString();
                                    }
                                    if (fi == 92)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ETC3"].Value = word2.ToString();
                                    }
                                    if (fi == 93)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ETC4"].Value = word2.ToString();
                                    }
                                    if (fi == 94)
                                    {
                                        dataGridView1.Rows[i].Cells["F_RECV_SEQ"].Value = word2.ToString();
                                    }
                                    if (fi == 95)
                                    {
                                        dataGridView1.Rows[i].Cells["F_KISA_GROUPCDNM"].Value = word2.ToString();
                                    }
                                    if (fi == 96)
                                    {
                                        dataGridView1.Rows[i].Cells["F_KISA_JOBGBNM"].Value = word2.ToString();
                                    }
                                    if (fi == 97)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_BUNGI"].Value = word2.ToString();
                                    }
                                    if (fi == 98)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_BUNGI1"].Value = word2.ToString();
                                    }
                                    if (fi == 99)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_BUNGI2"].Value = word2.ToString();
                                    }
                                    if (fi == 100)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDR_DETAIL"].Value = word2.ToString();
                                    }
                                    if (fi == 101)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDR1_DETAIL"].Value = word2.ToString();
                                    }
                                    if (fi == 102)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_ADDR2_DETAIL"].Value = word2.ToString();
                                    }
                                    if (fi == 103)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_MILEAGE"].Value = word2.ToString();
                                    }
                                    if (fi == 104)
                                    {
                                        dataGridView1.Rows[i].Cells["f_bran_telno"].Value = word2.ToString();
                                    }
                                    if (fi == 105)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_B_GBN"].Value = word2.ToString();
                                    }
                                    if (fi == 106)
                                    {
                                        dataGridView1.Rows[i].Cells["F_CUST_E_GBN"].Value = word2.ToString();
                                    }
                                    if (fi == 107)
                                    {
                                        dataGridView1.Rows[i].Cells["F_DISTANCE"].Value = word2.ToString();
                                    }
                                    if (fi == 108)
                                    {
                                        dataGridView1.Rows[i].Cells["F_LAT2"].Value = word2.ToString();
                                    }
                                    if (fi == 109)
                                    {
                                        dataGridView1.Rows[i].Cells["F_LNG2"].Value = word2.ToString();
                                    }
                                    if (fi == 110)
                                    {
                                        dataGridView1.Rows[i].Cells["F_BLD1"].Value = word2.ToString();
                                    }
                                    if (fi == 111)
                                    {
                                        dataGridView1.Rows[i].Cells["F_BUNGI1"].Value = word2.ToString();
                                    }
                                    if (fi == 112)
                                    {
                                        dataGridView1.Rows[i].Cells["F_DONGHO1"].Value = word2.ToString();
                                    }
                                    if (fi == 113)
                                    {
                                        dataGridView1.Rows[i].Cells["F_FOOD_PRICE"].Value = word2.ToString();
                                    }
                                    if (fi == 114)
                                    {
                                         dataGridView1.Rows[i].Cells["p1_ADDR"].Value = word2.ToString();
                                         // Reaching field 114 also blanks the three _O address
                                         // columns, so a record that stops earlier leaves them
                                         // unset.
                                         dataGridView1.Rows[i].Cells["F_CUST_ADDRDONGNM_O"].Value = "";
                                         dataGridView1.Rows[i].Cells["F_CUST_ADDRDONGNM_O1"].Value = "";
                                         dataGridView1.Rows[i].Cells["F_CUST_ADDRDONGNM_O2"].Value = "";
                                    }
                                    if (fi == 115)
                                    {
                                        // F_ORDER_DTE already got field 14. A record with at least
                                        // 116 fields replaces it with field 115.
                                        dataGridView1.Rows[i].Cells["F_ORDER_DTE"].Value = word2.ToString();
                                    }
                                    if (fi == 116)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_DELVFEES"].Value = word2.ToString();
                                    }
                                    if (fi == 117)
                                    {
                                        dataGridView1.Rows[i].Cells["F_ORDER_DELVFEEH"].Value = word2.ToString();
                                    }

                                    if (fi == 118)
                                    {
                                        // Fields after index 118 are walked through but not
                                        // stored.
                                        dataGridView1.Rows[i].Cells["f_baecha"].Value = word2.ToString();
                                    }
                                    
                                    // Incremented after every field. A shorter record simply
                                    // leaves the remaining cells of its row unset.
                                    fi = fi + 1;
                                }
                            }
                        }

                    }
                    catch (IOException)
                    {
                    }



                    // Holds each row's status during the colouring pass.
                    string v_status1 = "";

                    // Runs over the rebuilt rows only, so each row's colour follows its final
                    // F_STATUS value.
                    for (int wi = 0; wi < dataGridView1.Rows.Count; wi++)
                    {
                        v_status1=dataGridView1.Rows[wi].Cells["F_STATUS"].Value.ToString();
                        switch (v_status1)
                        {
                            case "01":
                                // Status "01" colours only the background of column index 5, not
                                // the whole row.
                                dataGridView1[5, wi].Style.BackColor = Color.LightYellow;
                                break;
                            // "02", "14" and any status without a case keep the default cell
                            // style.
                            case "02":
                                break;
                            case "03":
                                // Statuses "03", "04", "18" and "17" colour every cell in the row:
                                // light green, orange, light gray and light pink respectively.
                                for (int wj = 0; wj < dataGridView1.ColumnCount; wj++)
                                {
                                    dataGridView1[wj, wi].Style.BackColor = Color.LightGreen;
                                }
                                break;
                            case "04":
                                for (int wj = 0; wj < dataGridView1.ColumnCount; wj++)
                                {
                                    dataGridView1[wj, wi].Style.BackColor = Color.Orange;
                                }
                                break;
                            case "14":
                                break;
                            case "16":
                                // "16" changes the text colour of column index 5, not its
                                // background.
                                dataGridView1[5, wi].Style.ForeColor = Color.LightSeaGreen;
                                break;
                            case "18":
                                for (int wj = 0; wj < dataGridView1.ColumnCount; wj++)
                                {
                                    dataGridView1[wj, wi].Style.BackColor = Color.LightGray;
                                }
                                break;
                            case "17":
                                for (int wj = 0; wj < dataGridView1.ColumnCount; wj++)
                                {
                                   dataGridView1[wj, wi].Style.BackColor = Color.LightPink;
                                }
                                break;
                            default:

                                break;
                        }
                    }

                }
            }


        }





    }


}
