/*
 * Rebuilds the order list on FrmOrder from table N_ORDER19 and uses the grid both as the previous
 * state and as the new output. The server's current hour is read first because it decides the
 * default date window. Next a SELECT is assembled from the form's filter controls and shared
 * FrmMain values. While the old rows are still in the grid, their F_SEQ and F_STATUS values are
 * compared with the new result to pick notification sounds. Only then is the grid rebuilt,
 * coloured by status, returned to the saved current_row and current_col, and followed by Inq_total
 * and cid_refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Media;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using AxMULTICIDLib;
using System.Web;
using System.Timers;
using System.Management;



namespace CUSTPOS
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]

    public partial class FrmOrder : Form
    {

        /// <summary>
        /// Refreshes the order grid for this store. It reads the server hour, builds the filtered
        /// query, plays status-change sounds by comparing old grid rows with the new result,
        /// refills the grid, colours rows by status and restores the selection. Any exception ends
        /// the refresh at that point, and the catch shows its message.
        /// </summary>
        private void inq_order19()
        {
            // The connection object is created outside the try so that the finally block can
            // always close it, including after a failed Open or query.
            DBCONN dbconn = new DBCONN();
            try
            {
                // Every query in this refresh runs on this one connection; it is closed only in
                // the finally block at the end.
                dbconn.Open();

                // v_curhh is a field, not a local. Resetting it to "0" means that when the hour
                // query returns no row, the later hour test sees 0 and takes the early-morning
                // branch that also includes yesterday's orders.
                v_curhh = "0";
                // Style 108 formats the server time as hh:mi:ss, the colons are removed and the
                // first two characters are kept. For example, 14:05:33 becomes "140533" and then
                // "14". The database clock is used, not the client's.
                string SQL = " select  substring(Replace(Convert(varchar(8),Getdate(),108),':',''),1,2) as curhh";

                DataSet ds1 = dbconn.GetDataSet(SQL);
                if (ds1.Tables[0].Rows.Count > 0)
                {
                    // The hour stays text here; it is converted with Convert.ToInt32 only when the
                    // date filter is chosen, so "07" becomes 7.
                    v_curhh = ds1.Tables[0].Rows[0]["curhh"].ToString();

                }
                // The row cap is chosen by comparing the combo text exactly with "무제한", "30",
                // "100", "300" or "500". Only the first of these branches adds no TOP clause. Each
                // branch replaces the hour query text held in SQL with a fresh SELECT head.
                if (S_ORDER_CNT.Text == "무제한")
                {
                    // ROW_NUMBER numbers every matching row by order date ascending, status
                    // descending and registration time ascending. This ordering differs from the
                    // final ORDER BY, so the bunho values do not follow the row order shown in the
                    // grid.
                    SQL = " Select ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                if (S_ORDER_CNT.Text == "30")
                {
                    // TOP is applied after ROW_NUMBER has numbered the whole filtered set and
                    // after the final ORDER BY. For example, with the 30 cap and 50 matches, the
                    // 30 newest rows are kept, and their bunho values can run above 30.
                    SQL = " Select top 30  ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                if (S_ORDER_CNT.Text == "100")
                {
                    SQL = " Select top 100  ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                if (S_ORDER_CNT.Text == "300")
                {
                    SQL = " Select top 300  ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                if (S_ORDER_CNT.Text == "500")
                {
                    SQL = " Select top 500   ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                }
                // Every alias selected from here on is read back by name in the fill loop below. A
                // column removed or renamed here makes that row's lookup throw, which ends the
                // refresh in the catch.
                SQL += "  a.F_SEQ    ";
                SQL += "  ,'' as gbn    ";
                SQL += "  ,a.F_STATUS    ";
                SQL += "  ,a.F_BRAN_CD    ";
                // The order date is passed through FN_CONDTE here, but the grid's F_ORDER_DTE cell
                // is later filled from F_INPUTDTE instead.
                SQL += "  ,[dbo].[FN_CONDTE](a.F_ORDER_DTE)  as F_ORDER_DTE  ";
                SQL += "  ,a.F_ORDER_TIME    ";
                SQL += "  ,a.F_PICK_TIME    ";
                SQL += "  ,a.F_END_TIME    ";
                SQL += "  ,a.F_SELECT_TIME    ";
                SQL += "  ,a.F_DAY_SEQ    ";
                SQL += "  ,a.F_CUSTOMER_SEQ   ";
                SQL += "  ,a.F_CUST_COMPNM";
                SQL += "  ,a.F_CUST_DEPT";
                SQL += "  ,a.F_CUST_PRS";
                SQL += "  ,a.F_CUST_HPNO";
                SQL += "  ,a.F_CUST_ADDRDONGNM1";
                SQL += "  ,a.F_CUST_ADDRDONGNM2";
                SQL += "  ,a.F_ORDER_TOTFEE";
                SQL += "  ,a.F_KISA_NM";
                // Columns selected as the literal '' (gbn, F_KISA_PNM, F_RECV_SEQNM, F_PAY_GBN,
                // F_KISA_GROUPCDNM) always arrive empty, so their grid cells are always blank.
                SQL += "  ,''  AS F_KISA_PNM";
                SQL += "  ,a.F_ORDER_BIGO";
                SQL += "  ,'' AS F_RECV_SEQNM";
                SQL += "  ,a.F_CUST_TELNO";
                SQL += "  ,a.F_CUST_ADDRDONG";
                SQL += "  ,a.F_CUST_POSTNO";
                SQL += "  ,a.F_CUST_ADDR";
                SQL += "  ,a.F_CUST_YAKDO";
                SQL += "  ,a.F_CUST_COMPNM1";
                SQL += "  ,a.F_CUST_PRS1";
                SQL += "  ,a.F_CUST_HPNO1 ";
                SQL += "  ,a.F_CUST_DEPT1";
                SQL += "  ,a.F_CUST_TELNO1";
                SQL += "  ,a.F_CUST_ADDRDONG1";
                SQL += "  ,a.F_CUST_POSTNO1";
                SQL += "  ,a.F_CUST_ADDR1";
                SQL += "  ,a.F_CUST_YAKDO1";
                SQL += "  ,a.F_ORDER_TONGB";
                SQL += "  ,a.F_ORDER_DELV";
                SQL += "  ,a.F_ORDER_FEETYPE";
                SQL += "  ,a.F_ORDER_FEE";
                SQL += "  ,a.F_ORDER_ADDFEE";
                SQL += "  ,a.F_ORDER_TFEE";
                SQL += "  ,a.F_ORDER_DISFEE";
                SQL += "  ,a.F_ORDER_CARDFEE";
                SQL += "  ,a.F_ORDER_CARDFEE,a.F_FOOD_AMT ";
                SQL += "  ,a.F_ORDER_HALFEE";
                SQL += "  ,a.F_KISA_SEQ";
                SQL += "  ,a.F_KISA_GROUPCD";
                SQL += "  ,a.F_KISA_PSEQ";
                SQL += "  ,a.F_ORDER_BARCODE";
                SQL += "  ,a.F_REGDTE";
                SQL += "  ,a.F_KISA_CARGB";
                SQL += "  ,''   F_PAY_GBN";
                SQL += "  ,a.F_CUST_ADDRDONGNM";
                SQL += "  ,a.F_CUSTOMER_SEQ1";
                SQL += "  ,a.F_CUSTOMER_SEQ2";
                SQL += "  ,a.F_CUST_COMPNM2";
                SQL += "  ,a.F_CUST_PRS2";
                SQL += "  ,a.F_CUST_HPNO2";
                SQL += "  ,a.F_CUST_DEPT2";
                SQL += "  ,a.F_CUST_TELNO2";
                SQL += "  ,a.F_CUST_ADDRDONG2";
                SQL += "  ,a.F_CUST_POSTNO2";
                SQL += "  ,a.F_CUST_ADDR2";
                SQL += "  ,a.F_CUST_YAKDO2";
                SQL += "  ,a.F_KISA_FEE";
                SQL += "  ,a.F_ORDER_RSVCHK";
                SQL += "  ,a.F_ORDER_RSVDTE";
                SQL += "  ,a.F_ORDER_RSVTIME";
                SQL += "  ,a.F_ORDER_RSVMINUTE";
                SQL += "  ,a.F_ORDER_RATE";
                SQL += "  ,a.F_ETC1\t";
                SQL += "  ,a.F_ETC2\t";
                SQL += "  ,a.F_ETC3   ";
                SQL += "  ,a.F_ETC4\t";
                SQL += "  ,a.F_RECV_SEQ\t";
                SQL += "  ,'' as F_KISA_GROUPCDNM";
                SQL += "  ,a.F_KISA_JOBGBNM";
                SQL += "  ,a.F_ORDER_BUNGI   ";
                SQL += "  ,a.F_ORDER_BUNGI1   ";
                SQL += "  ,a.F_ORDER_BUNGI2   ";
                SQL += "  ,a.F_CUST_ADDRDONGNM_O   ";
                SQL += "  ,a.F_CUST_ADDRDONGNM_O1   ";
                SQL += "  ,a.F_CUST_ADDRDONGNM_O2   ";
                SQL += "  ,a.F_ORDER_GBN";
                SQL += "  ,a.CUSTOMER_AMT";
                SQL += "  ,a.F_CUST_ADDR_DETAIL ";
                SQL += "  ,a.F_CUST_ADDR1_DETAIL ";
                SQL += "  ,a.F_CUST_ADDR2_DETAIL ";
                SQL += "  ,a.F_CUST_MILEAGE";

                SQL += "  ,a.F_SIGN ";
                SQL += "  ,a.O_BRAN_CD ";
                SQL += "  ,a.F_CUST_FARE";
                SQL += "  ,a.F_BRAN_KNM";
                SQL += "  ,a.F_KISA_CARGBNM";
                SQL += "  ,a.f_bran_telno ";
                SQL += "  ,a.f_bran_ktelno";
                SQL += "  ,a.f_kisa_hpno";
                // These per-vehicle fee columns are selected as the literal '0', so every row
                // shows "0" in each of them regardless of the stored order.
                SQL += "  ,'0' as f_SUBWAY_FEE";
                SQL += "  ,'0' as f_AUTO_FEE";
                SQL += "  ,'0' as f_DAMAS_FEE";
                SQL += "  ,'0' as f_VAN_FEE";
                SQL += "  ,'0' as f_STON_FEE";
                SQL += "  ,'0' as f_LTON_FEE";
                SQL += "  ,'0' as f_QUICK_FEE";
                SQL += "  ,'0' as F_FOOD_FEE";
                SQL += "  ,'0' as F_DEPART_FEE";
                SQL += "  ,'0' as F_DAERI_FEE";
                SQL += "  ,'0' as F_CYCLE_FEE";
                SQL += "  ,'0' as F_PROV_FEE";
                SQL += "  ,'0' as F_DOCU_FEE";
                SQL += "  ,'0' as F_DAYDELV_FEE";
                SQL += "  ,'0' as F_HANG_FEE";
                SQL += "  ,'0' as F_FOREGIN_FEE";
                SQL += "  ,'0' as F_MOVE_FEE";
                SQL += "  ,'0' as F_FLOWER_FEE";
                SQL += "  ,a.F_ORDER_DELVFEES";
                SQL += "  ,a.F_ORDER_DELVFEEH";
                SQL += "  ,a.F_CREDIT";
                SQL += "  ,a.F_CUST_B_GBN";
                SQL += "  ,a.F_CUST_E_GBN";
                // Orders whose status is 16, 17 or 18 get an empty f_durtime. For any other
                // status, FN_durtime receives f_inputdte1 and F_REQ_TIME, and a NULL request time
                // is replaced with '00' first.
                SQL += "  ,case when a.f_status = '16' or a.f_status = '17' or a.f_status = '18' then '' else [dbo].[FN_durtime](a.f_inputdte1,isnull(a.F_REQ_TIME,'00'))  end as f_durtime\t";
                SQL += "  ,a.F_REQ_TIME ";
                SQL += "  ,a.F_DELV_GBN ";
                SQL += "  ,a.F_DELV_GBNNM\t";
                SQL += "  ,a.F_DISTANCE ";
                SQL += "  ,a.F_LAT2 ";
                SQL += "  ,a.F_LNG2 ";
                SQL += "  ,a.g_LAT ";
                SQL += "  ,a.g_LNG ";
                SQL += "  ,a.F_BLD1 ";
                SQL += "  ,a.F_BUNGI1 ";
                SQL += "  ,a.F_DONGHO1 ";
                SQL += "  ,a.F_DELV_GOODS ";
                SQL += "  ,a.F_FOOD_PRICE ";
                SQL += "  ,a.F_CARD_AMT ";
                SQL += "  ,a.F_APPR_NO ";
                SQL += "  ,a.F_APPR_NO1 ";
                SQL += "  ,a.p1_ADDR ";
                SQL += "  ,a.F_WORK_ENDCHK ";
                SQL += "  ,a.f_baecha ";
                SQL += "  ,a.f_ongbn ";
                SQL += "  ,a.F_INPUTDTE ";
                // The NOLOCK hint reads without waiting for row locks, so a refresh can show rows
                // that other sessions are still in the middle of changing.
                SQL += " from N_ORDER19 a with(nolock) ";
                // Only this customer's orders are listed. Appending "" turns a null FrmMain.v_SEQ
                // into an empty string, and doubling single quotes keeps the value inside its SQL
                // literal.
                SQL += " where a.F_CUSTOMER_SEQ = '" + (FrmMain.v_SEQ + "").Replace("'", "''") + "' ";
                // An empty shared open-time value, and its end-time partner on the next line, is
                // replaced with "0000". This writes to static FrmMain state that outlives this
                // call.
                if (FrmMain.v_R_OPEN_TIMEF == "") FrmMain.v_R_OPEN_TIMEF = "0000";
                if (FrmMain.v_R_OPEN_TIMEE == "") FrmMain.v_R_OPEN_TIMEE = "0000";
                // When checkBox8 is checked, the date pickers override the automatic hour-based
                // window completely.
                if (checkBox8.Checked == true)
                {
                    // BETWEEN includes both ends, and both pickers are formatted as yyyyMMdd so
                    // they compare as text with f_order_dte. For example, 2 and 5 of the same
                    // month cover four days. A start date later than the end date matches nothing.
                    SQL += "    and a.f_order_dte between '" + T_REGDTE.Value.ToString("yyyyMMdd") + "' and '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "'";
                }
                else
                {

                    // The business day is treated as starting at 06:00. From 07 to 23 o'clock only
                    // today's orders after 0600 are shown. At 00 to 06 o'clock, for example
                    // v_curhh "02", the else branch also keeps yesterday's orders after 0600.
                    if (Convert.ToInt32(v_curhh) < 24 && Convert.ToInt32(v_curhh) > 6)
                    {
                        // Style 112 gives yyyymmdd. F_ORDER_TIME is compared as text, so '0600'
                        // works as HHmm only when the stored times are four-digit zero-padded
                        // strings.
                        SQL += "    and a.f_order_dte = convert(varchar,getdate(),112) and F_ORDER_TIME > '0600' ";

                    }
                    else
                    {
                        // The OR is wrapped in parentheses so that it stays bound inside the
                        // customer filter joined with AND above.
                        SQL += "   and (a.f_order_dte = convert(varchar,getdate(),112) or (a.f_order_dte = convert(varchar,getdate()-1,112) and a.F_ORDER_TIME > '0600')) ";

                    }
                }
                // The status filter is added only if at least one status box is checked. With none
                // checked, all statuses are listed.
                if (checkBox1.Checked == true || checkBox2.Checked == true || checkBox3.Checked == true || checkBox4.Checked == true
                  || checkBox6.Checked == true || checkBox7.Checked == true)
                {
                    // Each checked box adds its codes followed by a comma. checkBox1 adds 00, 01
                    // and 02; checkBox2 adds 03; checkBox7 adds 04; checkBox3 adds 16; checkBox4
                    // adds 18; checkBox6 adds 17.
                    SQL += "  and a.f_status in ( ";
                    if (checkBox1.Checked == true)
                    {
                        SQL += "    '00','01','02', ";
                    }
                    if (checkBox2.Checked == true)
                    {
                        SQL += "    '03', ";
                    }
                    if (checkBox7.Checked == true)
                    {
                        SQL += "    '04', ";
                    }
                    if (checkBox3.Checked == true)
                    {
                        SQL += "    '16', ";
                    }
                    if (checkBox4.Checked == true)
                    {
                        SQL += "    '18', ";
                    }
                    if (checkBox6.Checked == true)
                    {
                        SQL += "    '17', ";
                    }
                    // The closing 'x' absorbs the trailing comma left by the last code. For
                    // example, checkBox2 and checkBox4 give "in ( '03', '18', 'x' )".
                    SQL += "   'x' ) ";
                }

                // This is the same list-building pattern for F_ETC4: chk1 adds '1', chk2 adds '3',
                // chk3 adds '7' and chk4 adds '2'. With none checked there is no F_ETC4 filter.
                if (chk1.Checked == true || chk2.Checked == true || chk3.Checked == true || chk4.Checked == true)
                {
                    SQL += "    and a.F_ETC4 in ( ";
                    if (chk1.Checked == true)
                    {
                        SQL += "    '1', ";
                    }
                    if (chk2.Checked == true)
                    {
                        SQL += "   '3' ,";
                    }
                    if (chk3.Checked == true)
                    {
                        SQL += "    '7', ";
                    }
                    if (chk4.Checked == true)
                    {
                        SQL += "    '2', ";
                    }
                    // As in the status list, 'x' closes the list after the final comma.
                    SQL += "   'x' ) ";
                }

                // s_gbn chooses which single column the free text searches: the rider name, the
                // memo or the destination address. Because the three labels differ, at most one
                // clause is added. Empty text adds none, and LIKE '%…%' matches the text anywhere
                // in the column.
                if (s_gbn.Text == "기사명/번호" && s_comp_nm.Text != "")
                {
                    SQL += " and (a.f_kisa_nm like '%" + s_comp_nm.Text.Replace("'", "''") + "%' )";
                }
                if (s_gbn.Text == "전달내용" && s_comp_nm.Text != "")
                {
                    SQL += " and (a.F_ORDER_BIGO like '%" + s_comp_nm.Text.Replace("'", "''") + "%' )";
                }
                if (s_gbn.Text == "도착지주소" && s_comp_nm.Text != "")
                {
                    SQL += " and (a.F_CUST_ADDR2 like '%" + s_comp_nm.Text.Replace("'", "''") + "%')";
                }


                // The phone search is independent of s_gbn and matches either the landline or the
                // mobile column of the third address block.
                if (textBox1.Text != "")
                {
                    SQL += " and (a.F_CUST_TELNO2 like '%" + textBox1.Text.Replace("'", "''") + "%' or a.F_CUST_HPNO2 like '%" + textBox1.Text.Replace("'", "''") + "%')";
                }

                // checkBox5 narrows the list to rows with F_DELV_GBN equal to '1'.
                if (checkBox5.Checked == true)
                {
                    SQL += " and a.F_DELV_GBN = '1' ";
                }

                // The display order is newest order date first, then F_DELV_GBN descending, then
                // status ascending, then newest registration. TOP keeps rows from the head of this
                // ordering.
                SQL += " order by a.F_ORDER_DTE desc,a.F_DELV_GBN desc,a.F_STATUS asc, a.F_REGDTE desc";

                // The result is read entirely into memory before the grid is touched, so a failing
                // query leaves the previous grid unchanged.
                DataSet ds = dbconn.GetDataSet(SQL);


                int n = 0;

                string strportgbn = "";
                string v_ffseq = "";

                // The grid font is applied only when a "fontsize" setting exists, and "bold" equal
                // to "Y" makes it bold. Text that Convert.ToInt16 cannot parse throws, and the
                // refresh stops before the grid changes.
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


                // An empty result skips both the sounds and the fill, and goes straight to
                // clearing the grid in the else branch.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Sounds are compared only when chkvoice is checked. This has to happen before
                    // the grid is cleared, because the previous statuses exist only in the grid
                    // cells.
                    if (chkvoice.Checked == true)
                    {
                        // Every old grid row is compared with every new row, so the work grows as
                        // grid rows times result rows. For example, 300 by 300 gives 90,000
                        // comparisons per refresh.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            v_ffseq = dataGridView1.Rows[i].Cells["ff_seq"].Value.ToString();
                            strportgbn = dataGridView1.Rows[i].Cells["F_STATUS"].Value.ToString();

                            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                            {
                                // Fires at most once per refresh, only at i == 0 and j == 0: if
                                // the grid's top order differs from the new result's top order and
                                // that new top order has status "00", orderbell_wait plays. It needs
                                // a non-empty grid, so the first fill after an empty grid never
                                // rings.
                                if (i == 0 && j == 0 && dataGridView1.Rows[0].Cells["ff_seq"].Value.ToString() != ds.Tables[0].Rows[0]["F_SEQ"].ToString() && ds.Tables[0].Rows[j]["F_STATUS"].ToString() == "00")
                                {
                                    orderbell_wait();
                                }
                                // Same order (F_SEQ) with a different status than last shown. New
                                // "03" rings orderbell and new "16" rings orderbell1. A move to
                                // "01" rings orderbell_ord when the old status was "00", and
                                // orderbell2 for any other non-blank old status. Several branches
                                // can match one order only if their conditions overlap, and as
                                // written they do not.
                                if (v_ffseq == ds.Tables[0].Rows[j]["F_SEQ"].ToString() && strportgbn != ds.Tables[0].Rows[j]["F_STATUS"].ToString())
                                {
                                    if (ds.Tables[0].Rows[j]["F_STATUS"].ToString() == "03")
                                    {
                                        orderbell();
                                    }
                                    if (ds.Tables[0].Rows[j]["F_STATUS"].ToString() == "16")
                                    {
                                        orderbell1();
                                    }
                                    if (strportgbn == "00" && ds.Tables[0].Rows[j]["F_STATUS"].ToString() == "01")
                                    {
                                        orderbell_ord();
                                    }

                                    if (strportgbn != "00" && strportgbn != "" && ds.Tables[0].Rows[j]["F_STATUS"].ToString() == "01")
                                    {
                                        orderbell2();
                                    }
                                }
                            }
                        }
                    }
                    // 목록정보 초기화
                    this.dataGridView1.Rows.Clear();

                    // By this point the grid has already been cleared, so each result row is
                    // appended as a new row with fresh default cell styles.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // Rows.Add returns the new row's index, and n is used to address that
                        // row's cells.
                        n = this.dataGridView1.Rows.Add();
                        if (getReg2("fontsize") != "")
                        {
                            // The row height follows the font setting plus 10 pixels. For example,
                            // a fontsize of 12 gives a height of 22.
                            this.dataGridView1.Rows[n].Height = Convert.ToInt16(getReg2("fontsize")) + 10;
                        }
                        // The shared FrmMain.v_WORK_ENDCHK is overwritten for every row, so after
                        // the loop it holds the last row's value.
                        FrmMain.v_WORK_ENDCHK = ds.Tables[0].Rows[i]["F_WORK_ENDCHK"].ToString();

                        // button109's caption changes as soon as any listed row has F_WORK_ENDCHK
                        // equal to "1"; this method does not set the caption back.
                        if (FrmMain.v_WORK_ENDCHK == "1")
                        {
                            button109.Text = "금일 영업을 종료합니다";
                        }

                        dataGridView1.Rows[n].Cells["f_ongbn"].Value = ds.Tables[0].Rows[i]["f_ongbn"].ToString();

                        // bunho is the ROW_NUMBER value from the query. Because of the different
                        // ordering, it is not the position of the row in the grid.
                        dataGridView1.Rows[n].Cells["bunho"].Value = ds.Tables[0].Rows[i]["bunho"].ToString();
                        dataGridView1.Rows[n].Cells["F_BLD1"].Value = ds.Tables[0].Rows[i]["F_BLD1"].ToString();
                        dataGridView1.Rows[n].Cells["F_BUNGI1"].Value = ds.Tables[0].Rows[i]["F_BUNGI1"].ToString();
                        dataGridView1.Rows[n].Cells["F_DONGHO1"].Value = ds.Tables[0].Rows[i]["F_DONGHO1"].ToString();
                        // The order key is stored in the "ff_seq" column. The next refresh's sound
                        // comparison reads it back from there, so this column must stay in the
                        // grid.
                        dataGridView1.Rows[n].Cells["ff_seq"].Value = ds.Tables[0].Rows[i]["F_SEQ"].ToString();
                        dataGridView1.Rows[n].Cells["gbn"].Value = ds.Tables[0].Rows[i]["gbn"].ToString();
                        dataGridView1.Rows[n].Cells["F_SIGN"].Value = ds.Tables[0].Rows[i]["F_SIGN"].ToString();
                        dataGridView1.Rows[n].Cells["F_STATUS"].Value = ds.Tables[0].Rows[i]["F_STATUS"].ToString();
                        dataGridView1.Rows[n].Cells["F_BRAN_CD"].Value = ds.Tables[0].Rows[i]["F_BRAN_CD"].ToString();
                        // The date column is filled from F_INPUTDTE, not from the
                        // FN_CONDTE-formatted F_ORDER_DTE.
                        dataGridView1.Rows[n].Cells["F_ORDER_DTE"].Value = ds.Tables[0].Rows[i]["F_INPUTDTE"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_TIME"].Value = ds.Tables[0].Rows[i]["F_ORDER_TIME"].ToString();
                        dataGridView1.Rows[n].Cells["F_PICK_TIME"].Value = ds.Tables[0].Rows[i]["F_PICK_TIME"].ToString();
                        dataGridView1.Rows[n].Cells["F_END_TIME"].Value = ds.Tables[0].Rows[i]["F_END_TIME"].ToString();
                        dataGridView1.Rows[n].Cells["F_SELECT_TIME"].Value = ds.Tables[0].Rows[i]["F_SELECT_TIME"].ToString();


                        // The status name comes from code group "022". When that name is "자사" and
                        // a rider name is present, "직권" is shown instead. The lookup is called a
                        // second time in the else branch.
                        if (Fn_condenm("022", ds.Tables[0].Rows[i]["F_STATUS"].ToString()) == "자사" && ds.Tables[0].Rows[i]["F_KISA_NM"].ToString() != "")
                        {
                            dataGridView1.Rows[n].Cells["F_STATUSNM"].Value = "직권";
                        }
                        else
                        {
                            dataGridView1.Rows[n].Cells["F_STATUSNM"].Value = Fn_condenm("022", ds.Tables[0].Rows[i]["F_STATUS"].ToString());
                        }

                        // Fn_condenm turns codes into display names using the group given as its
                        // first argument: "024" for F_ETC2 and "008" for F_ETC4.
                        dataGridView1.Rows[n].Cells["F_ETC2NM"].Value = Fn_condenm("024", ds.Tables[0].Rows[i]["F_ETC2"].ToString());
                        dataGridView1.Rows[n].Cells["F_ETC4NM"].Value = Fn_condenm("008", ds.Tables[0].Rows[i]["F_ETC4"].ToString());

                        dataGridView1.Rows[n].Cells["F_DAY_SEQ"].Value = ds.Tables[0].Rows[i]["F_DAY_SEQ"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUSTOMER_SEQ"].Value = ds.Tables[0].Rows[i]["F_CUSTOMER_SEQ"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_COMPNM"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_DEPT"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_PRS"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_HPNO"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDRDONGNM1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDRDONGNM2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM2"].ToString();

                        // The amount is parsed with Convert.ToInt32 and shown with group
                        // separators, so 12500 becomes "12,500". With "#,###", zero formats as an
                        // empty string. Empty, NULL or fractional text throws and ends the refresh
                        // in the catch.
                        dataGridView1.Rows[n].Cells["F_ORDER_TOTFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_TOTFEE"].ToString()));

                        dataGridView1.Rows[n].Cells["F_KISA_PNM"].Value = ds.Tables[0].Rows[i]["F_KISA_PNM"].ToString();
                        dataGridView1.Rows[n].Cells["F_KISA_NM"].Value = ds.Tables[0].Rows[i]["F_KISA_NM"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_BIGO"].Value = ds.Tables[0].Rows[i]["F_ORDER_BIGO"].ToString();


                        // F_RECV_SEQNM is selected as the literal '', so this cell is always
                        // blank.
                        dataGridView1.Rows[n].Cells["F_RECV_SEQNM"].Value = ds.Tables[0].Rows[i]["F_RECV_SEQNM"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_DELVFEES"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_DELVFEES"].ToString()));
                        dataGridView1.Rows[n].Cells["F_ORDER_DELVFEEH"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_DELVFEEH"].ToString()));

                        dataGridView1.Rows[n].Cells["F_CUST_TELNO"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDRDONG"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_POSTNO"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDR"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_YAKDO"].Value = ds.Tables[0].Rows[i]["F_CUST_YAKDO"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_COMPNM1"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_PRS1"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_HPNO1"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_DEPT1"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_TELNO1"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDRDONG1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_POSTNO1"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDR1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_YAKDO1"].Value = ds.Tables[0].Rows[i]["F_CUST_YAKDO1"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_TONGB"].Value = ds.Tables[0].Rows[i]["F_ORDER_TONGB"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_DELV"].Value = ds.Tables[0].Rows[i]["F_ORDER_DELV"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_FEETYPE"].Value = ds.Tables[0].Rows[i]["F_ORDER_FEETYPE"].ToString();

                        dataGridView1.Rows[n].Cells["F_ORDER_FEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_FEE"].ToString()));
                        dataGridView1.Rows[n].Cells["F_ORDER_ADDFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_ADDFEE"].ToString()));
                        dataGridView1.Rows[n].Cells["F_ORDER_TFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_TFEE"].ToString()));
                        dataGridView1.Rows[n].Cells["F_ORDER_RATE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_RATE"].ToString()));
                        dataGridView1.Rows[n].Cells["F_ORDER_DISFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_DISFEE"].ToString()));
                        dataGridView1.Rows[n].Cells["F_ORDER_CARDFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_CARDFEE"].ToString()));
                        dataGridView1.Rows[n].Cells["F_ORDER_HALFEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_HALFEE"].ToString()));

                        // The card amount avoids the "#,###" rule that turns zero into an empty
                        // cell: blank or "0" is shown as "0", and any other value is formatted
                        // with separators.
                        if (ds.Tables[0].Rows[i]["F_CARD_AMT"].ToString().Trim() == "" || ds.Tables[0].Rows[i]["F_CARD_AMT"].ToString().Trim() == "0")
                        {
                            dataGridView1.Rows[n].Cells["F_CARD_AMT"].Value = "0";
                        }
                        else
                        {
                            dataGridView1.Rows[n].Cells["F_CARD_AMT"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_CARD_AMT"].ToString()));
                        }

                        dataGridView1.Rows[n].Cells["F_KISA_SEQ"].Value = ds.Tables[0].Rows[i]["F_KISA_SEQ"].ToString();
                        dataGridView1.Rows[n].Cells["F_KISA_GROUPCD"].Value = ds.Tables[0].Rows[i]["F_KISA_GROUPCD"].ToString();
                        dataGridView1.Rows[n].Cells["F_KISA_PSEQ"].Value = ds.Tables[0].Rows[i]["F_KISA_PSEQ"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_BARCODE"].Value = ds.Tables[0].Rows[i]["F_ORDER_BARCODE"].ToString();
                        dataGridView1.Rows[n].Cells["F_REGDTE"].Value = ds.Tables[0].Rows[i]["F_REGDTE"].ToString();
                        dataGridView1.Rows[n].Cells["F_KISA_CARGB"].Value = ds.Tables[0].Rows[i]["F_KISA_CARGB"].ToString();
                        // F_PAY_GBN is a literal '' in the query, so this cell is always empty.
                        dataGridView1.Rows[n].Cells["F_PAY_GBN"].Value = ds.Tables[0].Rows[i]["F_PAY_GBN"].ToString();
                        // The branch name comes from shared FrmMain state, not from the row, so
                        // every row shows the same value.
                        dataGridView1.Rows[n].Cells["F_BRAN_CDNM"].Value = FrmMain.v_BRAN_CDNM;
                        dataGridView1.Rows[n].Cells["F_CUST_ADDRDONGNM"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUSTOMER_SEQ1"].Value = ds.Tables[0].Rows[i]["F_CUSTOMER_SEQ1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUSTOMER_SEQ2"].Value = ds.Tables[0].Rows[i]["F_CUSTOMER_SEQ2"].ToString();

                        dataGridView1.Rows[n].Cells["F_CUST_COMPNM2"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM2"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_PRS2"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS2"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_HPNO2"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO2"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_DEPT2"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT2"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_TELNO2"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO2"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDRDONG2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG2"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_POSTNO2"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO2"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDR2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR2"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_YAKDO2"].Value = ds.Tables[0].Rows[i]["F_CUST_YAKDO2"].ToString();


                        dataGridView1.Rows[n].Cells["F_KISA_FEE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_KISA_FEE"].ToString()));

                        dataGridView1.Rows[n].Cells["F_ORDER_RSVCHK"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVCHK"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_RSVDTE"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVDTE"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_RSVTIME"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVTIME"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_RSVMINUTE"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVMINUTE"].ToString();
                        // Four more code groups are resolved here: "020" for the delivery kind,
                        // then "019" and "018" on the following lines.
                        dataGridView1.Rows[n].Cells["F_ORDER_DELVNM"].Value = Fn_condenm("020", ds.Tables[0].Rows[i]["F_ORDER_DELV"].ToString());
                        dataGridView1.Rows[n].Cells["F_DELV_GOODS"].Value = ds.Tables[0].Rows[i]["F_DELV_GOODS"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_TONGBNM"].Value = Fn_condenm("019", ds.Tables[0].Rows[i]["F_ORDER_TONGB"].ToString());
                        dataGridView1.Rows[n].Cells["F_ORDER_FEETYPENM"].Value = Fn_condenm("018", ds.Tables[0].Rows[i]["F_ORDER_FEETYPE"].ToString());
                        dataGridView1.Rows[n].Cells["F_ETC1"].Value = ds.Tables[0].Rows[i]["F_ETC1"].ToString();
                        dataGridView1.Rows[n].Cells["F_ETC2"].Value = ds.Tables[0].Rows[i]["F_ETC2"].ToString();
                        dataGridView1.Rows[n].Cells["F_ETC3"].Value = ds.Tables[0].Rows[i]["F_ETC3"].ToString();
                        dataGridView1.Rows[n].Cells["F_ETC4"].Value = ds.Tables[0].Rows[i]["F_ETC4"].ToString();
                        dataGridView1.Rows[n].Cells["F_RECV_SEQ"].Value = ds.Tables[0].Rows[i]["F_RECV_SEQ"].ToString();
                        dataGridView1.Rows[n].Cells["F_KISA_GROUPCDNM"].Value = ds.Tables[0].Rows[i]["F_KISA_GROUPCDNM"].ToString();
                        dataGridView1.Rows[n].Cells["F_KISA_JOBGBNM"].Value = ds.Tables[0].Rows[i]["F_KISA_JOBGBNM"].ToString();
                        dataGridView1.Rows[n].Cells["F_ETC1NM"].Value = Fn_condenm("023", ds.Tables[0].Rows[i]["F_ETC1"].ToString());
                        dataGridView1.Rows[n].Cells["F_ETC3NM"].Value = Fn_condenm("025", ds.Tables[0].Rows[i]["F_ETC3"].ToString());
                        dataGridView1.Rows[n].Cells["F_ORDER_BUNGI"].Value = ds.Tables[0].Rows[i]["F_ORDER_BUNGI"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_BUNGI1"].Value = ds.Tables[0].Rows[i]["F_ORDER_BUNGI1"].ToString();
                        dataGridView1.Rows[n].Cells["F_ORDER_BUNGI2"].Value = ds.Tables[0].Rows[i]["F_ORDER_BUNGI2"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDRDONGNM_O"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM_O"].ToString();

                        dataGridView1.Rows[n].Cells["F_CUST_ADDRDONGNM_O1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM_O1"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDRDONGNM_O2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM_O2"].ToString();
                        // F_ORDER_GBN's cell receives the name from code group "009", not the raw
                        // code, unlike the F_ETC columns, which keep their raw codes next to
                        // separate name cells.
                        dataGridView1.Rows[n].Cells["F_ORDER_GBN"].Value = Fn_condenm("009", ds.Tables[0].Rows[i]["F_ORDER_GBN"].ToString());

                        dataGridView1.Rows[n].Cells["CUSTOMER_AMT"].Value = ds.Tables[0].Rows[i]["CUSTOMER_AMT"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDR_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR_DETAIL"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDR1_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR1_DETAIL"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_ADDR2_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR2_DETAIL"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_MILEAGE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_CUST_MILEAGE"].ToString()));

                        dataGridView1.Rows[n].Cells["O_BRAN_CD"].Value = ds.Tables[0].Rows[i]["O_BRAN_CD"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_FARE"].Value = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["F_CUST_FARE"].ToString()));
                        dataGridView1.Rows[n].Cells["F_BRAN_KNM"].Value = ds.Tables[0].Rows[i]["F_BRAN_KNM"].ToString();
                        dataGridView1.Rows[n].Cells["F_KISA_CARGBNM"].Value = ds.Tables[0].Rows[i]["F_KISA_CARGBNM"].ToString();
                        dataGridView1.Rows[n].Cells["f_bran_telno"].Value = ds.Tables[0].Rows[i]["f_bran_telno"].ToString();
                        dataGridView1.Rows[n].Cells["f_bran_ktelno"].Value = ds.Tables[0].Rows[i]["f_bran_ktelno"].ToString();
                        dataGridView1.Rows[n].Cells["f_kisa_hpno"].Value = ds.Tables[0].Rows[i]["f_kisa_hpno"].ToString();


                        // These cells receive the literal '0' values from the query unchanged,
                        // without the "#,###" formatting.
                        dataGridView1.Rows[n].Cells["f_SUBWAY_FEE"].Value = ds.Tables[0].Rows[i]["f_SUBWAY_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["f_AUTO_FEE"].Value = ds.Tables[0].Rows[i]["f_AUTO_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["f_DAMAS_FEE"].Value = ds.Tables[0].Rows[i]["f_DAMAS_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["f_VAN_FEE"].Value = ds.Tables[0].Rows[i]["f_VAN_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["f_STON_FEE"].Value = ds.Tables[0].Rows[i]["f_STON_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["f_LTON_FEE"].Value = ds.Tables[0].Rows[i]["f_LTON_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["f_QUICK_FEE"].Value = ds.Tables[0].Rows[i]["f_QUICK_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_FOOD_FEE"].Value = ds.Tables[0].Rows[i]["F_FOOD_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_DEPART_FEE"].Value = ds.Tables[0].Rows[i]["F_DEPART_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_DAERI_FEE"].Value = ds.Tables[0].Rows[i]["F_DAERI_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_CYCLE_FEE"].Value = ds.Tables[0].Rows[i]["F_CYCLE_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_PROV_FEE"].Value = ds.Tables[0].Rows[i]["F_PROV_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_DOCU_FEE"].Value = ds.Tables[0].Rows[i]["F_DOCU_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_DAYDELV_FEE"].Value = ds.Tables[0].Rows[i]["F_DAYDELV_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_HANG_FEE"].Value = ds.Tables[0].Rows[i]["F_HANG_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_FOREGIN_FEE"].Value = ds.Tables[0].Rows[i]["F_FOREGIN_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_MOVE_FEE"].Value = ds.Tables[0].Rows[i]["F_MOVE_FEE"].ToString();
                        dataGridView1.Rows[n].Cells["F_FLOWER_FEE"].Value = ds.Tables[0].Rows[i]["F_FLOWER_FEE"].ToString();

                        dataGridView1.Rows[n].Cells["F_CREDIT"].Value = ds.Tables[0].Rows[i]["F_CREDIT"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_B_GBN"].Value = ds.Tables[0].Rows[i]["F_CUST_B_GBN"].ToString();
                        dataGridView1.Rows[n].Cells["F_CUST_E_GBN"].Value = ds.Tables[0].Rows[i]["F_CUST_E_GBN"].ToString();
                        dataGridView1.Rows[n].Cells["f_durtime"].Value = ds.Tables[0].Rows[i]["f_durtime"].ToString();
                        // F_FOOD_AMT is parsed as a double, so fractional values are accepted.
                        // "#,###" rounds them, so 1234.6 becomes "1,235".
                        dataGridView1.Rows[n].Cells["F_FOOD_AMT"].Value = string.Format("{0:#,###}", Convert.ToDouble(ds.Tables[0].Rows[i]["F_FOOD_AMT"].ToString()));

                        dataGridView1.Rows[n].Cells["F_REQ_TIME"].Value = ds.Tables[0].Rows[i]["F_REQ_TIME"].ToString();
                        dataGridView1.Rows[n].Cells["F_DELV_GBN"].Value = ds.Tables[0].Rows[i]["F_DELV_GBN"].ToString();
                        dataGridView1.Rows[n].Cells["F_DISTANCE"].Value = ds.Tables[0].Rows[i]["F_DISTANCE"].ToString();
                        dataGridView1.Rows[n].Cells["F_LAT2"].Value = ds.Tables[0].Rows[i]["F_LAT2"].ToString();
                        dataGridView1.Rows[n].Cells["F_LNG2"].Value = ds.Tables[0].Rows[i]["F_LNG2"].ToString();
                        dataGridView1.Rows[n].Cells["g_LAT"].Value = ds.Tables[0].Rows[i]["g_LAT"].ToString();
                        dataGridView1.Rows[n].Cells["g_LNG"].Value = ds.Tables[0].Rows[i]["g_LNG"].ToString();
                        dataGridView1.Rows[n].Cells["F_DELV_GBNNM"].Value = ds.Tables[0].Rows[i]["F_DELV_GBNNM"].ToString();
                        dataGridView1.Rows[n].Cells["F_FOOD_PRICE"].Value = ds.Tables[0].Rows[i]["F_FOOD_PRICE"].ToString();
                        // The requested time's name uses the code group "req" instead of a numeric
                        // group.
                        dataGridView1.Rows[n].Cells["F_REQ_TIMENM"].Value = Fn_condenm("req", ds.Tables[0].Rows[i]["F_REQ_TIME"].ToString());
                        dataGridView1.Rows[n].Cells["F_APPR_NO"].Value = ds.Tables[0].Rows[i]["F_APPR_NO"].ToString();
                        dataGridView1.Rows[n].Cells["F_APPR_NO1"].Value = ds.Tables[0].Rows[i]["F_APPR_NO1"].ToString();
                        dataGridView1.Rows[n].Cells["p1_ADDR"].Value = ds.Tables[0].Rows[i]["p1_ADDR"].ToString();
                        dataGridView1.Rows[n].Cells["f_baecha"].Value = ds.Tables[0].Rows[i]["f_baecha"].ToString();


                    }
                }
                else
                {
                    // With no matching rows the grid is emptied, which also means the next refresh
                    // has no previous rows to compare for sounds.
                    dataGridView1.Rows.Clear();
                }

                // ftek_gbn is form-level state and is cleared on every refresh, whether or not any
                // rows were found.
                ftek_gbn = "";



                string v_status = "";


                string v_delvgbn = "";

                // The eight colour settings are parsed once before the loop. Each one is used only
                // when its raw setting text is non-empty.
                Color sts1 = ColorTranslator.FromHtml(getReg2("bt1"));
                Color sts2 = ColorTranslator.FromHtml(getReg2("bt2"));
                Color sts3 = ColorTranslator.FromHtml(getReg2("bt3"));
                Color sts4 = ColorTranslator.FromHtml(getReg2("bt4"));
                Color sts5 = ColorTranslator.FromHtml(getReg2("bt5"));
                Color sts6 = ColorTranslator.FromHtml(getReg2("bt6"));
                Color sts7 = ColorTranslator.FromHtml(getReg2("bt7"));
                Color sts8 = ColorTranslator.FromHtml(getReg2("bt8"));

                // This loop runs over whatever the grid now holds, which is the fresh rows or
                // nothing after the clear.
                v_status = "";
                v_delvgbn = "";
                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                {
                    v_status = this.dataGridView1.Rows[i].Cells["F_STATUS"].Value.ToString();

                    v_delvgbn = this.dataGridView1.Rows[i].Cells["F_DELV_GBNNM"].Value.ToString();

                    // Column 5 is marked Aqua for the "자체배달" delivery kind before the status
                    // colouring runs. Any status case that paints the whole row afterwards
                    // overwrites it, so Aqua remains only for rows that the switch leaves
                    // unpainted.
                    if (v_delvgbn == "자체배달")
                    {
                        dataGridView1[5, i].Style.BackColor = System.Drawing.Color.Aqua;
                    }
                    // Each recognised status paints every column of its row with its configured
                    // colour, or with a built-in default when the setting is empty.
                    switch (v_status)
                    {
                        // Status "00" uses bt1, or white by default.
                        case "00":

                            if (getReg2("bt1") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = sts1;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < this.dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                }
                            }
                            break;

                        // Status "01" uses bt2, or a pale yellow RGB(255,255,198) by default; "02"
                        // uses bt3, or RGB(225,255,54).
                        case "01":
                            if (getReg2("bt2") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = sts2;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < this.dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 198);
                                }

                            }
                            break;

                        case "02":
                            if (getReg2("bt3") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = sts3;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < this.dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = System.Drawing.Color.FromArgb(225, 255, 54);
                                }

                            }
                            break;

                        case "03":
                            if (getReg2("bt4") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = sts4;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < this.dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = System.Drawing.Color.FromArgb(198, 255, 255);
                                }
                            }
                            break;

                        // Statuses "04" (bt5) and "16" (bt6) have no default colour. Without a
                        // setting, the row keeps the grid's default background.
                        case "04":
                            if (getReg2("bt5") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = sts5;
                                }
                            }
                            break;
                        case "16":
                            if (getReg2("bt6") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = sts6;
                                }
                            }
                            break;
                        // The settings are matched by position: "18" uses bt8, or LightGray by
                        // default, and "17" uses bt7, or LightPink. Status 16 uses bt6.
                        case "18":
                            if (getReg2("bt8") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = sts8;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < this.dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = System.Drawing.Color.LightGray;
                                }
                            }
                            break;
                        case "17":
                            if (getReg2("bt7") != "")
                            {
                                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = sts7;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < this.dataGridView1.ColumnCount; j++)
                                {
                                    dataGridView1[j, i].Style.BackColor = System.Drawing.Color.LightPink;
                                }
                            }
                            break;
                        // Any other status code is left uncoloured.
                        default:
                            break;
                    }
                    // This runs after the status colour, so the red F_ETC4NM cell wins over it.
                    // IndexOf must be greater than 0, so "A->B" (index 1) turns red, while a memo
                    // starting with "->" (index 0) does not.
                    if (this.dataGridView1.Rows[i].Cells["F_ORDER_BIGO"].Value.ToString().IndexOf("->") > 0)
                    {
                        this.dataGridView1.Rows[i].Cells["F_ETC4NM"].Style.BackColor = System.Drawing.Color.Red;
                    }
                }
                // The saved selection is restored only for rows 1 and above; row 0 is never
                // reselected. Positions past the new row count are skipped.
                if (current_row > 0 && current_row < this.dataGridView1.RowCount)
                {
                    // Any failure in setting the selection, for example a current_col outside the
                    // column range, is ignored so that the refresh still reaches the totals and
                    // the caller-ID refresh.
                    try
                    {
                        this.dataGridView1.Rows[current_row].Selected = true;
                        this.dataGridView1.CurrentCell = this.dataGridView1.Rows[current_row].Cells[current_col];
                    }
                    catch
                    {
                    }
                }

                // Inq_total and cid_refresh run only on the success path, after the grid is final;
                // an exception earlier skips both.
                Inq_total();
                cid_refresh();
            }
            catch (Exception ex)
            {
                // Every failure in the refresh, including parse errors in formatted amounts or
                // font size, only shows its message here. The grid keeps whatever state it had
                // reached by then.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed whether the refresh succeeded or threw.
                dbconn.Close();
            }
        }
    }
}
