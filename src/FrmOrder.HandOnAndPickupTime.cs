/*
 * Extends the order screen with a great-circle distance helper, a once-per-tick pass over the
 * order grid, and the handlers behind the ready-time and memo panel, the login record and the
 * courier notice. On each timer2 tick the clock button is refreshed and the server's time is
 * checked against the opening window from FrmMain. Only inside that window is every grid row with
 * status "00" passed to cac or cac1, according to the wait setting from getReg and the order's
 * fee. The panel20 handlers share R_TIME: button23 and rtimeset preset it from FrmMain codes and
 * v_F_STOREKONGI, R_TIME_SelectedIndexChanged refuses choices below the minimum, and button25
 * turns the chosen text back into a two-digit code for f_req_time. Each database write opens its
 * own DBCONN, runs one SQL batch and closes it, and the order-specific writes act on
 * dataGridView1's current row.
 */
using System;
using System.Net.Sockets;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Security.Permissions;
using CUSTPOS;
namespace CUSTPOS
{
    public partial class FrmOrder : Form
    {
        //거리계산
        public static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            // Uses the spherical law of cosines on inputs in degrees: theta is the longitude
            // difference, and the cosine of the central angle is built from both latitudes and
            // theta. The result is returned in kilometres, rounded to two decimal places.
            double theta = lon1 - lon2;
            double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
            // Rounding can push the cosine for two identical points slightly above 1, where
            // Math.Acos returns NaN. Math.Min caps it at 1, so equal points give 0.
            dist = Math.Acos(Math.Min(1, dist));
            dist = rad2deg(dist);
            // Multiplying the angle in degrees by 60 and by 1.1515 gives miles, and the next step
            // turns miles into kilometres at 1.609344 per mile. Example: two points one degree of
            // latitude apart on the same meridian give an angle of 1, then 69.09 miles, then
            // 111.19 km after rounding.
            dist = dist * 60 * 1.1515;
            dist = dist * 1.609344;
            dist = Math.Round(dist, 2);
            return dist;
        }

        // This function converts decimal degrees to radians
        private static double deg2rad(double deg)
        {
            return (deg * Math.PI / 180.0);
        }

        // This function converts radians to decimal degrees
        private static double rad2deg(double rad)
        {
            return (rad * 180 / Math.PI);
        }

        /// <summary>
        /// Runs three steps in order. The clock text on button1 is refreshed first, so it keeps
        /// moving even while the shop is closed. Then the server time is checked against the
        /// opening window. Only after that are grid rows handed on.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            DateTime v_now = DateTime.Now;

