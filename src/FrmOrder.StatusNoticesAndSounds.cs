/*
 * Refreshes the order board's status area, pops up unread notices and replies, fills a date range
 * from a menu, and plays WAV cues. inq_bottom runs two stored procedures in one batch. It reads
 * table 0 (order counts and delay settings) and table 1 (balance, surcharge flags and contract).
 * It writes the results to label3, button109, label5 and the MDI parent's status labels, and into
 * static FrmMain fields that its next call reads back. dataview_kongi shows each unread notice or
 * reply once and marks it in the database so it is not shown again. The static bell methods are
 * also called from other forms, for example FrmOrderD.
 */
using System;
using System.Net.Sockets;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Permissions;
using System.Data; 
using System.Windows.Forms;
using System.Web;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Linq;

namespace CUSTPOS
{
    public partial class FrmOrder : Form
    {
        //카운팅
        private void inq_bottom()
        {

            // Created outside the try so the finally block can close it even when Open or the
            // query throws.
            DBCONN dao = new DBCONN();
            try
            {
                // label3 is rebuilt on every call. Its first content depends on the delay that the
                // previous call stored in FrmMain.v_ADD_DELAY.
                label3.Text = "";
                //서버공제시간 추가일때
                if (FrmMain.v_ADD_DELAY != "0" && FrmMain.v_ADD_DELAY != "")
                {
                    label3.Visible = true;
                    label3.Text = "픽업[" + FrmMain.v_ADD_DELAY + "분 후] 가능합니다";
                    label3.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    label3.Visible = false;
                }
                //쿼리, 등록건
                string sql = "";
                // Surcharge flags come back from table 1 as "1" when set. nhtyn must also be "Y"
                // before the night surcharge is shown.
                string reg_callcnt = "";
                string pro_callcnt = "";
                string callgubun = "";
                string hal_snow = "";
                string hal_h = "";
                string hal_nht = "";
                string nhtyn = "";
                string hal_ice = "";

                dao.Open();


                // Both procedures run in one batch, so the DataSet holds table 0 from pr_pos_amt19
                // and table 1 from pr_cust_amt19. Values pass through EscapeSqlLiteral because
                // they are concatenated into the text.
                sql = "  exec [dbo].[pr_pos_amt19] '" + EscapeSqlLiteral(FrmMain.v_BRAN_CD) + "','" + EscapeSqlLiteral(FrmMain.v_SEQ) + "'";
                sql = sql + "   exec pr_cust_amt19 '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "'";

                DataSet ds = dao.GetDataSet(sql);
                // Everything up to v_F_STOREKONGI runs only when table 0 returned a row.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    hal_snow = ds.Tables[1].Rows[0]["R_HAL_SNOW"].ToString();
                    hal_h = ds.Tables[1].Rows[0]["R_HAL_H"].ToString();
                    hal_nht = ds.Tables[1].Rows[0]["R_HAL_NHT"].ToString();
                    hal_ice = ds.Tables[1].Rows[0]["R_HAL_ICE"].ToString();
                    nhtyn = ds.Tables[1].Rows[0]["nhtyn"].ToString();

                    // Each set flag appends its label with a leading space. With snow and holiday
                    // set, callgubun becomes " 비/눈할증 휴일할증".
                    if (hal_snow == "1")
                    {
                        callgubun = callgubun + " 비/눈할증";
                    }
                    if (hal_h == "1")
                    {
                        callgubun = callgubun + " 휴일할증";
                    }
                    if (hal_nht == "1" && nhtyn == "Y")
                    {
                        callgubun = callgubun + " 심야할증";
                    }
                    if (hal_ice == "1")
                    {
                        callgubun = callgubun + " 결빙할증";
                    }
                    // Kept in a static FrmMain field so other code can read the branch's inquiry
                    // mode.
                    FrmMain.v_POS_INQGBN = ds.Tables[0].Rows[0]["F_POS_INQGBN"].ToString();

                    if (callgubun != "")
                    {
                        label3.BackColor = System.Drawing.Color.Red;
                        label3.ForeColor = System.Drawing.Color.White;
                        label3.Text = " " + callgubun + "  ";
                    }
                    else
                    {
                        label3.BackColor = System.Drawing.Color.White;
                    }


                    // Sale method "1" replaces any surcharge text with the virtual account and
                    // store balance. Copying that text into callgubun makes the later callgubun
                    // checks keep label3 visible.
                    if (FrmMain.v_R_SALE_METHOD == "1")
                    {
                        label3.Text = "   (가상계좌:" + FrmMain.v_CUST_BANKCDNM + FrmMain.v_CUST_DEPNO + " 예금주:" + FrmMain.v_CUST_DEPNO_NAME + ")   상점적립금 : " + string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[1].Rows[0]["F_CUST_AMT"].ToString())) + "원  ";
                        callgubun = label3.Text;
                        label3.BackColor = System.Drawing.Color.Red;
                    }


