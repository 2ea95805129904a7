/*
 * Refreshes the order grid for the customer in FrmMain.v_SEQ. The handler reads the hour from the
 * database, builds one long SELECT from this form's count, date, status, type and search controls,
 * and runs it through DBCONN. Before the grid is cleared, its old rows are compared with the new
 * result so that chkvoice can play the bell methods for new or changed orders. The grid is then
 * refilled row by row and coloured by status with colours read through getReg2, and the earlier
 * selection is restored. Inq_total, cid_refresh and orderchg run only after a successful pass; any
 * exception ends in a message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;                // MemoryStream, BinaryReader
using System.Net.Sockets;       //TcpClient
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

using Microsoft.Win32;

using System.Data.SqlClient;
using System.Management;
using System.Net.Mail;


using System.Security.Permissions;

namespace CUSTPOS
{
    public partial class FrmOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds, runs and displays the order query in one pass. The grid is the only record of
        /// the previous result, and the alert step reads it before clearing it. Because it reads
        /// and writes form controls directly, it has to run on the form's UI thread.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            inq_bottom();
            // The connection object is created outside the try so that the finally block can still
            // close it when Open or a query throws.
            DBCONN DBCONN1 = new DBCONN();
            try
            {
                // Open sits inside the try, so a connection failure is reported through the same
                // message box as any other error.
                DBCONN1.Open();
                //접수 대기 목록
                v_curhh = "0";

                // Takes the hour from the database server's clock, not the PC's. Style 108 gives
                // hh:mi:ss, the colons are removed and the first two characters kept, so 14:05:33
                // becomes "140533" and then "14".
                string s = " select  substring(Replace(Convert(varchar(8),Getdate(),108),':',''),1,2) as curhh";
                DataSet ds_cur = DBCONN1.GetDataSet(s);
                if (ds_cur.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is read. Text such as "07" later converts to 7 in the
                    // window test.
                    v_curhh = ds_cur.Tables[0].Rows[0]["curhh"].ToString();
                }

                // S_ORDER_CNT sets the row limit. "무제한" adds no TOP and the numeric texts add TOP
                // n. Each branch replaces s as a whole, so S_ORDER_CNT is expected to hold one of
                // these five texts before the column list is appended.
                if (S_ORDER_CNT.Text == "무제한")
                {
                    // ROW_NUMBER numbers rows by order date, then status descending, then
                    // registration time, independently of the final ORDER BY. The window function
                    // sees every filtered row before TOP keeps the n rows that come first in the
                    // final ordering, so with TOP 30 the bunho values shown need not start at 1 or
                    // follow the display order.
                    s = " Select   ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                if (S_ORDER_CNT.Text == "30")
                {
                    s = " Select  top 30 ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                if (S_ORDER_CNT.Text == "100")
                {
                    s = " Select  top 100 ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                if (S_ORDER_CNT.Text == "300")
                {
                    s = " Select  top 300 ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                if (S_ORDER_CNT.Text == "500")
                {
                    s = " Select  top 500 ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                // F_SEQ identifies the order. The grid keeps it in ff_seq, and the alert step on
                // the next refresh matches old and new rows on it.
                s += "  a.F_SEQ    ";
                // Placeholder columns such as gbn, F_KISA_PNM, F_RECV_SEQNM and F_PAY_GBN are
                // selected as empty text, so the fill loop can read every column by name without
                // checking whether it exists.
                s += "  ,'' as gbn    ";
                s += "  ,a.F_STATUS    ";
                s += "  ,a.F_BRAN_CD    ";
                // The column returned as F_ORDER_DTE holds a.F_INPUTDTE, while the date filters
                // below compare against the stored f_order_dte. The displayed date and the
                // filtered date are therefore different columns.
                s += "  ,a.F_INPUTDTE as F_ORDER_DTE   ";
                // Times are stored as hhmm text and shown as hh:mm; for example "0935" becomes
                // "09:35". The same split is applied to the pick, end and select times below.
                s += "  ,SUBSTRING(a.F_ORDER_TIME,1,2)+':'+SUBSTRING(a.F_ORDER_TIME,3,2) AS F_ORDER_TIME    ";
                s += "  ,SUBSTRING(a.F_PICK_TIME,1,2)+':'+SUBSTRING(a.F_PICK_TIME,3,2) AS F_PICK_TIME    ";
                s += "  ,SUBSTRING(a.F_END_TIME,1,2)+':'+SUBSTRING(a.F_END_TIME,3,2) AS F_END_TIME    ";
                s += "  ,SUBSTRING(a.F_SELECT_TIME,1,2)+':'+SUBSTRING(a.F_SELECT_TIME,3,2) AS F_SELECT_TIME    ";
                s += "  ,a.F_DAY_SEQ    ";
                s += "  ,a.F_CUSTOMER_SEQ   ";
                s += "  ,a.F_CUST_COMPNM";
                s += "  ,a.F_CUST_DEPT";
                s += "  ,a.F_CUST_PRS";
                // This phone column is filled from the rider table b (b.F_KISA_TELNO) passed
                // through FN_HANDPH, not from the order's own customer columns. With no matching
                // rider, the left join gives that function null.
                s += "  ,[dbo].[FN_HANDPH](b.F_KISA_TELNO) as F_CUST_HPNO";
                s += "  ,a.F_CUST_ADDRDONGNM1";
                s += "  ,a.F_CUST_ADDRDONGNM2";
                // isnull turns missing amounts into 0, so that Convert.ToInt32 in the fill loop
                // receives a number rather than empty text.
                s += "  ,isnull(a.F_ORDER_TOTFEE,0) as F_ORDER_TOTFEE ";
                s += "  ,[dbo].[FN_KISANM](a.F_KISA_SEQ)  AS F_KISA_NM";
                s += "  ,''  AS F_KISA_PNM";
                s += "  ,a.F_ORDER_BIGO";
                s += "  ,'' AS F_RECV_SEQNM";
                s += "  ,a.F_CUST_TELNO";
                s += "  ,a.F_CUST_ADDRDONG";
                s += "  ,a.F_CUST_POSTNO";
                s += "  ,a.F_CUST_ADDR";
                s += "  ,a.F_CUST_YAKDO";
                s += "  ,a.F_CUST_COMPNM1";
                s += "  ,a.F_CUST_PRS1";
                s += "  ,[dbo].[FN_HANDPH](a.F_CUST_HPNO1) as F_CUST_HPNO1 ";
                s += "  ,a.F_CUST_DEPT1";
                s += "  ,a.F_CUST_TELNO1";
                s += "  ,a.F_CUST_ADDRDONG1";
                s += "  ,a.F_CUST_POSTNO1";
                s += "  ,a.F_CUST_ADDR1";
                s += "  ,a.F_CUST_YAKDO1";
                s += "  ,a.F_ORDER_TONGB";
                s += "  ,a.F_ORDER_DELV";
                s += "  ,a.F_ORDER_FEETYPE";
                s += "  ,a.F_ORDER_FEE";
                s += "  ,a.F_ORDER_ADDFEE";
                s += "  ,a.F_ORDER_TFEE";
                s += "  ,a.F_ORDER_DISFEE";
                s += "  ,isnull(a.F_ORDER_CARDFEE,0) as F_ORDER_CARDFEE";

                s += "  ,isnull(a.F_FOOD_AMT,0) as F_FOOD_AMT ";

                s += "  ,isnull(a.F_ORDER_HALFEE,0) as F_ORDER_HALFEE";
                s += "  ,a.F_KISA_SEQ";
                // The grid's F_KISA_GROUPCD cell receives a.F_KISA_PNM under this alias, while the
                // F_KISA_PNM column selected above is always empty text.
                s += "  ,isnull(a.F_KISA_PNM,'') as  F_KISA_GROUPCD";
                s += "  ,a.F_KISA_PSEQ";
                s += "  ,a.F_ORDER_BARCODE";
                s += "  ,a.F_REGDTE";
                s += "  ,B.F_KISA_CARGB";
                s += "  ,''   F_PAY_GBN";
                s += "  ,a.F_CUST_ADDRDONGNM";
                s += "  ,a.F_CUSTOMER_SEQ1";
                s += "  ,a.F_CUSTOMER_SEQ2";
                s += "  ,a.F_CUST_COMPNM2";
                s += "  ,a.F_CUST_PRS2";
                s += "  ,[dbo].[FN_HANDPH](a.F_CUST_HPNO2) as F_CUST_HPNO2";
                s += "  ,a.F_CUST_DEPT2";
                s += "  ,a.F_CUST_TELNO2";
                s += "  ,a.F_CUST_ADDRDONG2";
                s += "  ,a.F_CUST_POSTNO2";
                // Removes the literal '제주시' followed by three spaces wherever it occurs in the
                // destination address before display. The WHERE search on F_CUST_ADDR2 further
                // down still works on the stored text.
                s += "  ,replace(a.F_CUST_ADDR2,'제주시   ','') as F_CUST_ADDR2";
                s += "  ,a.F_CUST_YAKDO2";
                s += "  ,a.F_KISA_FEE";
                s += "  ,a.F_ORDER_RSVCHK";
                s += "  ,[dbo].[FN_CONDTE](a.F_ORDER_RSVDTE) as F_ORDER_RSVDTE";
                // An empty reservation time stays empty instead of becoming ":"; otherwise "1430"
                // is shown as "14:30".
                s += "  ,case when A.F_ORDER_RSVTIME = '' then '' else substring(A.F_ORDER_RSVTIME,1,2) + ':' + substring(A.F_ORDER_RSVTIME,3,2) end as F_ORDER_RSVTIME";
                s += "  ,a.F_ORDER_RSVMINUTE";
                s += "  ,isnull(a.F_ORDER_RATE,0) as F_ORDER_RATE";
                s += "  ,a.F_ETC1\t";
                s += "  ,a.F_ETC2\t";
                s += "  ,a.F_ETC3   ";
                s += "  ,a.F_ETC4\t";
                s += "  ,a.F_RECV_SEQ\t";
                s += "  ,'' as F_KISA_GROUPCDNM";
                s += "  ,[dbo].[FN_KISA_JOBGBNM](a.F_KISA_SEQ) as F_KISA_JOBGBNM";
                s += "  ,a.F_ORDER_BUNGI   ";
                s += "  ,a.F_ORDER_BUNGI1   ";
                s += "  ,a.F_ORDER_BUNGI2   ";
                s += "  ,a.F_CUST_ADDRDONGNM_O   ";
                s += "  ,a.F_CUST_ADDRDONGNM_O1   ";
                s += "  ,a.F_CUST_ADDRDONGNM_O2   ";
                s += "  ,a.F_ORDER_GBN";
                // FN_CUSTOMER_AMT and the other dbo functions in this list run for every returned
                // row, so their cost grows with the TOP limit chosen in S_ORDER_CNT.
                s += "  ,[dbo].[FN_CUSTOMER_AMT](a.F_CUSTOMER_SEQ)  as CUSTOMER_AMT";
                s += "  ,F_CUST_ADDR_DETAIL ";
                s += "  ,F_CUST_ADDR1_DETAIL ";
                s += "  ,F_CUST_ADDR2_DETAIL ";
                s += "  ,isnull(F_CUST_MILEAGE,0) as F_CUST_MILEAGE";
                s += "  ,isnull(F_SIGN,'') as F_SIGN ";
                s += "  ,isnull(O_BRAN_CD,'') as O_BRAN_CD ";
                s += "  ,isnull(a.F_CUST_FARE,'0') as F_CUST_FARE";
                s += "  ,isnull([dbo].[FN_BRANNM](b.F_BRAN_CD),'')  AS F_BRAN_KNM";
                s += "  ,isnull([dbo].[FN_CODENM]('024',B.F_KISA_CARGB),'') as F_KISA_CARGBNM";
                s += "  ,isnull(c.f_bran_telno,'') as f_bran_telno ";
                s += "  ,isnull(d.f_bran_telno,'') as f_bran_ktelno";

                s += "  ,[dbo].[FN_HANDPH](isnull(b.f_kisa_telno,'')) as f_kisa_hpno";

                // These fee columns are the constant '0' for every row, so the matching grid cells
                // always hold the text "0", unformatted, unlike the amounts that go through
                // "#,###".
                s += "  ,'0' as f_SUBWAY_FEE";
                s += "  ,'0' as f_AUTO_FEE";
                s += "  ,'0' as f_DAMAS_FEE";
                s += "  ,'0' as f_VAN_FEE";
                s += "  ,'0' as f_STON_FEE";
                s += "  ,'0' as f_LTON_FEE";
                s += "  ,'0' as f_QUICK_FEE";
                s += "  ,'0' as F_FOOD_FEE";
                s += "  ,'0' as F_DEPART_FEE";
                s += "  ,'0' as F_DAERI_FEE";
                s += "  ,'0' as F_CYCLE_FEE";
                s += "  ,'0' as F_PROV_FEE";
                s += "  ,'0' as F_DOCU_FEE";
                s += "  ,'0' as F_DAYDELV_FEE";
                s += "  ,'0' as F_HANG_FEE";
                s += "  ,'0' as F_FOREGIN_FEE";
                s += "  ,'0' as F_MOVE_FEE";
                s += "  ,'0' as F_FLOWER_FEE";
                s += "  ,isnull(a.F_ORDER_DELVFEES,'0') as F_ORDER_DELVFEES";
                s += "  ,isnull(a.F_ORDER_DELVFEEH,'0') as F_ORDER_DELVFEEH";
                s += "  ,isnull(a.F_CREDIT,'') as F_CREDIT";
                s += "  ,isnull(a.F_CUST_B_GBN,'0') as F_CUST_B_GBN";
                s += "  ,isnull(a.F_CUST_E_GBN,'0') as F_CUST_E_GBN";
                // The registry option comboBox9, read through getReg, chooses how f_durtime is
                // computed. With "Y", statuses 16 and 18 get FN_durtimeend of registration and
                // input time, and every other status, 17 included, gets FN_durtime from input time
                // and F_REQ_TIME, with null treated as '00'. Otherwise, statuses 16, 17 and 18 get
                // empty text and the rest use FN_durtime.
                if (getReg("comboBox9") == "Y")
                {
                    s += "  ,case when a.f_status = '16' or a.f_status = '18' then [dbo].[FN_durtimeend](a.f_regdte,a.f_inputdte) else [dbo].[FN_durtime](a.f_inputdte,isnull(a.F_REQ_TIME,'00'))  end as f_durtime\t";
                }
                else
                {
                    s += "  ,case when a.f_status = '16' or a.f_status = '17' or a.f_status = '18' then '' else [dbo].[FN_durtime](a.f_inputdte,isnull(a.F_REQ_TIME,'00'))  end as f_durtime\t";
                }
                s += "  ,a.F_REQ_TIME ";
                s += "  ,a.F_DELV_GBN ";
                // '1' is labelled "자체배달" and every other value, null included, is labelled "배달대행".
                // The colouring loop checks for the first label to mark column 5.
                s += "  ,case when a.F_DELV_GBN = '1'  then '자체배달' else '배달대행' end as F_DELV_GBNNM\t";

                s += "  ,isnull(a.F_DISTANCE,'') as F_DISTANCE ";
                // Coordinates are renamed with a 2 suffix (F_LAT2, F_LNG2), and building, lot and
                // unit columns get a 1 suffix, to match the grid column names the fill loop writes
                // to.
                s += "  ,isnull(a.F_LAT,'') as F_LAT2 ";
                s += "  ,isnull(a.F_LNG,'') as F_LNG2 ";
                s += "  ,isnull(a.g_LAT,'') as g_LAT ";
                s += "  ,isnull(a.g_LNG,'') as g_LNG ";
                s += "  ,isnull(a.F_BLD,'') as F_BLD1 ";
                s += "  ,isnull(a.F_BUNGI,'') as F_BUNGI1 ";
                s += "  ,isnull(a.F_DONGHO,'') as F_DONGHO1 ";
                // The order's F_FOOD_NM reaches the grid under the name F_DELV_GOODS.
                s += "  ,isnull(a.F_FOOD_NM,'') as F_DELV_GOODS ";
                s += "  ,isnull(a.F_FOOD_PRICE,'') as F_FOOD_PRICE ";
                s += "  ,isnull(a.f_cardamt,'0') as F_CARD_AMT ";
                // Approval and card numbers are each stored as two halves and joined here. For
                // example, ok_num "1234" and ok_num1 "56" give "123456", and a missing half adds
                // nothing.
                s += "  ,isnull(a.ok_num,'')+case when isnull(a.ok_num1,'') = ''  then '' else a.ok_num1 end as F_APPR_NO ";
                s += "  ,isnull(a.card_num,'')+case when isnull(a.card_num1,'') = ''  then '' else a.card_num1 end   as F_APPR_NO1 ";
                s += "  ,isnull(p1_ADDR,'') as p1_ADDR ";
                // F_WORK_ENDCHK comes from dd, the company row for FrmMain.v_BRAN_CD, not from the
                // order's own branch, so it has the same value on every row.
                s += "  ,isnull(dd.F_WORK_ENDCHK,'0') as F_WORK_ENDCHK ";
                s += "  ,isnull(a.f_baecha,'') as f_baecha ";
                s += "  ,isnull(a.f_ongbn,'') as f_ongbn ";
                // with(nolock) reads without waiting for shared locks, so rows that other sessions
                // are changing can appear in an uncommitted state.
                s += " from N_ORDER a with(nolock) ";
                // The left join keeps orders whose F_KISA_SEQ matches no rider; the rider columns
                // then come back null.
                s += "    left join N_KISA b with(nolock) on a.F_KISA_SEQ = b.F_SEQ ";
                // This is an inner join, so an order whose F_BRAN_CD has no n_company row is left
                // out of the list.
                s += "    join n_company c with(nolock) on a.F_BRAN_CD = c.F_BRAN_CD ";
                s += "    left join n_company d with(nolock) on b.F_BRAN_CD = d.F_BRAN_CD ";
                // Also an inner join: if FrmMain.v_BRAN_CD matches no company row, the whole
                // result is empty and the grid is simply cleared.
                s += "    join n_company dd with(nolock) on dd.F_BRAN_CD = '" + EscapeSqlLiteral(FrmMain.v_BRAN_CD) + "' ";
                // Only orders of the customer in FrmMain.v_SEQ are listed. Both FrmMain values
                // pass through EscapeSqlLiteral before they are placed inside the quotes.
                s += " where a.F_CUSTOMER_SEQ = '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "' ";
                // These shared FrmMain fields are rewritten from empty to "0000" here. The change
                // persists for any other code that reads them, although this query does not use
                // them.
                if (FrmMain.v_R_OPEN_TIMEF == "")
                {
                    FrmMain.v_R_OPEN_TIMEF = "0000";
                }
                if (FrmMain.v_R_OPEN_TIMEE == "")
                {
                    FrmMain.v_R_OPEN_TIMEE = "0000";
                }
                // checkBox8 switches from the automatic today window to an explicit range built
                // from T_REGDTE with comboBox3 and T_REGDTE1 with comboBox4. The bounds are plain
                // string comparisons on f_order_dte+F_ORDER_TIME, an 8-digit date followed by
                // hhmm. They order correctly because both parts are fixed-width digits.
                if (checkBox8.Checked)
                {
                    // comboBox3 text n, from 1 to 23, gives a lower bound of the start date
                    // followed by n as hh and 00 as mm. For example, "9" yields "yyyyMMdd0900", so
                    // an 08:59 order on that day is excluded and a 09:00 order is kept. Text that
                    // matches none of the cases adds no lower bound.
                    if (comboBox3.Text == "1")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "0100' ";
                    }
                    if (comboBox3.Text == "2")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "0200' ";
                    }
                    if (comboBox3.Text == "3")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "0300' ";
                    }
                    if (comboBox3.Text == "4")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "0400' ";
                    }
                    if (comboBox3.Text == "5")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "0500' ";
                    }
                    if (comboBox3.Text == "6")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "0600' ";
                    }
                    if (comboBox3.Text == "7")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "0700' ";
                    }
                    if (comboBox3.Text == "8")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "0800' ";
                    }
                    if (comboBox3.Text == "9")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "0900' ";
                    }
                    if (comboBox3.Text == "10")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1000' ";
                    }
                    if (comboBox3.Text == "11")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1100' ";
                    }
                    if (comboBox3.Text == "12")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1200' ";
                    }
                    if (comboBox3.Text == "13")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1300' ";
                    }
                    if (comboBox3.Text == "14")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1400' ";
                    }
                    if (comboBox3.Text == "15")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1500' ";
                    }
                    if (comboBox3.Text == "16")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1600' ";
                    }
                    if (comboBox3.Text == "17")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1700' ";
                    }
                    if (comboBox3.Text == "18")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1800' ";
                    }
                    if (comboBox3.Text == "19")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "1900' ";
                    }
                    if (comboBox3.Text == "20")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "2000' ";
                    }
                    if (comboBox3.Text == "21")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "2100' ";
                    }
                    if (comboBox3.Text == "22")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "2200' ";
                    }
                    if (comboBox3.Text == "23")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "2300' ";
                    }
                    // For "24" only the date is appended. Any value that begins with that date
                    // compares greater than or equal to it, so the lower bound becomes the start
                    // of that day.
                    if (comboBox3.Text == "24")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME >= '" + T_REGDTE.Value.ToString("yyyyMMdd") + "'   ";
                    }

                    // comboBox4 sets the inclusive upper bound the same way from T_REGDTE1. For
                    // example, "18" keeps orders up to "yyyyMMdd1800", so 18:00 is in and 18:01 is
                    // out. Unmatched text adds no upper bound.
                    if (comboBox4.Text == "1")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "0100' ";
                    }
                    if (comboBox4.Text == "2")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "0200' ";
                    }
                    if (comboBox4.Text == "3")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "0300' ";
                    }
                    if (comboBox4.Text == "4")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "0400' ";
                    }
                    if (comboBox4.Text == "5")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "0500' ";
                    }
                    if (comboBox4.Text == "6")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "0600' ";
                    }
                    if (comboBox4.Text == "7")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "0700' ";
                    }
                    if (comboBox4.Text == "8")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "0800' ";
                    }
                    if (comboBox4.Text == "9")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "0900' ";
                    }
                    if (comboBox4.Text == "10")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1000' ";
                    }
                    if (comboBox4.Text == "11")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1100' ";
                    }
                    if (comboBox4.Text == "12")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1200' ";
                    }
                    if (comboBox4.Text == "13")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1300' ";
                    }
                    if (comboBox4.Text == "14")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1400' ";
                    }
                    if (comboBox4.Text == "15")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1500' ";
                    }
                    if (comboBox4.Text == "16")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1600' ";
                    }
                    if (comboBox4.Text == "17")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1700' ";
                    }
                    if (comboBox4.Text == "18")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1800' ";
                    }
                    if (comboBox4.Text == "19")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "1900' ";
                    }
                    if (comboBox4.Text == "20")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "2000' ";
                    }
                    if (comboBox4.Text == "21")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "2100' ";
                    }
                    if (comboBox4.Text == "22")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "2200' ";
                    }
                    if (comboBox4.Text == "23")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "2300' ";
                    }
                    // For "24" the bound ends in "2400", which is above every hhmm value of that
                    // day up to 2359, so the whole end day is included.
                    if (comboBox4.Text == "24")
                    {
                        s = s + " and f_order_dte+F_ORDER_TIME <= '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "2400' ";
                    }
                }
                else
                {
                    // The automatic window depends on the server hour. From 07 to 23, only today's
                    // orders after 06:00 are listed. From 00 to 06, including the "0" fallback,
                    // yesterday's orders after 06:00 are listed as well, so at 02:00 an order from
                    // 22:30 the day before still shows.
                    if (Convert.ToInt32(v_curhh) < 24 && Convert.ToInt32(v_curhh) > 6)
                    {
                        s += "    and f_order_dte = convert(varchar,getdate(),112) and F_ORDER_TIME > '0600' ";
                    }
                    else
                    {
                        // In this branch every order with today's date is kept whatever its time,
                        // whereas the branch above drops today's orders at or before 0600.
                        s += "   and (f_order_dte = convert(varchar,getdate(),112) or (f_order_dte = convert(varchar,getdate()-1,112) and F_ORDER_TIME > '0600')) ";
                    }
                }


                // The status filter applies only when at least one status box is ticked; with none
                // ticked, every status is listed. checkBox1 alone covers three codes. Each ticked
                // box adds its codes followed by a comma, and the closing 'x' takes the last
                // comma. For example, checkBox2 with checkBox3 gives in ( '03', '16', 'x' ).
                if (checkBox1.Checked == true || checkBox2.Checked == true || checkBox3.Checked == true || checkBox4.Checked == true || checkBox6.Checked == true || checkBox7.Checked == true)
                {
                    s += "  and f_status in ( ";
                    if (checkBox1.Checked == true)
                    {
                        s += "    '00','01','02', ";
                    }
                    if (checkBox2.Checked == true)
                    {
                        s += "    '03', ";
                    }
                    if (checkBox7.Checked == true)
                    {
                        s += "    '04', ";
                    }
                    if (checkBox3.Checked == true)
                    {
                        s += "    '16', ";
                    }
                    if (checkBox4.Checked == true)
                    {
                        s += "    '18', ";
                    }
                    if (checkBox6.Checked == true)
                    {
                        s += "    '17', ";
                    }
                    s += "   'x' ) ";
                }
                // The same trailing-'x' pattern filters F_ETC4 through chk1 to chk4. The order in
                // which values are appended does not matter to IN.
                if (chk1.Checked == true || chk2.Checked == true || chk3.Checked == true || chk4.Checked == true)
                {
                    s += "    and F_ETC4 in ( ";
                    if (chk1.Checked == true)
                    {
                        s += "    '1', ";
                    }
                    if (chk2.Checked == true)
                    {
                        s += "   '3' ,";
                    }
                    if (chk3.Checked == true)
                    {
                        s += "    '7', ";
                    }
                    if (chk4.Checked == true)
                    {
                        s += "    '2', ";
                    }

                    s += "   'x' ) ";
                }

                // s_gbn chooses the column in which the s_comp_nm text is searched. The value is
                // wrapped in % on both sides, so it matches anywhere in the rider name or number,
                // the note, or the destination address. An empty search box or any other s_gbn
                // text adds no condition.
                if (s_gbn.Text == "기사명/번호" && s_comp_nm.Text != "")
                {
                    s += " and (b.f_kisa_nm like '%" + EscapeSqlLiteral(s_comp_nm.Text) + "%' or b.f_kisa_bun like '%" + EscapeSqlLiteral(s_comp_nm.Text) + "%')";
                }
                if (s_gbn.Text == "전달내용" && s_comp_nm.Text != "")
                {
                    s += " and (a.F_ORDER_BIGO like '%" + EscapeSqlLiteral(s_comp_nm.Text) + "%' )";
                }
                if (s_gbn.Text == "도착지주소" && s_comp_nm.Text != "")
                {
                    s += " and (a.F_CUST_ADDR2 like '%" + EscapeSqlLiteral(s_comp_nm.Text) + "%')";
                }

                // textBox1 searches the stored destination phone columns, not the FN_HANDPH output
                // shown in the grid, so the typed text has to match the stored form.
                if (textBox1.Text != "")
                {
                    s += " and (a.F_CUST_TELNO2 like '%" + EscapeSqlLiteral(textBox1.Text) + "%' or a.F_CUST_HPNO2 like '%" + EscapeSqlLiteral(textBox1.Text) + "%')";
                }

                // checkBox5 narrows the list to F_DELV_GBN '1', the rows labelled "자체배달" in the
                // select list.
                if (checkBox5.Checked == true)
                {
                    s += " and a.F_DELV_GBN = '1' ";
                }

                // Display order is newest input date first, then delivery type descending, then
                // status ascending. The grid is filled in exactly this order, so on the next
                // refresh grid row 0 is the first row of this ordering, which the alert step
                // compares.
                s += " order by a.F_INPUTDTE desc,a.F_DELV_GBN desc,a.F_STATUS asc";
                DataSet ds = DBCONN1.GetDataSet(s);

                int index = 0;
                string v_ff_seq = "";
                string v_ff_status = "";
                // An optional font size from the registry (getReg2 "fontsize", with "bold" set to
                // "Y" for bold) replaces the grid's default cell font. The value has to parse as
                // Int16, or Convert throws into the catch block.
                if (getReg2("fontsize") != "")
                {
                    if (getReg2("bold") == "Y")
                    {
                        this.dataGridView1.DefaultCellStyle.Font = new Font(this.dataGridView1.Font.FontFamily, Convert.ToInt16(getReg2("fontsize")), FontStyle.Bold);
                    }
                    else
                    {
                        this.dataGridView1.DefaultCellStyle.Font = new Font(this.dataGridView1.Font.FontFamily, Convert.ToInt16(getReg2("fontsize")), FontStyle.Regular);
                    }
                }
                // With an empty result the grid is only cleared. The alert comparison and the fill
                // are skipped, so an emptied list never plays a sound.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The alert step runs while the grid still holds the previous refresh, so it
                    // has to come before Rows.Clear below. Each old row i is matched by sequence
                    // against every new row k. On the first refresh the grid is empty and no sound
                    // plays. The work is old rows times new rows; 300 by 300 gives 90,000
                    // comparisons.
                    if (chkvoice.Checked == true)
                    {
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            // Both values are read back with ToString from the cells the previous
                            // fill wrote as strings.
                            v_ff_seq = dataGridView1.Rows[i].Cells["ff_seq"].Value.ToString();
                            v_ff_status = dataGridView1.Rows[i].Cells["F_STATUS"].Value.ToString();
                            for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                            {
                                // This test is made once per refresh, when i and k are both 0. If
                                // the top old row and the top new row differ by sequence and the
                                // top new row has status "00", orderbell_wait plays once, however
                                // many new rows arrived. Rows[k] here is Rows[0].
                                if (i == 0 && k == 0)
                                {
                                    if (dataGridView1.Rows[0].Cells["ff_seq"].Value.ToString() != ds.Tables[0].Rows[0]["F_SEQ"].ToString() && ds.Tables[0].Rows[k]["F_STATUS"].ToString() == "00") //0번째 로우일경우 신규발생건 제일위에 추가
                                    {
                                        orderbell_wait();
                                    }
                                }
                                // A known order whose status changed since the last refresh plays
                                // a sound according to its new status: "03" plays orderbell, "16"
                                // plays orderbell1, and "01" plays one of the two bells below. An
                                // unchanged status, or an old order missing from the new result,
                                // plays nothing.
                                if (v_ff_seq == ds.Tables[0].Rows[k]["F_SEQ"].ToString() && v_ff_status != ds.Tables[0].Rows[k]["F_STATUS"].ToString())
                                {                                    
                                    if (ds.Tables[0].Rows[k]["F_STATUS"].ToString() == "03")
                                    {
                                        orderbell();
                                    }
                                    if (ds.Tables[0].Rows[k]["F_STATUS"].ToString() == "16")
                                    {
                                        orderbell1();
                                    }
                                    // A change into "01" plays orderbell_ord only when the
                                    // previous status was "00". From any other non-empty status it
                                    // plays orderbell2. An empty previous status plays neither.
                                    if (v_ff_status == "00" && ds.Tables[0].Rows[k]["F_STATUS"].ToString() == "01")
                                    {
                                        orderbell_ord();
                                    }
                                    else if (v_ff_status != "00" && v_ff_status != "" && ds.Tables[0].Rows[k]["F_STATUS"].ToString() == "01")
                                    {
                                        orderbell2();
                                    }
                                }
                            }
                        }
                    }
                    // The old rows are dropped only after the comparison; from here on the grid
                    // mirrors the new result.
                    dataGridView1.Rows.Clear();

                    // Each result row becomes one grid row. Cells are addressed by name, so every
                    // name used here has to exist both as a grid column and as a result column.
                    // Otherwise the indexer throws into the catch block and leaves the grid partly
                    // filled.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        index = dataGridView1.Rows.Add();
                        if (getReg2("fontsize") != "")
                        {
                            // Row height follows the font size plus 10 pixels; for example, size
                            // 12 gives 22.
                            dataGridView1.Rows[index].Height = Convert.ToInt16(getReg2("fontsize")) + 10;
                        }
                        // FrmMain.v_WORK_ENDCHK is overwritten on every row, so it ends with the
                        // last row's value, which the dd join makes the same for every row. When
                        // it is "1", button109's text is set; nothing in this method sets that
                        // text back.
                        FrmMain.v_WORK_ENDCHK = ds.Tables[0].Rows[i]["F_WORK_ENDCHK"].ToString();
                        if (FrmMain.v_WORK_ENDCHK == "1")
                        {
                            button109.Text = "금일 영업을 종료합니다";
                        }
                        dataGridView1.Rows[index].Cells["f_ongbn"].Value = ds.Tables[0].Rows[i]["f_ongbn"].ToString();
                        dataGridView1.Rows[index].Cells["bunho"].Value = ds.Tables[0].Rows[i]["bunho"].ToString();
                        dataGridView1.Rows[index].Cells["F_BLD1"].Value = ds.Tables[0].Rows[i]["F_BLD1"].ToString();
                        dataGridView1.Rows[index].Cells["F_BUNGI1"].Value = ds.Tables[0].Rows[i]["F_BUNGI1"].ToString();
                        dataGridView1.Rows[index].Cells["F_DONGHO1"].Value = ds.Tables[0].Rows[i]["F_DONGHO1"].ToString();
                        // ff_seq holds F_SEQ, and the alert step of the next refresh reads it back
                        // to match orders.
                        dataGridView1.Rows[index].Cells["ff_seq"].Value = ds.Tables[0].Rows[i]["F_SEQ"].ToString();
                        dataGridView1.Rows[index].Cells["gbn"].Value = ds.Tables[0].Rows[i]["gbn"].ToString();
                        dataGridView1.Rows[index].Cells["F_SIGN"].Value = ds.Tables[0].Rows[i]["F_SIGN"].ToString();
                        // The raw status code stays in F_STATUS. Both the alert step and the
                        // colouring switch read this cell, not the F_STATUSNM name.
                        dataGridView1.Rows[index].Cells["F_STATUS"].Value = ds.Tables[0].Rows[i]["F_STATUS"].ToString();
                        dataGridView1.Rows[index].Cells["F_BRAN_CD"].Value = ds.Tables[0].Rows[i]["F_BRAN_CD"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_DTE"].Value = ds.Tables[0].Rows[i]["F_ORDER_DTE"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_TIME"].Value = ds.Tables[0].Rows[i]["F_ORDER_TIME"].ToString();
                        dataGridView1.Rows[index].Cells["F_PICK_TIME"].Value = ds.Tables[0].Rows[i]["F_PICK_TIME"].ToString();
                        dataGridView1.Rows[index].Cells["F_END_TIME"].Value = ds.Tables[0].Rows[i]["F_END_TIME"].ToString();
                        dataGridView1.Rows[index].Cells["F_SELECT_TIME"].Value = ds.Tables[0].Rows[i]["F_SELECT_TIME"].ToString();

                        // The status name comes from Fn_condenm with group "022". When that name
                        // is "자사" and the row has a rider name, the cell shows "직권" instead.
                        if (Fn_condenm("022", ds.Tables[0].Rows[i]["F_STATUS"].ToString()) == "자사" && ds.Tables[0].Rows[i]["F_KISA_NM"].ToString() != "")
                        {
                            dataGridView1.Rows[index].Cells["F_STATUSNM"].Value = "직권";
                        }
                        else
                        {
                            dataGridView1.Rows[index].Cells["F_STATUSNM"].Value = Fn_condenm("022", ds.Tables[0].Rows[i]["F_STATUS"].ToString());
                        }
                        dataGridView1.Rows[index].Cells["F_ETC2NM"].Value = Fn_condenm("024", ds.Tables[0].Rows[i]["F_ETC2"].ToString());
                        dataGridView1.Rows[index].Cells["F_ETC4NM"].Value = Fn_condenm("008", ds.Tables[0].Rows[i]["F_ETC4"].ToString());
                        dataGridView1.Rows[index].Cells["F_DAY_SEQ"].Value = ds.Tables[0].Rows[i]["F_DAY_SEQ"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUSTOMER_SEQ"].Value = ds.Tables[0].Rows[i]["F_CUSTOMER_SEQ"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_COMPNM"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_DEPT"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_PRS"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_HPNO"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDRDONGNM1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDRDONGNM2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM2"].ToString();


                        // Zero and empty totals are written as "0" explicitly, because the "#,###"
                        // format renders 0 as empty text. Other totals get thousands separators,
                        // so 12500 becomes "12,500".
                        if (ds.Tables[0].Rows[i]["F_ORDER_TOTFEE"].ToString().Trim() == "0" || ds.Tables[0].Rows[i]["F_ORDER_TOTFEE"].ToString().Trim() == "")
                        {
                            dataGridView1.Rows[index].Cells["F_ORDER_TOTFEE"].Value = "0";
                        }
                        else
                        {
                            dataGridView1.Rows[index].Cells["F_ORDER_TOTFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_TOTFEE"].ToString()));
                        }
                        dataGridView1.Rows[index].Cells["F_KISA_PNM"].Value = ds.Tables[0].Rows[i]["F_KISA_PNM"].ToString();
                        dataGridView1.Rows[index].Cells["F_KISA_NM"].Value = ds.Tables[0].Rows[i]["F_KISA_NM"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_BIGO"].Value = ds.Tables[0].Rows[i]["F_ORDER_BIGO"].ToString();
                        dataGridView1.Rows[index].Cells["F_RECV_SEQNM"].Value = ds.Tables[0].Rows[i]["F_RECV_SEQNM"].ToString();

                        // These amounts have no zero check, so a zero shows as empty text. Text
                        // that is not a plain integer, such as "1500.5", makes Convert.ToInt32
                        // throw.
                        dataGridView1.Rows[index].Cells["F_ORDER_DELVFEES"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_DELVFEES"].ToString()));
                        dataGridView1.Rows[index].Cells["F_ORDER_DELVFEEH"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_DELVFEEH"].ToString()));

                        dataGridView1.Rows[index].Cells["F_CUST_TELNO"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDRDONG"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_POSTNO"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDR"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_YAKDO"].Value = ds.Tables[0].Rows[i]["F_CUST_YAKDO"].ToString();

                        dataGridView1.Rows[index].Cells["F_CUST_COMPNM1"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_PRS1"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_HPNO1"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_DEPT1"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_TELNO1"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDRDONG1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_POSTNO1"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDR1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_YAKDO1"].Value = ds.Tables[0].Rows[i]["F_CUST_YAKDO1"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_TONGB"].Value = ds.Tables[0].Rows[i]["F_ORDER_TONGB"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_DELV"].Value = ds.Tables[0].Rows[i]["F_ORDER_DELV"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_FEETYPE"].Value = ds.Tables[0].Rows[i]["F_ORDER_FEETYPE"].ToString();
                        // The fee fields follow the same "#,###" rule without a zero check, so a
                        // zero fee shows as an empty cell.
                        dataGridView1.Rows[index].Cells["F_ORDER_FEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_FEE"].ToString()));
                        dataGridView1.Rows[index].Cells["F_ORDER_ADDFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_ADDFEE"].ToString()));
                        dataGridView1.Rows[index].Cells["F_ORDER_TFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_TFEE"].ToString()));
                        dataGridView1.Rows[index].Cells["F_ORDER_RATE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_RATE"].ToString()));
                        dataGridView1.Rows[index].Cells["F_ORDER_DISFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_DISFEE"].ToString()));
                        dataGridView1.Rows[index].Cells["F_ORDER_CARDFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_CARDFEE"].ToString()));
                        dataGridView1.Rows[index].Cells["F_ORDER_HALFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_HALFEE"].ToString()));
                        // F_CARD_AMT is trimmed before the zero test, so a value padded with
                        // spaces still shows "0".
                        if (ds.Tables[0].Rows[i]["F_CARD_AMT"].ToString().Trim() == "" || ds.Tables[0].Rows[i]["F_CARD_AMT"].ToString().Trim() == "0")
                        {
                            dataGridView1.Rows[index].Cells["F_CARD_AMT"].Value = "0";
                        }
                        else
                        {
                            dataGridView1.Rows[index].Cells["F_CARD_AMT"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_CARD_AMT"].ToString()));
                        }
                        dataGridView1.Rows[index].Cells["F_KISA_SEQ"].Value = ds.Tables[0].Rows[i]["F_KISA_SEQ"].ToString();
                        dataGridView1.Rows[index].Cells["F_KISA_GROUPCD"].Value = ds.Tables[0].Rows[i]["F_KISA_GROUPCD"].ToString();
                        dataGridView1.Rows[index].Cells["F_KISA_PSEQ"].Value = ds.Tables[0].Rows[i]["F_KISA_PSEQ"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_BARCODE"].Value = ds.Tables[0].Rows[i]["F_ORDER_BARCODE"].ToString();
                        dataGridView1.Rows[index].Cells["F_REGDTE"].Value = ds.Tables[0].Rows[i]["F_REGDTE"].ToString();
                        dataGridView1.Rows[index].Cells["F_KISA_CARGB"].Value = ds.Tables[0].Rows[i]["F_KISA_CARGB"].ToString();
                        dataGridView1.Rows[index].Cells["F_PAY_GBN"].Value = ds.Tables[0].Rows[i]["F_PAY_GBN"].ToString();

                        // F_BRAN_CDNM does not come from the query; every row gets the current
                        // FrmMain.v_BRAN_CDNM.
                        dataGridView1.Rows[index].Cells["F_BRAN_CDNM"].Value = FrmMain.v_BRAN_CDNM;  //회사명
                        //배송접수용
                        dataGridView1.Rows[index].Cells["F_CUST_ADDRDONGNM"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUSTOMER_SEQ1"].Value = ds.Tables[0].Rows[i]["F_CUSTOMER_SEQ1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUSTOMER_SEQ2"].Value = ds.Tables[0].Rows[i]["F_CUSTOMER_SEQ2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_COMPNM2"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_PRS2"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_HPNO2"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_DEPT2"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_TELNO2"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDRDONG2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_POSTNO2"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDR2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_YAKDO2"].Value = ds.Tables[0].Rows[i]["F_CUST_YAKDO2"].ToString();
                        // F_KISA_FEE has no isnull in the query, so a null fee arrives here as
                        // empty text and makes Convert.ToInt32 throw.
                        dataGridView1.Rows[index].Cells["F_KISA_FEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_KISA_FEE"].ToString()));
                        dataGridView1.Rows[index].Cells["F_ORDER_RSVCHK"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVCHK"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_RSVDTE"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVDTE"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_RSVTIME"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVTIME"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_RSVMINUTE"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVMINUTE"].ToString();
                        // Code columns become display names through Fn_condenm, with a group code
                        // for each column. The raw codes stay in their own cells.
                        dataGridView1.Rows[index].Cells["F_ORDER_DELVNM"].Value = Fn_condenm("020", ds.Tables[0].Rows[i]["F_ORDER_DELV"].ToString());
                        dataGridView1.Rows[index].Cells["F_DELV_GOODS"].Value = ds.Tables[0].Rows[i]["F_DELV_GOODS"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_TONGBNM"].Value = Fn_condenm("019", ds.Tables[0].Rows[i]["F_ORDER_TONGB"].ToString());
                        dataGridView1.Rows[index].Cells["F_ORDER_FEETYPENM"].Value = Fn_condenm("018", ds.Tables[0].Rows[i]["F_ORDER_FEETYPE"].ToString());
                        dataGridView1.Rows[index].Cells["F_ETC1"].Value = ds.Tables[0].Rows[i]["F_ETC1"].ToString();
                        dataGridView1.Rows[index].Cells["F_ETC2"].Value = ds.Tables[0].Rows[i]["F_ETC2"].ToString();
                        dataGridView1.Rows[index].Cells["F_ETC3"].Value = ds.Tables[0].Rows[i]["F_ETC3"].ToString();
                        dataGridView1.Rows[index].Cells["F_ETC4"].Value = ds.Tables[0].Rows[i]["F_ETC4"].ToString();
                        dataGridView1.Rows[index].Cells["F_RECV_SEQ"].Value = ds.Tables[0].Rows[i]["F_RECV_SEQ"].ToString();
                        dataGridView1.Rows[index].Cells["F_KISA_GROUPCDNM"].Value = ds.Tables[0].Rows[i]["F_KISA_GROUPCDNM"].ToString();
                        dataGridView1.Rows[index].Cells["F_KISA_JOBGBNM"].Value = ds.Tables[0].Rows[i]["F_KISA_JOBGBNM"].ToString();
                        dataGridView1.Rows[index].Cells["F_ETC1NM"].Value = Fn_condenm("023", ds.Tables[0].Rows[i]["F_ETC1"].ToString());
                        dataGridView1.Rows[index].Cells["F_ETC3NM"].Value = Fn_condenm("025", ds.Tables[0].Rows[i]["F_ETC3"].ToString());
                        dataGridView1.Rows[index].Cells["F_ORDER_BUNGI"].Value = ds.Tables[0].Rows[i]["F_ORDER_BUNGI"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_BUNGI1"].Value = ds.Tables[0].Rows[i]["F_ORDER_BUNGI1"].ToString();
                        dataGridView1.Rows[index].Cells["F_ORDER_BUNGI2"].Value = ds.Tables[0].Rows[i]["F_ORDER_BUNGI2"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDRDONGNM_O"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM_O"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDRDONGNM_O1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM_O1"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDRDONGNM_O2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM_O2"].ToString();
                        // F_ORDER_GBN is the one code column whose own cell receives the
                        // Fn_condenm name (group "009") instead of the stored code.
                        dataGridView1.Rows[index].Cells["F_ORDER_GBN"].Value = Fn_condenm("009", ds.Tables[0].Rows[i]["F_ORDER_GBN"].ToString());
                        dataGridView1.Rows[index].Cells["CUSTOMER_AMT"].Value = ds.Tables[0].Rows[i]["CUSTOMER_AMT"].ToString();

                        dataGridView1.Rows[index].Cells["F_CUST_ADDR_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR_DETAIL"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDR1_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR1_DETAIL"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_ADDR2_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR2_DETAIL"].ToString();
                        // Mileage and fare are non-null from the query, but a zero value still
                        // shows as empty text after "#,###".
                        dataGridView1.Rows[index].Cells["F_CUST_MILEAGE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_CUST_MILEAGE"].ToString()));
                        dataGridView1.Rows[index].Cells["O_BRAN_CD"].Value = ds.Tables[0].Rows[i]["O_BRAN_CD"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_FARE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_CUST_FARE"].ToString()));
                        dataGridView1.Rows[index].Cells["F_BRAN_KNM"].Value = ds.Tables[0].Rows[i]["F_BRAN_KNM"].ToString();
                        dataGridView1.Rows[index].Cells["F_KISA_CARGBNM"].Value = ds.Tables[0].Rows[i]["F_KISA_CARGBNM"].ToString();
                        dataGridView1.Rows[index].Cells["f_bran_telno"].Value = ds.Tables[0].Rows[i]["f_bran_telno"].ToString();
                        dataGridView1.Rows[index].Cells["f_bran_ktelno"].Value = ds.Tables[0].Rows[i]["f_bran_ktelno"].ToString();
                        dataGridView1.Rows[index].Cells["f_kisa_hpno"].Value = ds.Tables[0].Rows[i]["f_kisa_hpno"].ToString();
                        dataGridView1.Rows[index].Cells["f_SUBWAY_FEE"].Value = ds.Tables[0].Rows[i]["f_SUBWAY_FEE"].ToString();

                        dataGridView1.Rows[index].Cells["f_AUTO_FEE"].Value = ds.Tables[0].Rows[i]["f_AUTO_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["f_DAMAS_FEE"].Value = ds.Tables[0].Rows[i]["f_DAMAS_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["f_VAN_FEE"].Value = ds.Tables[0].Rows[i]["f_VAN_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["f_STON_FEE"].Value = ds.Tables[0].Rows[i]["f_STON_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["f_LTON_FEE"].Value = ds.Tables[0].Rows[i]["f_LTON_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["f_QUICK_FEE"].Value = ds.Tables[0].Rows[i]["f_QUICK_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_FOOD_FEE"].Value = ds.Tables[0].Rows[i]["F_FOOD_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_DEPART_FEE"].Value = ds.Tables[0].Rows[i]["F_DEPART_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_DAERI_FEE"].Value = ds.Tables[0].Rows[i]["F_DAERI_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_CYCLE_FEE"].Value = ds.Tables[0].Rows[i]["F_CYCLE_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_PROV_FEE"].Value = ds.Tables[0].Rows[i]["F_PROV_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_DOCU_FEE"].Value = ds.Tables[0].Rows[i]["F_DOCU_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_DAYDELV_FEE"].Value = ds.Tables[0].Rows[i]["F_DAYDELV_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_HANG_FEE"].Value = ds.Tables[0].Rows[i]["F_HANG_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_FOREGIN_FEE"].Value = ds.Tables[0].Rows[i]["F_FOREGIN_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_MOVE_FEE"].Value = ds.Tables[0].Rows[i]["F_MOVE_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_FLOWER_FEE"].Value = ds.Tables[0].Rows[i]["F_FLOWER_FEE"].ToString();
                        dataGridView1.Rows[index].Cells["F_CREDIT"].Value = ds.Tables[0].Rows[i]["F_CREDIT"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_B_GBN"].Value = ds.Tables[0].Rows[i]["F_CUST_B_GBN"].ToString();
                        dataGridView1.Rows[index].Cells["F_CUST_E_GBN"].Value = ds.Tables[0].Rows[i]["F_CUST_E_GBN"].ToString();
                        dataGridView1.Rows[index].Cells["f_durtime"].Value = ds.Tables[0].Rows[i]["f_durtime"].ToString();
                        // Unlike the other zero checks, F_FOOD_AMT is compared without Trim.
                        if (ds.Tables[0].Rows[i]["F_FOOD_AMT"].ToString() == "" || ds.Tables[0].Rows[i]["F_FOOD_AMT"].ToString() == "0")
                        {
                            dataGridView1.Rows[index].Cells["F_FOOD_AMT"].Value = "0";
                        }
                        else
                        {
                            dataGridView1.Rows[index].Cells["F_FOOD_AMT"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_FOOD_AMT"].ToString()));
                        }
                        dataGridView1.Rows[index].Cells["F_REQ_TIME"].Value = ds.Tables[0].Rows[i]["F_REQ_TIME"].ToString();
                        dataGridView1.Rows[index].Cells["F_DELV_GBN"].Value = ds.Tables[0].Rows[i]["F_DELV_GBN"].ToString();
                        dataGridView1.Rows[index].Cells["F_DISTANCE"].Value = ds.Tables[0].Rows[i]["F_DISTANCE"].ToString();
                        dataGridView1.Rows[index].Cells["F_LAT2"].Value = ds.Tables[0].Rows[i]["F_LAT2"].ToString();
                        dataGridView1.Rows[index].Cells["F_LNG2"].Value = ds.Tables[0].Rows[i]["F_LNG2"].ToString();
                        dataGridView1.Rows[index].Cells["g_LAT"].Value = ds.Tables[0].Rows[i]["g_LAT"].ToString();
                        dataGridView1.Rows[index].Cells["g_LNG"].Value = ds.Tables[0].Rows[i]["g_LNG"].ToString();
                        dataGridView1.Rows[index].Cells["F_DELV_GBNNM"].Value = ds.Tables[0].Rows[i]["F_DELV_GBNNM"].ToString();

                        dataGridView1.Rows[index].Cells["F_FOOD_PRICE"].Value = ds.Tables[0].Rows[i]["F_FOOD_PRICE"].ToString();

                        // F_REQ_TIMENM looks up its name under the group "req" rather than a
                        // numeric group.
                        dataGridView1.Rows[index].Cells["F_REQ_TIMENM"].Value = Fn_condenm("req", ds.Tables[0].Rows[i]["F_REQ_TIME"].ToString());

                        dataGridView1.Rows[index].Cells["F_APPR_NO"].Value = ds.Tables[0].Rows[i]["F_APPR_NO"].ToString();
                        dataGridView1.Rows[index].Cells["F_APPR_NO1"].Value = ds.Tables[0].Rows[i]["F_APPR_NO1"].ToString();
                        dataGridView1.Rows[index].Cells["p1_ADDR"].Value = ds.Tables[0].Rows[i]["p1_ADDR"].ToString();
                        dataGridView1.Rows[index].Cells["f_baecha"].Value = ds.Tables[0].Rows[i]["f_baecha"].ToString();
                    }
                }
                else
                {
                    dataGridView1.Rows.Clear();
                }
                // ftek_gbn is a form field; it is cleared on each refresh and not set again in
                // this method.
                ftek_gbn = "";
                // The eight colours are read once, before the loop. Each is applied only when its
                // getReg2 key is non-empty; otherwise the switch uses a built-in colour or leaves
                // the row as it is.
                Color colorp1 = ColorTranslator.FromHtml(getReg2("bt1"));

                Color colorp2 = ColorTranslator.FromHtml(getReg2("bt2"));

                Color colorp3 = ColorTranslator.FromHtml(getReg2("bt3"));

                Color colorp4 = ColorTranslator.FromHtml(getReg2("bt4"));

                Color colorp5 = ColorTranslator.FromHtml(getReg2("bt5"));

                Color colorp6 = ColorTranslator.FromHtml(getReg2("bt6"));

                Color colorp7 = ColorTranslator.FromHtml(getReg2("bt7"));

                Color colorp8 = ColorTranslator.FromHtml(getReg2("bt8"));
                string v_status = "";
                string v_gbnnm = "";
                string v_HISTORY = "";
                // This is the colouring pass over the refilled grid. Per row, later steps
                // overwrite earlier ones: first the delivery-type colour on column 5, then the
                // status colour across every column, then the red note marker on F_ETC4NM.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    v_status = dataGridView1.Rows[i].Cells["F_STATUS"].Value.ToString();
                    v_gbnnm = dataGridView1.Rows[i].Cells["F_DELV_GBNNM"].Value.ToString();
                    // Column 5 turns Aqua for "자체배달" rows. The status switch below repaints every
                    // column for statuses 00 to 03, 17 and 18, so the Aqua stays visible only for
                    // 04 or 16 without a custom colour, for 14, and for codes the switch does not
                    // list.
                    if (v_gbnnm == "자체배달")
                    {
                        this.dataGridView1[5, i].Style.BackColor = System.Drawing.Color.Aqua;
                    }
                    if (v_HISTORY == "FTEK")
                    {
                        this.dataGridView1.Rows[i].Cells["F_ORDER_TOTFEE"].Style.ForeColor = System.Drawing.Color.Pink;
                    }

                    // Status codes map to registry keys as 00 to bt1, 01 to bt2, 02 to bt3, 03 to
                    // bt4, 04 to bt5, 16 to bt6, 17 to bt7 and 18 to bt8. Painting sets a style on
                    // each cell, so the cost grows with rows times columns.
                    switch (v_status)
                    {

                        case "00":
                            if (getReg2("bt1") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = colorp1;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = System.Drawing.Color.White;
                                }
                            }
                            break;
                        case "01":
                            if (getReg2("bt2") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = colorp2;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 198);
                                }
                            }
                            break;
                        case "02":
                            if (getReg2("bt3") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = colorp3;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = System.Drawing.Color.FromArgb(225, 255, 54);
                                }
                            }
                            break;
                        case "03":
                            if (getReg2("bt4") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = colorp4;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = System.Drawing.Color.FromArgb(198, 255, 255);
                                }
                            }
                            break;
                        // 04, and 16 below, have no built-in colour. Without bt5 or bt6 they keep
                        // the default style of the freshly added cells.
                        case "04":
                            if (getReg2("bt5") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = colorp5;
                                }
                            }
                            break;
                        // 14 leaves the row unpainted, the same as the default case.
                        case "14":
                            break;
                        case "16":
                            //접수 후, 취소 처리될 경우
                            if (getReg2("bt6") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = colorp6;
                                }
                            }
                            break;
                        case "18":
                            //접수 후, 취소 처리될 경우
                            if (getReg2("bt8") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = colorp8;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = System.Drawing.Color.LightGray;
                                }
                            }
                            break;

                        case "17":
                            //지연
                            if (getReg2("bt7") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = colorp7;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    this.dataGridView1[j, i].Style.BackColor = System.Drawing.Color.LightPink;
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    //////////피텍 에러 건 알림
                    if (dataGridView1.Rows[i].Cells["F_ORDER_BIGO"].Value.ToString().IndexOf("->") > 0)
                    {
                        // Marks F_ETC4NM red when the note contains "->" after its first
                        // character. IndexOf returns 0 for a note that starts with "->", and that
                        // does not count, so "A->B" is marked and "->B" is not. This runs after
                        // the status colour, so the red is not overwritten.
                        dataGridView1.Rows[i].Cells["F_ETC4NM"].Style.BackColor = System.Drawing.Color.Red;
                    }


                }
                // current_row and current_col are form fields kept from an earlier selection. Row
                // 0 is never restored because the test needs current_row > 0, and a row index
                // beyond the new row count is skipped.
                if (current_row > 0 && current_row < dataGridView1.RowCount)
                {
                    // The inner try ignores any failure while restoring the cell, such as
                    // current_col being out of range, so an outdated position never stops the
                    // refresh.
                    try
                    {
                        this.dataGridView1.Rows[current_row].Selected = true;
                        this.dataGridView1.CurrentCell = dataGridView1.Rows[current_row].Cells[current_col];
                    }
                    catch
                    {
                    }

                }


                // The connection is closed here, before the follow-up calls; the finally block
                // closes it again on both the success and the failure path.
                DBCONN1.Close();
                // These three calls run only when everything above succeeded; an exception skips
                // them along with the rest of the try block.
                Inq_total();
                cid_refresh();
                orderchg();
            }
            catch (Exception ex)
            {
                // A board already closed (a popup's save refreshes it) has nothing to show.
                if (!IsDisposed)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                // Runs whether or not the try block threw, so the connection is closed after a
                // failed query or conversion too.
                DBCONN1.Close();
            }
        }
    }
}