            // Date and time use the terminal's culture formats, and WeekDay supplies the part
            // between them.
            button1.Text = v_now.ToShortDateString() + " " + WeekDay(v_now) + " " + v_now.ToLongTimeString();
            // This connection serves only the time query. Each early return closes it, and the
            // finally closes it again on every path out of this block.
            DBCONN v_DBCONN = new DBCONN();
            v_DBCONN.Open();
            try
            {
                // The server's clock decides opening hours, not the terminal's. Style 114 gives
                // hh:mi:ss:mmm. Removing the colons and taking substring from position 0 with length 5
                // yields only the first four characters, because SQL Server treats position 0 as one
                // place before the first character. Example: 14:05:09:123 becomes 140509123 and then
                // 1405.
                string v_sql = " select substring(replace(convert(varchar,getdate(),114),':',''),0,5) as curtime   ";
                DataSet ds = v_DBCONN.GetDataSet(v_sql);
                // If the query returns no row, the window check is skipped and the scan below
                // still runs.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string v_curtime = ds.Tables[0].Rows[0]["curtime"].ToString();
                    // This is a same-day window. Outside TIMEF..TIMEE, both ends inclusive, the tick
                    // returns without handing any order on. The configured values are compared as
                    // integers against the four-digit HHmm number, as FrmMain reads them: 09:30 is
                    // 930.
                    if (Convert.ToInt32(FrmMain.v_R_OPEN_TIMEF) < Convert.ToInt32(FrmMain.v_R_OPEN_TIMEE))
                    {
                        if (Convert.ToInt32(FrmMain.v_R_OPEN_TIMEF) > Convert.ToInt32(v_curtime))
                        {
                            v_DBCONN.Close();
                            return;
                        }
                        else
                        {
                            if (Convert.ToInt32(FrmMain.v_R_OPEN_TIMEE) < Convert.ToInt32(v_curtime))
                            {
                                v_DBCONN.Close();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // This branch handles a window that crosses midnight, where TIMEF is not below
                        // TIMEE. The screen is closed only strictly between TIMEE and TIMEF. Example:
                        // with TIMEF 1000 and TIMEE 0200 it is closed at 0300 and open at 2300
                        // and 0100. If TIMEF equals TIMEE this test is never true, so the screen
                        // counts as always open.
                        if ((Convert.ToInt32(v_curtime) < Convert.ToInt32(FrmMain.v_R_OPEN_TIMEF)) && (Convert.ToInt32(v_curtime) > Convert.ToInt32(FrmMain.v_R_OPEN_TIMEE)))
                        {
                            v_DBCONN.Close();
                            return;
                        }
                    }
                }
            }
            finally
            {
                v_DBCONN.Close();
            }
            
            // Any exception in the scan, such as a null cell or an unreadable date, lands in the
            // empty catch at the end. The remaining rows then wait until the next tick, which
            // starts again from the first row.
            try
            {
                

                string v_seq = "";
                string v_status = "";
                string v_date = "";
                string v_lat = "";
                string v_lon = "";
                string v_bungi = "";
                string v_dongho = "";
                string v_bldnm = "";
                string v_dong = "";
                string v_storeetc = "";
                string v_addr = "";
                string v_distance = "";
                string v_ongbn = "";
                string v_fee = "0";
                string v_payment = "";

                // The checked payment radio button becomes a code: R_PAY1 gives "1", R_PAY2 gives
                // "3", R_PAY3 gives "7" and R_PAY4 gives "2". If several are checked, the last
                // test wins. With none checked, the code stays empty.
                if (R_PAY1.Checked == true)
                {
                    v_payment = "1";
                }

                if (R_PAY2.Checked == true)
                {
                    v_payment = "3";
                }
                if (R_PAY3.Checked == true)
                {
                    v_payment = "7";
                }
                if (R_PAY4.Checked == true)
                {
                    v_payment = "2";
                }

                // Each tick revisits every row, so a row whose status cell still reads "00" is
                // considered again on the next tick.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // All cells are read as text. The fee is later compared with the exact string
                    // "0", so a fee shown as "0.00" or as empty does not count as zero.
                    v_fee = dataGridView1.Rows[i].Cells["F_ORDER_TOTFEE"].Value.ToString();
                    v_seq = dataGridView1.Rows[i].Cells["ff_seq"].Value.ToString();
                    v_status = dataGridView1.Rows[i].Cells["F_STATUS"].Value.ToString();
                    // v_date is the order's timestamp text as the grid holds it, which may contain
                    // the Korean AM or PM marker handled below.
                    v_date = dataGridView1.Rows[i].Cells["F_ORDER_DTE"].Value.ToString();
                    v_lat = dataGridView1.Rows[i].Cells["g_LAT"].Value.ToString();
                    v_lon = dataGridView1.Rows[i].Cells["g_LNG"].Value.ToString();
                    v_bungi = dataGridView1.Rows[i].Cells["F_BUNGI1"].Value.ToString();
                    v_dongho = dataGridView1.Rows[i].Cells["F_DONGHO1"].Value.ToString();
                    v_bldnm = dataGridView1.Rows[i].Cells["F_BLD1"].Value.ToString();
                    v_dong = dataGridView1.Rows[i].Cells["F_CUST_ADDRDONGNM2"].Value.ToString();
                    v_storeetc = dataGridView1.Rows[i].Cells["F_ETC4"].Value.ToString();
                    v_addr = dataGridView1.Rows[i].Cells["F_CUST_ADDR2"].Value.ToString();
                    v_distance = dataGridView1.Rows[i].Cells["F_DISTANCE"].Value.ToString();
                    v_ongbn = dataGridView1.Rows[i].Cells["f_ongbn"].Value.ToString();

                    // F_SEQ is a form field, not a local. It is passed on as the first argument,
                    // and after the loop it still holds the last row's ff_seq.
                    F_SEQ = dataGridView1.Rows[i].Cells["ff_seq"].Value.ToString();
                   
                    // Only rows with status "00" are handled. Rows in any other status are read
                    // and then skipped.
                    if (v_status == "00")
                    {


                        // getReg is called again for each test below. The tested values all
                        // differ, so at most one branch runs per row. Every branch skips rows
                        // whose latitude or longitude is empty, under any setting.
                        if (getReg("wtime") == "적용안함")
                        {
                            if (v_lat != "" && v_lon != "")
                            {
                                // The 오후 and 오전 markers become PM and AM, which Convert.ToDateTime
                                // reads in any culture, so an afternoon time keeps its 12 hours.
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                // Convert.ToDateTime reads the date part in the current culture's
                                // order. The wait is measured against the terminal clock, not
                                // against the server clock used for opening hours.
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;




                                // This setting has no waiting rule. Only zero-fee orders go on,
                                // through cac1, and other orders are never passed on by this tick.
                                if (v_fee == "0")
                                {
                                        // ftek_gbn is set to "1" before every cac and cac1 call in
                                        // this method.
                                        ftek_gbn = "1";
                                        // v_storeetc is passed twice, as the eighth and the
                                        // twelfth argument. The cac calls below take the same
                                        // argument list.
                                        cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                }
                            }
                        }





                        // Each timed setting follows one pattern. An order that has waited past
                        // the limit goes to cac, whatever its fee. A zero-fee order that has not
                        // yet waited that long goes to cac1 at once, and any other order waits for
                        // a later tick.
                        if (getReg("wtime") == "15초")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                // The cast truncates toward zero: 15.8 seconds becomes 15, which
                                // is not above 15, so the order passes only once 16 whole seconds
                                // have gone. A date ahead of the terminal clock gives a negative
                                // value and falls to the else branch.
                                int differenceSec = (int)ts.TotalSeconds;

                                if (differenceSec > 15)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);


                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }

                        // Same pattern as the 15초 setting, with a limit of 30 seconds.
                        if (getReg("wtime") == "30초")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                int differenceSec = (int)ts.TotalSeconds;

                                if (differenceSec > 30)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);
                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }


                        // From 1분 on, the same pattern counts whole minutes instead of seconds.
                        if (getReg("wtime") == "1분")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                // TotalMinutes is truncated as well. For example, 1 minute 59
                                // seconds counts as 1, so under 2분 that order still waits.
                                int differenceMin = (int)ts.TotalMinutes;

                                // From here on the tests use >= on the whole minutes waited, while
                                // the seconds settings above use > on the whole seconds. So 1분
                                // passes at exactly one minute, but 15초 needs more than 15.
                                if (differenceMin >= 1)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);
                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }



                        // Same minute pattern with a limit of 2. The 3, 4 and 5 minute settings
                        // below differ only in the limit.
                        if (getReg("wtime") == "2분")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                int differenceMin = (int)ts.TotalMinutes;

                                if (differenceMin >= 2)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);
                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }




                        if (getReg("wtime") == "3분")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                int differenceMin = (int)ts.TotalMinutes;

                                if (differenceMin >= 3)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);
                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }


                        if (getReg("wtime") == "4분")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                int differenceMin = (int)ts.TotalMinutes;

                                if (differenceMin >= 4)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);
                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }


                        if (getReg("wtime") == "5분")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                int differenceMin = (int)ts.TotalMinutes;

                                if (differenceMin >= 5)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);
                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }

                        // 10분, 20분 and 30분 follow the same minute pattern with their own limits.
                        if (getReg("wtime") == "10분")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                int differenceMin = (int)ts.TotalMinutes;

                                if (differenceMin >= 10)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);
                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }

                        if (getReg("wtime") == "20분")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                int differenceMin = (int)ts.TotalMinutes;

                                if (differenceMin >= 20)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);
                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }

                        // If getReg returns a value that none of these tests name, no row is
                        // passed on, whatever its fee.
                        if (getReg("wtime") == "30분")
                        {

                            if (v_lat != "" && v_lon != "")
                            {
                                v_date = v_date.Replace("오후", "PM");
                                v_date = v_date.Replace("오전", "AM");
                                DateTime oldDate = Convert.ToDateTime(v_date);
                                DateTime newDate = System.DateTime.Now;
                                TimeSpan ts = newDate - oldDate;


                                int differenceMin = (int)ts.TotalMinutes;

                                if (differenceMin >= 30)
                                {
                                    ftek_gbn = "1";
                                    cac(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);
                                }
                                else
                                {
                                    if (v_fee == "0")
                                    {
                                            ftek_gbn = "1";
                                            cac1(F_SEQ, v_lat, v_lon, v_bungi, v_dongho, v_bldnm, v_dong, v_storeetc, v_addr, v_distance, v_ongbn, v_storeetc);

                                    }
                                }
                            }
                        }
                    }

                }


            }
            catch (Exception)
            {

            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void dataGridView7_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Forwards to button111Click with a null sender and null args, so that handler must not
        /// rely on either.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            button111Click(null,null);
        }


        private void timer3_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces this terminal's login record in one batch. The delete for this F_SEQ and branch
        /// runs before the insert, so repeated clicks leave one fresh row for the pair instead of
        /// piling up rows from this handler.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            DBCONN v_DBCONN = new DBCONN();
            v_DBCONN.Open();
            string v_sql = " delete N_LOGINS where F_SEQ ='" + EscapeSqlLiteral(FrmMain.v_SEQ) + "' and F_BRAN_CD = '" + EscapeSqlLiteral(FrmMain.v_BRAN_CD) + "' ";
            // Style 112 stores the server date as yyyymmdd. F_YN is set to 'Y', F_OUTDTE is left
            // empty, and the MAC comes from GetMACAddress.
            v_sql = v_sql + " Insert into N_LOGINS (F_REGDTE,F_SEQ,F_BRAN_CD,F_MAC,F_YN,F_OUTDTE) values (convert(varchar,getdate(),112),'" + EscapeSqlLiteral(FrmMain.v_SEQ) + "','" + EscapeSqlLiteral(FrmMain.v_BRAN_CD) + "','" + EscapeSqlLiteral(GetMACAddress())+"','Y','')  ";
            v_DBCONN.ExecuteSQL(v_sql);
            v_DBCONN.Close();
        }

        /// <summary>
        /// Prepares and opens panel20. The memo box is cleared and R_TIME is preset before the
        /// panel is shown.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            textBox2.Text = "";
            // Codes "01" to "13" map to index code minus one, so "05" selects index 4.
            if (FrmMain.v_R_TIME_STD == "01")
            {
                R_TIME.SelectedIndex = 0;
            }

            if (FrmMain.v_R_TIME_STD == "02")
            {
                R_TIME.SelectedIndex = 1;
            }
            if (FrmMain.v_R_TIME_STD == "03")
            {
                R_TIME.SelectedIndex = 2;
            }

            if (FrmMain.v_R_TIME_STD == "04")
            {
                R_TIME.SelectedIndex = 3;
            }

            if (FrmMain.v_R_TIME_STD == "05")
            {
                R_TIME.SelectedIndex = 4;
            }

            if (FrmMain.v_R_TIME_STD == "06")
            {
                R_TIME.SelectedIndex = 5;
            }

            if (FrmMain.v_R_TIME_STD == "07")
            {
                R_TIME.SelectedIndex = 6;
            }


            if (FrmMain.v_R_TIME_STD == "08")
            {
                R_TIME.SelectedIndex = 7;
            }


            if (FrmMain.v_R_TIME_STD == "09")
            {
                R_TIME.SelectedIndex = 8;
            }


            if (FrmMain.v_R_TIME_STD == "10")
            {
                R_TIME.SelectedIndex = 9;
            }


            if (FrmMain.v_R_TIME_STD == "11")
            {
                R_TIME.SelectedIndex = 10;
            }


            if (FrmMain.v_R_TIME_STD == "12")
            {
                R_TIME.SelectedIndex = 11;
            }


            if (FrmMain.v_R_TIME_STD == "13")
            {
                R_TIME.SelectedIndex = 12;
            }

            
            // The delivery flag is checked after the code, so it overrides the code with index 7.
            if (FrmMain.v_R_DELV_YN == "1")
            {
                R_TIME.SelectedIndex = 7;
            }

            // A store value that is neither empty nor "0" overrides both earlier choices with
            // index minutes divided by 5, so "35" gives 7, and then locks R_TIME. A value that is
            // not a multiple of 5 up to 60 leaves the index as it was but still locks the list.
            if (v_F_STOREKONGI != "" && v_F_STOREKONGI != "0")
            {
                // If R_TIME_SelectedIndexChanged is attached, these assignments run its minimum
                // check. Example: with code "05" and store value "10", index 2 is refused with a
                // message. rtimeset then reapplies the overrides with the check detached, and
                // index 2 stays.
                if (v_F_STOREKONGI == "5")
                {
                    R_TIME.SelectedIndex = 1;
                }
                if (v_F_STOREKONGI == "10")
                {
                    R_TIME.SelectedIndex = 2;
                }
                if (v_F_STOREKONGI == "15")
                {
                    R_TIME.SelectedIndex = 3;
                }

                if (v_F_STOREKONGI == "20")
                {
                    R_TIME.SelectedIndex = 4;
                }
                if (v_F_STOREKONGI == "25")
                {
                    R_TIME.SelectedIndex = 5;
                }
                if (v_F_STOREKONGI == "30")
                {
                    R_TIME.SelectedIndex = 6;
                }
                if (v_F_STOREKONGI == "35")
                {
                    R_TIME.SelectedIndex = 7;
                }
                if (v_F_STOREKONGI == "40")
                {
                    R_TIME.SelectedIndex = 8;
                }
                if (v_F_STOREKONGI == "45")
                {
                    R_TIME.SelectedIndex = 9;
                }
                if (v_F_STOREKONGI == "50")
                {
                    R_TIME.SelectedIndex = 10;
                }
                if (v_F_STOREKONGI == "55")
                {
                    R_TIME.SelectedIndex = 11;
                }
                if (v_F_STOREKONGI == "60")
                {
                    R_TIME.SelectedIndex = 12;
                }
                R_TIME.Enabled = false;
            }
            panel20.Visible = true;
        }

        /// <summary>
        /// Hides panel20 without writing anything. textBox2 and R_TIME keep their state until
        /// button23 resets them.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            panel20.Visible = false;
        }

        /// <summary>
        /// Appends the memo text to the current row's f_cust_addr2.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            DBCONN v_DBCONN = new DBCONN();
            v_DBCONN.Open();
            string v_sql = "";
            string v_F_SEQ = dataGridView1.CurrentRow.Cells["ff_seq"].Value.ToString();
            // isnull turns a NULL address into an empty string before the space and the memo are
            // added. So "A" with memo "B" becomes "A B", NULL becomes " B", and an empty memo
            // still adds a trailing space.
            v_sql = "  update n_order set f_cust_addr2 = isnull(f_cust_addr2,'') + ' ' + '" + EscapeSqlLiteral(textBox2.Text) + "'";
            v_sql = v_sql + "  where f_seq = '" + EscapeSqlLiteral(v_F_SEQ) + "'";
            v_DBCONN.ExecuteSQL(v_sql);
            v_DBCONN.Close();
            panel20.Visible = false;
            // button4_Click runs with null arguments, after the connection has been closed.
            button4_Click(null, null);
        }

        /// <summary>
        /// Turns the shown R_TIME text into the two-digit request code and saves it on the current
        /// row.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            // Each code is the entry's position in the list "즉시", "5분" ... "60분" plus one, so
            // "25분" gives "06". Text that matches none of the tests keeps the default "01".
            string v_time = "01";

            if (R_TIME.Text == "즉시")
            {
                v_time = "01";
            }

            if (R_TIME.Text == "5분")
            {
                v_time = "02";
            }
            if (R_TIME.Text == "10분")
            {
                v_time = "03";
            }
            if (R_TIME.Text == "15분")
            {
                v_time = "04";
            }
            if (R_TIME.Text == "20분")
            {
                v_time = "05";
            }
            if (R_TIME.Text == "25분")
            {
                v_time = "06";
            }
            if (R_TIME.Text == "30분")
            {
                v_time = "07";
            }
            if (R_TIME.Text == "35분")
            {
                v_time = "08";
            }
            if (R_TIME.Text == "40분")
            {
                v_time = "09";
            }
            if (R_TIME.Text == "45분")
            {
                v_time = "10";
            }
            if (R_TIME.Text == "50분")
            {
                v_time = "11";
            }
            if (R_TIME.Text == "55분")
            {
                v_time = "12";
            }
            if (R_TIME.Text == "60분")
            {
                v_time = "13";
            }

            DBCONN v_DBCONN = new DBCONN();
            v_DBCONN.Open();
            string v_sql = "";
            string v_F_SEQ = dataGridView1.CurrentRow.Cells["ff_seq"].Value.ToString();
            // v_time is always one of the fixed codes set above and is added as is.
            v_sql = "  update n_order set f_req_time = '" + v_time + "'";
            v_sql = v_sql + "  where f_seq = '" + EscapeSqlLiteral(v_F_SEQ) + "'";
            v_DBCONN.ExecuteSQL(v_sql);
            v_DBCONN.Close();
            panel20.Visible = false;
            button4_Click(null, null);
        }

        /// <summary>
        /// Enforces a lower bound on the chosen wait time.
        /// </summary>
        private void R_TIME_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check runs only when V_R_TIME_STDCHK is "0". For codes "02" to "10" the smallest
            // allowed index is code minus one, so "05" refuses indexes 0 to 3. Codes "01" and "11"
            // to "13" set no bound here.
            if (FrmMain.V_R_TIME_STDCHK == "0")
            {
                if (FrmMain.v_R_TIME_STD == "02")
                {
                    if (R_TIME.SelectedIndex < 1)
                    {
                        // The refusal message is shown before rtimeset puts the preset back, and
                        // the return stops the later tests.
                        MessageBox.Show("선택할수 없습니다");
                        rtimeset();
                        return;
                    }
                }
                if (FrmMain.v_R_TIME_STD == "03")
                {
                    if (R_TIME.SelectedIndex < 2)
                    {
                        MessageBox.Show("선택할수 없습니다");
                        rtimeset();
                        return;
                    }
                }

                if (FrmMain.v_R_TIME_STD == "04")
                {
                    if (R_TIME.SelectedIndex < 3)
                    {
                        MessageBox.Show("선택할수 없습니다");
                        rtimeset();
                        return;
                    }
                }

                if (FrmMain.v_R_TIME_STD == "05")
                {
                    if (R_TIME.SelectedIndex < 4)
                    {
                        MessageBox.Show("선택할수 없습니다");
                        rtimeset();
                        return;
                    }
                }

                if (FrmMain.v_R_TIME_STD == "06")
                {
                    if (R_TIME.SelectedIndex < 5)
                    {
                        MessageBox.Show("선택할수 없습니다");
                        rtimeset();
                        return;
                    }
                }

                if (FrmMain.v_R_TIME_STD == "07")
                {
                    if (R_TIME.SelectedIndex < 6)
                    {
                        MessageBox.Show("선택할수 없습니다");
                        rtimeset();
                        return;
                    }
                }

                if (FrmMain.v_R_TIME_STD == "08")
                {
                    if (R_TIME.SelectedIndex < 7)
                    {
                        MessageBox.Show("선택할수 없습니다");
                        rtimeset();
                        return;
                    }
                }

                if (FrmMain.v_R_TIME_STD == "09")
                {
                    if (R_TIME.SelectedIndex < 8)
                    {
                        MessageBox.Show("선택할수 없습니다");
                        rtimeset();
                        return;
                    }
                }

                if (FrmMain.v_R_TIME_STD == "10")
                {
                    if (R_TIME.SelectedIndex < 9)
                    {
                        MessageBox.Show("선택할수 없습니다");
                        rtimeset();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This restores R_TIME the way button23 presets it, with the same override order, but it
        /// neither clears textBox2 nor shows panel20. Only codes "01" to "10" are mapped here. For
        /// "11" to "13" the index stays as it was until the v_R_DELV_YN and v_F_STOREKONGI
        /// overrides apply. The minimum check is off while it runs, so an override below the
        /// minimum is kept rather than refused again.
        /// </summary>
        private void rtimeset()
        {
            // Detaching first stops these assignments from re-entering
            // R_TIME_SelectedIndexChanged. Otherwise that handler could refuse a below-minimum
            // override and call rtimeset again, without end.
            R_TIME.SelectedIndexChanged -= R_TIME_SelectedIndexChanged;
            if (FrmMain.v_R_TIME_STD == "01")
            {
                R_TIME.SelectedIndex = 0;
            }

            if (FrmMain.v_R_TIME_STD == "02")
            {
                R_TIME.SelectedIndex = 1;
            }
            if (FrmMain.v_R_TIME_STD == "03")
            {
                R_TIME.SelectedIndex = 2;
            }

            if (FrmMain.v_R_TIME_STD == "04")
            {
                R_TIME.SelectedIndex = 3;
            }

            if (FrmMain.v_R_TIME_STD == "05")
            {
                R_TIME.SelectedIndex = 4;
            }

            if (FrmMain.v_R_TIME_STD == "06")
            {
                R_TIME.SelectedIndex = 5;
            }

            if (FrmMain.v_R_TIME_STD == "07")
            {
                R_TIME.SelectedIndex = 6;
            }


            if (FrmMain.v_R_TIME_STD == "08")
            {
                R_TIME.SelectedIndex = 7;
            }


            if (FrmMain.v_R_TIME_STD == "09")
            {
                R_TIME.SelectedIndex = 8;
            }


            if (FrmMain.v_R_TIME_STD == "10")
            {
                R_TIME.SelectedIndex = 9;
            }

            // The delivery flag and the store value override the code in the same order as in
            // button23.
            if (FrmMain.v_R_DELV_YN == "1")
            {
                R_TIME.SelectedIndex = 7;
            }


            if (v_F_STOREKONGI != "" && v_F_STOREKONGI != "0")
            {
                if (v_F_STOREKONGI == "5")
                {
                    R_TIME.SelectedIndex = 1;
                }
                if (v_F_STOREKONGI == "10")
                {
                    R_TIME.SelectedIndex = 2;
                }
                if (v_F_STOREKONGI == "15")
                {
                    R_TIME.SelectedIndex = 3;
                }

                if (v_F_STOREKONGI == "20")
                {
                    R_TIME.SelectedIndex = 4;
                }
                if (v_F_STOREKONGI == "25")
                {
                    R_TIME.SelectedIndex = 5;
                }
                if (v_F_STOREKONGI == "30")
                {
                    R_TIME.SelectedIndex = 6;
                }
                if (v_F_STOREKONGI == "35")
                {
                    R_TIME.SelectedIndex = 7;
                }
                if (v_F_STOREKONGI == "40")
                {
                    R_TIME.SelectedIndex = 8;
                }
                if (v_F_STOREKONGI == "45")
                {
                    R_TIME.SelectedIndex = 9;
                }
                if (v_F_STOREKONGI == "50")
                {
                    R_TIME.SelectedIndex = 10;
                }
                if (v_F_STOREKONGI == "55")
                {
                    R_TIME.SelectedIndex = 11;
                }
                if (v_F_STOREKONGI == "60")
                {
                    R_TIME.SelectedIndex = 12;
                }
                R_TIME.Enabled = false;
            }
            // Reattaching at the end restores the check for the user's next choice.
            R_TIME.SelectedIndexChanged += R_TIME_SelectedIndexChanged;
        }
        /// <summary>
        /// Sends the courier on the current row a notice with fixed text.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            // An empty grid, or a row with no courier phone, ends the handler before any database
            // work.
            if (dataGridView1.RowCount < 1)
            {
                return;
            }
          
            string v_tel = dataGridView1.CurrentRow.Cells["f_kisa_hpno"].Value.ToString();
            string v_name = dataGridView1.CurrentRow.Cells["F_KISA_NM"].Value.ToString();
            // The courier's F_KISA_SEQ is kept in the form field vv_KISA_SEQ, not a local. It is
            // set even when the phone is empty and nothing is sent.
            vv_KISA_SEQ = dataGridView1.CurrentRow.Cells["F_KISA_SEQ"].Value.ToString();
            if (v_tel == "")
            {
                return;
            }
            DBCONN v_DBCONN = new DBCONN();
            v_DBCONN.Open();
            string v_sql = "";
            // The notice row carries the branch, the courier, the fixed text, gbn 'S', yn 'N', and
            // this terminal's F_SEQ as f_custseq.
            v_sql = " insert into N_KISASTORE_KONGI  (f_bran_cd,f_kisa_seq,f_content,f_gbn,f_yn,f_custseq) values";
            v_sql = v_sql + "   ('" + EscapeSqlLiteral(FrmMain.v_BRAN_CD) + "','" + EscapeSqlLiteral(vv_KISA_SEQ) + "','음식이 완료되었습니다','S','N','" + EscapeSqlLiteral(FrmMain.v_SEQ) + "') ";
            v_DBCONN.ExecuteSQL(v_sql);
            v_DBCONN.Close();
            // The confirmation is shown only after the insert has returned.
            MessageBox.Show("전송되었습니다");
        }
    }
}
