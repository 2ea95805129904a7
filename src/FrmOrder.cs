/*
 * Shows the order board. Setlat2 takes a '|'-separated list of orders, each a '^'-separated list
 * of fields in fixed positions, and rebuilds dataGridView1 from it. Before clearing the grid it
 * can compare the rows still shown with the incoming records and ring a sound for any order whose
 * status changed, so that check depends on the ff_seq and F_STATUS cells left by the previous
 * call. After the rows are filled, each row is coloured by its F_STATUS code with colours read
 * through getReg2, the saved current_row and current_col selection is restored, and Inq_total and
 * cid_refresh run. The constructor makes the form webBrowser2's script object and fills the board
 * at once, Load restores caller-ID and serial-port settings through getReg, and FormClosing saves
 * the column layout. button5 opens a blank order popup after closing older ones, and print writes
 * the current row to print.ini and launches posprint.exe.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Timers;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using System.Net.Mail;
using System.Web.Script.Serialization;

using Microsoft.Win32;

using AxMULTICIDLib;

using System.Windows.Forms;

namespace CUSTPOS 
{
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class FrmOrder : Form
    {   
        /// <summary>
        /// The form is ComVisible and is webBrowser2's ObjectForScripting, so script in that page
        /// can call this public method as well as C# code. msg must not be null, because ToString
        /// is called on it. An empty string returns at once and leaves the grid, its colours and
        /// its selection exactly as they were.
        /// </summary>
        public void Setlat2(object msg)
        {
            if (msg.ToString() == "") { } else
            {
                
                // rownum is the index of the row being filled. colstep is the zero-based position
                // of the current field inside one record. The v_ff_* pair holds the key and status
                // of the shown row being compared.
                int rownum = 0;
                string v_ff_seq = "";
                string v_ff_status = "";
                string v_new_status = "";
                int colstep = 0;

                // There is one element per order. A trailing '|' yields a last element that is
                // empty. Both passes below skip empty elements, but n still counts them, which
                // shifts the bunho numbers.
                string[] r = msg.ToString().Split('|');
                int n = r.Length;

                #region 배차|접수음

                if (n > 0)
                {
                    // The sound check runs only when checkBox5 is ticked. It must come before
                    // Rows.Clear, because it reads the rows from the previous refresh. An order
                    // that is in the message but not yet in the grid rings nothing here, since
                    // only rows already shown are compared.
                    if (checkBox5.Checked == true)
                    {
                        // Every incoming record is scanned in full for each shown row, so the work
                        // grows with rows × records × fields. If several rows have a changed
                        // status in one message, each of them rings once.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {

                            // ff_seq and F_STATUS must be non-null in every existing row, or
                            // ToString throws here. Every fill of this grid sets both.
                            v_ff_seq = dataGridView1.Rows[i].Cells["ff_seq"].Value.ToString();
                            v_ff_status = dataGridView1.Rows[i].Cells["F_STATUS"].Value.ToString();

                            foreach (string str in r)
                            {
                                // Reset for every record so that field positions count from 0
                                // again.
                                colstep = 0;

                                if (str != "")
                                {

                                    // Fields are positional. The index in this array is the field
                                    // number the checks below test, and the rebuild pass uses the
                                    // same numbering.
                                    string[] return_value = str.ToString().Split('^');
                                    foreach (string str2 in return_value)
                                    {

                                        // Field 1 holds the status. It is read before field 48 is
                                        // reached, so v_new_status always belongs to the current record when
                                        // the comparison below runs.
                                        if (colstep == 1)
                                        {
                                            v_new_status = str2.ToString();
                                        }

                                        // Field 48 is the order key, the same field the rebuild
                                        // pass writes into the ff_seq cell. The match is therefore
                                        // on order identity, not on row position.
                                        if (colstep == 48)
                                        {
                                            if (v_ff_seq == str2.ToString())
                                            {
                                                // Worked case: a shown row has ff_seq "A1" and
                                                // F_STATUS "01", and an incoming record has field 48
                                                // "A1" and field 1 "03". The statuses differ and the
                                                // new one is "03", so orderbell runs. Had field 1
                                                // also been "01", nothing would ring. A new status
                                                // other than the four tested below makes no sound.
                                                if (v_ff_status != v_new_status)
                                                {
                                                    if (v_new_status == "03")
                                                    {
                                                        orderbell();
                                                    }

                                                    if (v_new_status == "16")
                                                    {
                                                        orderbell1();
                                                    }

                                                    if (v_new_status == "01")
                                                    {
                                                        orderbell2();
                                                    }

                                                    if (v_new_status == "00")
                                                    {
                                                        orderbell_wait();
                                                    }

                                                }
                                            }
                                        }

                                        colstep++;
                                    }
                                }
                            }

                        }
                    }
                }

                #endregion

                // Only IOException is caught. Any other exception raised while filling ends
                // Setlat2 with a partly filled grid, for example a FormatException from a Convert
                // call or an ArgumentOutOfRangeException from Substring. The colouring, selection
                // restore, Inq_total and cid_refresh are then skipped.
                try
                {
                // The grid is rebuilt from scratch on every call, not merged. Row styles from the
                // last call go away with the old rows.
                dataGridView1.Rows.Clear();

                // The registry value "fontsize" is the point size in the grid's own font family,
                // and the same value sets the row height below. A non-numeric value makes
                // Convert.ToInt16 throw.
                if (getReg2("fontsize") != "")
                {
                    // A "bold" value of "Y" selects bold. Any other value, including empty, gives
                    // regular weight at the same size.
                    if (getReg2("bold") == "Y")
                    {
                        this.dataGridView1.DefaultCellStyle.Font = new System.Drawing.Font(this.dataGridView1.Font.FontFamily, Convert.ToInt16(getReg2("fontsize")), FontStyle.Bold);
                    }
                    else
                    {
                        this.dataGridView1.DefaultCellStyle.Font = new System.Drawing.Font(this.dataGridView1.Font.FontFamily, Convert.ToInt16(getReg2("fontsize")), FontStyle.Regular);
                    }

                }

                // icnt is the row limit taken from the S_ORDER_CNT selection. "무제한" maps to 2000.
                // Any other text leaves it at 0, so no row is kept.
                int icnt = 0;
                // rowi counts only the rows actually added, so empty elements do not use up the
                // limit.
                int rowi = 0;

                if (S_ORDER_CNT.Text == "무제한")
                {
                    icnt = 2000;
                }

                if (S_ORDER_CNT.Text == "30")
                {
                    icnt = 30;
                }

                if (S_ORDER_CNT.Text == "100")
                {
                    icnt = 100;
                }

                if (S_ORDER_CNT.Text == "300")
                {
                    icnt = 300;
                }

                if (S_ORDER_CNT.Text == "500")
                {
                    icnt = 500;
                }

                

                // Second pass over the same elements. It builds one grid row per non-empty
                // element, in message order.
                foreach (string str in r)
                {
                    colstep = 0;

                    if (str != "")
                    {
                        // The test is rowi < icnt before the increment, so up to icnt rows are
                        // added. For example, "30" shows 30 orders.
                        if (rowi < icnt)
                        {
                            rowi++;

                            string[] return_value = str.ToString().Split('^');

                            // Rows.Add returns the index of the new, empty row, and every field
                            // below is written through that index.
                            rownum = dataGridView1.Rows.Add();

                            // n starts at the element count and drops by one for each kept record,
                            // so bunho counts down. For "a|b|c|", r has 4 elements and the rows
                            // get 3, 2 and 1. Without the trailing separator, "a|b|c" gives 2, 1
                            // and 0.
                            n--;

                        // The field loop sits inside the limit check, so records beyond the limit
                        // are neither added nor parsed.
                        foreach (string str2 in return_value)
                        {
                            // This runs once per field and sets the same height each time: the
                            // registry size plus 10. A size of "12" gives rows 22 pixels high.
                            if (getReg2("fontsize") != "")
                            {
                                dataGridView1.Rows[rownum].Height = Convert.ToInt16(getReg2("fontsize")) + 10;
                            }

                            // The label does not depend on the row. It is set only when at least
                            // one record is kept and only while FrmMain.v_WORK_ENDCHK is "1".
                            // Otherwise button109 keeps whatever text it had.
                            if (FrmMain.v_WORK_ENDCHK == "1")
                            {
                                button109.Text = "금일 영업을 종료합니다";
                            }

                            #region 가맹점 주문데이터 생성

                            if (colstep == 0)
                            {
                                // bunho gets the countdown value n computed when the row was
                                // added, not anything from the record. The text of field 0 itself
                                // is never stored.
                                dataGridView1.Rows[rownum].Cells["bunho"].Value = n;
                            }

                            if (colstep == 1)
                            {
                                // The raw code goes to F_STATUS, and the text Fn_condenm returns
                                // for group "022" goes to F_STATUSNM. Field 67 later writes the
                                // same F_STATUS cell again.
                                dataGridView1.Rows[rownum].Cells["F_STATUS"].Value = str2.ToString();
                                dataGridView1.Rows[rownum].Cells["F_STATUSNM"].Value = Fn_condenm("022", str2.ToString());
                            }

                            if (colstep == 2)
                            {
                                // F_REQ_TIMENM shows what Fn_condenm returns for group "req". The
                                // raw field is kept in F_REQ_TIME.
                                dataGridView1.Rows[rownum].Cells["F_REQ_TIMENM"].Value = Fn_condenm("req", str2.ToString());
                                dataGridView1.Rows[rownum].Cells["F_REQ_TIME"].Value = str2.ToString();
                            }
                            
                            if (colstep == 3)
                            {
                                dataGridView1.Rows[rownum].Cells["f_durtime"].Value = str2.ToString();
                            }

                            if (colstep == 4)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ETC4NM"].Value = str2.ToString();
                            }

                            if (colstep == 5)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDR2"].Value = str2.ToString();
                            }

                            if (colstep == 6)
                            {
                                // Whole numbers only. "15000" shows as "15,000", but "0" shows as
                                // an empty cell, because the custom format "#,###" prints nothing
                                // for zero. A decimal such as "12.5" makes Convert.ToInt32 throw
                                // FormatException. A blank field leaves the cell unset.
                                if (str2.ToString().Trim() != "") { dataGridView1.Rows[rownum].Cells["F_ORDER_TOTFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(str2.ToString())); }
                            }

                            if (colstep == 7)
                            {
                                dataGridView1.Rows[rownum].Cells["F_KISA_NM"].Value = str2.ToString();
                            }

                            if (colstep == 8)
                            {
                                dataGridView1.Rows[rownum].Cells["f_kisa_hpno"].Value = str2.ToString();
                            }

                            if (colstep == 9)
                            {
                                if (str2.ToString().Trim() != "") { dataGridView1.Rows[rownum].Cells["F_FOOD_AMT"].Value = string.Format("{0:#,###}", Convert.ToDouble(str2.ToString())); }
                            }

                            if (colstep == 10)
                            {
                                dataGridView1.Rows[rownum].Cells["F_DELV_GBNNM"].Value = str2.ToString();
                            }

                            if (colstep == 11)
                            {
                                dataGridView1.Rows[rownum].Cells["F_APPR_NO"].Value = str2.ToString();
                            }

                            if (colstep == 12)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CARD_AMT"].Value = str2.ToString();
                            }

                            if (colstep == 13)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_BIGO"].Value = str2.ToString();
                            }

                            if (colstep == 14)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_DTE"].Value = str2.ToString();
                            }

                            if (colstep == 15)
                            {
                                // Times arrive as HHmm text and are shown as HH:mm, so "0930"
                                // becomes "09:30". Both "" and "0" leave the cell unset. Any other
                                // value shorter than four characters, such as "930", makes
                                // Substring throw ArgumentOutOfRangeException. Fields 16 to 18
                                // follow the same rule.
                                if (str2.ToString() != "" && str2.ToString() != "0") { dataGridView1.Rows[rownum].Cells["F_ORDER_TIME"].Value = str2.ToString().Substring(0, 2) + ":" + str2.ToString().Substring(2, 2); }
                            }

                            if (colstep == 16)
                            {
                                if (str2.ToString() != "" && str2.ToString() != "0") { dataGridView1.Rows[rownum].Cells["F_SELECT_TIME"].Value = str2.ToString().Substring(0, 2) + ":" + str2.ToString().Substring(2, 2); }
                            }

                            if (colstep == 17)
                            {
                                if (str2.ToString() != "" && str2.ToString() != "0") { dataGridView1.Rows[rownum].Cells["F_PICK_TIME"].Value = str2.ToString().Substring(0, 2) + ":" + str2.ToString().Substring(2, 2); }
                            }

                            if (colstep == 18)
                            {
                                if (str2.ToString() != "" && str2.ToString() != "0") { dataGridView1.Rows[rownum].Cells["F_END_TIME"].Value = str2.ToString().Substring(0, 2) + ":" + str2.ToString().Substring(2, 2); }
                            }

                            if (colstep == 19)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_HPNO2"].Value = str2.ToString();
                            }

                            if (colstep == 20)
                            {
                                dataGridView1.Rows[rownum].Cells["F_DELV_GOODS"].Value = str2.ToString();
                            }

                            if (colstep == 21)
                            {
                                dataGridView1.Rows[rownum].Cells["F_DELV_GBN"].Value = str2.ToString();
                            }

                            if (colstep == 22)
                            {
                                dataGridView1.Rows[rownum].Cells["F_DAY_SEQ"].Value = str2.ToString();
                            }

                            if (colstep == 23)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ETC2NM"].Value = str2.ToString();
                            }

                            if (colstep == 24)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ETC1NM"].Value = str2.ToString();
                            }

                            if (colstep == 25)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ETC3NM"].Value = str2.ToString();
                            }

                            if (colstep == 26)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_COMPNM"].Value = str2.ToString();
                            }

                            if (colstep == 27)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_DEPT"].Value = str2.ToString();
                            }

                            if (colstep == 28)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_PRS"].Value = str2.ToString();     //고객명
                            }

                            if (colstep == 29)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_HPNO"].Value = str2.ToString();
                            }

                            if (colstep == 30)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDRDONGNM1"].Value = str2.ToString();
                            }

                            if (colstep == 31)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDRDONGNM2"].Value = str2.ToString();

                            }

                            if (colstep == 32)
                            {
                                dataGridView1.Rows[rownum].Cells["F_KISA_FEE"].Value = str2.ToString();
                            }

                            if (colstep == 33)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_RATE"].Value = str2.ToString();
                            }

                            if (colstep == 34)
                            {
                                dataGridView1.Rows[rownum].Cells["F_RECV_SEQNM"].Value = str2.ToString();
                            }

                            if (colstep == 35)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_GBN"].Value = str2.ToString();
                            }

                            if (colstep == 36)
                            {
                                dataGridView1.Rows[rownum].Cells["F_BRAN_CDNM"].Value = str2.ToString();
                            }

                            if (colstep == 37)
                            {
                                dataGridView1.Rows[rownum].Cells["K_BRAN_CDNM"].Value = str2.ToString();
                            }

                            if (colstep == 38)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_TELNO"].Value = str2.ToString();
                            }

                            if (colstep == 39)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDR"].Value = str2.ToString();
                            }

                            if (colstep == 40)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_YAKDO"].Value = str2.ToString();
                            }

                            if (colstep == 41)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_ADDFEE"].Value = str2.ToString();
                            }

                            if (colstep == 42)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_TFEE"].Value = str2.ToString();
                            }

                            if (colstep == 43)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_DISFEE"].Value = str2.ToString();
                            }

                            if (colstep == 44)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_CARDFEE"].Value = str2.ToString();
                            }

                            if (colstep == 45)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_HALFEE"].Value = str2.ToString();
                            }

                            if (colstep == 46)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_BARCODE"].Value = str2.ToString();
                            }

                            if (colstep == 47)
                            {
                                dataGridView1.Rows[rownum].Cells["F_REGDTE"].Value = str2.ToString();
                            }

                            if (colstep == 48)
                            {
                                // This is the order key that the sound check matches against field
                                // 48 on the next call.
                                dataGridView1.Rows[rownum].Cells["ff_seq"].Value = str2.ToString();
                            }

                            if (colstep == 49)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_COMPNM1"].Value = str2.ToString();
                            }

                            if (colstep == 50)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_PRS1"].Value = str2.ToString();
                            }

                            if (colstep == 51)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_HPNO1"].Value = str2.ToString();
                            }

                            if (colstep == 52)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDR1"].Value = str2.ToString();
                            }

                            if (colstep == 53)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_DEPT1"].Value = str2.ToString();
                            }

                            if (colstep == 54)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_TELNO1"].Value = str2.ToString();
                            }

                            if (colstep == 55)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDRDONG1"].Value = str2.ToString();
                            }

                            if (colstep == 56)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_POSTNO1"].Value = str2.ToString();
                            }

                            if (colstep == 57)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_YAKDO1"].Value = str2.ToString();
                            }

                            if (colstep == 58)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_TONGB"].Value = str2.ToString();
                            }

                            if (colstep == 59)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_DELV"].Value = str2.ToString();
                            }

                            if (colstep == 60)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_FEETYPE"].Value = str2.ToString();
                            }

                            if (colstep == 61)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_FEE"].Value = str2.ToString();
                            }

                            if (colstep == 62)
                            {
                                dataGridView1.Rows[rownum].Cells["F_KISA_SEQ"].Value = str2.ToString();
                            }

                            if (colstep == 63)
                            {
                                dataGridView1.Rows[rownum].Cells["F_KISA_GROUPCD"].Value = str2.ToString();
                            }

                            if (colstep == 64)
                            {
                                dataGridView1.Rows[rownum].Cells["F_KISA_PSEQ"].Value = str2.ToString();
                            }

                            if (colstep == 65)
                            {
                                dataGridView1.Rows[rownum].Cells["F_KISA_CARGB"].Value = str2.ToString();
                            }

                            if (colstep == 66)
                            {
                                dataGridView1.Rows[rownum].Cells["F_PAY_GBN"].Value = str2.ToString();
                            }

                            if (colstep == 67)
                            {
                                // Field 67 writes F_STATUS a second time, after field 1, so the
                                // cell ends up holding field 67's value. That is the value the
                                // colouring below and the next call's sound check read, while
                                // F_STATUSNM was named from field 1. A record with fewer than 68
                                // fields keeps field 1's value.
                                dataGridView1.Rows[rownum].Cells["F_STATUS"].Value = str2.ToString();
                            }

                            if (colstep == 68)
                            {
                                dataGridView1.Rows[rownum].Cells["F_BRAN_CD"].Value = str2.ToString();
                            }

                            if (colstep == 69)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUSTOMER_SEQ"].Value = str2.ToString();
                            }

                            if (colstep == 70)
                            {
                                dataGridView1.Rows[rownum].Cells["F_KISA_PNM"].Value = str2.ToString();
                            }

                            if (colstep == 71)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDRDONG"].Value = str2.ToString();
                            }

                            if (colstep == 72)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_POSTNO"].Value = str2.ToString();
                            }

                            if (colstep == 73)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDRDONGNM"].Value = str2.ToString();
                            }

                            if (colstep == 74)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUSTOMER_SEQ1"].Value = str2.ToString();
                            }

                            if (colstep == 75)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUSTOMER_SEQ2"].Value = str2.ToString();
                            }

                            if (colstep == 76)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_COMPNM2"].Value = str2.ToString();
                            }

                            if (colstep == 77)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_PRS2"].Value = str2.ToString();
                            }

                            if (colstep == 78)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_DEPT2"].Value = str2.ToString();
                            }

                            if (colstep == 79)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_TELNO2"].Value = str2.ToString();
                            }

                            if (colstep == 80)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDRDONG2"].Value = str2.ToString();
                            }

                            if (colstep == 81)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_POSTNO2"].Value = str2.ToString();
                            }

                            if (colstep == 82)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_YAKDO2"].Value = str2.ToString();
                            }
                            
                            if (colstep == 83)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_RSVCHK"].Value = str2.ToString();
                            }

                            if (colstep == 84)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_RSVDTE"].Value = str2.ToString();
                            }

                            if (colstep == 85)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_RSVTIME"].Value = str2.ToString();
                            }

                            if (colstep == 86)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_RSVMINUTE"].Value = str2.ToString();
                            }

                            if (colstep == 87)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_DELVNM"].Value = str2.ToString();
                            }

                            if (colstep == 88)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_TONGBNM"].Value = str2.ToString();
                            }

                            if (colstep == 89)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_FEETYPENM"].Value = str2.ToString();
                            }

                            if (colstep == 90)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ETC1"].Value = str2.ToString();
                            }

                            if (colstep == 91)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ETC2"].Value = str2.ToString();
                            }

                            if (colstep == 92)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ETC3"].Value = str2.ToString();
                            }

                            if (colstep == 93)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ETC4"].Value = str2.ToString();
                            }

                            if (colstep == 94)
                            {
                                dataGridView1.Rows[rownum].Cells["F_RECV_SEQ"].Value = str2.ToString();
                            }

                            if (colstep == 95)
                            {
                                dataGridView1.Rows[rownum].Cells["F_KISA_GROUPCDNM"].Value = str2.ToString();
                            }

                            if (colstep == 96)
                            {
                                dataGridView1.Rows[rownum].Cells["F_KISA_JOBGBNM"].Value = str2.ToString();
                            }

                            if (colstep == 97)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_BUNGI"].Value = str2.ToString();
                            }

                            if (colstep == 98)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_BUNGI1"].Value = str2.ToString();
                            }

                            if (colstep == 99)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_BUNGI2"].Value = str2.ToString();
                            }

                            if (colstep == 100)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDR_DETAIL"].Value = str2.ToString();
                            }

                            if (colstep == 101)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDR1_DETAIL"].Value = str2.ToString();
                            }

                            if (colstep == 102)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDR2_DETAIL"].Value = str2.ToString();
                            }

                            if (colstep == 103)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_MILEAGE"].Value = str2.ToString();
                            }

                            if (colstep == 104)
                            {
                                dataGridView1.Rows[rownum].Cells["f_bran_telno"].Value = str2.ToString();
                            }

                            if (colstep == 105)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_B_GBN"].Value = str2.ToString();
                            }

                            if (colstep == 106)
                            {
                                dataGridView1.Rows[rownum].Cells["F_CUST_E_GBN"].Value = str2.ToString();
                            }

                            if (colstep == 107)
                            {
                                dataGridView1.Rows[rownum].Cells["F_DISTANCE"].Value = str2.ToString();
                            }

                            if (colstep == 108)
                            {
                                dataGridView1.Rows[rownum].Cells["F_LAT2"].Value = str2.ToString();
                            }

                            if (colstep == 109)
                            {
                                dataGridView1.Rows[rownum].Cells["F_LNG2"].Value = str2.ToString();
                            }

                            if (colstep == 110)
                            {
                                dataGridView1.Rows[rownum].Cells["F_BLD1"].Value = str2.ToString();
                            }

                            if (colstep == 111)
                            {
                                dataGridView1.Rows[rownum].Cells["F_BUNGI1"].Value = str2.ToString();
                            }

                            if (colstep == 112)
                            {
                                dataGridView1.Rows[rownum].Cells["F_DONGHO1"].Value = str2.ToString();
                            }

                            if (colstep == 113)
                            {
                                dataGridView1.Rows[rownum].Cells["F_FOOD_PRICE"].Value = str2.ToString();
                            }

                            if (colstep == 114)
                            {
                                dataGridView1.Rows[rownum].Cells["p1_ADDR"].Value = str2.ToString();
                                // Field 114 also blanks the three F_CUST_ADDRDONGNM_O cells. They
                                // hold empty strings rather than null once a record reaches this
                                // field.
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDRDONGNM_O"].Value ="";
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDRDONGNM_O1"].Value = "";
                                dataGridView1.Rows[rownum].Cells["F_CUST_ADDRDONGNM_O2"].Value = "";
                            }

                            if (colstep == 115)
                            {
                                // F_ORDER_DTE is written again here. When a record reaches field
                                // 115, this value replaces the one from field 14.
                                dataGridView1.Rows[rownum].Cells["F_ORDER_DTE"].Value = str2.ToString();
                            }

                            if (colstep == 116)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_DELVFEES"].Value = str2.ToString();
                            }

                            if (colstep == 117)
                            {
                                dataGridView1.Rows[rownum].Cells["F_ORDER_DELVFEEH"].Value = str2.ToString();
                            }

                            if (colstep == 118)
                            {
                                dataGridView1.Rows[rownum].Cells["f_baecha"].Value = str2.ToString();
                                // f_ongbn gets an empty string, never a record value. It is set
                                // only for records that reach field 118.
                                dataGridView1.Rows[rownum].Cells["f_ongbn"].Value = "";
                            }

                            #endregion

                            // Fields past 118 still advance colstep but match no case, so extra
                            // trailing fields are ignored.
                            colstep++;
                        }
                    }
                    }
                }
                }

                catch (System.IO.IOException) { }

                #region 스케줄러 색상
                // All eight colours are parsed even when their registry values are empty; an empty
                // value gives Color.Empty. Each case below uses a colour only after checking that
                // getReg2 returns a non-empty value for it. A value FromHtml cannot parse throws
                // here, outside the try.
                Color bt1 = ColorTranslator.FromHtml(getReg2("bt1"));

                Color bt2 = ColorTranslator.FromHtml(getReg2("bt2"));

                Color bt3 = ColorTranslator.FromHtml(getReg2("bt3"));

                Color bt4 = ColorTranslator.FromHtml(getReg2("bt4"));

                Color bt5 = ColorTranslator.FromHtml(getReg2("bt5"));

                Color bt6 = ColorTranslator.FromHtml(getReg2("bt6"));

                Color bt7 = ColorTranslator.FromHtml(getReg2("bt7"));

                Color bt8 = ColorTranslator.FromHtml(getReg2("bt8"));

                string v_status = "";
                string v_gbnnm = "";

                // This loop runs over the freshly built rows and is outside the try. Every row
                // needs non-null F_STATUS and F_DELV_GBNNM cells, which means each record must
                // have reached field 10. Otherwise ToString throws.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    v_status = dataGridView1.Rows[i].Cells["F_STATUS"].Value.ToString();
                    v_gbnnm = dataGridView1.Rows[i].Cells["F_DELV_GBNNM"].Value.ToString();

                    // Only column 5 is tinted Aqua, and this happens before the status colours. A
                    // status case that paints the whole row overwrites the tint. It survives for
                    // "14", for unknown codes, and for "04" or "16" when no bt5 or bt6 colour is
                    // set.
                    if (v_gbnnm == "자체배달")
                    {
                        dataGridView1[5, i].Style.BackColor = Color.Aqua;
                    }

                    // Code to colour: "00" uses bt1, else white; "01" bt2, else RGB 255,255,198;
                    // "02" bt3, else RGB 225,255,54; "03" bt4, else RGB 198,255,255; "04" bt5;
                    // "16" bt6; "17" bt7, else LightPink; "18" bt8, else LightGray. "18" is listed
                    // before "17" but still uses bt8. "04" and "16" without a set colour, "14" and
                    // other codes keep the grid's default cell style.
                    switch (v_status)
                    {
                        case "00":
                            if (getReg2("bt1") != "")
                            {
                                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                                {
                                    dataGridView1[k, i].Style.BackColor = bt1;
                                }
                            }
                            else
                            {
                                for (int z = 0; z < dataGridView1.ColumnCount; z++)
                                {
                                    dataGridView1[z, i].Style.BackColor = Color.FromArgb(255, 255, 255);
                                }
                            }
                            break;
                        case "01":
                            if (getReg2("bt2") != "")
                            {
                                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                                {
                                    dataGridView1[k, i].Style.BackColor = bt2;
                                }
                            }
                            else
                            {
                                for (int z = 0; z < dataGridView1.ColumnCount; z++)
                                {
                                    dataGridView1[z, i].Style.BackColor = Color.FromArgb(255, 255, 198);
                                }
                            }
                            break;
                        case "02":
                            if (getReg2("bt3") != "")
                            {
                                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                                {
                                    dataGridView1[k, i].Style.BackColor = bt3;
                                }
                            }
                            else
                            {
                                for (int z = 0; z < dataGridView1.ColumnCount; z++)
                                {
                                    // 054 is plain decimal 54. C# has no octal literals, so the
                                    // leading zero changes nothing.
                                    dataGridView1[z, i].Style.BackColor = Color.FromArgb(225, 255, 054);
                                }
                            }
                            break;
                        case "03":
                            if (getReg2("bt4") != "")
                            {
                                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                                {
                                    dataGridView1[k, i].Style.BackColor = bt4;
                                }
                            }
                            else
                            {
                                for (int z = 0; z < dataGridView1.ColumnCount; z++)
                                {
                                    dataGridView1[z, i].Style.BackColor = Color.FromArgb(198, 255, 255);   //연한하늘색
                                }
                            }
                            break;
                        case "04":
                            if (getReg2("bt5") != "")
                            {
                                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                                {
                                    dataGridView1[k, i].Style.BackColor = bt5;
                                }
                            }
                            break;
                        case "14":
                            break;
                        case "16":
                            if (getReg2("bt6") != "")
                            {
                                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                                {
                                    dataGridView1[k, i].Style.BackColor = bt6;
                                }
                            }
                            break;
                        case "18":
                            if (getReg2("bt8") != "")
                            {
                                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                                {
                                    dataGridView1[k, i].Style.BackColor = bt8;
                                }
                            }
                            else
                            {
                                for (int z = 0; z < dataGridView1.ColumnCount; z++)
                                {
                                    dataGridView1[z, i].Style.BackColor = Color.LightGray;   //회색
                                }
                            }
                            break;
                        case "17":
                            if (getReg2("bt7") != "")
                            {
                                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                                {
                                    dataGridView1[k, i].Style.BackColor = bt7;
                                }
                            }
                            else
                            {
                                for (int z = 0; z < dataGridView1.ColumnCount; z++)
                                {
                                    dataGridView1[z, i].Style.BackColor = Color.LightPink;  //핑크
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }

                #endregion

                // Reselection happens only when current_row is between 1 and RowCount - 1. A saved
                // row 0, or a row beyond the new and possibly shorter list, leaves the grid's
                // default selection.
                if (current_row > 0 && current_row < dataGridView1.RowCount)
                {
                    // A current_col outside the column range makes the Cells indexer throw. The
                    // empty catch swallows that, so the row stays selected and the current cell is
                    // unchanged.
                    try
                    {
                        dataGridView1.Rows[current_row].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1.Rows[current_row].Cells[current_col];
                    }
                    catch
                    {
                    }
                }

                // Inq_total and then cid_refresh run only after the grid, colours and selection
                // are in place, and only when msg was non-empty.
                Inq_total();

                #region 자동접수(스로틀 사용시 배차를 모니터링해서 해당사용자 자동접수)

                cid_refresh();

                #endregion

            }
        }

        /// <summary>
        /// Static, so one value is shared by every FrmOrder and can be read by code that holds no
        /// instance.
        /// </summary>
        public static string F_SEQ = "";
        string v_curhh = "0";
        string ftek_gbn = "";
        /// <summary>
        /// The row and column that Setlat2 tries to reselect after each rebuild. While current_row
        /// is 0, no reselection happens.
        /// </summary>
        int current_row = 0;
        int current_col = 0;
        string strheader = "";
        string strheader0 = "", strheader1 = "", strheader2 = "", strheader3 = "", strheader4 = "", strheader5 = "", strheader6 = "";
        string strheader7 = "", strheader8 = "", strheader9 = "", strheader10 = "", strheader11 = "", strheader12 = "", strheader13 = "";
        string strheader14 = "", strheader15 = "", strheader16 = "", strheader17 = "", strheader18 = "", strheader19 = "", strheader20 = "";
        string strheader21 = "", strheader22 = "", strheader23 = "", strheader24 = "", strheader25 = "", strheader26 = "", strheader27 = "";
        string strheader28 = "", strheader29 = "", strheader30 = "", strheader31 = "", strheader32 = "", strheader33 = "", strheader34 = "";
        string strheader35 = "", strheader36 = "", strheader37 = "", strheader38 = "", strheader39 = "", strheader40 = "", strheader41 = "";
        string strheader42 = "", strheader43 = "", strheader44 = "", strheader45 = "", strheader46 = "", strheader47 = "", strheader48 = "";
        string v_F_STOREKONGI = "";
        string v_F_CLOSEGBN = "";
        string strcurhh = "";
        bool isStop = false;
        string vv_KISA_SEQ = "";
        string cidBuffer = "";
        int frameLength = 0;
        string ss_no = "";
        string vF_CUSTOMER_SEQ2 = "";
        string vF_LAT2 = "";
        string vF_LNG2 = "";
        WatUTF8 watUTF8 = new WatUTF8();

        /// <summary>
        /// The order board. It lists today's orders as soon as it is created.
        /// </summary>
        public FrmOrder()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates webBrowser2. Making this form the
            // script object lets the page call its public methods, such as Setlat2.
            webBrowser2.ObjectForScripting = this;
            // The handler is called directly with a null sender and null args, so it must not rely
            // on either. It runs before the form is shown and before Load.
            button4_Click(null, null);
        }

        /// <summary>
        /// Once shown as MDIParent1's child, inq_bottom reaches the parent's status strip, which
        /// the first refresh in the constructor could not. The saved column layout, panel18's
        /// settings (button26) and the caller-ID list's state (button10) come back.
        /// </summary>
        private void FrmOrder_Load(object sender, EventArgs e)
        {
            inq_bottom();
            loc_set();
            // comboBox1, c_port and c_bit take the values saved under CIDGBN, CIDID and CIDPWD.
            // Each p_ box takes the value saved under its own name. Every control shows the text
            // exactly as it was stored.
            comboBox1.Text = getReg("CIDGBN");
            c_port.Text = getReg("CIDID");
            c_bit.Text = getReg("CIDPWD");
            p_port.Text = getReg("p_port");
            p_rate.Text = getReg("p_rate");
            p_billength.Text = getReg("p_billength");
            p_parity.Text = getReg("p_parity");
            p_stopbit.Text = getReg("p_stopbit");
            p_handshake.Text = getReg("p_handshake");
            if (getReg("CID") == "N")
            {
                button10_Click(null, null);
            }
        }

        /// <summary>Saves the column layout while the grid still has its columns (Mono disposes them before FormClosed).</summary>
        private void FrmOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            loc_chg();
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a '...' T-SQL literal: it's becomes
        /// it''s. A null value gives an empty string. Nothing else is changed, so the result is
        /// meant only for use between single quotes.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// A thin pass-through: every setting this form reads with getReg comes from
        /// FrmMain.getReg.
        /// </summary>
        string getReg(string regVal)
        {
            return FrmMain.getReg(regVal);
        }

        /// <summary>This PC's network (MAC) address, from its first working non-loopback interface.</summary>
        private string GetMACAddress()
        {
            // Interfaces are tried in the order GetAllNetworkInterfaces returns them. The first
            // one that is up and not loopback wins, even if it is a virtual or tunnel adapter. The
            // address is uppercase hex with no separators, such as "001A2B3C4D5E". With no such
            // interface the result is empty.
            foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up && nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                {
                    return nic.GetPhysicalAddress().ToString();
                }
            }
            return "";
        }

        /// <summary>Closes the open popups of type t, so that a new one does not pile up on them.</summary>
        private void FormIsExist_Order(Type t)
        {
            // Walks backward because Close removes the form from Application.OpenForms, which
            // shifts later indices; a forward loop would skip a form. Matching uses the exact
            // runtime type, so forms of a subclass stay open.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if (Application.OpenForms[i].GetType() == t)
                {
                    Application.OpenForms[i].Close();
                }
            }
        }

        /// <summary>The Space key and button5: a blank FrmOrderD for a new order.</summary>
        private void button5_Click(object sender, EventArgs e)
        {
            CUSTPOS.FrmOrderD pu = new CUSTPOS.FrmOrderD();
            // pu has not been shown yet, so it is not in OpenForms. Only earlier FrmOrderD windows
            // are closed.
            FormIsExist_Order(pu.GetType());
            // The popup's x position comes from Common.order_global.P_ORDERPOP_POS, and its y
            // position is fixed at 10.
            pu.Location = new System.Drawing.Point(Common.order_global.P_ORDERPOP_POS, 10);
            // The popup gets no order, customer or caller number. p_chkvoice carries chkvoice's
            // state as "1" or an empty string.
            pu.p_seq = "";
            pu.p_chkvoice = chkvoice.Checked ? "1" : "";
            pu.p_c_seq = "";
            pu.p_cidhpno = "";
            pu.p_gbn = "신규";
            // Subscribed before Show, so anything the popup sends back through FormSendEvent
            // reaches CallFunc from the start.
            pu.FormSendEvent += new CUSTPOS.FrmOrderD.FormSendDataHandler(CallFunc);
            // Shown with this form as owner, so it stays in front of the board and is closed along
            // with it.
            pu.Show(this);
        }

        // Nothing in the code says what button111Click (button20) does.
        private void button111Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints the selected order as FrmMain.Print does: writes it to print.ini, in FrmMain's
        /// make_setupfile layout, and starts posprint.exe from the program's folder.
        /// </summary>
        private void print()
        {
            // With no current row there is nothing to print, and print.ini is left as it was.
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            DataGridViewRow row = dataGridView1.CurrentRow;
            // print.ini in the program folder is overwritten on each print, not appended to. It is
            // written in the system's default ANSI code page.
            using (StreamWriter sr = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print.ini"), false, System.Text.Encoding.Default))
            {
                // The reader of the file depends on the line order: time, goods, amount, pay kind,
                // phone, address, remark, store name, price.
                sr.WriteLine(System.DateTime.Now.ToString());
                sr.WriteLine(row.Cells["F_DELV_GOODS"].Value.ToString().Trim());
                // F_FOOD_AMT holds the grid's thousands-formatted text, so the commas are stripped
                // back out: "15,000" is written as "15000".
                sr.WriteLine(row.Cells["F_FOOD_AMT"].Value.ToString().Replace(",", "").Trim());
                string v_paykind = row.Cells["F_ETC4"].Value.ToString();
                // Only "1", "3" and "7" write a pay-kind line. Any other F_ETC4 value writes none,
                // so every following value moves up one line in the file.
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
                // Dashes are removed, so "02-123-4567" is written as "021234567".
                sr.WriteLine(row.Cells["F_CUST_HPNO2"].Value.ToString().Replace("-", "").Trim());
                sr.WriteLine(row.Cells["F_CUST_ADDR2"].Value.ToString());
                sr.WriteLine(row.Cells["F_ORDER_BIGO"].Value.ToString().Trim());
                // The store name comes from FrmMain.v_CUST_COMPNM, not from the row.
                sr.WriteLine(FrmMain.v_CUST_COMPNM.Trim());
                sr.WriteLine(row.Cells["F_FOOD_PRICE"].Value.ToString().Trim());
            }

            // The writer has already been disposed, so print.ini is flushed and closed before
            // posprint.exe starts. Start does not wait for the program to finish.
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "posprint.exe");
            // The working directory is the program folder, the same folder print.ini was written
            // to.
            proc.StartInfo.WorkingDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            proc.Start();
        }
    }
}
