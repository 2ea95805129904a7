/*
 * Rebuilds the order grid for one branch and customer from the database and then asks the form to
 * recompute its totals. A single click handler builds a large SELECT over the order table and its
 * joined driver, company and fee tables, narrowed to today's orders inside the configured open
 * hours and to the order types picked with checkboxes. If the sound option is on, it compares the
 * old grid with the fresh rows before clearing it, so changed statuses can ring a bell. It then
 * refills every row, colours rows by status and delivery kind, and calls Inq_total. It reads and
 * writes form fields shared with other members: the branch and customer keys, the open-hour
 * bounds, the business-end flag and the refresh timer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Authentication;

namespace CUSTPOS {
    public partial class FrmMain : Form {

		#region 콜버튼 클릭
		/// <summary>
		/// Serves both as the button handler and as the refresh step the form runs repeatedly. Any
		/// failure is shown in a message box, and the grid may then be left partly rebuilt.
		/// </summary>
		private void button7_Click(object sender, EventArgs e) {
            // The timer is stopped while the query and grid rebuild run, so a tick cannot start a
            // second refresh over a half-built grid. The catch below shows any failure and the
            // finally closes the connection, so execution always reaches the line that re-enables it.
            timer1.Enabled = false;
            // Created before the try block so the finally clause can reach it and close it on
            // every path, including a failure inside Open.
            DBCONN db = new DBCONN();
            try
            {
                db.Open();

                // The row number counts orders oldest date first, but the outer ORDER BY returns
                // newest first. The numbers in the bunho column therefore need not run upward down
                // the grid.
                String sql = " Select   ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho,";
                sql += "  a.F_SEQ    ";
                // Empty placeholder columns such as this one, F_KISA_PNM, F_RECV_SEQNM, F_PAY_GBN
                // and F_KISA_GROUPCDNM exist only so the fill loop can read a column of that name.
                // The cells they fill are always blank.
                sql += "  ,'' as gbn    ";
                sql += "  ,a.F_STATUS    ";
                sql += "  ,a.F_BRAN_CD    ";
                // The grid's order-date column shows the input date. The WHERE clause below
                // filters on the stored order date instead, so the shown date and the filtered
                // date can differ.
                sql += "  ,a.F_INPUTDTE as F_ORDER_DTE   ";
                // Times are stored as four characters and split into hours and minutes, so a
                // stored value like "1430" is shown as "14:30".
                sql += "  ,SUBSTRING(a.F_ORDER_TIME,1,2)+':'+SUBSTRING(a.F_ORDER_TIME,3,2) AS F_ORDER_TIME    ";
                sql += "  ,SUBSTRING(a.F_PICK_TIME,1,2)+':'+SUBSTRING(a.F_PICK_TIME,3,2) AS F_PICK_TIME    ";
                sql += "  ,SUBSTRING(a.F_END_TIME,1,2)+':'+SUBSTRING(a.F_END_TIME,3,2) AS F_END_TIME    ";
                sql += "  ,SUBSTRING(a.F_SELECT_TIME,1,2)+':'+SUBSTRING(a.F_SELECT_TIME,3,2) AS F_SELECT_TIME    ";
                sql += "  ,a.F_DAY_SEQ    ";
                sql += "  ,a.F_CUSTOMER_SEQ   ";
                sql += "  ,a.F_CUST_COMPNM";
                sql += "  ,a.F_CUST_DEPT";
                sql += "  ,a.F_CUST_PRS";
                sql += "  ,[dbo].[FN_HANDPH](b.F_KISA_TELNO) as F_CUST_HPNO";
                sql += "  ,a.F_CUST_ADDRDONGNM1";
                sql += "  ,a.F_CUST_ADDRDONGNM2";
                sql += "  ,a.F_ORDER_TOTFEE";
                sql += "  ,[dbo].[FN_KISANM](a.F_KISA_SEQ)  AS F_KISA_NM";
                sql += "  ,''  AS F_KISA_PNM";
                sql += "  ,a.F_ORDER_BIGO";
                sql += "  ,'' AS F_RECV_SEQNM";
                sql += "  ,a.F_CUST_TELNO";
                sql += "  ,a.F_CUST_ADDRDONG";
                sql += "  ,a.F_CUST_POSTNO";
                sql += "  ,a.F_CUST_ADDR";
                sql += "  ,a.F_CUST_YAKDO";
                sql += "  ,a.F_CUST_COMPNM1";
                sql += "  ,a.F_CUST_PRS1";
                sql += "  ,[dbo].[FN_HANDPH](a.F_CUST_HPNO1) as F_CUST_HPNO1 ";
                sql += "  ,a.F_CUST_DEPT1";
                sql += "  ,a.F_CUST_TELNO1";
                sql += "  ,a.F_CUST_ADDRDONG1";
                sql += "  ,a.F_CUST_POSTNO1";
                sql += "  ,a.F_CUST_ADDR1";
                sql += "  ,a.F_CUST_YAKDO1";
                sql += "  ,a.F_ORDER_TONGB";
                sql += "  ,a.F_ORDER_DELV";
                sql += "  ,a.F_ORDER_FEETYPE";
                sql += "  ,a.F_ORDER_FEE";
                sql += "  ,a.F_ORDER_ADDFEE";
                sql += "  ,a.F_ORDER_TFEE";
                sql += "  ,a.F_ORDER_DISFEE";
                sql += "  ,a.F_ORDER_CARDFEE";
                sql += "  ,a.F_ORDER_CARDFEE,isnull(a.F_FOOD_AMT,0) as F_FOOD_AMT ";
                // This and the other isnull-to-zero columns feed Convert.ToInt32 in the fill loop.
                // Without the default, a NULL would reach the grid code as an empty string, and
                // the conversion would throw.
                sql += "  ,isnull(a.F_ORDER_HALFEE,0) as F_ORDER_HALFEE";
                sql += "  ,a.F_KISA_SEQ";
                sql += "  ,a.F_KISA_GROUPCD";
                sql += "  ,a.F_KISA_PSEQ";
                sql += "  ,a.F_ORDER_BARCODE";
                sql += "  ,a.F_REGDTE";
                sql += "  ,B.F_KISA_CARGB";
                sql += "  ,''   F_PAY_GBN";
                sql += "  ,a.F_CUST_ADDRDONGNM";
                sql += "  ,a.F_CUSTOMER_SEQ1";
                sql += "  ,a.F_CUSTOMER_SEQ2";
                sql += "  ,a.F_CUST_COMPNM2";
                sql += "  ,a.F_CUST_PRS2";
                sql += "  ,[dbo].[FN_HANDPH](a.F_CUST_HPNO2) as F_CUST_HPNO2";
                sql += "  ,a.F_CUST_DEPT2";
                sql += "  ,a.F_CUST_TELNO2";
                sql += "  ,a.F_CUST_ADDRDONG2";
                sql += "  ,a.F_CUST_POSTNO2";
                // REPLACE removes every occurrence of the quoted literal, trailing spaces
                // included, not just a leading one.
                sql += "  ,replace(a.F_CUST_ADDR2,'제주시   ','') as F_CUST_ADDR2";
                sql += "  ,a.F_CUST_YAKDO2";
                sql += "  ,a.F_KISA_FEE";
                sql += "  ,a.F_ORDER_RSVCHK";
                sql += "  ,[dbo].[FN_CONDTE](a.F_ORDER_RSVDTE) as F_ORDER_RSVDTE";
                // An empty reservation time stays empty instead of becoming a lone ":". Otherwise
                // it gets the same hh:mm split as the other times.
                sql += "  ,case when A.F_ORDER_RSVTIME = '' then '' else substring(A.F_ORDER_RSVTIME,1,2) + ':' + substring(A.F_ORDER_RSVTIME,3,2) end as F_ORDER_RSVTIME";
                sql += "  ,a.F_ORDER_RSVMINUTE";
                sql += "  ,isnull(a.F_ORDER_RATE,0) as F_ORDER_RATE";
                sql += "  ,a.F_ETC1	";
                sql += "  ,a.F_ETC2	";
                sql += "  ,a.F_ETC3   ";
                sql += "  ,a.F_ETC4	";
                sql += "  ,a.F_RECV_SEQ	";
                sql += "  ,'' as F_KISA_GROUPCDNM";
                sql += "  ,[dbo].[FN_KISA_JOBGBNM](a.F_KISA_SEQ) as F_KISA_JOBGBNM";
                sql += "  ,a.F_ORDER_BUNGI   ";
                sql += "  ,a.F_ORDER_BUNGI1   ";
                sql += "  ,a.F_ORDER_BUNGI2   ";
                sql += "  ,a.F_CUST_ADDRDONGNM_O   ";
                sql += "  ,a.F_CUST_ADDRDONGNM_O1   ";
                sql += "  ,a.F_CUST_ADDRDONGNM_O2   ";
                sql += "  ,a.F_ORDER_GBN";
                sql += "  ,[dbo].[FN_CUSTOMER_AMT](a.F_CUSTOMER_SEQ)  as CUSTOMER_AMT";
                sql += "  ,F_CUST_ADDR_DETAIL ";
                sql += "  ,F_CUST_ADDR1_DETAIL ";
                sql += "  ,F_CUST_ADDR2_DETAIL ";
                sql += "  ,isnull(F_CUST_MILEAGE,0) as F_CUST_MILEAGE";
                sql += "  ,isnull(F_SIGN,'') as F_SIGN ";
                sql += "  ,isnull(O_BRAN_CD,'') as O_BRAN_CD ";
                sql += "  ,isnull(a.F_CUST_FARE,'0') as F_CUST_FARE";
                sql += "  ,isnull([dbo].[FN_BRANNM](b.F_BRAN_CD),'')  AS F_BRAN_KNM";
                sql += "  ,isnull([dbo].[FN_CODENM]('024',B.F_KISA_CARGB),'') as F_KISA_CARGBNM";
                sql += "  ,isnull(c.f_bran_telno,'') as f_bran_telno ";
                sql += "  ,isnull(d.f_bran_telno,'') as f_bran_ktelno";
                sql += "  ,[dbo].[FN_HANDPH](isnull(b.f_kisa_telno,'')) as f_kisa_hpno";
                sql += "  ,isnull(e.f_SUBWAY_FEE,'0') as f_SUBWAY_FEE";
                sql += "  ,isnull(e.f_AUTO_FEE,'0') as f_AUTO_FEE";
                sql += "  ,isnull(e.f_DAMAS_FEE,'0') as f_DAMAS_FEE";
                sql += "  ,isnull(e.f_VAN_FEE,'0') as f_VAN_FEE";
                sql += "  ,isnull(e.f_STON_FEE,'0') as f_STON_FEE";
                sql += "  ,isnull(e.f_LTON_FEE,'0') as f_LTON_FEE";
                sql += "  ,isnull(e.f_QUICK_FEE,'0') as f_QUICK_FEE";
                sql += "  ,isnull(e.F_FOOD_FEE,'0') as F_FOOD_FEE";
                sql += "  ,isnull(e.F_DEPART_FEE,'0') as F_DEPART_FEE";
                sql += "  ,isnull(e.F_DAERI_FEE,'0') as F_DAERI_FEE";
                sql += "  ,isnull(e.F_CYCLE_FEE,'0') as F_CYCLE_FEE";
                sql += "  ,isnull(e.F_PROV_FEE,'0') as F_PROV_FEE";
                sql += "  ,isnull(e.F_DOCU_FEE,'0') as F_DOCU_FEE";
                sql += "  ,isnull(e.F_DAYDELV_FEE,'0') as F_DAYDELV_FEE";
                sql += "  ,isnull(e.F_HANG_FEE,'0') as F_HANG_FEE";
                sql += "  ,isnull(e.F_FOREGIN_FEE,'0') as F_FOREGIN_FEE";
                sql += "  ,isnull(e.F_MOVE_FEE,'0') as F_MOVE_FEE";
                sql += "  ,isnull(e.F_FLOWER_FEE,'0') as F_FLOWER_FEE";
                sql += "  ,isnull(a.F_CREDIT,'') as F_CREDIT";
                sql += "  ,isnull(a.F_CUST_B_GBN,'0') as F_CUST_B_GBN";
                sql += "  ,isnull(a.F_CUST_E_GBN,'0') as F_CUST_E_GBN";
                // Finished-type statuses 16, 17 and 18 get no elapsed-time text. Every other
                // status gets FN_durtime of the input date and the requested time, and a NULL
                // requested time is passed as "00".
                sql += "  ,case when a.f_status = '16' or a.f_status = '17' or a.f_status = '18' then '' else [dbo].[FN_durtime](a.f_inputdte,isnull(a.F_REQ_TIME,'00'))  end as f_durtime	";
                sql += "  ,a.F_REQ_TIME ";
                sql += "  ,a.F_DELV_GBN ";
                // Only the code "1" gives the self-delivery label. Any other value, NULL included,
                // gives the agency label. The colouring pass later compares against this exact
                // label text.
                sql += "  ,case when a.F_DELV_GBN = '1'  then '자체배달' else '배달대행' end as F_DELV_GBNNM	";
                sql += "  ,isnull(a.F_DISTANCE,'') as F_DISTANCE ";
                sql += "  ,isnull(a.F_LAT,'') as F_LAT2 ";
                sql += "  ,isnull(a.F_LNG,'') as F_LNG2 ";
                sql += "  ,isnull(a.F_BLD,'') as F_BLD1 ";
                sql += "  ,isnull(a.F_BUNGI,'') as F_BUNGI1 ";
                sql += "  ,isnull(a.F_DONGHO,'') as F_DONGHO1 ";
                sql += "  ,isnull(a.F_FOOD_NM,'') as F_DELV_GOODS ";
                sql += "  ,isnull(a.F_FOOD_PRICE,'') as F_FOOD_PRICE ";
                sql += "  ,isnull(a.pay8023,'0') as F_CARD_AMT ";
                // A blank or NULL approval number gives an empty column. Otherwise spaces are
                // stripped from the approval number and the card number is appended after a slash,
                // so "12 34" with "5678" becomes "1234/5678".
                sql += "  ,case when isnull(a.ok_num,'') = '' then '' else isnull(replace(a.ok_num,' ',''),'')+'/'+isnull(a.card_num,'') end as F_APPR_NO ";
                sql += "  ,isnull(p1_ADDR,'') as p1_ADDR ";
                // Comes from the driver's branch row (alias d), so an order with no driver gets
                // '0' here. The fill loop checks for "1" to change the end-of-business button.
                sql += "  ,isnull(d.F_WORK_ENDCHK,'0') as F_WORK_ENDCHK "; //당일장애마감
                // With(nolock) reads rows without waiting on writers' locks, so a refresh can show
                // rows from transactions that have not yet committed.
                sql += " from N_ORDER a with(nolock) ";
                sql += "    left join N_KISA b with(nolock) on a.F_KISA_SEQ = b.F_SEQ ";
                // This is an inner join, so orders whose branch has no company row are left out.
                // The other joins are left joins, which keep orders that have no driver, no driver
                // branch or no branch fee row.
                sql += "    join n_company c with(nolock) on a.F_BRAN_CD = c.F_BRAN_CD ";
                sql += "    left join n_company d with(nolock) on b.F_BRAN_CD = d.F_BRAN_CD ";
                sql += "    left join N_COMPANY_BRANFEE e with(nolock) on a.F_BRAN_CD = e.F_BRAN_CD ";

                // Single quotes in the branch and customer keys are doubled so each value stays
                // inside its string literal. A null key becomes an empty string instead of
                // throwing.
                sql += " where a.F_BRAN_CD = '" + (v_BRAN_CD ?? "").Replace("'", "''") + "' and a.F_CUSTOMER_SEQ = '" + (v_SEQ ?? "").Replace("'", "''") + "' ";

                //오픈시간 반영
                if (v_R_OPEN_TIMEF == "") { v_R_OPEN_TIMEF = "00"; }
                if (v_R_OPEN_TIMEE == "") { v_R_OPEN_TIMEE = "00"; }

                // Throws if a bound is not a whole number. The catch then shows the message and no
                // grid change is made. With both bounds "00", 0 < 0 is false, so the else branch
                // is taken.
                if (System.Convert.ToInt32(v_R_OPEN_TIMEF) < System.Convert.ToInt32(v_R_OPEN_TIMEE))
                {
                    // Start before end, for example "09" and "22", is a same-day window. Rows are
                    // kept only if they are dated today and the database clock's "hhmm" lies in
                    // the range as a string. At 14:30, "1430" lies between "09" and "22", but at
                    // 22:30, "2230" sorts after "22" and all rows drop out.
                    sql += "    and f_order_dte = convert(varchar,getdate(),112) ";
                    sql += "    and substring(replace(convert(varchar,getdate(),114),':',''),0,5) between '" + v_R_OPEN_TIMEF + "' and '" + v_R_OPEN_TIMEE + "' ";
                }
                else
                {
                    // Start not before end. A row is kept when it is dated today and the server's
                    // "hhmm" sorts after the start, or when that time sorts before both bounds.
                    // With both bounds "00", every "hhmm" sorts after "00", so all of today's
                    // orders pass.
                    sql += "    and ((f_order_dte = convert(varchar,getdate(),112) and substring(replace(convert(varchar,getdate(),114),':',''),0,5) > '" + v_R_OPEN_TIMEF + "')  ";
                    sql += "    or ((f_order_dte = convert(varchar,getdate(),112) and substring(replace(convert(varchar,getdate(),114),':',''),0,5) < '" + v_R_OPEN_TIMEE + "') and (f_order_dte = convert(varchar,getdate(),112) and substring(replace(convert(varchar,getdate(),114),':',''),0,5) < '" + v_R_OPEN_TIMEF + "')))  ";
                }

                // The boxes map to F_ETC4 codes as follows: checkBox2 gives '1', checkBox3 gives
                // '3', checkBox4 gives '7' and checkBox1 gives '2'. With boxes 2 and 4 ticked, the
                // text becomes "in ('1','7','x')". With none ticked, no type filter is added.
                if (checkBox1.Checked == true || checkBox2.Checked == true || checkBox3.Checked == true || checkBox4.Checked == true)
                {
                    sql += "    and F_ETC4 in ( ";
                    if (checkBox2.Checked == true) { sql += "    '1', "; }
                    if (checkBox3.Checked == true) { sql += "   '3' ,"; }
                    if (checkBox4.Checked == true) { sql += "    '7', "; }
                    if(checkBox1.Checked == true) { sql += "    '2', "; }
                    // The trailing 'x' absorbs the comma left after the last chosen code, keeping
                    // the IN list valid for any mix of boxes.
                    sql += "   'x' ) ";

                }

                // checkBox10 narrows the list to status '18' only when none of the four type boxes
                // is ticked. If any type box is ticked, checkBox10 has no effect.
                if (checkBox1.Checked == false && checkBox2.Checked == false && checkBox3.Checked == false && checkBox4.Checked == false && checkBox10.Checked == true)
                {
                    sql += "    and f_status = '18' ";
                }

                sql += " order by a.F_ORDER_DTE desc,a.F_STATUS asc, a.F_REGDTE desc";

                // Only the first table of the result is used from here on.
                DataSet ds = db.GetDataSet(sql);

                int j = 0;
                String v_seqchk = "", v_statuschk = "";
                // On zero rows the grid is cleared in the else below, so no order of the previous
                // refresh stays on screen.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // This comparison must run before the grid is cleared, because it reads the
                    // previous refresh's F_SEQ and F_STATUS from the grid. Only orders already on
                    // screen whose status changed can ring. A newly appearing order makes no
                    // sound.
                    if (checkBox5.Checked == true)
                    {
                        // Every old row is matched against every new row by F_SEQ. The cost
                        // therefore grows with the product of the two row counts.
                        for (int k = 0; k < this.dataGridView1.Rows.Count; k++)
                        {
                            v_seqchk = this.dataGridView1.Rows[k].Cells["F_SEQ"].Value.ToString();
                            v_statuschk = this.dataGridView1.Rows[k].Cells["F_STATUS"].Value.ToString();
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                if (v_seqchk == ds.Tables[0].Rows[i]["F_SEQ"].ToString() && v_statuschk != ds.Tables[0].Rows[i]["F_STATUS"].ToString())
                                {
                                    // The bell chosen depends on the new status: "03", "16" and
                                    // "01" each have their own sound, and any other status stays
                                    // silent.
                                    if (ds.Tables[0].Rows[i]["F_STATUS"].ToString() == "03") { FrmOrder.orderbell(); }
                                    if (ds.Tables[0].Rows[i]["F_STATUS"].ToString() == "16") { FrmOrder.orderbell1(); }
                                    if (ds.Tables[0].Rows[i]["F_STATUS"].ToString() == "01") { FrmOrder.orderbell2(); }
                                }
                            }
                        }
                    }
                    
                    // Clearing drops the old rows, so the loop below adds one fresh grid row per
                    // result row, in the query's order.
                    this.dataGridView1.Rows.Clear();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // Rows.Add returns the new row's index, and j is used as that index for
                        // every cell set in this pass.
                        j = dataGridView1.Rows.Add();
						// The form field keeps the value from the last row processed. The button
						// text is changed when any row has "1", and nothing in this method changes
						// it back.
						v_WORK_ENDCHK = ds.Tables[0].Rows[i]["F_WORK_ENDCHK"].ToString();
						if(v_WORK_ENDCHK == "1")
						{
							button109.Text = "금일 영업을 종료합니다";
						}
                        dataGridView1.Rows[j].Cells["bunho"].Value = ds.Tables[0].Rows[i]["bunho"].ToString();
                        dataGridView1.Rows[j].Cells["F_BLD1"].Value = ds.Tables[0].Rows[i]["F_BLD1"].ToString();
                        dataGridView1.Rows[j].Cells["F_BUNGI1"].Value = ds.Tables[0].Rows[i]["F_BUNGI1"].ToString();
                        dataGridView1.Rows[j].Cells["F_DONGHO1"].Value = ds.Tables[0].Rows[i]["F_DONGHO1"].ToString();
                        dataGridView1.Rows[j].Cells["F_SEQ"].Value = ds.Tables[0].Rows[i]["F_SEQ"].ToString();
                        dataGridView1.Rows[j].Cells["gbn"].Value = ds.Tables[0].Rows[i]["gbn"].ToString();
                        dataGridView1.Rows[j].Cells["F_SIGN"].Value = ds.Tables[0].Rows[i]["F_SIGN"].ToString();
                        dataGridView1.Rows[j].Cells["F_STATUS"].Value = ds.Tables[0].Rows[i]["F_STATUS"].ToString();
                        dataGridView1.Rows[j].Cells["F_BRAN_CD"].Value = ds.Tables[0].Rows[i]["F_BRAN_CD"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_DTE"].Value = ds.Tables[0].Rows[i]["F_ORDER_DTE"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_TIME"].Value = ds.Tables[0].Rows[i]["F_ORDER_TIME"].ToString();
                        dataGridView1.Rows[j].Cells["F_PICK_TIME"].Value = ds.Tables[0].Rows[i]["F_PICK_TIME"].ToString();
                        dataGridView1.Rows[j].Cells["F_END_TIME"].Value = ds.Tables[0].Rows[i]["F_END_TIME"].ToString();
                        dataGridView1.Rows[j].Cells["F_SELECT_TIME"].Value = ds.Tables[0].Rows[i]["F_SELECT_TIME"].ToString();
                        // When the status code's name in group "022" is "자사" and a driver name is
                        // present, the cell shows "직권" instead of the looked-up name. Otherwise
                        // the plain lookup result is shown.
                        if (FrmOrder.Fn_condenm("022", ds.Tables[0].Rows[i]["F_STATUS"].ToString()) == "자사" && ds.Tables[0].Rows[i]["F_KISA_NM"].ToString() != "")
                        {
                            dataGridView1.Rows[j].Cells["F_STATUSNM"].Value = "직권";
                        }
                        else
                        {
                            dataGridView1.Rows[j].Cells["F_STATUSNM"].Value = FrmOrder.Fn_condenm("022", ds.Tables[0].Rows[i]["F_STATUS"].ToString());
                        }
                        // Coded columns get display names from FrmOrder.Fn_condenm with a fixed
                        // group code per column: "024", "008", "020", "019", "018", "023", "025",
                        // "009" and "req". The raw codes are also kept in their own cells.
                        dataGridView1.Rows[j].Cells["F_ETC2NM"].Value = FrmOrder.Fn_condenm("024", ds.Tables[0].Rows[i]["F_ETC2"].ToString());
                        dataGridView1.Rows[j].Cells["F_ETC4NM"].Value = FrmOrder.Fn_condenm("008", ds.Tables[0].Rows[i]["F_ETC4"].ToString());
                        dataGridView1.Rows[j].Cells["F_DAY_SEQ"].Value = ds.Tables[0].Rows[i]["F_DAY_SEQ"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUSTOMER_SEQ"].Value = ds.Tables[0].Rows[i]["F_CUSTOMER_SEQ"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_COMPNM"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_DEPT"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_PRS"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_HPNO"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDRDONGNM1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDRDONGNM2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM2"].ToString();
                        // "{0:#,###}" gives 12500 -> "12,500", but 0 -> "" because '#' drops a
                        // lone zero. Convert.ToInt32 needs a whole-number string, so an empty or
                        // decimal value throws, and the catch shows the error, ending the refresh
                        // with the grid only partly filled.
                        dataGridView1.Rows[j].Cells["F_ORDER_TOTFEE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_TOTFEE"].ToString()));
                        dataGridView1.Rows[j].Cells["F_KISA_PNM"].Value = ds.Tables[0].Rows[i]["F_KISA_PNM"].ToString();
                        dataGridView1.Rows[j].Cells["F_KISA_NM"].Value = ds.Tables[0].Rows[i]["F_KISA_NM"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_BIGO"].Value = ds.Tables[0].Rows[i]["F_ORDER_BIGO"].ToString();
                        dataGridView1.Rows[j].Cells["F_RECV_SEQNM"].Value = ds.Tables[0].Rows[i]["F_RECV_SEQNM"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_TELNO"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDRDONG"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_POSTNO"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDR"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_YAKDO"].Value = ds.Tables[0].Rows[i]["F_CUST_YAKDO"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_COMPNM1"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_PRS1"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_HPNO1"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_DEPT1"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_TELNO1"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDRDONG1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_POSTNO1"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDR1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_YAKDO1"].Value = ds.Tables[0].Rows[i]["F_CUST_YAKDO1"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_TONGB"].Value = ds.Tables[0].Rows[i]["F_ORDER_TONGB"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_DELV"].Value = ds.Tables[0].Rows[i]["F_ORDER_DELV"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_FEETYPE"].Value = ds.Tables[0].Rows[i]["F_ORDER_FEETYPE"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_FEE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_FEE"].ToString()));
                        dataGridView1.Rows[j].Cells["F_ORDER_ADDFEE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_ADDFEE"].ToString()));
                        dataGridView1.Rows[j].Cells["F_ORDER_TFEE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_TFEE"].ToString()));
                        dataGridView1.Rows[j].Cells["F_ORDER_RATE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_RATE"].ToString()));
                        dataGridView1.Rows[j].Cells["F_ORDER_DISFEE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_DISFEE"].ToString()));
                        dataGridView1.Rows[j].Cells["F_ORDER_CARDFEE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_CARDFEE"].ToString()));
                        dataGridView1.Rows[j].Cells["F_ORDER_HALFEE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_ORDER_HALFEE"].ToString()));

						// A blank card amount is shown as "0" and never reaches the conversion,
						// where it would throw. A stored "0" instead goes through the format and
						// shows as an empty cell.
						if(ds.Tables[0].Rows[i]["F_CARD_AMT"].ToString().Trim() == "")
						{
							dataGridView1.Rows[j].Cells["F_CARD_AMT"].Value = "0";
						}
						else
						{
							dataGridView1.Rows[j].Cells["F_CARD_AMT"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_CARD_AMT"].ToString()));
						}
						
                        dataGridView1.Rows[j].Cells["F_KISA_SEQ"].Value = ds.Tables[0].Rows[i]["F_KISA_SEQ"].ToString();
                        dataGridView1.Rows[j].Cells["F_KISA_GROUPCD"].Value = ds.Tables[0].Rows[i]["F_KISA_GROUPCD"].ToString();
                        dataGridView1.Rows[j].Cells["F_KISA_PSEQ"].Value = ds.Tables[0].Rows[i]["F_KISA_PSEQ"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_BARCODE"].Value = ds.Tables[0].Rows[i]["F_ORDER_BARCODE"].ToString();
                        dataGridView1.Rows[j].Cells["F_REGDTE"].Value = ds.Tables[0].Rows[i]["F_REGDTE"].ToString();
                        dataGridView1.Rows[j].Cells["F_KISA_CARGB"].Value = ds.Tables[0].Rows[i]["F_KISA_CARGB"].ToString();
                        dataGridView1.Rows[j].Cells["F_PAY_GBN"].Value = ds.Tables[0].Rows[i]["F_PAY_GBN"].ToString();
                        // The branch name comes from the form field, not from the row, so every
                        // row shows the same value.
                        dataGridView1.Rows[j].Cells["F_BRAN_CDNM"].Value = v_BRAN_CDNM;
                        dataGridView1.Rows[j].Cells["F_CUST_ADDRDONGNM"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUSTOMER_SEQ1"].Value = ds.Tables[0].Rows[i]["F_CUSTOMER_SEQ1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUSTOMER_SEQ2"].Value = ds.Tables[0].Rows[i]["F_CUSTOMER_SEQ2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_COMPNM2"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_PRS2"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_HPNO2"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_DEPT2"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_TELNO2"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDRDONG2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_POSTNO2"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDR2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_YAKDO2"].Value = ds.Tables[0].Rows[i]["F_CUST_YAKDO2"].ToString();
                        // Driver fee, mileage and customer fare use the same integer conversion
                        // and "#,###" format as the order fees above.
                        dataGridView1.Rows[j].Cells["F_KISA_FEE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_KISA_FEE"].ToString()));
                        dataGridView1.Rows[j].Cells["F_ORDER_RSVCHK"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVCHK"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_RSVDTE"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVDTE"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_RSVTIME"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVTIME"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_RSVMINUTE"].Value = ds.Tables[0].Rows[i]["F_ORDER_RSVMINUTE"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_DELVNM"].Value = FrmOrder.Fn_condenm("020", ds.Tables[0].Rows[i]["F_ORDER_DELV"].ToString());
                        dataGridView1.Rows[j].Cells["F_DELV_GOODS"].Value = ds.Tables[0].Rows[i]["F_DELV_GOODS"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_TONGBNM"].Value = FrmOrder.Fn_condenm("019", ds.Tables[0].Rows[i]["F_ORDER_TONGB"].ToString());
                        dataGridView1.Rows[j].Cells["F_ORDER_FEETYPENM"].Value = FrmOrder.Fn_condenm("018", ds.Tables[0].Rows[i]["F_ORDER_FEETYPE"].ToString());
                        dataGridView1.Rows[j].Cells["F_ETC1"].Value = ds.Tables[0].Rows[i]["F_ETC1"].ToString();
                        dataGridView1.Rows[j].Cells["F_ETC2"].Value = ds.Tables[0].Rows[i]["F_ETC2"].ToString();
                        dataGridView1.Rows[j].Cells["F_ETC3"].Value = ds.Tables[0].Rows[i]["F_ETC3"].ToString();
                        dataGridView1.Rows[j].Cells["F_ETC4"].Value = ds.Tables[0].Rows[i]["F_ETC4"].ToString();
                        dataGridView1.Rows[j].Cells["F_RECV_SEQ"].Value = ds.Tables[0].Rows[i]["F_RECV_SEQ"].ToString();
                        dataGridView1.Rows[j].Cells["F_KISA_GROUPCDNM"].Value = ds.Tables[0].Rows[i]["F_KISA_GROUPCDNM"].ToString();
                        dataGridView1.Rows[j].Cells["F_KISA_JOBGBNM"].Value = ds.Tables[0].Rows[i]["F_KISA_JOBGBNM"].ToString();
                        dataGridView1.Rows[j].Cells["F_ETC1NM"].Value = FrmOrder.Fn_condenm("023", ds.Tables[0].Rows[i]["F_ETC1"].ToString());
                        dataGridView1.Rows[j].Cells["F_ETC3NM"].Value = FrmOrder.Fn_condenm("025", ds.Tables[0].Rows[i]["F_ETC3"].ToString());
                        dataGridView1.Rows[j].Cells["F_ORDER_BUNGI"].Value = ds.Tables[0].Rows[i]["F_ORDER_BUNGI"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_BUNGI1"].Value = ds.Tables[0].Rows[i]["F_ORDER_BUNGI1"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_BUNGI2"].Value = ds.Tables[0].Rows[i]["F_ORDER_BUNGI2"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDRDONGNM_O"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM_O"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDRDONGNM_O1"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM_O1"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDRDONGNM_O2"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM_O2"].ToString();
                        dataGridView1.Rows[j].Cells["F_ORDER_GBN"].Value = FrmOrder.Fn_condenm("009", ds.Tables[0].Rows[i]["F_ORDER_GBN"].ToString());
                        dataGridView1.Rows[j].Cells["CUSTOMER_AMT"].Value = ds.Tables[0].Rows[i]["CUSTOMER_AMT"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDR_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR_DETAIL"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDR1_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR1_DETAIL"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_ADDR2_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR2_DETAIL"].ToString();
                        // The query defaults NULL mileage to 0, so only a non-integer stored value
                        // can make this conversion throw.
                        dataGridView1.Rows[j].Cells["F_CUST_MILEAGE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_CUST_MILEAGE"].ToString()));
                        dataGridView1.Rows[j].Cells["O_BRAN_CD"].Value = ds.Tables[0].Rows[i]["O_BRAN_CD"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_FARE"].Value = string.Format("{0:#,###}", System.Convert.ToInt32(ds.Tables[0].Rows[i]["F_CUST_FARE"].ToString()));
                        dataGridView1.Rows[j].Cells["F_BRAN_KNM"].Value = ds.Tables[0].Rows[i]["F_BRAN_KNM"].ToString();
                        dataGridView1.Rows[j].Cells["F_KISA_CARGBNM"].Value = ds.Tables[0].Rows[i]["F_KISA_CARGBNM"].ToString();
                        dataGridView1.Rows[j].Cells["f_bran_telno"].Value = ds.Tables[0].Rows[i]["f_bran_telno"].ToString();
                        dataGridView1.Rows[j].Cells["f_bran_ktelno"].Value = ds.Tables[0].Rows[i]["f_bran_ktelno"].ToString();
                        dataGridView1.Rows[j].Cells["f_kisa_hpno"].Value = ds.Tables[0].Rows[i]["f_kisa_hpno"].ToString();
                        // The per-branch fee columns are copied as raw text with no thousands
                        // formatting. NULL values arrive as "0" because of the query's defaults.
                        dataGridView1.Rows[j].Cells["f_SUBWAY_FEE"].Value = ds.Tables[0].Rows[i]["f_SUBWAY_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["f_AUTO_FEE"].Value = ds.Tables[0].Rows[i]["f_AUTO_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["f_DAMAS_FEE"].Value = ds.Tables[0].Rows[i]["f_DAMAS_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["f_VAN_FEE"].Value = ds.Tables[0].Rows[i]["f_VAN_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["f_STON_FEE"].Value = ds.Tables[0].Rows[i]["f_STON_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["f_LTON_FEE"].Value = ds.Tables[0].Rows[i]["f_LTON_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["f_QUICK_FEE"].Value = ds.Tables[0].Rows[i]["f_QUICK_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_FOOD_FEE"].Value = ds.Tables[0].Rows[i]["F_FOOD_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_DEPART_FEE"].Value = ds.Tables[0].Rows[i]["F_DEPART_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_DAERI_FEE"].Value = ds.Tables[0].Rows[i]["F_DAERI_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_CYCLE_FEE"].Value = ds.Tables[0].Rows[i]["F_CYCLE_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_PROV_FEE"].Value = ds.Tables[0].Rows[i]["F_PROV_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_DOCU_FEE"].Value = ds.Tables[0].Rows[i]["F_DOCU_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_DAYDELV_FEE"].Value = ds.Tables[0].Rows[i]["F_DAYDELV_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_HANG_FEE"].Value = ds.Tables[0].Rows[i]["F_HANG_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_FOREGIN_FEE"].Value = ds.Tables[0].Rows[i]["F_FOREGIN_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_MOVE_FEE"].Value = ds.Tables[0].Rows[i]["F_MOVE_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_FLOWER_FEE"].Value = ds.Tables[0].Rows[i]["F_FLOWER_FEE"].ToString();
                        dataGridView1.Rows[j].Cells["F_CREDIT"].Value = ds.Tables[0].Rows[i]["F_CREDIT"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_B_GBN"].Value = ds.Tables[0].Rows[i]["F_CUST_B_GBN"].ToString();
                        dataGridView1.Rows[j].Cells["F_CUST_E_GBN"].Value = ds.Tables[0].Rows[i]["F_CUST_E_GBN"].ToString();
						dataGridView1.Rows[j].Cells["f_durtime"].Value = ds.Tables[0].Rows[i]["f_durtime"].ToString();
						dataGridView1.Rows[j].Cells["F_FOOD_AMT"].Value = string.Format("{0:#,###}", System.Convert.ToDouble(ds.Tables[0].Rows[i]["F_FOOD_AMT"].ToString()));
						dataGridView1.Rows[j].Cells["F_REQ_TIME"].Value = ds.Tables[0].Rows[i]["F_REQ_TIME"].ToString();
						dataGridView1.Rows[j].Cells["F_DELV_GBN"].Value = ds.Tables[0].Rows[i]["F_DELV_GBN"].ToString();
						dataGridView1.Rows[j].Cells["F_DISTANCE"].Value = ds.Tables[0].Rows[i]["F_DISTANCE"].ToString();
						dataGridView1.Rows[j].Cells["F_LAT2"].Value = ds.Tables[0].Rows[i]["F_LAT2"].ToString();
						dataGridView1.Rows[j].Cells["F_LNG2"].Value = ds.Tables[0].Rows[i]["F_LNG2"].ToString();
						dataGridView1.Rows[j].Cells["F_DELV_GBNNM"].Value = ds.Tables[0].Rows[i]["F_DELV_GBNNM"].ToString();
						dataGridView1.Rows[j].Cells["F_FOOD_PRICE"].Value = ds.Tables[0].Rows[i]["F_FOOD_PRICE"].ToString();
						dataGridView1.Rows[j].Cells["F_REQ_TIMENM"].Value = FrmOrder.Fn_condenm("req",ds.Tables[0].Rows[i]["F_REQ_TIME"].ToString());
						dataGridView1.Rows[j].Cells["F_APPR_NO"].Value = ds.Tables[0].Rows[i]["F_APPR_NO"].ToString();
						dataGridView1.Rows[j].Cells["p1_ADDR"].Value = ds.Tables[0].Rows[i]["p1_ADDR"].ToString();
                    }

                    
                }
                else
                {
                    this.dataGridView1.Rows.Clear();
                }
                // This pass runs over whatever the grid now holds: the refilled rows, or nothing
                // after a clear.
                String v_status = "",v_delvgbnnm = "";
                for (int k = 0; k < this.dataGridView1.Rows.Count; k++)
                {
                    v_status = this.dataGridView1.Rows[k].Cells["F_STATUS"].Value.ToString();
                    v_delvgbnnm = this.dataGridView1.Rows[k].Cells["F_DELV_GBNNM"].Value.ToString();
                    // Colours are applied by column position 5, not by column name. The
                    // delivery-kind colour is set first so the status colour below overrides it.
                    if(v_delvgbnnm == "자체배달")
					{
						this.dataGridView1[5, k].Style.BackColor = Color.Aqua;
					}
                    switch (v_status)
                    {
                        // Status "01" recolours column 5, replacing the self-delivery colour.
                        // Status "16" changes only the text colour, so the self-delivery
                        // background stays.
                        case "01":
                            this.dataGridView1[5, k].Style.BackColor = Color.LightYellow;
                            break;
                        case "02":
                            break;
                        // Statuses "03", "04", "18" and "17" paint every column of the row, which
                        // also hides the self-delivery mark. Statuses "02", "14" and any other
                        // code leave the row uncoloured.
                        case "03":
                            for (int i = 0; i < this.dataGridView1.ColumnCount; i++) { this.dataGridView1[i, k].Style.BackColor = Color.LightGreen; }
                            break;
                        case "04":
                            for (int i = 0; i < this.dataGridView1.ColumnCount; i++) { this.dataGridView1[i, k].Style.BackColor = Color.Orange; }
                            break;
                        case "14":
                            break;
                        case "16":
                            this.dataGridView1[5, k].Style.ForeColor = Color.LightSeaGreen;
                            break;
                        case "18":
                            for (int i = 0; i < this.dataGridView1.ColumnCount; i++) { this.dataGridView1[i, k].Style.BackColor = Color.LightGray; }
                            break;
                        case "17":

						for (int i = 0; i < this.dataGridView1.ColumnCount; i++) { this.dataGridView1[i, k].Style.BackColor = Color.LightPink; }
                            break;
                        default:
                            break;
                    }
                }

                // The connection is closed before the totals refresh runs. The finally block
                // closes it again on every path.
                db.Close();

				// Runs only when the whole refresh succeeded, because an exception jumps straight
				// to the catch.
				Inq_total();

			}


            catch (Exception ex) {
                // Only the exception message is shown. The grid keeps whatever rows were already
                // added before the failure.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                db.Close();
            }
            // This runs after the catch and the finally on every path, so a failed refresh does
            // not leave the timer stopped.
            timer1.Enabled = true;
        }
		#endregion


	}
}