                    // An empty F_ORDERDELAY_ADD takes the else branch, which may reset
                    // v_R_TIME_STD to its base value.
                    string add_delaytm = ds.Tables[0].Rows[0]["F_ORDERDELAY_ADD"].ToString();
                    if (add_delaytm != "")
                    {
                        // The standard time is the base v_R_TIME_STD1 plus the added code, capped
                        // at "10". Base "3" with code "2" gives "05"; base "8" with code "4" gives
                        // "10".
                        if (Convert.ToDouble(FrmMain.v_R_TIME_STD1) + Convert.ToDouble(add_delaytm) > 10)
                        {
                            FrmMain.v_R_TIME_STD = "10";
                        }
                        else
                        {
                            FrmMain.v_R_TIME_STD = "0" + Convert.ToString(Convert.ToDouble(FrmMain.v_R_TIME_STD1) + Convert.ToDouble(add_delaytm));
                        }

                        // Codes 1 to 4 map to 5, 10, 15 and 20 minutes. Any other non-empty code
                        // leaves v_ADD_DELAY as the previous call left it.
                        if (add_delaytm == "1")
                        {
                            FrmMain.v_ADD_DELAY = "5"; //선예약
                        }
                        if (add_delaytm == "2")
                        {
                            FrmMain.v_ADD_DELAY = "10"; //선예약
                        }
                        if (add_delaytm == "3")
                        {
                            FrmMain.v_ADD_DELAY = "15"; //선예약
                        }
                        if (add_delaytm == "4")
                        {
                            FrmMain.v_ADD_DELAY = "20"; //선예약
                        }

                        if (FrmMain.v_ADD_DELAY == "" || FrmMain.v_ADD_DELAY == "0")
                        {
                            label3.Visible = false;
                        }
                        else
                        {
                            // The extra pickup text is added here only when there is no
                            // F_STOREKONGI, because the F_STOREKONGI branch further down appends
                            // its own pickup line.
                            if (ds.Tables[0].Rows[0]["F_STOREKONGI"].ToString() == "" || ds.Tables[0].Rows[0]["F_STOREKONGI"].ToString() == "0")
                            {
                                label3.Visible = true;
                                label3.Text = label3.Text + " 픽업[+" + FrmMain.v_ADD_DELAY + "분] 가능합니다";
                                label3.BackColor = System.Drawing.Color.Red;
                            }
                        }
                        if (callgubun != "")
                        {
                            label3.Visible = true;
                        }
                    }
                    else
                    {
                        // The base standard time is restored only when there is neither a stored
                        // delay nor any surcharge text.
                        if ((FrmMain.v_ADD_DELAY == "" || FrmMain.v_ADD_DELAY == "0") && callgubun == "")
                        {
                            FrmMain.v_R_TIME_STD = FrmMain.v_R_TIME_STD1;
                            label3.BackColor = System.Drawing.Color.White;
                        }
                        if (callgubun != "")
                        {
                            label3.Visible = true;
                        }
                    }



                    // cnt1 is shown as received orders and cnt2 as orders in progress on
                    // button109.
                    reg_callcnt = ds.Tables[0].Rows[0]["cnt1"].ToString();
                    pro_callcnt = ds.Tables[0].Rows[0]["cnt2"].ToString();

                    button109.Text = "접수:" + reg_callcnt + "건 진행:" + pro_callcnt + "건" ;

                    //기사대기공제시간 만큼 카운팅
                    FrmMain.v_ADD_DELAY = ds.Tables[1].Rows[0]["F_ADD_DELAY"].ToString();

