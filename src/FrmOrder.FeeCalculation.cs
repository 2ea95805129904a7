/*
 * Computes the delivery fee for one order and writes it onto that order's n_order row. cac first
 * reads surcharge settings and a per-dong extra through stored procedures and closes the form when
 * the end-of-work flag is set. When destination coordinates are given, it measures the distance
 * from the FrmMain origin. The fee mode in FrmMain.v_R_FEE_YN then decides which lookups and
 * fallbacks set the base fee; the branches share one flat-or-percent surcharge chain, rounding and
 * add-ons, then split the result into a base part and an extra part. A single UPDATE stores both
 * parts, and EscapeSqlText doubles quotes in the text it builds into that SQL.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;

namespace CUSTPOS
{
    public partial class FrmOrder : System.Windows.Forms.Form
    {
        //cac 함수 합치기 주문건
        //뇌기본요금+거리보고서다시뽑기(a)+지도찍었을때(b)+거리보고서다시뽑기(c) => 계산내부 또는 지도찍었을때 입력해서 한번에 저장하게끔
        private void cac(string F_SEQ, string s_lat, string s_lng, string sF_BUNGI, string F_DONGHO, string F_BLD, string F_CUST_ADDRDONGNM2
            , string sF_ETC4, string sF_CUST_ADDR2, string sF_DISTANCE, string sf_ongbn, string s_PAY)//(a) 계산시
        {//(b) 지도찍으면

            // The arguments arrive as text. s_lat and s_lng decide whether any fee is computed.
            // F_CUST_ADDRDONGNM2, sF_BUNGI and F_BLD feed the dong and building lookups, and s_PAY
            // sets the payment code. sf_ongbn picks a query branch in modes 3, 6 and 8, and F_SEQ
            // picks the row the final UPDATE changes. textBox3 is emptied before anything else
            // runs.
            this.textBox3.Text = "";
            // Each query below gets its own DBCONN, opened just before it and closed once its
            // result has been used, so no connection stays open across the fee branches.
            DBCONN db = new DBCONN();
            db.Open();

            string sQuery;
            // Surcharge settings loaded from pr_cust_condition. The sF_HAL_SNOW, sF_HAL_H,
            // sF_HAL_ICE and sF_HAL_NHT switches count only when they equal "1". Each sf_hal_*gbn
            // code picks a flat amount ("1") or a percent ("2"), per the remarks below. sF_HAL_C
            // is both switch and amount and is active when above zero.
            string sF_HAL_RAIN = "";
            string sF_HAL_SNOW = "";
            string sF_HAL_K = "";
            string sF_HAL_H = "";
            string sF_HAL_KONG = "";
            string sF_HAL_NHT = "";
            string sF_HAL_I = "";
            string sF_HAL_ICE = "";
            string sf_hal_rsgbn = "";
            string sf_hal_khgbn = "";
            string sf_hal_knhgbn = "";
            string sf_hal_igbn = "";
            string sf_hal_cgbn = "";

            string sF_HAL_C = "";
            string sF_NHT1_TIMEF = "";
            string sF_NHT1_TIMEE = "";
            string sF_CURTIME = "";
            // sNHTYN starts at "N", so the night surcharge, which needs both sF_HAL_NHT "1" and
            // sNHTYN "Y", stays off unless the condition row says otherwise. sADDAMT1 and sADDFEE1
            // start at "0"; with both at zero the threshold step later adds nothing.
            string sNHTYN = "N";
            string sADDAMT1 = "0";
            string sADDFEE1 = "0";

            // sCustTopoct has its quotes doubled before it goes into any procedure call. Modes 5,
            // 3/4/7, the mode 7 fallback and mode 10 cut it at the first dash. Because the cut
            // overwrites this variable, every later section in the same call sees the shortened
            // value.
            string sCustTopoct = EscapeSqlText(sF_BUNGI);
            // An empty v_amt11 is normalized to "0", so the mode 3 and mode 4 tests of the
            // distance-formula block, which compare it with "0", treat an empty setting as zero.
            if (FrmMain.v_amt11 == "") { FrmMain.v_amt11 = "0"; }
            // s대리금액 carries the running fee through every section. s콜비 takes a copy of it before
            // surcharges are added. s할증금액 holds the polygon amount that modes 1 to 3 load, which
            // later sections add on after the threshold step.
            string s대리금액 = "0", s콜비 = "", s할증금액 = "0";

            string s옵션금액 = "2";


            string F_ETC4 = sF_ETC4;

            // F_ETC4 takes s_PAY, so the payment value drives both the sF_HAL_C surcharge test
            // (F_ETC4 == "3") and the F_ETC4 column written by two of the three UPDATE variants.
            F_ETC4 = s_PAY; //약식세팅으로

            string sBLD_NM = "";
            // Escaped dong name, passed to pr_cust_addamt and to each dong or building lookup
            // below.
            string SR_DDONGNAMETO = EscapeSqlText(F_CUST_ADDRDONGNM2);

            string sD_ADDR = sF_CUST_ADDR2;
            // && binds tighter than ||. The building name is therefore dropped for mode "4" in
            // every case, and for mode "7" only when sD_ADDR is empty. In all other cases F_BLD is
            // escaped and passed to the building lookups.
            if (FrmMain.v_R_FEE_YN == "4" || FrmMain.v_R_FEE_YN == "7" && sD_ADDR == "")
            {
                sBLD_NM = "";
            }
            else
            {
                sBLD_NM = EscapeSqlText(F_BLD);			//건물명
            }
            // Reads the condition row for FrmMain.v_SEQ rather than for the order's F_SEQ, and
            // uses only its first row. That row supplies the surcharge switches, amounts and gbn
            // codes, the nhtyn flag for the night surcharge, the end-of-work flag and the
            // sADDAMT1/sADDFEE1 threshold pair.
            sQuery = "  exec [dbo].[pr_cust_condition] '" + FrmMain.v_SEQ + "'";
            DataSet dsMaster = db.GetDataSet(sQuery);

            if (dsMaster.Tables[0].Rows.Count > 0)
            {
                sF_HAL_RAIN = dsMaster.Tables[0].Rows[0]["R_HAL_RAIN"].ToString();
                sf_hal_rsgbn = dsMaster.Tables[0].Rows[0]["R_HAL_RSGBN"].ToString();//1금액 2퍼센트
                sF_HAL_SNOW = dsMaster.Tables[0].Rows[0]["R_HAL_SNOW"].ToString();
                sF_HAL_K = dsMaster.Tables[0].Rows[0]["R_HAL_K"].ToString();
                sf_hal_khgbn = dsMaster.Tables[0].Rows[0]["R_HAL_KHGBN"].ToString();//1금액 2퍼센트
                sF_HAL_H = dsMaster.Tables[0].Rows[0]["R_HAL_H"].ToString();
                sF_HAL_KONG = dsMaster.Tables[0].Rows[0]["R_HAL_KONG"].ToString();
                sf_hal_knhgbn = dsMaster.Tables[0].Rows[0]["R_HAL_KNGBN"].ToString();//1금액 2퍼센트
                sF_HAL_NHT = dsMaster.Tables[0].Rows[0]["R_HAL_NHT"].ToString();
                sF_HAL_I = dsMaster.Tables[0].Rows[0]["R_HAL_I"].ToString();
                sf_hal_igbn = dsMaster.Tables[0].Rows[0]["R_HAL_IGBN"].ToString();//1금액 2퍼센트
                sF_HAL_ICE = dsMaster.Tables[0].Rows[0]["R_HAL_ICE"].ToString();
                sF_HAL_C = dsMaster.Tables[0].Rows[0]["R_HAL_C"].ToString();
                sf_hal_cgbn = dsMaster.Tables[0].Rows[0]["R_HAL_CGBN"].ToString();//1금액 2퍼센트
                sF_NHT1_TIMEF = dsMaster.Tables[0].Rows[0]["R_NHT1_TIMEF"].ToString();
                sF_NHT1_TIMEE = dsMaster.Tables[0].Rows[0]["R_NHT1_TIMEE"].ToString();
                sF_CURTIME = dsMaster.Tables[0].Rows[0]["curtime"].ToString();
                sNHTYN = dsMaster.Tables[0].Rows[0]["nhtyn"].ToString();
                if (sF_HAL_C == "") sF_HAL_C = "0";

                // Stored on FrmMain rather than locally. It is checked only after the addamt query
                // below, and then ends the method before any fee is saved.
                FrmMain.v_WORK_ENDCHK = dsMaster.Tables[0].Rows[0]["F_WORK_ENDCHK"].ToString();
                // Threshold pair: once a rounded fee reaches sADDAMT1, sADDFEE1 is added. With
                // sADDAMT1 3500 and sADDFEE1 500, a fee of 3850 becomes 4350, while 3400 stays as
                // it is. Both must be whole-number text for the Convert.ToInt32 calls that use
                // them.
                sADDAMT1 = dsMaster.Tables[0].Rows[0]["F_ADDAMT1"].ToString();//할증금액
                sADDFEE1 = dsMaster.Tables[0].Rows[0]["F_ADDFEE1"].ToString();//배차내 할증용 추가금

            }

            db.Close();

            DBCONN db2 = new DBCONN();
            db2.Open();

            string SqlAMT = "";
            // Looks up the extra amount for the destination dong. The result goes into the shared
            // FrmMain.vf_addamt, which the fee sections add last, after the threshold step.
            SqlAMT = "  exec [dbo].[pr_cust_addamt] '" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "'";

            DataSet ds2 = db2.GetDataSet(SqlAMT);

            if (ds2.Tables[0].Rows.Count > 0)
            {
                // Overwritten only when a row comes back; with no row the field keeps its prior
                // value. That is why the method sets it back to "0" at the very end.
                FrmMain.vf_addamt = ds2.Tables[0].Rows[0]["f_addamt"].ToString();
            }

            // Empty becomes "0" so the later Convert.ToInt32(FrmMain.vf_addamt) calls get a
            // number.
            if (FrmMain.vf_addamt == "" || FrmMain.vf_addamt == "0")
            {
                FrmMain.vf_addamt = "0";
            }

            db2.Close();

            // End of work: the form closes and the method returns before any distance, fee or
            // UPDATE, leaving the n_order row unchanged.
            if (FrmMain.v_WORK_ENDCHK == "1")
            {
                System.Windows.Forms.MessageBox.Show("금일 영업을 종료합니다");
                Close();
                return;
            }

            // These defaults apply when no coordinates are given. ss_distance stays empty and the
            // two fee parts stay "0", so the UPDATE then writes zero fees and an empty F_DISTANCE.
            // ZeroSw is set only by mode 7 and steers its distance fallback.
            string ss_distance = "";
            string ss_amt2_first = "0";
            string ss_amt2_tot = "0";
            string ZeroSw = "";


            // All fee work depends on a destination latitude. The mode sections inside this block
            // run one after another in a fixed order, and several read the s대리금액 or s콜비 left by an
            // earlier one, so reordering them changes the results.
            if (s_lat != "")
            {
                double lat1 = System.Convert.ToDouble(FrmMain.v_lat);
                double lon1 = System.Convert.ToDouble(FrmMain.v_lng);
                double lat2 = System.Convert.ToDouble(s_lat);
                double lon2 = System.Convert.ToDouble(s_lng);


                // The route distance is the Distance result plus v_R_BASIC_DISTANCEM divided by
                // 1000. With Distance returning 2.3 and v_R_BASIC_DISTANCEM at 500, ss_distance is
                // 2.8.
                ss_distance = System.Convert.ToString(Distance(lat1, lon1, lat2, lon2) + System.Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCEM) / 1000);

                // A positive v_R_BASIC_DISTANCEM1 scales the distance, so 2.8 times 1.2 gives
                // 3.36; zero or negative leaves it unscaled. The resulting string is what the
                // distance procedures receive and what F_DISTANCE stores.
                if (System.Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCEM1) > 0)
                {
                    ss_distance = (System.Convert.ToDouble(ss_distance) * System.Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCEM1)).ToString();
                }

                // Mode 5 prices by dong and bungi through pr_store_dongbungiamt. A found amount
                // goes through the surcharge chain here. When nothing is found, s대리금액 stays "0",
                // which lets the distance-formula block below price the order instead.
                if (FrmMain.v_R_FEE_YN == "5") //동별 계산
                {
                    s대리금액 = "0";
                    DBCONN db3 = new DBCONN();
                    db3.Open();

                    string sSqlAMT = "";
                    // An empty bungi is sent as '0'. Otherwise only the part before the first dash
                    // is sent, so "123-4" becomes "123"; a dash at index 0, or no dash at all,
                    // leaves the value whole.
                    if (sCustTopoct == "")
                    {
                        sSqlAMT = "  exec [dbo].[pr_store_dongbungiamt] '" + FrmMain.v_BRAN_CD + "','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','0'";
                    }
                    else
                    {
                        if (sCustTopoct.IndexOf("-") > 0)
                            sCustTopoct = sCustTopoct.Substring(0, sCustTopoct.IndexOf("-"));

                        sSqlAMT = "  exec [dbo].[pr_store_dongbungiamt] '" + FrmMain.v_BRAN_CD + "','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "'";
                    }

                    DataSet ds3 = db3.GetDataSet(sSqlAMT);

                    if (ds3.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row's f_amt1 is read. With no row, s대리금액 keeps the "0"
                        // set on entering this section.
                        s대리금액 = ds3.Tables[0].Rows[0]["f_amt1"].ToString();
                    }

                    if (s대리금액 == "" || s대리금액 == "0")
                    {
                        s대리금액 = "0";
                    }
                    else
                    {
                        // s콜비 keeps the fee before any surcharge. It later becomes ss_amt2_first
                        // (F_ORDER_DELVFEES), and everything added on top lands in ss_amt2_tot.
                        s콜비 = s대리금액;

                        // Surcharge chain, applied in this fixed order in each section:
                        // sF_HAL_SNOW adds sF_HAL_RAIN, sF_HAL_H adds sF_HAL_K, sF_HAL_ICE adds
                        // sF_HAL_I, night adds sF_HAL_KONG, and sF_HAL_C applies last. Code "1"
                        // adds the amount; code "2" adds that percent of the running total, so
                        // percentages compound on earlier steps. A base of 3000 with a flat 500
                        // gives 3500, then 10% gives 3850; in the other order the result would be
                        // 3800.
                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_RAIN));
                            }
                            if (sf_hal_rsgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                            }
                        }
                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_K));
                            }
                            if (sf_hal_khgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_K) * 0.01));
                            }
                        }
                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_I));
                            }
                            if (sf_hal_igbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_I) * 0.01));
                            }
                        }
                        // The night surcharge needs both the store switch sF_HAL_NHT and the nhtyn
                        // flag returned with the condition row.
                        if (sF_HAL_NHT == "1" && sNHTYN == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_KONG));
                            }
                            if (sf_hal_knhgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_KONG) * 0.01));
                            }
                        }
                        // sF_HAL_C acts as both switch and amount. It applies only when above zero
                        // and only when the payment code F_ETC4, taken from s_PAY, is "3".
                        if (System.Convert.ToDouble(sF_HAL_C) > 0 && F_ETC4 == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_C));
                            }
                            if (sf_hal_cgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_C) * 0.01));
                            }
                        }


                        if (s옵션금액 == "1")
                        {
                            s대리금액 = "0";
                        }
                        else
                        {
                            // Math.Round with no mode rounds halves to the even neighbour, so
                            // 3850.5 becomes 3850 and 3851.5 becomes 3852. The result has no
                            // fraction, which the Convert.ToInt32 calls below need.
                            s대리금액 = System.Math.Round(System.Convert.ToDouble(s대리금액)).ToString();
                            // The threshold step works on the rounded fee before vf_addamt is
                            // added, so the per-dong extra never counts toward reaching sADDAMT1.
                            if (System.Convert.ToInt32(s대리금액) >= System.Convert.ToInt32(sADDAMT1))
                            {
                                s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(sADDFEE1)).ToString();
                            }

                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            // The fee is split into the two stored parts: ss_amt2_first is the
                            // pre-surcharge s콜비 and ss_amt2_tot is the rest. A total of 4350 over
                            // an s콜비 of 3000 gives 3000 and 1350, and the UPDATE adds them back to
                            // 4350 for F_ORDER_TOTFEE. s콜비 must be whole-number text here for
                            // Convert.ToInt32.
                            ss_amt2_first = System.Convert.ToInt32(s콜비).ToString();
                            ss_amt2_tot = (System.Convert.ToInt32(s대리금액) - System.Convert.ToInt32(s콜비)).ToString();
                        }
                    }
                    db3.Close();
                }

                // Modes 1, 2 and 3 look up a polygon amount for the destination coordinates into
                // s할증금액. It is kept out of s콜비; later sections add it after the threshold step, so
                // it ends up in ss_amt2_tot.
                if (FrmMain.v_R_FEE_YN == "1" || FrmMain.v_R_FEE_YN == "2" || FrmMain.v_R_FEE_YN == "3")
                {
                    DBCONN db5 = new DBCONN();
                    db5.Open();


                    string ssSqlAMT = "";
                    ssSqlAMT = "  exec [dbo].[pr_store_dongamt2_polygon] '" + FrmMain.v_SEQ + "','" + s_lat + "','" + s_lng + "'";

                    DataSet ds5 = db5.GetDataSet(ssSqlAMT);

                    if (ds5.Tables[0].Rows.Count > 0)
                    {
                        s할증금액 = ds5.Tables[0].Rows[0]["f_amt1"].ToString();
                    }

                    if (s할증금액 == "" || s할증금액 == "0")
                    {
                        s할증금액 = "0";
                    }
                    db5.Close();
                }

                // Modes 6 and 8 look up a fee by branch, building, dong and bungi through
                // pr_store_dongamt2_test, and fall back to the polygon procedure at the
                // destination coordinates. A found fee goes through the surcharge chain. A zero
                // fee lets mode 6 fall to the distance formula and mode 8 to the distance table
                // further down.
                if (FrmMain.v_R_FEE_YN == "6" || FrmMain.v_R_FEE_YN == "8")
                {
                    s대리금액 = "0";
                    DBCONN db3 = new DBCONN();
                    db3.Open();

                    string sSqlAMT = "";

                    DataSet ds3;

                    if (sf_ongbn == "o")
                    {
                        try
                        {
                            // The building name is passed only when F_BLD is non-empty, and the
                            // trailing argument is blank.
                            if (F_BLD == "")
                            {
                                sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                            }
                            else
                            {
                                sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + sBLD_NM.Trim() + "','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";

                            }
                        }
                        catch(Exception e1)
                        {
                            sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD +"','','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";

                        }

                        ds3 = db3.GetDataSet(sSqlAMT);
                    }
                    else
                    {
                        try
                        {
                            if (F_BLD == "")
                            {
                                sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                            }
                            else
                            {
                                sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + sBLD_NM.Trim() + "','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                            }

                        }
                        catch(Exception e1)
                        {
                            sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                        }

                        ds3 = db3.GetDataSet(sSqlAMT);
                    }
                    // Only the first row's f_amt1 is read. With no row, s대리금액 keeps the "0" set on
                    // entering this section.
                    if (ds3.Tables[0].Rows.Count > 0)
                    {
                        s대리금액 = ds3.Tables[0].Rows[0]["f_amt1"].ToString();
                    }
                    db3.Close();

                    // The polygon fallback runs only for an exact "0", which includes the no-row
                    // case. A row whose f_amt1 is empty skips the fallback and is turned into "0"
                    // just below.
                    if (s대리금액 == "0") // 동별에서 없는경우 지도 이용
                    {
                        DBCONN db5 = new DBCONN();
                        db5.Open();


                        string ssSqlAMT = "";
                        ssSqlAMT = "  exec [dbo].[pr_store_dongamt2_polygon] '" + FrmMain.v_SEQ + "','" + s_lat + "','" + s_lng + "'";

                        DataSet ds5 = db5.GetDataSet(ssSqlAMT);

                        if (ds5.Tables[0].Rows.Count > 0)
                        {
                            s대리금액 = ds5.Tables[0].Rows[0]["f_amt1"].ToString();
                        }
                        db5.Close();
                    }


                    if (s대리금액 == "" || s대리금액 == "0")
                    {
                        s대리금액 = "0";
                    }
                    else
                    {
                        s콜비 = s대리금액;

                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_RAIN));
                            }
                            if (sf_hal_rsgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                            }
                        }
                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_K));
                            }
                            if (sf_hal_khgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_K) * 0.01));
                            }
                        }
                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_I));
                            }
                            if (sf_hal_igbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_I) * 0.01));
                            }
                        }
                        if (sF_HAL_NHT == "1" && sNHTYN == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_KONG));
                            }
                            if (sf_hal_knhgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_KONG) * 0.01));
                            }
                        }
                        if (System.Convert.ToDouble(sF_HAL_C) > 0 && F_ETC4 == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_C));
                            }
                            if (sf_hal_cgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_C) * 0.01));
                            }
                        }

                        if (s옵션금액 == "1")
                        {
                            s대리금액 = "0";
                            ss_amt2_first = "0";
                            ss_amt2_tot = "0";
                        }
                        else
                        {
                            // Same finish as the mode 5 section: round, apply the threshold step,
                            // add the per-dong extra, then split into base and extra parts.
                            s대리금액 = System.Math.Round(System.Convert.ToDouble(s대리금액)).ToString();
                            if (System.Convert.ToInt32(s대리금액) >= System.Convert.ToInt32(sADDAMT1))
                            {
                                s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(sADDFEE1)).ToString();
                            }

                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            ss_amt2_first = System.Convert.ToInt32(s콜비).ToString();
                            ss_amt2_tot = (System.Convert.ToInt32(s대리금액) - System.Convert.ToInt32(s콜비)).ToString();
                        }
                    }
                }

                // Distance-formula block. It prices mode 1 on every call, modes 3 and 4 only when
                // v_amt11 is "0", and modes 5 and 6 only when their lookups above left s대리금액 at
                // "0". For mode 1, the polygon amount loaded earlier is added after the threshold
                // step.
                if (FrmMain.v_R_FEE_YN == "1"
                    || (FrmMain.v_R_FEE_YN == "3" && FrmMain.v_amt11 == "0")
                    || (FrmMain.v_R_FEE_YN == "4" && FrmMain.v_amt11 == "0")
                    || (FrmMain.v_R_FEE_YN == "5" && s대리금액 == "0")
                    || (FrmMain.v_R_FEE_YN == "6" && s대리금액 == "0")
                    )
                {
                    // Strictly below the base distance, the fee is just v_R_BASIC_AMT. A distance
                    // exactly equal to it goes to the else branch, where cmp_meter is 0 and one
                    // v_R_ADD_AMT unit is still charged.
                    if (System.Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCE) > System.Convert.ToDouble(ss_distance))
                    {
                        s대리금액 = FrmMain.v_R_BASIC_AMT;
                        s콜비 = s대리금액;

                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_RAIN));
                            }
                            if (sf_hal_rsgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                            }
                        }
                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_K));
                            }
                            if (sf_hal_khgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_K) * 0.01));
                            }
                        }
                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_I));
                            }
                            if (sf_hal_igbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_I) * 0.01));
                            }
                        }
                        if (sF_HAL_NHT == "1" && sNHTYN == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_KONG));
                            }
                            if (sf_hal_knhgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_KONG) * 0.01));
                            }
                        }
                        if (System.Convert.ToDouble(sF_HAL_C) > 0 && F_ETC4 == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_C));
                            }
                            if (sf_hal_cgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_C) * 0.01));
                            }
                        }

                        if (s옵션금액 == "1")
                        {
                            s대리금액 = "0";
                            ss_amt2_first = "0";
                            ss_amt2_tot = "0";
                        }
                        else
                        {
                            s대리금액 = System.Math.Round(System.Convert.ToDouble(s대리금액)).ToString();
                            if (System.Convert.ToInt32(s대리금액) >= System.Convert.ToInt32(sADDAMT1))
                            {
                                s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(sADDFEE1)).ToString();

                            }

                            // s할증금액 is added after the threshold test and after s콜비 was copied, so
                            // it raises ss_amt2_tot without pushing the fee over sADDAMT1.
                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(s할증금액)).ToString();

                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            ss_amt2_first = System.Convert.ToInt32(s콜비).ToString();
                            ss_amt2_tot = (System.Convert.ToInt32(s대리금액) - System.Convert.ToInt32(s콜비)).ToString();
                        }

                    }
                    else
                    {
                        // Extra distance is charged in whole steps of v_R_ADD_METER. With
                        // v_R_BASIC_DISTANCE 3 and ss_distance 4.25, diffDist is 1.25 and
                        // cmp_meter is 1250. With v_R_ADD_METER 500, up1 is 2.5, which rounds up
                        // to 3 steps, so a v_R_ADD_AMT of 500 gives up2 of 1500, and a base of
                        // 3000 gives 4500.
                        double diffDist = System.Convert.ToDouble(ss_distance) - System.Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCE);
                        double cmp_meter = diffDist * 1000;
                        double up1 = 0;
                        double up2 = 0;
                        up1 = cmp_meter / System.Convert.ToDouble(FrmMain.v_R_ADD_METER);

                        // Any overrun up to one step, including zero, is charged exactly one
                        // v_R_ADD_AMT.
                        if (cmp_meter <= System.Convert.ToDouble(FrmMain.v_R_ADD_METER))
                        {
                            up2 = System.Convert.ToDouble(FrmMain.v_R_ADD_AMT);
                        }
                        else
                        {
                            up2 = System.Math.Ceiling(up1) * System.Convert.ToDouble(FrmMain.v_R_ADD_AMT);
                        }

                        // These guards turn NaN values into 0 before up2 is used, so a NaN never
                        // reaches the fee.
                        if (double.IsNaN(up1))
                        {
                            up1 = 0;
                        }
                        if (double.IsNaN(up2))
                        {
                            up2 = 0;
                        }

                        // Only this branch defaults an empty sF_HAL_RAIN to "0"; elsewhere the
                        // flat rain surcharge converts the value as read.
                        if (sF_HAL_RAIN == "")
                        {
                            sF_HAL_RAIN = "0";
                        }

                        // s콜비 here is the distance fee itself, the base plus the rounded steps,
                        // before any surcharge.
                        s대리금액 = System.Convert.ToString(System.Convert.ToDouble(FrmMain.v_R_BASIC_AMT) + System.Math.Round(up2));

                        s콜비 = s대리금액;

                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_RAIN));
                            }
                            if (sf_hal_rsgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                            }
                        }
                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_K));
                            }
                            if (sf_hal_khgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_K) * 0.01));
                            }
                        }
                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_I));
                            }
                            if (sf_hal_igbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_I) * 0.01));
                            }
                        }
                        if (sF_HAL_NHT == "1" && sNHTYN == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_KONG));
                            }
                            if (sf_hal_knhgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_KONG) * 0.01));
                            }
                        }
                        if (System.Convert.ToDouble(sF_HAL_C) > 0 && F_ETC4 == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_C));
                            }
                            if (sf_hal_cgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_C) * 0.01));
                            }
                        }

                        if (string.IsNullOrEmpty(s대리금액)) //할증 없이 주문하면 s대리금액 string.empty
                        {
                            s대리금액 = "0";
                        }

                        if (s옵션금액 == "1")
                        {
                            s대리금액 = "0";
                            ss_amt2_first = "0";
                            ss_amt2_tot = "0";
                        }
                        else
                        {
                            s대리금액 = System.Math.Round(System.Convert.ToDouble(s대리금액)).ToString();
                            // The threshold step comes first, then the polygon amount, then the
                            // per-dong extra, in the same order as the short-distance case above.
                            if (System.Convert.ToInt32(s대리금액) >= System.Convert.ToInt32(sADDAMT1))
                            {
                                s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(sADDFEE1)).ToString();
                            }

                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(s할증금액)).ToString();


                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            ss_amt2_first = System.Convert.ToInt32(s콜비).ToString();
                            ss_amt2_tot = (System.Convert.ToInt32(s대리금액) - System.Convert.ToInt32(s콜비)).ToString();
                        }
                    }
                }
                // Modes 3, 4 and 7 price by branch, building, dong and bungi through
                // pr_store_dongamt2_test. Mode 3 falls back to v_R_BASIC_AMT. Mode 4 keeps the fee
                // from the distance-formula block when the lookup finds nothing usable. Mode 7
                // marks ZeroSw so the next block can price the order by distance.
                if (FrmMain.v_R_FEE_YN == "3" || FrmMain.v_R_FEE_YN == "4" || FrmMain.v_R_FEE_YN == "7")//약식 할증 따로 가져가기
                {
                    DBCONN db3 = new DBCONN();
                    db3.Open();

                    string sSqlAMT = "";
                    string FromSw = "";
                    string sHAL_SUM = "0";

                    if (sCustTopoct.IndexOf("-") > 0)
                        sCustTopoct = sCustTopoct.Substring(0, sCustTopoct.IndexOf("-"));

                    DataSet ds3;

                    // Mode 3 passes the building only when F_BLD is non-empty. Modes 4 and 7 send
                    // a single query with sBLD_NM whatever sf_ongbn holds, and the earlier rule
                    // left sBLD_NM empty for mode 4.
                    if (FrmMain.v_R_FEE_YN == "3")
                    {
                        if (sf_ongbn == "o")
                        {
                            try
                            {
                                if (F_BLD == "")
                                {
                                    sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                                }
                                else
                                {
                                    sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + sBLD_NM.Trim() + "','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";

                                }
                            }
                            catch (Exception e1)
                            {
                                sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                            }

                            ds3 = db3.GetDataSet(sSqlAMT);
                        }
                        else
                        {
                            try
                            {
                                if (F_BLD == "")
                                {
                                    sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                                }
                                else
                                {
                                    sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + sBLD_NM.Trim() + "','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                                }
                            }
                            catch (Exception e1)
                            {
                                sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                            }

                            ds3 = db3.GetDataSet(sSqlAMT);
                        }
                    }
                    else
                    {
                        sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + sBLD_NM.Trim() + "','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                        ds3 = db3.GetDataSet(sSqlAMT);
                    }

                    if (ds3.Tables[0].Rows.Count > 0)
                    {
                        // Modes 3 and 7 take whatever f_amt1 holds, even "0" or empty. ZeroSw "1"
                        // records that mode 7 found a row.
                        if (FrmMain.v_R_FEE_YN == "3" || FrmMain.v_R_FEE_YN == "7")
                        {
                            s대리금액 = ds3.Tables[0].Rows[0]["f_amt1"].ToString();
                            ZeroSw = "1";
                        }

                        // Mode 4 uses the lookup only when it is non-empty and non-zero. Otherwise
                        // FromSw "1" keeps the current s대리금액 and skips the surcharge chain below,
                        // and s콜비 then takes that same value.
                        if (FrmMain.v_R_FEE_YN == "4")
                        {
                            if (ds3.Tables[0].Rows[0]["f_amt1"].ToString() != "" && ds3.Tables[0].Rows[0]["f_amt1"].ToString() != "0")
                            {
                                s대리금액 = ds3.Tables[0].Rows[0]["f_amt1"].ToString();
                            }
                            else FromSw = "1";
                        }
                        s콜비 = s대리금액;
                    }
                    else
                    {
                        // With no row, mode 4 restarts from s콜비. That holds the pre-surcharge fee
                        // of the distance-formula block, or is empty when that block did not run,
                        // in which case it becomes "0" below. Mode 7 clears ZeroSw to send the
                        // order to the distance fallback.
                        if (FrmMain.v_R_FEE_YN == "4")
                        {
                            s대리금액 = s콜비;
                        }

                        if (FrmMain.v_R_FEE_YN == "7")
                        {
                            ZeroSw = "";
                        }
                    }

                    // Mode 3 never leaves this section at zero: an empty or "0" lookup becomes
                    // v_R_BASIC_AMT.
                    if (FrmMain.v_R_FEE_YN == "3")
                    {
                        if (s대리금액 == "0" || s대리금액 == "") s대리금액 = FrmMain.v_R_BASIC_AMT;

                    }
                    db3.Close();

                    if (s대리금액 == "")
                    {
                        s대리금액 = "0";
                    }
                    //서비스 할증과 대행할증은 그대로
                    if (FromSw == "" && s대리금액 != "0")
                    {
                        // The chain runs only when mode 4 did not set FromSw and the fee is
                        // non-zero, so a zero fee never picks up flat surcharges here.
                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_RAIN));
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(sF_HAL_RAIN));
                            }
                            if (sf_hal_rsgbn == "2")
                            {
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                            }
                        }

                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_K));
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(sF_HAL_K));
                            }
                            if (sf_hal_khgbn == "2")
                            {
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_K) * 0.01));
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_K) * 0.01));
                            }
                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_I));
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(sF_HAL_I));
                            }
                            if (sf_hal_igbn == "2")
                            {
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_I) * 0.01));
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_I) * 0.01));
                            }
                        }

                        if (sF_HAL_NHT == "1" && sNHTYN == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_KONG));
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(sF_HAL_KONG));
                            }
                            if (sf_hal_knhgbn == "2")
                            {
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_KONG) * 0.01));
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_KONG) * 0.01));
                            }
                        }

                        if (System.Convert.ToDouble(sF_HAL_C) > 0 && F_ETC4 == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_C));
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(sF_HAL_C));
                            }
                            if (sf_hal_cgbn == "2")
                            {
                                sHAL_SUM = System.Convert.ToString(System.Convert.ToDouble(sHAL_SUM) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_C) * 0.01));
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_C) * 0.01));
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(s대리금액)) //할증 없이 주문하면 s대리금액 string.empty
                    {
                        s대리금액 = "0";
                    }


                    if (s옵션금액 == "1")
                    {
                        s대리금액 = "0";
                        ss_amt2_first = "0";
                        ss_amt2_tot = "0";
                    }
                    else
                    {
                        // An empty s콜비 becomes "0" because Convert.ToInt32 rejects an empty
                        // string. This happens for mode 4 with no row and no earlier fee.
                        if (s콜비 == "") s콜비 = "0";
                        s대리금액 = System.Math.Round(System.Convert.ToDouble(s대리금액)).ToString();
                        if (System.Convert.ToInt32(s대리금액) >= System.Convert.ToInt32(sADDAMT1))
                        {
                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(sADDFEE1)).ToString();
                        }

                        s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(s할증금액)).ToString();

                        s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                        ss_amt2_first = System.Convert.ToInt32(s콜비).ToString();
                        ss_amt2_tot = (System.Convert.ToInt32(s대리금액) - System.Convert.ToInt32(s콜비)).ToString();
                    }
                }

                // Distance fallback. It prices mode 2 on every call, mode 7 when the lookup above
                // gave zero, empty or no row (ZeroSw empty), and mode 8 when its dong and polygon
                // lookups gave nothing.
                if (FrmMain.v_R_FEE_YN == "2"
                    || (FrmMain.v_R_FEE_YN == "7" && (s대리금액 == "0" || s대리금액 == "" || ZeroSw == ""))
                    || (FrmMain.v_R_FEE_YN == "8" && (s대리금액 == "0" || s대리금액 == "")))
                {
                    /*
                    상단 서비스, 기사, 대행, 야간 제외 다른것 전부.
                    */

                    DBCONN db3 = new DBCONN();
                    db3.Open();


                    string sSqlAMT = "";

                    // Modes 2 and 8 ask pr_cust_condition1 for a fee by distance alone. Mode 7
                    // passes branch, building, dong, the bungi cut at its dash, and the distance
                    // to pr_store_dongamt2_test2. Both return the fee in column f_amt, not f_amt1.
                    if (FrmMain.v_R_FEE_YN == "2" || FrmMain.v_R_FEE_YN == "8")
                    {
                        sSqlAMT = "  exec [dbo].[pr_cust_condition1] '" + FrmMain.v_SEQ + "','" + ss_distance + "'";
                    }
                    else
                    {
                        if (sCustTopoct.IndexOf("-") > 0)
                            sCustTopoct = sCustTopoct.Substring(0, sCustTopoct.IndexOf("-"));

                        sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test2] '" + FrmMain.v_BRAN_CD + "','" + sBLD_NM.Trim() + "','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "','" + ss_distance + "'";
                    }

                    DataSet ds3 = db3.GetDataSet(sSqlAMT);

                    // With no row, s대리금액 and the two fee parts keep whatever earlier sections
                    // left.
                    if (ds3.Tables[0].Rows.Count > 0)
                    {
                        s대리금액 = ds3.Tables[0].Rows[0]["f_amt"].ToString();
                        s콜비 = s대리금액;

                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_RAIN));
                            }
                            if (sf_hal_rsgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                            }
                        }
                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_K));
                            }
                            if (sf_hal_khgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_K) * 0.01));
                            }
                        }
                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_I));
                            }
                            if (sf_hal_igbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_I) * 0.01));
                            }
                        }
                        if (sF_HAL_NHT == "1" && sNHTYN == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_KONG));
                            }
                            if (sf_hal_knhgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_KONG) * 0.01));
                            }
                        }
                        if (System.Convert.ToDouble(sF_HAL_C) > 0 && F_ETC4 == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_C));
                            }
                            if (sf_hal_cgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_C) * 0.01));
                            }
                        }

                        if (string.IsNullOrEmpty(s대리금액)) //할증 없이 주문하면 s대리금액 string.empty
                        {
                            s대리금액 = "0";
                        }
                        if (s옵션금액 == "1")
                        {
                            s대리금액 = "0";
                            ss_amt2_first = "0";
                            ss_amt2_tot = "0";
                        }
                        else
                        {
                            s대리금액 = System.Math.Round(System.Convert.ToDouble(s대리금액)).ToString();
                            if (System.Convert.ToInt32(s대리금액) >= System.Convert.ToInt32(sADDAMT1))
                            {
                                s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(sADDFEE1)).ToString();
                            }

                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(s할증금액)).ToString();

                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            ss_amt2_first = System.Convert.ToInt32(s콜비).ToString();
                            ss_amt2_tot = (System.Convert.ToInt32(s대리금액) - System.Convert.ToInt32(s콜비)).ToString();
                        }
                    }
                    db3.Close();

                }

                // Mode 9 starts from zero and asks the polygon procedure about the destination.
                // Its gbn column says how f_amt1 is used: "1" is the whole fee, "2" an amount
                // added into the base, and "3" an amount added on top of it.
                if (FrmMain.v_R_FEE_YN == "9")
                {
                    /*
                    기본요금소수점 +상단에 약관등록된 할증.
                    */
                    s대리금액 = "0";

                    string Ss = "";
                    string kind = "";
                    string amt1 = "0";
                    string amt2 = "0";

                    DBCONN db3 = new DBCONN();
                    db3.Open();
                    Ss = "  exec [dbo].[pr_store_dongamt2_polygon] '" + FrmMain.v_SEQ + "','" + s_lat + "','" + s_lng + "'";
                    DataSet ds3 = db3.GetDataSet(Ss);

                    if (ds3.Tables[0].Rows.Count > 0)
                    {
                        kind = ds3.Tables[0].Rows[0]["gbn"].ToString();
                        if (kind == "1")
                        {
                            s대리금액 = ds3.Tables[0].Rows[0]["f_amt1"].ToString();
                        }
                        if (kind == "2")
                        {
                            amt1 = ds3.Tables[0].Rows[0]["f_amt1"].ToString();
                        }
                        if (kind == "3")
                        {
                            amt2 = ds3.Tables[0].Rows[0]["f_amt1"].ToString();
                        }
                    }
                    db3.Close();

                    // Unless gbn "1" gave a non-zero fee, the base comes from pr_cust_condition1
                    // by distance, read from column f_amt.
                    if (s대리금액 == "0" || s대리금액 == "")
                    {
                        string Ss2 = "";

                        //기본요금 소수점 계산
                        DBCONN db4 = new DBCONN();
                        db4.Open();
                        Ss2 = "  exec [dbo].[pr_cust_condition1] '" + FrmMain.v_SEQ + "','" + ss_distance + "'";
                        DataSet ds4 = db4.GetDataSet(Ss2);
                        if (ds4.Tables[0].Rows.Count > 0)
                        {
                            s대리금액 = ds4.Tables[0].Rows[0]["f_amt"].ToString();
                        }
                        db4.Close();
                    }

                    // gbn "2" is added before s콜비 is copied and gbn "3" after, so "2" lands in
                    // ss_amt2_first and "3" in ss_amt2_tot. With a distance fee of 4000 and 500
                    // from the polygon, gbn "2" gives an s콜비 of 4500. gbn "3" gives an s콜비 of
                    // 4000, with 4500 carried forward.
                    if (kind == "2")
                    {
                        s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(amt1));
                    }

                    s콜비 = s대리금액;

                    if (kind == "3")
                    {
                        s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(amt2));
                    }

                    if (s대리금액 == "" || s대리금액 == "0")
                    {
                        s대리금액 = "0";
                    }
                    else
                    {
                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_RAIN));
                            }
                            if (sf_hal_rsgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                            }
                        }
                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_K));
                            }
                            if (sf_hal_khgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_K) * 0.01));
                            }
                        }
                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_I));
                            }
                            if (sf_hal_igbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_I) * 0.01));
                            }
                        }
                        if (sF_HAL_NHT == "1" && sNHTYN == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_KONG));
                            }
                            if (sf_hal_knhgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_KONG) * 0.01));
                            }
                        }
                        if (System.Convert.ToDouble(sF_HAL_C) > 0 && F_ETC4 == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_C));
                            }
                            if (sf_hal_cgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_C) * 0.01));
                            }
                        }

                        if (s옵션금액 == "1")
                        {
                            s대리금액 = "0";
                            ss_amt2_first = "0";
                            ss_amt2_tot = "0";
                        }
                        else
                        {
                            // Same finish as the other sections: round, threshold step, polygon
                            // amount, per-dong extra, then the split around s콜비.
                            s대리금액 = System.Math.Round(System.Convert.ToDouble(s대리금액)).ToString();
                            if (System.Convert.ToInt32(s대리금액) >= System.Convert.ToInt32(sADDAMT1))
                            {
                                s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(sADDFEE1)).ToString();
                            }

                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(s할증금액)).ToString();

                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            ss_amt2_first = System.Convert.ToInt32(s콜비).ToString();
                            ss_amt2_tot = (System.Convert.ToInt32(s대리금액) - System.Convert.ToInt32(s콜비)).ToString();
                        }
                    }
                }

                // Mode 10 combines both lookups. The dong and building fee from
                // pr_store_dongamt2_test comes first. The polygon row then either supplies the fee
                // (gbn "1") or adds to it, the same way mode 9 handles gbn "2" and "3".
                if (FrmMain.v_R_FEE_YN == "10")
                {
                    string Ss = "";
                    string kind = "";
                    string amt1 = "0";
                    string amt2 = "0";

                    /*
                       서비스 + 대행+ 동별 + 지도 할증
                    */

                    DBCONN db3 = new DBCONN();
                    db3.Open();


                    string sSqlAMT = "";

                    if (sCustTopoct.IndexOf("-") > 0)
                        sCustTopoct = sCustTopoct.Substring(0, sCustTopoct.IndexOf("-"));

                    DataSet ds3;

                    sSqlAMT = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + sBLD_NM.Trim() + "','" + FrmMain.v_SEQ + "','" + SR_DDONGNAMETO + "','" + sCustTopoct + "',''";
                    ds3 = db3.GetDataSet(sSqlAMT);

                    // No dong row means "0", which lets a gbn "1" polygon fee take over.
                    if (ds3.Tables[0].Rows.Count > 0)
                    {
                        s대리금액 = ds3.Tables[0].Rows[0]["f_amt1"].ToString();
                    }
                    else
                    {
                        s대리금액 = "0";
                    }
                    db3.Close();

                    DBCONN db5 = new DBCONN();
                    db5.Open();
                    Ss = "  exec [dbo].[pr_store_dongamt2_polygon] '" + FrmMain.v_SEQ + "','" + s_lat + "','" + s_lng + "'";
                    DataSet ds5 = db5.GetDataSet(Ss);

                    if (ds5.Tables[0].Rows.Count > 0)
                    {
                        kind = ds5.Tables[0].Rows[0]["gbn"].ToString();
                        // The polygon's whole fee is used only when the dong lookup gave exactly
                        // "0"; a non-zero dong fee wins.
                        if (kind == "1" && s대리금액 == "0")
                        {
                            s대리금액 = ds5.Tables[0].Rows[0]["f_amt1"].ToString();
                        }
                        if (kind == "2")
                        {
                            amt1 = ds5.Tables[0].Rows[0]["f_amt1"].ToString();
                        }
                        if (kind == "3")
                        {
                            amt2 = ds5.Tables[0].Rows[0]["f_amt1"].ToString();
                        }
                    }
                    db5.Close();

                    if (s대리금액 == "" || s대리금액 == "0")
                    {
                        s대리금액 = "0";
                    }
                    if (kind == "2")
                    {
                        s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(amt1));
                    }

                    s콜비 = s대리금액;

                    if (kind == "3")
                    {
                        s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(amt2));
                    }



                    // Surcharges apply only when the fee is not "0", so flat amounts are not added
                    // to an order that neither lookup priced.
                    if (s대리금액 != "0")
                    {
                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_RAIN));
                            }
                            if (sf_hal_rsgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                            }
                        }

                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_K));
                            }
                            if (sf_hal_khgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_K) * 0.01));
                            }
                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_I));
                            }
                            if (sf_hal_igbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_I) * 0.01));
                            }
                        }

                        if (sF_HAL_NHT == "1" && sNHTYN == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_KONG));
                            }
                            if (sf_hal_knhgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_KONG) * 0.01));
                            }
                        }

                        if (System.Convert.ToDouble(sF_HAL_C) > 0 && F_ETC4 == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(sF_HAL_C));
                            }
                            if (sf_hal_cgbn == "2")
                            {
                                s대리금액 = System.Convert.ToString(System.Convert.ToDouble(s대리금액) + System.Convert.ToDouble(s대리금액) * (System.Convert.ToDouble(sF_HAL_C) * 0.01));
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(s대리금액)) //할증 없이 주문하면 s대리금액 string.empty
                    {
                        s대리금액 = "0";
                    }


                    if (s옵션금액 == "1")
                    {
                        s대리금액 = "0";
                        ss_amt2_first = "0";
                        ss_amt2_tot = "0";
                    }
                    else
                    {
                        s대리금액 = System.Math.Round(System.Convert.ToDouble(s대리금액)).ToString();
                        if (System.Convert.ToInt32(s대리금액) >= System.Convert.ToInt32(sADDAMT1))
                        {
                            s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(sADDFEE1)).ToString();
                        }

                        s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(s할증금액)).ToString();

                        s대리금액 = (System.Convert.ToInt32(s대리금액) + System.Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                        ss_amt2_first = System.Convert.ToInt32(s콜비).ToString();
                        ss_amt2_tot = (System.Convert.ToInt32(s대리금액) - System.Convert.ToInt32(s콜비)).ToString();
                    }
                }
            }
            // With sale method "1", the fee is checked against v_cust_amt. If the balance minus
            // the fee is below 1, the method returns without saving: a 5000 balance and a 5000 fee
            // gives 0 and stops. The warning shows only when neither v_AMT_YN nor v_R_DELV_YN is
            // "1", but the return happens either way.
            if (FrmMain.v_R_SALE_METHOD == "1")
            {
                if (System.Convert.ToDouble(FrmMain.v_cust_amt) - System.Convert.ToDouble(s대리금액) < 1)
                {
                    if (FrmMain.v_R_SALE_METHOD == "1" && FrmMain.v_AMT_YN != "1" && FrmMain.v_R_DELV_YN != "1")
                    {
                        System.Windows.Forms.MessageBox.Show("상점적립금이 부족합니다");
                    }
                    return;
                }
            }

            string f_baecha = "";
            // checkBox10 decides f_baecha: "1" when checked and empty otherwise, written to the
            // row as is.
            if (this.checkBox10.Checked)
            {
                f_baecha = "1";
            }

            // Commas are removed so Convert.ToInt32 can read the parts when the UPDATE sums them.
            ss_amt2_first = ss_amt2_first.Replace(",", "");
            ss_amt2_tot = ss_amt2_tot.Replace(",", "");
            DBCONN dbconn = new DBCONN();
            dbconn.Open();

            sQuery = "";
            string sREQ_TIME = "";

            // Sets the new status code for the row: "01" normally, and "00" only when both
            // v_INTERNETSTOP_TIME1c and v_F_STATUS_CHG are "1".
            string f_status_row = "01";

            if (FrmMain.v_INTERNETSTOP_TIME1c == "1" && FrmMain.v_F_STATUS_CHG == "1")
            {
                f_status_row = "00";
            }

            // comboBox5 text is parsed with the current culture and written back with the
            // invariant one, so the SQL gets a plain number with a dot for decimals. Text that
            // does not parse leaves dFoodAmt at 0. With ko-KR settings, "12,000" becomes 12000.
            decimal dFoodAmt;
            decimal.TryParse(this.comboBox5.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out dFoodAmt);
            string sFoodAmt = dFoodAmt.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // One of three UPDATE texts is built from comboBox5 and the payment radios. The first
            // has no food amount. The second adds the food amount to f_food_amt for R_PAY1, R_PAY2
            // or R_PAY4. The third replaces f_food_amt and sets F_ETC4 to '1' for R_PAY3.
            if (this.comboBox5.Text == "")
            {
                // v_F_STOREKONGI values in steps of 5, from "5" to "60", map in order to the codes
                // "02" to "13". Any other value leaves sREQ_TIME empty, and the f_req_time
                // assignment is then left out of the UPDATE.
                if (v_F_STOREKONGI == "5") sREQ_TIME = "02";
                if (v_F_STOREKONGI == "10") sREQ_TIME = "03";
                if (v_F_STOREKONGI == "15") sREQ_TIME = "04";
                if (v_F_STOREKONGI == "20") sREQ_TIME = "05";
                if (v_F_STOREKONGI == "25") sREQ_TIME = "06";
                if (v_F_STOREKONGI == "30") sREQ_TIME = "07";
                if (v_F_STOREKONGI == "35") sREQ_TIME = "08";
                if (v_F_STOREKONGI == "40") sREQ_TIME = "09";
                if (v_F_STOREKONGI == "45") sREQ_TIME = "10";
                if (v_F_STOREKONGI == "50") sREQ_TIME = "11";
                if (v_F_STOREKONGI == "55") sREQ_TIME = "12";
                if (v_F_STOREKONGI == "60") sREQ_TIME = "13";

                // Style 114 of CONVERT gives hh:mi:ss:mmm, so removing the colons and keeping four
                // characters stores hour and minute: 14:05:33:120 becomes "1405". F_ORDER_TOTFEE
                // is the sum of the two parts, F_KISA_FEE adds v_F_ADJUST_AMT, and the parts go to
                // F_ORDER_DELVFEES and F_ORDER_DELVFEEH. With parts of 3000 and 1350 and an
                // adjustment of 500, that gives 4350 and 4850.
                sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4)," +
                    (sREQ_TIME != "" ? "f_req_time = '" + sREQ_TIME + "'," : "") + "f_baecha = '" + f_baecha
                    + "',F_SIGN = '' ,F_ORDER_TOTFEE = '" + (System.Convert.ToInt32(ss_amt2_first) + System.Convert.ToInt32(ss_amt2_tot)).ToString().Trim()
                    + "',F_KISA_FEE = '" + (System.Convert.ToInt32(ss_amt2_first) + System.Convert.ToInt32(ss_amt2_tot) + System.Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString().Trim()
          + "',F_ORDER_DELVFEES = '" + ss_amt2_first.Trim() + "', F_DISTANCE = '" + ss_distance + "' , F_ORDER_DELVFEEH = '" + ss_amt2_tot.Trim()
                    + "',f_inputdte = getdate(),F_REGDTE = GETDATE() ,F_ETC4 = '" + EscapeSqlText(F_ETC4) + "' ";
                sQuery = sQuery + " where F_SEQ = '" + EscapeSqlText(F_SEQ) + "'";
            }

            if (this.comboBox5.Text != "" && (R_PAY2.Checked || R_PAY1.Checked || R_PAY4.Checked))
            {
                if (v_F_STOREKONGI == "5") sREQ_TIME = "02";
                if (v_F_STOREKONGI == "10") sREQ_TIME = "03";
                if (v_F_STOREKONGI == "15") sREQ_TIME = "04";
                if (v_F_STOREKONGI == "20") sREQ_TIME = "05";
                if (v_F_STOREKONGI == "25") sREQ_TIME = "06";
                if (v_F_STOREKONGI == "30") sREQ_TIME = "07";
                if (v_F_STOREKONGI == "35") sREQ_TIME = "08";
                if (v_F_STOREKONGI == "40") sREQ_TIME = "09";
                if (v_F_STOREKONGI == "45") sREQ_TIME = "10";
                if (v_F_STOREKONGI == "50") sREQ_TIME = "11";
                if (v_F_STOREKONGI == "55") sREQ_TIME = "12";
                if (v_F_STOREKONGI == "60") sREQ_TIME = "13";

                sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4)," +
                    (sREQ_TIME != "" ? "f_req_time = '" + sREQ_TIME + "'," : "") + "f_baecha = '" + f_baecha
                    + "',F_SIGN = '' ,F_ORDER_TOTFEE = '" + (System.Convert.ToInt32(ss_amt2_first) + System.Convert.ToInt32(ss_amt2_tot)).ToString().Trim()
                    + "',F_KISA_FEE = '" + (System.Convert.ToInt32(ss_amt2_first) + System.Convert.ToInt32(ss_amt2_tot) + System.Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString().Trim()
          + "',F_ORDER_DELVFEES = '" + ss_amt2_first.Trim() + "', F_DISTANCE = '" + ss_distance + "' , F_ORDER_DELVFEEH = '" + ss_amt2_tot.Trim()
                    + "',f_inputdte = getdate(),F_REGDTE = GETDATE() ,F_ETC4 = '" + EscapeSqlText(F_ETC4) + "' ";
                // isnull makes an empty f_food_amt count as 0, so the parsed amount is added to
                // what the row already holds.
                sQuery = sQuery + " , f_food_amt = isnull(f_food_amt,0) + " + sFoodAmt;

                sQuery = sQuery + " where F_SEQ = '" + EscapeSqlText(F_SEQ) + "'";
            }

            if (this.comboBox5.Text != "" && R_PAY3.Checked)
            {
                if (v_F_STOREKONGI == "5") sREQ_TIME = "02";
                if (v_F_STOREKONGI == "10") sREQ_TIME = "03";
                if (v_F_STOREKONGI == "15") sREQ_TIME = "04";
                if (v_F_STOREKONGI == "20") sREQ_TIME = "05";
                if (v_F_STOREKONGI == "25") sREQ_TIME = "06";
                if (v_F_STOREKONGI == "30") sREQ_TIME = "07";
                if (v_F_STOREKONGI == "35") sREQ_TIME = "08";
                if (v_F_STOREKONGI == "40") sREQ_TIME = "09";
                if (v_F_STOREKONGI == "45") sREQ_TIME = "10";
                if (v_F_STOREKONGI == "50") sREQ_TIME = "11";
                if (v_F_STOREKONGI == "55") sREQ_TIME = "12";
                if (v_F_STOREKONGI == "60") sREQ_TIME = "13";

                sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4)," +
                    (sREQ_TIME != "" ? "f_req_time = '" + sREQ_TIME + "'," : "") + "f_baecha = '" + f_baecha
                    + "',F_SIGN = '' ,F_ORDER_TOTFEE = '" + (System.Convert.ToInt32(ss_amt2_first) + System.Convert.ToInt32(ss_amt2_tot)).ToString().Trim()
                    + "',F_KISA_FEE = '" + (System.Convert.ToInt32(ss_amt2_first) + System.Convert.ToInt32(ss_amt2_tot) + System.Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString().Trim()
          + "',F_ORDER_DELVFEES = '" + ss_amt2_first.Trim() + "', F_DISTANCE = '" + ss_distance + "' , F_ORDER_DELVFEEH = '" + ss_amt2_tot.Trim()
                    + "',f_inputdte = getdate(),F_REGDTE = GETDATE() ,F_ETC4 = '1' ";
                // For R_PAY3, the food amount replaces f_food_amt instead of adding to it.
                sQuery = sQuery + " , f_food_amt = " + sFoodAmt;

                sQuery = sQuery + " where F_SEQ = '" + EscapeSqlText(F_SEQ) + "'";
            }

            // sQuery is still empty when comboBox5 has text but none of R_PAY1 to R_PAY4 is
            // checked, and that empty text is what reaches ExecuteSQL.
            dbconn.ExecuteSQL(sQuery);
            dbconn.Close();

            // After saving, button19 and panel19 are hidden and the button4_Click handler runs
            // with a null sender and null arguments.
            this.button19.Visible = false;

            this.panel19.Visible = false;//금일예치금

            this.button4_Click(null, null);

            // Reset so the next call does not reuse this order's per-dong extra when
            // pr_cust_addamt returns no row.
            FrmMain.vf_addamt = "0";

        }

        /// <summary>
        /// Doubles each single quote so a value stays one string inside a quoted SQL literal: a'b
        /// becomes a''b. Null comes back unchanged, and text without quotes comes back as it was.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