                    // v_ADD_DELAY has just been replaced by table 1's F_ADD_DELAY. The 1–4 mapping
                    // above therefore affects only this call's label text, and this value is what
                    // the next call's opening check reads. An empty value becomes "0" so that
                    // check and the sum below see a number.
                    if (FrmMain.v_ADD_DELAY == "")
                    {
                        FrmMain.v_ADD_DELAY = "0";
                    }

                    //서버공제시간
                    if (ds.Tables[0].Rows[0]["F_STOREKONGI"].ToString() != "" && ds.Tables[0].Rows[0]["F_STOREKONGI"].ToString() != "0")
                    {
                        // The shown pickup time is F_STOREKONGI plus v_ADD_DELAY. For example,
                        // "10" and "5" give "픽업[15분] 가능합니다".
                        label3.Visible = true;
                        label3.Text = label3.Text + " 픽업[" + Convert.ToString(Convert.ToDouble(ds.Tables[0].Rows[0]["F_STOREKONGI"].ToString()) + Convert.ToDouble(FrmMain.v_ADD_DELAY)) + "분] 가능합니다";
                        label3.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        if (FrmMain.v_ADD_DELAY == "")
                        {
                            if (FrmMain.v_ADD_DELAY == "" || FrmMain.v_ADD_DELAY == "0")
                            {
                                label3.BackColor = System.Drawing.Color.White;
                            }
                            else
                            {
                                label3.Text = label3.Text + " 핍업[" + Convert.ToString(FrmMain.v_ADD_DELAY) + "분 후] 가능합니다";
                                label3.BackColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                    if (callgubun != "")
                    {
                        label3.Visible = true;
                    }

                    // Saved on the form for use outside this method.
                    v_F_STOREKONGI = ds.Tables[0].Rows[0]["F_STOREKONGI"].ToString();
                }
                
                if (ds.Tables[1].Rows.Count > 0)
                {
                    // Read here but applied to button109 after the finally block.
                    v_F_CLOSEGBN = ds.Tables[1].Rows[0]["F_CLOSEGBN"].ToString();

                    // Both status labels are cleared first, so contract text from an earlier
                    // refresh disappears when the branches below set nothing.
                    MDIParent1 mdiform = (MDIParent1)this.MdiParent;
                    mdiform.toolStripStatusLabel1.Text = "";
                    mdiform.toolStripStatusLabel2.Text = "";

                    strcurhh = ds.Tables[1].Rows[0]["curhh"].ToString();

                    FrmMain.v_R_CONTRACT_CALLCNT = ds.Tables[1].Rows[0]["F_CUST_CONTCNT"].ToString();
                    FrmMain.v_cust_amt = ds.Tables[1].Rows[0]["F_CUST_AMT"].ToString();


                    // The "#,###" format renders 0 as an empty string, so a zero balance shows
                    // only "원". A non-integer value makes Convert.ToInt32 throw, which ends the
                    // update in the catch.
                    label5.Text = string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[1].Rows[0]["F_CUST_AMT"].ToString())) + "원";

                    if (FrmMain.v_R_CONTRACT_CTD == "1")
                    {
                    }
                    else
                    {
                        // Contract type "1" shows no call counts; every other type shows the
                        // contracted and remaining call numbers.
                        mdiform.toolStripStatusLabel1.Text = "   계약콜 : " + string.Format("{0:#,###}", Convert.ToInt32(FrmMain.v_R_CONTRACT_CALLCNT)) + "콜" +
                        " 남은콜수 : " + string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[1].Rows[0]["F_CUST_RESAMT"].ToString())) + "콜";
                    }

                    if (FrmMain.v_R_CONTRACT_CTD == "2" || FrmMain.v_R_CONTRACT_CTD == "3")
                    {
                        FrmMain.v_R_CONTRACT_DTES = ds.Tables[1].Rows[0]["R_CONTRACT_DTES"].ToString();
                        FrmMain.v_R_CONTRACT_DTEE = ds.Tables[1].Rows[0]["R_CONTRACT_DTEE"].ToString();
                        // Both contract dates are expected as at least eight characters in
                        // yyyyMMdd order and are shown as yyyy-MM-dd.
                        mdiform.toolStripStatusLabel2.Text = "   계약기준일 : " + FrmMain.v_R_CONTRACT_DTES.Substring(0, 4) + "-" + FrmMain.v_R_CONTRACT_DTES.Substring(4, 2) + "-" + FrmMain.v_R_CONTRACT_DTES.Substring(6, 2) +
                        "  종료일 : " + FrmMain.v_R_CONTRACT_DTEE.Substring(0, 4) + "-" + FrmMain.v_R_CONTRACT_DTEE.Substring(4, 2) + "-" + FrmMain.v_R_CONTRACT_DTEE.Substring(6, 2);

                        //연장버튼
                        if (FrmMain.v_R_CONTRACT_CTD == "2")
                        {
                            // Only contract type "2" offers the extension button.
                            button43.Visible = true;
                        }
                        else
                        {
                            button43.Visible = false;
                        }

                    }
                    else
                    {
                        button43.Visible = false;
                    }

                    // Automatic extension fires when a type "2" contract with auto mode "2" has no
                    // calls left. isStop is set before the click so later refreshes do not trigger
                    // it again.
                    if (FrmMain.v_R_CONTRACT_CTD == "2" && FrmMain.v_CONTRACT_AUTO == "2" && ds.Tables[1].Rows[0]["F_CUST_RESAMT"].ToString() == "0" && !isStop)
                    {
                        isStop = true;
                        button43_Click(null, null);
                    }

                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whether the query succeeded or threw.
                dao.Close();
            }

            // This check sits outside the try, so it still runs after an exception. It then uses
            // whatever v_F_CLOSEGBN held before.
            if (v_F_CLOSEGBN == "1")
            {
                button109.Text = "업무종료";
            }
        }

        /// <summary>
        /// Pops up each unread notice or reply in a FrmKongi1 window and marks it read. Three
        /// sources are merged in one union query, and its gbn column tags which source a row came
        /// from.
        /// </summary>
        private void dataview_kongi()
        {
            string sql = "";
            string v_f_seq = "";
            string v_S_seq = "";

            // gbn 1 rows are today's (style 112 gives yyyyMMdd) type C notices for this branch.
            // Each is addressed to everyone (empty f_kisahpno) or to this customer seq. The left
            // join brings in s_seq when this customer has a confirm row.
            sql = " select a.f_seq,isnull(b.s_seq,'') as s_seq ,a.f_title,a.f_bigo, '1' as gbn";
            sql = sql + "  from n_kongi a with(nolock) ";
            sql = sql + "  left join n_kongi_confirm b with(nolock) on a.f_seq = b.f_seq and b.s_seq = '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "' ";
            sql = sql + "  where a.f_regdte = convert(varchar,getdate(),112) ";
            sql = sql + "  and a.f_gbn = 'C' and a.f_bran_cd = '" + EscapeSqlLiteral(FrmMain.v_BRAN_CD) + "' and (isnull(a.f_kisahpno,'') = '' or isnull(a.f_kisahpno,'') = '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "') ";
            sql = sql + " union all ";
            // gbn 2 rows are company replies to this customer that still have an empty f_gbn.
            sql = sql + " select a.f_seq,'' as s_seq ,'회사답변' as f_title,a.f_bigo, '2' as gbn";
            sql = sql + "  from n_custkongir a with(nolock) ";
            sql = sql + "  where a.f_custseq  = '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "' and f_gbn = ''";
            sql = sql + " union all ";
            // gbn 3 rows are driver replies still marked 'K'. The title joins the driver's number,
            // name and phone from N_KISA.
            sql = sql + " select a.f_seq,'' as s_seq ,b.f_kisa_bun+':'+b.f_kisa_nm+':'+b.f_kisa_hpno+' 기사답변' as f_title,a.f_content as f_bigo, '3' as gbn";
            sql = sql + "  from N_KISASTORE_KONGI a with(nolock) ";
            sql = sql + "  join N_KISA b with(nolock) on a.f_kisa_seq = b.f_seq ";
            sql = sql + "  where a.f_custseq  = '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "' and f_gbn = 'K'";

            // One open connection serves both the select and the marking statements issued in the
            // loop.
            DBCONN dao = new DBCONN();
            dao.Open();

            DataSet ds = dao.GetDataSet(sql);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                {
                    v_f_seq = ds.Tables[0].Rows[k]["f_seq"].ToString();
                    v_S_seq = ds.Tables[0].Rows[k]["s_seq"].ToString();

                    if (ds.Tables[0].Rows[k]["gbn"].ToString() == "1")
                    {
                        // A row is shown only when its s_seq reads "0". Show(this) is modeless and
                        // owned by this form, so several notices can be open at once.
                        if (v_S_seq == "0")
                        {
                            FrmKongi1 frm = new FrmKongi1();

                            frm.p_title = ds.Tables[0].Rows[k]["f_title"].ToString();
                            frm.p_bigo = ds.Tables[0].Rows[k]["f_bigo"].ToString();
                            frm.Show(this);

                            // The confirm row makes the left join match next time, so the notice
                            // is not shown again.
                            sql = " insert into n_kongi_confirm (f_seq,s_seq) values";
                            sql = sql + " ('" + EscapeSqlLiteral(v_f_seq) + "','" + EscapeSqlLiteral(FrmMain.v_SEQ) + "') ";

                            dao.ExecuteSQL(sql);
                        }
                    }

                    if (ds.Tables[0].Rows[k]["gbn"].ToString() == "2")
                    {
                        if (v_S_seq == "0")
                        {
                            FrmKongi1 frm = new FrmKongi1();

                            frm.p_title = ds.Tables[0].Rows[k]["f_title"].ToString();
                            frm.p_bigo = ds.Tables[0].Rows[k]["f_bigo"].ToString();
                            frm.Show(this);

                            // Setting f_gbn to 'Y' takes the reply out of the empty-f_gbn filter
                            // above.
                            sql = " update n_custkongir set f_gbn = 'Y'";
                            sql = sql + " where f_seq = '" + EscapeSqlLiteral(v_f_seq) + "'";

                            dao.ExecuteSQL(sql);
                        }
                    }
                    if (ds.Tables[0].Rows[k]["gbn"].ToString() == "3")
                    {
                        if (v_S_seq == "0")
                        {
                            FrmKongi1 frm = new FrmKongi1();

                            frm.p_title = ds.Tables[0].Rows[k]["f_title"].ToString();
                            frm.p_bigo = ds.Tables[0].Rows[k]["f_bigo"].ToString();
                            frm.Show(this);

                            // Setting f_gbn to 'E' takes the reply out of the 'K' filter above.
                            sql = " update N_KISASTORE_KONGI set f_gbn = 'E'";
                            sql = sql + " where f_seq = '" + EscapeSqlLiteral(v_f_seq) + "'";

                            dao.ExecuteSQL(sql);
                        }
                    }
                }
            }

            dao.Close();
        }

        /// <summary>
        /// Fills T_REGDTE (start) and T_REGDTE1 (end) with the range named by the clicked
        /// context-menu item's text. Text that matches no case leaves both fields unchanged.
        /// </summary>
        private void imgClickEventHandler(object sender, EventArgs e)
        {
            DateTime dToDay = DateTime.Now;
            DateTime dYesterday = dToDay.AddDays(-1);
            DateTime dTomorrow = dToDay.AddDays(+1);

            // The range is chosen by the item's visible text, so renaming a menu item breaks its
            // case here.
            MenuItem clickedItem = sender as MenuItem;
            String itemText = clickedItem.Text;
            switch (itemText)
            {
                case "오늘":
                    T_REGDTE.Text = dToDay.ToShortDateString();
                    T_REGDTE1.Text = dToDay.ToShortDateString();
                    break;

                case "어제":
                    T_REGDTE.Text = dYesterday.ToShortDateString();
                    T_REGDTE1.Text = dYesterday.ToShortDateString();
                    break;

                case "내일":
                    T_REGDTE.Text = dTomorrow.ToShortDateString();
                    T_REGDTE1.Text = dTomorrow.ToShortDateString();
                    break;

                case "최근3일":
                    // The "recent" ranges run from N days or months back up to yesterday; today is
                    // excluded.
                    DateTime dFirstDate = dToDay.AddDays(-3);
                    T_REGDTE.Text = dFirstDate.ToShortDateString();
                    T_REGDTE1.Text = dYesterday.ToShortDateString();
                    break;

                case "최근1주일":
                    dFirstDate = dToDay.AddDays(-7);
                    T_REGDTE.Text = dFirstDate.ToShortDateString();
                    T_REGDTE1.Text = dYesterday.ToShortDateString();
                    break;

                case "최근3개월":
                    dFirstDate = dToDay.AddMonths(-3);
                    T_REGDTE.Text = dFirstDate.ToShortDateString();
                    T_REGDTE1.Text = dYesterday.ToShortDateString();
                    break;
                case "지난달":
                    DateTime dLastMonth = dToDay.AddMonths(-1);

                    //지난달 시작일
                    DateTime dlastMonthStartDay = dLastMonth.AddDays((1 - dLastMonth.Day));
                    T_REGDTE.Text = dlastMonthStartDay.ToShortDateString();

                    //지난달 종료일
                    DateTime dThisMonthStartDay = dlastMonthStartDay.AddMonths(1);
                    // The month's last day is found as the next month's 1st minus one day, so
                    // month length and leap years need no special handling.
                    DateTime dlastMonthEndDay = dThisMonthStartDay.AddDays(-1);

                    T_REGDTE1.Text = dlastMonthEndDay.ToShortDateString();
                    break;

                case "이번달":
                    //이번달 시작일
                    DateTime dMonthStartDay = dToDay.AddDays((1 - dToDay.Day));
                    T_REGDTE.Text = dMonthStartDay.ToShortDateString();

                    //이번달 종료일
                    DateTime dNextMonthStartDay = dMonthStartDay.AddMonths(1);
                    DateTime dMonthEndDay = dNextMonthStartDay.AddDays(-1);
                    T_REGDTE1.Text = dMonthEndDay.ToShortDateString();
                    break;
            }
        }

        /// <summary>
        /// The WAV file name is relative, so it resolves against the process's working directory.
        /// Play is asynchronous, and a missing or unplayable file is ignored by the empty catch.
        /// </summary>
        public static void orderbell()
        {
            try
            {
                System.Media.SoundPlayer player;
                player = new System.Media.SoundPlayer("배차.wav");
                player.Play();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Same pattern as orderbell with a different file. It is static so other forms can call it
        /// without a FrmOrder instance.
        /// </summary>
        public static void orderbell1()
        {
            try
            {
                System.Media.SoundPlayer player1;
                player1 = new System.Media.SoundPlayer("완료.wav");
                player1.Play();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Unlike the static bells, this one and orderbell_ord need a FrmOrder instance.
        /// </summary>
        public void orderbell_wait()
        {
            try
            {
                System.Media.SoundPlayer player1;
                player1 = new System.Media.SoundPlayer("wait.wav");
                player1.Play();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same fire-and-forget pattern as orderbell, playing its own WAV file.
        /// </summary>
        public static void orderbell2()
        {
            try
            {
                System.Media.SoundPlayer player2;
                player2 = new System.Media.SoundPlayer("배차취소.wav");
                player2.Play();
            }
            catch
            {
            }

        }

        /// <summary>
        /// FrmOrderD calls this for a new caller when voice is enabled.
        /// </summary>
        public static void orderbell3()
        {
            try
            {
                System.Media.SoundPlayer player3;
                player3 = new System.Media.SoundPlayer("등록고객아님.wav");
                player3.Play();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Its single-object signature fits callbacks such as FrmOrderD.FormSendDataHandler. It
        /// reruns button4_Click with null sender and arguments.
        /// </summary>
        public void CallFunc(object obj)
        {
            button4_Click(null, null);
        }

        private string getReg2(string regVal)
        {
            Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.CurrentUser;

            // Opened writable under HKEY_CURRENT_USER. When the key is absent, OpenSubKey returns
            // null and the method returns "".
            reg = reg.OpenSubKey("Metro", true);

            if (reg == null)
                return "";

            // A missing value makes GetValue return null, which Convert.ToString turns into "".
            return Convert.ToString(reg.GetValue(regVal));

        }

        /// <summary>
        /// Same fire-and-forget pattern as the other bells, playing ord.wav.
        /// </summary>
        public void orderbell_ord()
        {
            try
            {
                System.Media.SoundPlayer player3;
                player3 = new System.Media.SoundPlayer("ord.wav");
                player3.Play();
            }
            catch
            {
            }

        }
    }
}
