/*
 * Works out the delivery fee for one order and writes it, together with status, order time and
 * food amount, into the n_order row whose F_SEQ is given. cac1 first loads surcharge settings and
 * extra amounts through stored procedures. It then picks a pricing path from the store fee mode in
 * FrmMain.v_R_FEE_YN, and later paths read the v_amt2, basefee and detail values that earlier ones
 * left, so the order of the blocks matters. Each path that finds a fee applies the same chain of
 * surcharges, rounds, adds fixed extras and splits the total into delvfees and delvfeeh. The
 * method reads many static FrmMain fields and writes v_WORK_ENDCHK, v_amt11 and vf_addamt.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Data.SqlClient;
using AxMULTICIDLib;

namespace CUSTPOS
{
    public partial class FrmOrder : Form
    {
        #region 주문내역가져오고 주문전송 버튼에 + 계산

        private void cac1(string F_SEQ, string s_lat, string s_lng, string sF_BUNGI, string F_DONGHO, string F_BLD, string F_CUST_ADDRDONGNM2,
            string sF_ETC4, string sF_CUST_ADDR2, string sF_DISTANCE, string sf_ongbn ,string s_PAY)
        {
            // Cleared first so a balance warning from an earlier call does not linger; only the
            // sale-method check near the end writes to it again.
            textBox3.Text = "";
            // The key and the text fields that are concatenated into SQL strings go through
            // EscapeSqlLiteral before any query is built.
            F_SEQ = EscapeSqlLiteral(F_SEQ);
            sF_BUNGI = EscapeSqlLiteral(sF_BUNGI);
            F_BLD = EscapeSqlLiteral(F_BLD);
            F_CUST_ADDRDONGNM2 = EscapeSqlLiteral(F_CUST_ADDRDONGNM2);
            s_PAY = EscapeSqlLiteral(s_PAY);
            // This connection serves only the pr_cust_condition call and is closed before the next
            // lookup opens its own DBCONN; every block below follows the same open, query, close
            // pattern.
            DBCONN DBconn = new DBCONN();
            DBconn.Open();
            string e;
            System.Data.DataSet sds;

            // Surcharge settings filled from the first row of pr_cust_condition, grouped as an on
            // flag, an amount and a kind (gbn) where "1" means a flat add and "2" a percentage of
            // the running fee. The rain amount sF_HAL_RAIN is gated by the sF_HAL_SNOW flag,
            // sF_HAL_K by sF_HAL_H, sF_HAL_I by sF_HAL_ICE, sF_HAL_KONG by sF_HAL_NHT together
            // with nhtyn, and sF_HAL_C only by its own value being above zero.
            string sF_HAL_RAIN = "";
            string sF_HAL_SNOW = "";
            string sF_HAL_K = "";
            string sF_HAL_H = "";
            string sF_HAL_KONG = "";
            string sf_hal_knhgbn = "";
            string sf_hal_rsgbn = "";
            string sf_hal_khgbn = "";
            string sF_HAL_NHT = "";
            string sf_hal_igbn = "";
            string sF_HAL_I ="";
            string sF_HAL_ICE = "";
            string sF_HAL_C = "";
            string sf_hal_cgbn = "";
            string sF_NHT1_TIMEF = "";
            string sF_NHT1_TIMEE = "";
            string curtime = "";
            // Defaults to "N", so the sF_HAL_KONG surcharge can apply only when pr_cust_condition
            // returns a row whose nhtyn is "Y".
            string nhtyn = "N";
            // Threshold surcharge: once the rounded fee reaches vf_addamt1, vf_addfee1 is added to
            // it. Both default to "0" when no condition row exists; with a zero threshold every
            // fee qualifies, but adding "0" leaves it unchanged.
            string vf_addamt1 = "0";
            string vf_addfee1 = "0";
            // Polygon add-on amount, filled only for fee modes "1", "2" and "3". It is added after
            // rounding in the base-distance, region, distance-table, mode "9" and mode "10" paths,
            // and stays "0" for the other modes.
            string f_bun1 = "0";
            // Lot number used by the dong lookups. Several of them keep only the part before the
            // first '-', so "123-4" becomes "123", while a value that starts with '-' is left
            // whole because IndexOf must be above zero.
            string v_amt1 = sF_BUNGI;
            // Set to "0" because modes "3" and "4" test FrmMain.v_amt11 == "0" to decide whether
            // the base-distance fee runs, and an empty value would fail that test.
            if (FrmMain.v_amt11 == "")
            {
                FrmMain.v_amt11 = "0";
            }
            // v_amt2 is the running fee, basefee (declared below) its value before surcharges, and
            // delvfees and delvfeeh the final split written to n_order. All of them stay "0" when
            // the customer has no latitude.
            string v_amt2 = "0";
            string delvfees = "0";
            string delvfeeh = "0";
            // Only the value "1" would zero the fee in the pricing paths; it is "2" here and is
            // not changed, so each path takes its rounding branch.
            string usg = "2";
            string v_amt2gsa = sF_ETC4;
            // v_amt2gsa ends up holding s_PAY. It enables the sF_HAL_C surcharge only when it
            // equals "3", and it is written to F_ETC4 in every update statement except the R_PAY3
            // forms.
            v_amt2gsa = s_PAY;
            string bld = "";
            string sF_CUST_ADDRDONGNM2 = F_CUST_ADDRDONGNM2;
            string vF_CUST_ADDR2 = sF_CUST_ADDR2;
            // && binds tighter than ||, so fee mode "4" always clears the building, while mode "7"
            // clears it only when vF_CUST_ADDR2 is empty. Every other mode passes F_BLD on to the
            // dong lookups.
            if(FrmMain.v_R_FEE_YN == "4" || FrmMain.v_R_FEE_YN == "7" && vF_CUST_ADDR2 == "")
            {
                bld = "";
            }
            else
            {
                bld = F_BLD;
            }


            // Only the first row is read. If none comes back, every surcharge flag stays empty so
            // no surcharge applies, and FrmMain.v_WORK_ENDCHK keeps whatever value an earlier call
            // left.
            e = "  exec [dbo].[pr_cust_condition] '" + FrmMain.v_SEQ + "'";
            sds = DBconn.GetDataSet(e);

            if (sds.Tables[0].Rows.Count > 0)
            {
                sF_HAL_RAIN = sds.Tables[0].Rows[0]["R_HAL_RAIN"].ToString();
                sf_hal_rsgbn = sds.Tables[0].Rows[0]["R_HAL_RSGBN"].ToString();
                sF_HAL_SNOW = sds.Tables[0].Rows[0]["R_HAL_SNOW"].ToString();
                sF_HAL_K = sds.Tables[0].Rows[0]["R_HAL_K"].ToString();
                sf_hal_khgbn = sds.Tables[0].Rows[0]["R_HAL_KHGBN"].ToString();
                sF_HAL_H = sds.Tables[0].Rows[0]["R_HAL_H"].ToString();
                sF_HAL_KONG = sds.Tables[0].Rows[0]["R_HAL_KONG"].ToString();
                sf_hal_knhgbn = sds.Tables[0].Rows[0]["R_HAL_KNGBN"].ToString();
                sF_HAL_NHT = sds.Tables[0].Rows[0]["R_HAL_NHT"].ToString();
                sF_HAL_I = sds.Tables[0].Rows[0]["R_HAL_I"].ToString();
                sf_hal_igbn = sds.Tables[0].Rows[0]["R_HAL_IGBN"].ToString();
                sF_HAL_ICE = sds.Tables[0].Rows[0]["R_HAL_ICE"].ToString();
                sF_HAL_C = sds.Tables[0].Rows[0]["R_HAL_C"].ToString();
                sf_hal_cgbn = sds.Tables[0].Rows[0]["R_HAL_CGBN"].ToString();
                sF_NHT1_TIMEF = sds.Tables[0].Rows[0]["R_NHT1_TIMEF"].ToString();
                sF_NHT1_TIMEE = sds.Tables[0].Rows[0]["R_NHT1_TIMEE"].ToString();
                curtime = sds.Tables[0].Rows[0]["curtime"].ToString();
                nhtyn = sds.Tables[0].Rows[0]["nhtyn"].ToString();
                if (sF_HAL_C == "")
                {
                    sF_HAL_C = "0";
                }
                // Stored on the shared FrmMain field and checked after the next lookup; a value of
                // "1" closes this form before any fee is written.
                FrmMain.v_WORK_ENDCHK = sds.Tables[0].Rows[0]["F_WORK_ENDCHK"].ToString();
                vf_addamt1 = sds.Tables[0].Rows[0]["F_ADDAMT1"].ToString();
                vf_addfee1 = sds.Tables[0].Rows[0]["F_ADDFEE1"].ToString();
            }
            DBconn.Close();


            DBCONN DBconn19 = new DBCONN();
            DBconn19.Open();
            string eFood = "";

            // Looks up a per-dong extra for the store and dong name. The result goes into the
            // shared FrmMain.vf_addamt and is added to the fee in each path that reaches its
            // rounding step. When no row comes back the field keeps its previous value, which is
            // why it is reset to "0" at the very end.
            eFood = "  exec [dbo].[pr_cust_addamt] '" + FrmMain.v_SEQ + "','" + F_CUST_ADDRDONGNM2 + "'";
            System.Data.DataSet dds3 = DBconn19.GetDataSet(eFood);

            if (dds3.Tables[0].Rows.Count > 0)
            {
                FrmMain.vf_addamt = dds3.Tables[0].Rows[0]["f_addamt"].ToString();
            }
            // An empty value becomes "0" so the later Convert.ToInt32(FrmMain.vf_addamt) additions
            // do not throw.
            if (FrmMain.vf_addamt == "" || FrmMain.vf_addamt == "0")
            {
                FrmMain.vf_addamt = "0";
            }

            DBconn19.Close();

            // The closing check runs only after both lookups. Closing the form and returning
            // leaves n_order untouched and also skips the reset of FrmMain.vf_addamt at the end of
            // the method.
            if (FrmMain.v_WORK_ENDCHK =="1")
            {
                MessageBox.Show("금일 영업을 종료합니다");
                this.Close();
                return;
            }

            // no_distance is the computed delivery distance; it is passed to the distance-table
            // procedures and written to F_DISTANCE, and stays empty when there is no latitude.
            // detail marks a region hit for mode "7". chklat and chklng keep the coordinates for
            // the mode "10" polygon query.
            string no_distance = "";
            string basefee = "";
            string detail = "";
            string chklat = s_lat;
            string chklng = s_lng;

            // Every pricing path sits inside this test. With an empty s_lat the whole calculation
            // is skipped and a zero fee with an empty distance is written.
            if (s_lat != "")
            {
                // The Distance result plus the store offset v_R_BASIC_DISTANCEM divided by 1000.
                // For example, a Distance of 3.2 with an offset of 500 gives 3.7, and a
                // v_R_BASIC_DISTANCEM1 of 1.2 then scales it to 4.44. A multiplier of 0 or less
                // leaves the value unscaled.
                no_distance = Convert.ToString(Distance(Convert.ToDouble(FrmMain.v_lat),
                Convert.ToDouble(FrmMain.v_lng), Convert.ToDouble(s_lat), Convert.ToDouble(s_lng)) + (Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCEM) / 1000));

                if (Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCEM1) > 0)
                {
                    no_distance= (Convert.ToDouble(no_distance) * Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCEM1)).ToString();
                }
                #region 동별배달료 적용
                // Mode "5" prices by dong and lot number through pr_store_dongbungiamt. A zero or
                // missing result leaves v_amt2 at "0", which lets the base-distance block further
                // down price the order instead.
                if (FrmMain.v_R_FEE_YN == "5")
                {
                    v_amt2 = "0";

                    DBconn19 = new DBCONN();
                    DBconn19.Open();
                    string eFoodb = "";
                    // An empty lot number is sent as '0'; otherwise the part after the first '-'
                    // is dropped before the call.
                    if (v_amt1 == "")
                    {
                        eFoodb = "  exec [dbo].[pr_store_dongbungiamt] '" + FrmMain.v_BRAN_CD + "','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','0'";
                    }
                    else
                    {
                        if(v_amt1.IndexOf("-")>0)
                        {
                            v_amt1 = v_amt1.Substring(0, v_amt1.IndexOf("-"));
                        }
                        eFoodb = "  exec [dbo].[pr_store_dongbungiamt] '" + FrmMain.v_BRAN_CD + "','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "'";
                    }

                    System.Data.DataSet dds3b = DBconn19.GetDataSet(eFoodb);
                    // Only f_amt1 of the first row counts; with no row v_amt2 stays at the "0" set
                    // above.
                    if (dds3b.Tables[0].Rows.Count > 0)
                    {
                        v_amt2 = dds3b.Tables[0].Rows[0]["f_amt1"].ToString();
                    }
                    if (v_amt2 == "" || v_amt2 == "0")
                    {
                        v_amt2 = "0";
                    }
                    else
                    {
                        // basefee is captured before surcharges, so delvfees reports the looked-up
                        // price and delvfeeh everything added on top of it.
                        basefee = v_amt2;

                        // The surcharge chain runs in the same order in every path: rain (gated by
                        // the snow flag), K, I, KONG, then C. Percentage kinds use the running
                        // amount, so they compound: 3000 with a 10% rain surcharge gives 3300, a
                        // flat K of 500 gives 3800, then 10% for ice gives 4180.
                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_RAIN));
                            }

                            if (sf_hal_rsgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01)));
                            }

                        }
                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_K));
                            }

                            if (sf_hal_khgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01)));
                            }

                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_I));
                            }

                            if (sf_hal_igbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01)));
                            }

                        }

                        if (sF_HAL_NHT == "1" && nhtyn == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_KONG));
                            }

                            if (sf_hal_knhgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01)));
                            }

                        }

                        // C applies only when its configured value is positive and the payment
                        // kind v_amt2gsa is "3".
                        if (Convert.ToDouble(sF_HAL_C) > 0 && v_amt2gsa == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_C));
                            }

                            if (sf_hal_cgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01)));
                            }

                        }

                        if (usg == "1")
                        {
                            v_amt2 = "0";
                        }
                        else
                        {
                            // Math.Round uses banker's rounding on exact halves, so 3850.5 becomes
                            // 3850 and 3851.5 becomes 3852. The threshold extra is tested on this
                            // rounded value. This path adds FrmMain.vf_addamt but not f_bun1,
                            // which is "0" in mode "5" in any case.
                            v_amt2 = Math.Round(Convert.ToDouble(v_amt2)).ToString();
                            if (Convert.ToInt32(v_amt2) >= Convert.ToInt32(vf_addamt1))
                            {
                                v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(vf_addfee1)).ToString();
                            }

                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            // Worked split: basefee 3000 and a surcharged fee of 3800; a
                            // vf_addamt1 of 3000 with a vf_addfee1 of 500 gives 4300, and a dong
                            // extra of 1000 gives 5300. delvfees is then 3000 and delvfeeh 2300,
                            // and the two always sum to the final fee.
                            delvfees = Convert.ToInt32(basefee).ToString();
                            delvfeeh = (Convert.ToInt32(v_amt2) - Convert.ToInt32(basefee)).ToString();
                        }
                    }


                    DBconn19.Close();

                }
                #endregion

                // Modes "1" to "3" look up a polygon amount at the customer coordinates. It is not
                // the fee itself but an add-on that later paths add after rounding.
                if (FrmMain.v_R_FEE_YN == "1" || FrmMain.v_R_FEE_YN == "2"
                    || FrmMain.v_R_FEE_YN == "3")
                {
                    DBconn19 = new DBCONN();
                    DBconn19.Open();
                    string eFoodc = "";

                    eFoodc = "  exec [dbo].[pr_store_dongamt2_polygon] '" + FrmMain.v_SEQ + "','" + s_lat + "','" + s_lng + "'";
                    System.Data.DataSet dds3c = DBconn19.GetDataSet(eFoodc);

                    if (dds3c.Tables[0].Rows.Count > 0)
                    {
                        f_bun1 = dds3c.Tables[0].Rows[0]["f_amt1"].ToString();
                    }

                    // A zero or empty result becomes "0" so the later Convert.ToInt32(f_bun1)
                    // additions work.
                    if (f_bun1 == "" || f_bun1 == "0")
                    {
                        f_bun1 = "0";
                    }

                    DBconn19.Close();
                }

                #region 배달앤 배차 추가금 폴리곤 통합
                // Modes "6" and "8" try the dong table first and fall back to the polygon table
                // when that lookup gives exactly "0". The query text is the same for both sf_ongbn
                // values; only whether the building argument is empty differs. If building the
                // string throws, the catch falls back to the empty-building form.
                if (FrmMain.v_R_FEE_YN == "6" || FrmMain.v_R_FEE_YN == "8")
                {
                    v_amt2 = "0";

                    DBconn19 = new DBCONN();
                    DBconn19.Open();
                    string eFoodb = "";

                        if (sf_ongbn == "o")
                        {
                            try
                            {
                                //사용하는 동별추가금
                                if (F_BLD == "")
                                {
                                    eFoodb = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + F_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                                else
                                {
                                    eFoodb = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + bld.Trim() + "','" + FrmMain.v_SEQ + "','" + F_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                            }
                            catch (Exception e1)
                            {
                                eFoodb = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + F_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                            }

                        }
                        else
                        {
                            //사용할때 동별추가금
                            try
                            {
                                if (F_BLD == "")
                                {
                                    eFoodb = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + F_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                                else
                                {
                                    eFoodb = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + bld.Trim() + "','" + FrmMain.v_SEQ + "','" + F_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                            }
                            catch (Exception e2)
                            {
                                eFoodb = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + F_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                            }
                        }

                    System.Data.DataSet dds3b = DBconn19.GetDataSet(eFoodb);
                    if (dds3b.Tables[0].Rows.Count > 0)
                    {
                        v_amt2 = dds3b.Tables[0].Rows[0]["f_amt1"].ToString();
                    }

                    DBconn19.Close();

                    // v_amt2 was reset to "0" above, so an empty dong result set also triggers
                    // this fallback. An empty-string f_amt1 does not, and is then treated as no
                    // fee.
                    if (v_amt2 == "0")
                    {
                        DBconn19 = new DBCONN();
                        DBconn19.Open();


                        // 사용자 좌표가 폴리곤(그룹) 거리 내에 포함된 경우
                        string eFood2 = "";
                        eFood2 = "  exec [dbo].[pr_store_dongamt2_polygon] '" + FrmMain.v_SEQ + "','" + s_lat + "','" + s_lng + "'";
                        System.Data.DataSet dds32 = DBconn19.GetDataSet(eFood2);
                        if (dds32.Tables[0].Rows.Count > 0)
                        {
                            v_amt2 = dds32.Tables[0].Rows[0]["f_amt1"].ToString();
                        }

                        DBconn19.Close();
                    }

                    // A zero result leaves delvfees and delvfeeh at "0". For mode "6" it lets the
                    // base-distance block take over; mode "8" falls through to the distance-table
                    // block instead.
                    if (v_amt2 == "" || v_amt2 == "0")
                    {
                        v_amt2 = "0";
                    }
                    else
                    {
                        basefee = v_amt2;

                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_RAIN));
                            }

                            if (sf_hal_rsgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01)));
                            }

                        }

                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_K));
                            }

                            if (sf_hal_khgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01)));
                            }

                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_I));
                            }

                            if (sf_hal_igbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01)));
                            }

                        }

                        if (sF_HAL_NHT == "1" && nhtyn == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_KONG));
                            }

                            if (sf_hal_knhgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01)));
                            }

                        }

                        if (Convert.ToDouble(sF_HAL_C) > 0 && v_amt2gsa == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_C));
                            }

                            if (sf_hal_cgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01)));
                            }
                        }

                        if (usg == "1")
                        {
                            v_amt2 = "0";
                            delvfees = "0";
                            delvfeeh = "0";
                        }
                        else
                        {
                            // Same rounding and extras as in mode "5", again without f_bun1.
                            v_amt2 = Math.Round(Convert.ToDouble(v_amt2)).ToString();
                            if (Convert.ToInt32(v_amt2) >= Convert.ToInt32(vf_addamt1))
                            {
                                v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(vf_addfee1)).ToString();
                            }

                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            delvfees = Convert.ToInt32(basefee).ToString();
                            delvfeeh = (Convert.ToInt32(v_amt2) - Convert.ToInt32(basefee)).ToString();
                        }
                    }
                }
                #endregion

                #region 기본 거리 배달료 + 거리별 가산
                // Base-distance pricing. It runs for mode "1", for modes "3" and "4" only when
                // FrmMain.v_amt11 is "0", and for modes "5" and "6" only when the earlier dong or
                // polygon step left v_amt2 at "0". Modes "3" and "4" then go on into the region
                // block, which can replace this result.
                if (FrmMain.v_R_FEE_YN == "1" || (FrmMain.v_R_FEE_YN == "3" && FrmMain.v_amt11 == "0") || (FrmMain.v_R_FEE_YN == "4" && FrmMain.v_amt11 == "0")
                    || (FrmMain.v_R_FEE_YN == "5" && v_amt2 == "0") || (FrmMain.v_R_FEE_YN == "6" && v_amt2 == "0"))
                {
                    // Within the base distance the flat v_R_BASIC_AMT is charged. When the
                    // distance equals the base distance exactly, the comparison fails and the
                    // extra-distance branch runs with a zero gap.
                    if (Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCE) > Convert.ToDouble(no_distance))
                    {
                        v_amt2 = FrmMain.v_R_BASIC_AMT;
                        basefee = v_amt2;

                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_RAIN));
                            }

                            if (sf_hal_rsgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01)));
                            }

                        }

                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_K));
                            }

                            if (sf_hal_khgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01)));
                            }

                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_I));
                            }

                            if (sf_hal_igbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01)));
                            }

                        }

                        if (sF_HAL_NHT == "1" && nhtyn == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_KONG));
                            }

                            if (sf_hal_knhgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01)));
                            }

                        }

                        if (Convert.ToDouble(sF_HAL_C) > 0 && v_amt2gsa == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_C));
                            }

                            if (sf_hal_cgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01)));
                            }
                        }

                        if (usg == "1")
                        {
                            v_amt2 = "0";
                            delvfees = "0";
                            delvfeeh = "0";
                        }
                        else
                        {
                            v_amt2 = Math.Round(Convert.ToDouble(v_amt2)).ToString();
                            if (Convert.ToInt32(v_amt2) >= Convert.ToInt32(vf_addamt1))
                            {
                                v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(vf_addfee1)).ToString();
                            }

                            // Unlike the mode "5", "6" and "8" paths, this one also adds f_bun1,
                            // the polygon amount fetched for modes "1" to "3".
                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(f_bun1)).ToString();
                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            delvfees = Convert.ToInt32(basefee).ToString();
                            delvfeeh = (Convert.ToInt32(v_amt2) - Convert.ToInt32(basefee)).ToString();
                        }
                    }
                    else
                    {
                        // 가산금 = (배달 거리 - 기본 거리) / 가산단위 * 단위별 가산금
                        double gap = Convert.ToDouble(no_distance) - Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCE);
                        // The extra distance is charged in units of v_R_ADD_METER. no_distance 3.7
                        // over a base of 2 gives a gap of 1.7, so meter is 1700. With 500-meter
                        // units addcnt is 3.4, rounded up to 4 units, and at 500 per unit addamt
                        // is 2000. A gap of one unit or less is charged one full unit.
                        double meter = gap * 1000;
                        double addcnt = 0.0;
                        double addamt = 0.0;
                        addcnt = meter / Convert.ToDouble(FrmMain.v_R_ADD_METER);

                        if (meter <= Convert.ToDouble(FrmMain.v_R_ADD_METER))
                        {
                            addamt = Convert.ToDouble(FrmMain.v_R_ADD_AMT);
                        }
                        else
                        {
                            addamt = Math.Ceiling(addcnt) * Convert.ToDouble(FrmMain.v_R_ADD_AMT);
                        }

                        // A zero unit size can produce NaN, for example 0 divided by 0; NaN
                        // results are replaced with zero before the amount is used.
                        if (Double.IsNaN(addcnt)) { addcnt = 0; }
                        if (Double.IsNaN(addamt)) { addamt = 0; }

                        if (sF_HAL_RAIN == "")
                        {
                            sF_HAL_RAIN = "0";
                        }

                        // With the example above and a v_R_BASIC_AMT of 3000, the base fee is
                        // 5000. addamt is rounded before it is added, and this total is what
                        // delvfees will report.
                        v_amt2 = Convert.ToString(Convert.ToDouble(FrmMain.v_R_BASIC_AMT) + Math.Round(addamt));
                        basefee = v_amt2;

                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_RAIN));
                            }

                            if (sf_hal_rsgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01)));
                            }

                        }

                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_K));
                            }

                            if (sf_hal_khgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01)));
                            }

                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_I));
                            }

                            if (sf_hal_igbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01)));
                            }

                        }

                        if (sF_HAL_NHT == "1" && nhtyn == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_KONG));
                            }

                            if (sf_hal_knhgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01)));
                            }

                        }

                        if (Convert.ToDouble(sF_HAL_C) > 0 && v_amt2gsa == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_C));
                            }

                            if (sf_hal_cgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01)));
                            }
                        }

                        if (string.IsNullOrEmpty(v_amt2))
                        {
                            v_amt2 = "0";
                        }

                        if (usg == "1")
                        {
                            v_amt2 = "0";
                            delvfees = "0";
                            delvfeeh = "0";
                        }
                        else
                        {
                            v_amt2 = Math.Round(Convert.ToDouble(v_amt2)).ToString();
                            if (Convert.ToInt32(v_amt2) >= Convert.ToInt32(vf_addamt1))
                            {
                                v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(vf_addfee1)).ToString();
                            }

                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(f_bun1)).ToString();
                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            delvfees = Convert.ToInt32(basefee).ToString();
                            delvfeeh = (Convert.ToInt32(v_amt2) - Convert.ToInt32(basefee)).ToString();
                        }
                    }
                }
                #endregion

                #region 지역별 배달료 + 기본 배달료

                // Region pricing for modes "3", "4" and "7" through pr_store_dongamt2_test with
                // branch, building, store, dong name and lot number. For mode "3" the building
                // argument is empty when F_BLD is empty; for modes "4" and "7" the trimmed bld
                // chosen at the top is passed directly.
                if (FrmMain.v_R_FEE_YN == "3" || FrmMain.v_R_FEE_YN == "4" || FrmMain.v_R_FEE_YN == "7")
                {
                    string addfullstore = "";
                    DBCONN DBconnDistance = new DBCONN();
                    DBconnDistance.Open();
                    string distance = "";
                    string distance2 = "0";

                    // The lot number is cut at the first '-' before the region lookup, as in mode
                    // "5".
                    if (v_amt1.IndexOf("-") > 0)
                    {
                        v_amt1 = v_amt1.Substring(0, v_amt1.IndexOf("-"));
                    }

                    if (FrmMain.v_R_FEE_YN == "3")
                    {
                        if (sf_ongbn == "o")
                        {
                            try
                            {
                                //사용하는 동별추가금
                                if (F_BLD == "")
                                {
                                    distance = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                                else
                                {
                                    distance = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + bld.Trim() + "','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                            }
                            catch (Exception e1)
                            {
                                distance = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                            }
                        }
                        else
                        {
                            //사용할때 동별추가금
                            try
                            {
                                if (F_BLD == "")
                                {
                                    distance = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                                else
                                {
                                    distance = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + bld.Trim() + "','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                            }
                            catch (Exception e2)
                            {
                                distance = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                            }
                        }
                    }
                    else
                    {
                        distance = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + bld.Trim() + "','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                    }

                    System.Data.DataSet ddsdistance = DBconnDistance.GetDataSet(distance);
                    if (ddsdistance.Tables[0].Rows.Count > 0)
                    {
                        // Modes "3" and "7" take the returned amount as it is and set detail to
                        // "1". Mode "4" takes only a non-empty, non-zero amount and otherwise sets
                        // addfullstore, which keeps the earlier base-distance value and skips the
                        // surcharge chain below.
                        if (FrmMain.v_R_FEE_YN == "3" || FrmMain.v_R_FEE_YN == "7")
                        {
                            v_amt2 = ddsdistance.Tables[0].Rows[0]["f_amt1"].ToString();
                            detail = "1";
                        }

                        if (FrmMain.v_R_FEE_YN == "4")
                        {
                            if (ddsdistance.Tables[0].Rows[0]["f_amt1"].ToString() != "" && ddsdistance.Tables[0].Rows[0]["f_amt1"].ToString() != "0")
                            {
                                v_amt2 = ddsdistance.Tables[0].Rows[0]["f_amt1"].ToString();
                            }
                            else
                            {
                                addfullstore = "1";
                            }
                        }

                        // basefee follows v_amt2 whenever a row was returned, including the mode
                        // "4" case that kept the earlier value.
                        basefee = v_amt2;
                    }
                    else
                    {
                        // With no row, mode "4" falls back to basefee, which holds the
                        // base-distance price when that block ran and is empty otherwise. Mode "7"
                        // clears detail so that the distance-table block prices the order.
                        if (FrmMain.v_R_FEE_YN == "4")
                        {
                            v_amt2 = basefee;
                        }

                        if (FrmMain.v_R_FEE_YN == "7")
                        {
                            detail = "";
                        }
                    }

                    // Mode "3" falls back to the flat v_R_BASIC_AMT when the region gives nothing.
                    // basefee is not updated here, so delvfees then reports whatever basefee held
                    // before.
                    if (FrmMain.v_R_FEE_YN == "3")
                    {
                        if (v_amt2 == "0" || v_amt2 == "")
                        {
                            v_amt2 = FrmMain.v_R_BASIC_AMT;
                        }
                    }


                    DBconnDistance.Close();

                    if (v_amt2 == "")
                    {
                        v_amt2 = "0";
                    }

                    // Surcharges are skipped when mode "4" kept an earlier value (addfullstore
                    // "1") or when the fee is still "0".
                    if (addfullstore == "" && v_amt2 != "0")
                    {
                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_RAIN));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_RAIN));
                            }

                            if (sf_hal_rsgbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01)));
                            }
                        }

                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_K));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_K));
                            }

                            if (sf_hal_khgbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01)));
                            }

                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_I));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_I));
                            }

                            if (sf_hal_igbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01)));
                            }

                        }

                        if (sF_HAL_NHT == "1" && nhtyn == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_KONG));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_KONG));

                            }

                            if (sf_hal_knhgbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01)));
                            }

                        }

                        if (Convert.ToDouble(sF_HAL_C) > 0 && v_amt2gsa == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_C));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_C));
                            }

                            if (sf_hal_cgbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01)));
                            }

                        }
                    }

                    if (string.IsNullOrEmpty(v_amt2))
                    {
                        v_amt2 = "0";
                    }

                    if (usg == "1")
                    {
                        v_amt2 = "0";
                        delvfees = "0";
                        delvfeeh = "0";
                    }
                    else
                    {
                        // basefee can still be empty when no region row came back and the
                        // base-distance block did not run. "0" keeps Convert.ToInt32 from
                        // throwing, and the whole fee then counts as delvfeeh.
                        if (basefee == "")
                        {
                            basefee = "0";
                        }

                        v_amt2 = Math.Round(Convert.ToDouble(v_amt2)).ToString();
                        if (Convert.ToInt32(v_amt2) >= Convert.ToInt32(vf_addamt1))
                        {
                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(vf_addfee1)).ToString();
                        }

                        v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(f_bun1)).ToString();
                        v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                        delvfees = Convert.ToInt32(basefee).ToString();
                        delvfeeh = (Convert.ToInt32(v_amt2) - Convert.ToInt32(basefee)).ToString();
                    }

                }


                #endregion

                #region 거리 배달료
                // Distance-table pricing. Mode "2" always uses it. Mode "7" uses it when the
                // region step found no row or a zero fee, and mode "8" when the dong and polygon
                // steps both gave zero.
                if (FrmMain.v_R_FEE_YN == "2"
                    || (FrmMain.v_R_FEE_YN == "7" && (v_amt2 == "0" || v_amt2 == "" || detail == ""))
                    || (FrmMain.v_R_FEE_YN == "8" && (v_amt2 == "0" || v_amt2 == "")))
                {
                    DBCONN DBconn19Z = new DBCONN();
                    DBconn19Z.Open();
                    string e3Z = "";
                    // Modes "2" and "8" pass only the store and the distance to
                    // pr_cust_condition1. Mode "7" passes branch, building, dong and the cut lot
                    // number along with the distance to pr_store_dongamt2_test2.
                    if (FrmMain.v_R_FEE_YN == "2" || FrmMain.v_R_FEE_YN == "8")
                    {
                        e3Z = "  exec [dbo].[pr_cust_condition1] '" + FrmMain.v_SEQ + "','" + no_distance + "'";
                    }
                    else
                    {
                        if (v_amt1.IndexOf("-") > 0)
                        {
                            v_amt1 = v_amt1.Substring(0, v_amt1.IndexOf("-"));
                        }
                        e3Z = "  exec [dbo].[pr_store_dongamt2_test2] '" + FrmMain.v_BRAN_CD + "','" + bld.Trim() + "','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "','" + no_distance + "'";
                    }
                    System.Data.DataSet ds3Z = DBconn19Z.GetDataSet(e3Z);

                    // The amount comes from column f_amt, not f_amt1 as with the other procedures.
                    // With no row, v_amt2, delvfees and delvfeeh keep the values earlier blocks
                    // left, which for mode "7" means the region result.
                    if (ds3Z.Tables[0].Rows.Count > 0)
                    {
                        v_amt2 = ds3Z.Tables[0].Rows[0]["f_amt"].ToString();
                        basefee = v_amt2;

                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_RAIN));
                            }

                            if (sf_hal_rsgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01)));
                            }

                        }

                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_K));
                            }

                            if (sf_hal_khgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01)));
                            }

                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_I));
                            }

                            if (sf_hal_igbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01)));
                            }

                        }

                        if (sF_HAL_NHT == "1" && nhtyn == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_KONG));
                            }

                            if (sf_hal_knhgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01)));
                            }

                        }

                        if (Convert.ToDouble(sF_HAL_C) > 0 && v_amt2gsa == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_C));
                            }

                            if (sf_hal_cgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01)));
                            }

                        }

                        if (string.IsNullOrEmpty(v_amt2))
                        {
                            v_amt2 = "0";
                        }

                        if (usg == "1")
                        {
                            v_amt2 = "0";
                            delvfees = "0";
                            delvfeeh = "0";
                        }
                        else
                        {
                            v_amt2 = Math.Round(Convert.ToDouble(v_amt2)).ToString();
                            if (Convert.ToInt32(v_amt2) >= Convert.ToInt32(vf_addamt1))
                            {
                                v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(vf_addfee1)).ToString();
                            }

                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(f_bun1)).ToString();
                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            delvfees = Convert.ToInt32(basefee).ToString();
                            delvfeeh = (Convert.ToInt32(v_amt2) - Convert.ToInt32(basefee)).ToString();
                        }
                    }

                    DBconn19Z.Close();

                }
                #endregion

                #region 거리 폴리곤 배달료 통합
                // Mode "9" combines the polygon and distance tables. The gbn of the polygon row
                // decides its role: "1" means its f_amt1 is the whole fee, "2" an amount added
                // before basefee is taken, and "3" an amount added after it, so that amount lands
                // in delvfeeh.
                if (FrmMain.v_R_FEE_YN == "9")
                {
                    // Starts at "0" so that an empty polygon result reaches the distance-table
                    // fallback below.
                    v_amt2 = "0";

                    string eFood3C = "";
                    string gbn9 = "";
                    string v_f_amt19 = "0";
                    string v_f_amt29 = "0";

                    DBCONN DBconn191 = new DBCONN();
                    DBconn191.Open();

                    eFood3C = "  exec [dbo].[pr_store_dongamt2_polygon] '" + FrmMain.v_SEQ + "','" + s_lat + "','" + s_lng + "'";
                    System.Data.DataSet dds33C = DBconn191.GetDataSet(eFood3C);

                    if (dds33C.Tables[0].Rows.Count > 0)
                    {
                        gbn9 = dds33C.Tables[0].Rows[0]["gbn"].ToString();
                        if (gbn9 == "1")
                        {
                            v_amt2 = dds33C.Tables[0].Rows[0]["f_amt1"].ToString();
                        }

                        if (gbn9 == "2")
                        {
                            v_f_amt19 = dds33C.Tables[0].Rows[0]["f_amt1"].ToString();
                        }

                        if (gbn9 == "3")
                        {
                            v_f_amt29 = dds33C.Tables[0].Rows[0]["f_amt1"].ToString();
                        }
                    }

                    DBconn191.Close();


                    // Without a gbn "1" fee, the distance table supplies the fee from no_distance.
                    if (v_amt2 == "" || v_amt2 == "0")
                    {
                        DBCONN DBconn19Z = new DBCONN();
                        DBconn19Z.Open();
                        string e3Z = "";

                        e3Z = "  exec [dbo].[pr_cust_condition1] '" + FrmMain.v_SEQ + "','" + no_distance + "'";
                        System.Data.DataSet ds3Z = DBconn19Z.GetDataSet(e3Z);

                        if (ds3Z.Tables[0].Rows.Count > 0)
                        {
                            v_amt2 = ds3Z.Tables[0].Rows[0]["f_amt"].ToString();
                        }

                        DBconn19Z.Close();
                    }

                    // Example: a distance fee of 4000 with a gbn "2" amount of 500 gives a basefee
                    // of 4500. With gbn "3" basefee stays 4000 and the fee becomes 4500, so the
                    // 500 shows up in delvfeeh.
                    if (gbn9 == "2")
                    {
                        v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(v_f_amt19));
                    }
                    basefee = v_amt2;

                    if (gbn9 == "3")
                    {
                        v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(v_f_amt29));
                    }

                    // A zero total skips surcharges and rounding, which leaves delvfees and
                    // delvfeeh at their earlier values.
                    if (v_amt2 == "" || v_amt2 == "0")
                    {
                        v_amt2 = "0";
                    }
                    else
                    {

                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_RAIN));
                            }

                            if (sf_hal_rsgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01)));
                            }

                        }

                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_K));
                            }

                            if (sf_hal_khgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01)));
                            }

                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_I));
                            }

                            if (sf_hal_igbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01)));
                            }

                        }

                        if (sF_HAL_NHT == "1" && nhtyn == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_KONG));
                            }

                            if (sf_hal_knhgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01)));
                            }

                        }

                        if (Convert.ToDouble(sF_HAL_C) > 0 && v_amt2gsa == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_C));
                            }

                            if (sf_hal_cgbn == "2")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01)));
                            }

                        }


                        if (usg == "1")
                        {
                            v_amt2 = "0";
                            delvfees = "0";
                            delvfeeh = "0";
                        }
                        else
                        {
                            v_amt2 = Math.Round(Convert.ToDouble(v_amt2)).ToString();
                            if (Convert.ToInt32(v_amt2) >= Convert.ToInt32(vf_addamt1))
                            {
                                v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(vf_addfee1)).ToString();
                            }

                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(f_bun1)).ToString();
                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                            delvfees = Convert.ToInt32(basefee).ToString();
                            delvfeeh = (Convert.ToInt32(v_amt2) - Convert.ToInt32(basefee)).ToString();
                        }

                    }
                }
                #endregion

                #region 통합 배달료

                // Mode "10" takes the dong-table fee first, then the polygon at chklat and chklng.
                // As in mode "9", gbn "2" and "3" amounts are added before or after basefee is
                // taken.
                if (FrmMain.v_R_FEE_YN == "10")
                {
                    DBCONN DBconn191CCC = new DBCONN();
                    DBconn191CCC.Open();
                    string eFood3CCC = "";
                    string distance2 = "0";

                    if (v_amt1.IndexOf("-") > 0)
                    {
                        v_amt1 = v_amt1.Substring(0, v_amt1.IndexOf("-"));
                    }

                    if (FrmMain.v_R_FEE_YN == "3")
                    {
                        if (sf_ongbn == "o")
                        {
                            try
                            {
                                //사용하는 동별추가금
                                if (F_BLD == "")
                                {
                                    eFood3CCC = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                                else
                                {
                                    eFood3CCC = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + bld.Trim() + "','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                            }
                            catch (Exception e1CCC)
                            {
                                eFood3CCC = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                            }

                        }
                        else
                        {
                            //사용할때 동별추가금
                            try
                            {
                                if (F_BLD == "")
                                {
                                    eFood3CCC = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                                else
                                {
                                    eFood3CCC = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + bld.Trim() + "','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                                }
                            }
                            catch (Exception e2CCC)
                            {
                                eFood3CCC = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                            }
                        }
                        
                    }
                    else
                    {                        
                        eFood3CCC = "  exec [dbo].[pr_store_dongamt2_test] '" + FrmMain.v_BRAN_CD + "','" + bld.Trim() + "','" + FrmMain.v_SEQ + "','" + sF_CUST_ADDRDONGNM2 + "','" + v_amt1 + "',''";
                    }

                    System.Data.DataSet dds33CCC = DBconn191CCC.GetDataSet(eFood3CCC);

                    // With no row the dong fee is "0", which opens the gbn "1" polygon fallback
                    // below.
                    if (dds33CCC.Tables[0].Rows.Count > 0)
                    {
                        v_amt2 = dds33CCC.Tables[0].Rows[0]["f_amt1"].ToString();                        
                    }
                    else
                    {
                        v_amt2 = "0";
                    }

                    DBconn191CCC.Close();

                    
                    string eFood3CCCd = "";
                    string gbn9CCCd = "";
                    string v_f_amt19CCCd = "0";
                    string v_f_amt29CCCd = "0";

                    DBCONN DBconn191CCCd = new DBCONN();
                    DBconn191CCCd.Open();

                    // Uses chklat and chklng, copies of s_lat and s_lng taken before any pricing
                    // block ran.
                    eFood3CCCd = "  exec [dbo].[pr_store_dongamt2_polygon] '" + FrmMain.v_SEQ + "','" + chklat + "','" + chklng + "'";
                    System.Data.DataSet dds33CCCd = DBconn191CCCd.GetDataSet(eFood3CCCd);

                    if (dds33CCCd.Tables[0].Rows.Count > 0)
                    {
                        gbn9CCCd = dds33CCCd.Tables[0].Rows[0]["gbn"].ToString();
                        // A gbn "1" amount replaces the fee only when the dong table gave "0", so
                        // a dong price takes precedence over a polygon price.
                        if (gbn9CCCd == "1" && v_amt2 == "0")
                        {
                            v_amt2 = dds33CCCd.Tables[0].Rows[0]["f_amt1"].ToString();
                        }

                        if (gbn9CCCd == "2")
                        {
                            v_f_amt19CCCd = dds33CCCd.Tables[0].Rows[0]["f_amt1"].ToString();
                        }

                        if (gbn9CCCd == "3")
                        {
                            v_f_amt29CCCd = dds33CCCd.Tables[0].Rows[0]["f_amt1"].ToString();
                        }
                    }

                    DBconn191CCCd.Close();

                    // An empty f_amt1 becomes "0" so that the gbn additions and the surcharge test
                    // below work numerically.
                    if (v_amt2 == "")
                    {
                        v_amt2 = "0";
                    }

                    if (gbn9CCCd == "2")
                    {
                        v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(v_f_amt19CCCd));
                    }
                    basefee = v_amt2;

                    if (gbn9CCCd == "3")
                    {
                        v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(v_f_amt29CCCd));
                    }

                    if (v_amt2 != "0")
                    {
                        if (sF_HAL_SNOW == "1")
                        {
                            if (sf_hal_rsgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_RAIN));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_RAIN));
                            }

                            if (sf_hal_rsgbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_RAIN) * 0.01)));
                            }

                        }

                        if (sF_HAL_H == "1")
                        {
                            if (sf_hal_khgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_K));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_K));
                            }

                            if (sf_hal_khgbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_K) * 0.01)));
                            }

                        }

                        if (sF_HAL_ICE == "1")
                        {
                            if (sf_hal_igbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_I));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_I));
                            }

                            if (sf_hal_igbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_I) * 0.01)));
                            }

                        }

                        if (sF_HAL_NHT == "1" && nhtyn == "Y")
                        {
                            if (sf_hal_knhgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_KONG));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_KONG));
                            }

                            if (sf_hal_knhgbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_KONG) * 0.01)));
                            }

                        }

                        if (Convert.ToDouble(sF_HAL_C) > 0 && v_amt2gsa == "3")
                        {
                            if (sf_hal_cgbn == "1")
                            {
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + Convert.ToDouble(sF_HAL_C));
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(sF_HAL_C));
                            }

                            if (sf_hal_cgbn == "2")
                            {
                                distance2 = Convert.ToString(Convert.ToDouble(distance2) + Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01));
                                v_amt2 = Convert.ToString(Convert.ToDouble(v_amt2) + (Convert.ToDouble(v_amt2) * (Convert.ToDouble(sF_HAL_C) * 0.01)));
                            }

                        }
                    }

                    if (string.IsNullOrEmpty(v_amt2))
                    {
                        v_amt2 = "0";
                    }

                    if (usg == "1")
                    {
                        v_amt2 = "0";
                        delvfees = "0";
                        delvfeeh = "0";
                    }
                    else
                    {
                        // Unlike mode "9", rounding and extras run here even when the fee is "0".
                        // The dong extra, and vf_addfee1 when the threshold is zero, can therefore
                        // produce a non-zero fee from nothing.
                        v_amt2 = Math.Round(Convert.ToDouble(v_amt2)).ToString();
                        if (Convert.ToInt32(v_amt2) >= Convert.ToInt32(vf_addamt1))
                        {
                            v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(vf_addfee1)).ToString();                                
                        }                        

                        v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(f_bun1)).ToString();
                        v_amt2 = (Convert.ToInt32(v_amt2) + Convert.ToInt32(FrmMain.vf_addamt)).ToString();

                        delvfees = Convert.ToInt32(basefee).ToString();
                        delvfeeh = (Convert.ToInt32(v_amt2) - Convert.ToInt32(basefee)).ToString();
                    }
                }
                #endregion

            }
            #region 사용 체크할 경우 로직 추가
            // Balance check for sale method "1": if v_cust_amt minus the fee is below 1, the
            // method returns before writing n_order. A balance of 5000 with a fee of 5000 leaves
            // 0, so nothing is sent. The warning appears only when neither v_AMT_YN nor
            // v_R_DELV_YN is "1". This return also skips the vf_addamt reset.
            if (FrmMain.v_R_SALE_METHOD == "1")
            {
                if (Convert.ToDouble(FrmMain.v_cust_amt) - Convert.ToDouble(v_amt2) < 1)
                {
                    if (FrmMain.v_R_SALE_METHOD == "1" && FrmMain.v_AMT_YN != "1" && FrmMain.v_R_DELV_YN != "1")
                    {
                        textBox3.Text = "상점적립금이 부족합니다";
                    }
                    return;
                }
            }
            #endregion

            // checkBox10 feeds f_baecha: "1" when it is checked, empty otherwise.
            string cbFullStore_tf = "";
            if (checkBox10.Checked)
            {
                cbFullStore_tf = "1";
            }

            // Separators are stripped so the strings hold plain digits for Convert.ToInt32 and for
            // the SQL text.
            delvfeeh = delvfeeh.Replace(",", "");
            delvfees = delvfees.Replace(",", "");

            DBconn = new DBCONN();
            DBconn.Open();
            string sQuery = "";
            string store_kongi_cd = "";
            // Maps v_F_STOREKONGI in steps of 5 to a two-digit f_req_time code: "5" gives "02",
            // "10" gives "03", and so on up to "60", which gives "13". Any other value leaves the
            // code empty, and the update statement then does not set f_req_time.
            if (v_F_STOREKONGI == "5")
            {
                store_kongi_cd = "02";
            }
            if (v_F_STOREKONGI == "10")
            {
                store_kongi_cd = "03";
            }
            if (v_F_STOREKONGI == "15")
            {
                store_kongi_cd = "04";
            }
            if (v_F_STOREKONGI == "20")
            {
                store_kongi_cd = "05";
            }
            if (v_F_STOREKONGI == "25")
            {
                store_kongi_cd = "06";
            }
            if (v_F_STOREKONGI == "30")
            {
                store_kongi_cd = "07";
            }
            if (v_F_STOREKONGI == "35")
            {
                store_kongi_cd = "08";
            }
            if (v_F_STOREKONGI == "40")
            {
                store_kongi_cd = "09";
            }
            if (v_F_STOREKONGI == "45")
            {
                store_kongi_cd = "10";
            }
            if (v_F_STOREKONGI == "50")
            {
                store_kongi_cd = "11";
            }
            if (v_F_STOREKONGI == "55")
            {
                store_kongi_cd = "12";
            }
            if (v_F_STOREKONGI == "60")
            {
                store_kongi_cd = "13";
            }
            string f_status_row = "01";
            if (FrmMain.v_INTERNETSTOP_TIME1c == "1" && FrmMain.v_F_STATUS_CHG == "1")
            {
                f_status_row = "00";
            }
            f_status_row = "00";

            decimal food_value;
            // The comboBox5 text is parsed with the current culture and written with the invariant
            // culture, so the SQL literal always uses '.' as its decimal point. Text that is not a
            // number becomes "0". Under a culture with ',' grouping, "12,000" parses as 12000.
            string food_amt = decimal.TryParse(comboBox5.Text, out food_value) ? food_value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "0";

            // The statement depends on three things: whether comboBox5 is empty, which payment
            // button is checked, and whether a store_kongi_cd exists. An empty combo leaves
            // f_food_amt alone. R_PAY1, R_PAY2 or R_PAY4 add food_amt to the stored value. R_PAY3
            // replaces it and forces F_ETC4 to '1'. If the combo has text but none of the four
            // buttons is checked, sQuery stays empty.
            if (FrmMain.v_f_callcentercd == "56467")
            {
                if (comboBox5.Text == "")
                {
                    if (store_kongi_cd == "")
                    {
                        // F_ORDER_TOTFEE is delvfeeh plus delvfees, which equals the final fee;
                        // F_KISA_FEE also adds v_F_ADJUST_AMT. With 3000 and 2300 that gives 5300,
                        // and an adjustment of 500 gives 5800. f_order_time keeps the first four
                        // digits of SQL Server style 114 with the colons removed, so 14:35:07:123
                        // becomes 1435.
                        sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                    ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                    ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                    ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                    " ,F_ETC4 = '" + v_amt2gsa + "' ";
                        sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                    }
                    else
                    {
                        sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_req_time = '" + store_kongi_cd + "',f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                    ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                    ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                    ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                    " ,F_ETC4 = '" + v_amt2gsa + "' ";
                        sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                    }
                }
                if (comboBox5.Text != "")
                {
                    if (R_PAY2.Checked || R_PAY1.Checked || R_PAY4.Checked)
                    {
                        if (store_kongi_cd == "")
                        {
                            sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                        ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                        ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                        ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                        " ,F_ETC4 = '" + v_amt2gsa + "' ";
                            // isnull keeps a NULL f_food_amt from making the sum NULL. food_amt is
                            // already a plain number, so it is appended without quotes.
                            sQuery = sQuery + " , f_food_amt = isnull(f_food_amt,0) + " + food_amt;
                            sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                        }
                        else
                        {
                            sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_req_time = '" + store_kongi_cd + "',f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                        ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                        ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                        ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                        " ,F_ETC4 = '" + v_amt2gsa + "' ";
                            sQuery = sQuery + " , f_food_amt = isnull(f_food_amt,0) + " + food_amt;
                            sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                        }
                    }
                }
                if (comboBox5.Text != "")
                {
                    // This test comes after the R_PAY1/2/4 block, so if both tests held, this
                    // statement would be the one kept.
                    if (R_PAY3.Checked)
                    {
                        if (store_kongi_cd == "")
                        {
                            sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                        ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                        ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                        ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                        " ,F_ETC4 = '1' ";
                            // R_PAY3 overwrites f_food_amt instead of adding to it.
                            sQuery = sQuery + " , f_food_amt = " + food_amt;
                            sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                        }
                        else
                        {
                            sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_req_time = '" + store_kongi_cd + "',f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                        ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                        ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                        ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                        " ,F_ETC4 = '1' ";
                            sQuery = sQuery + " , f_food_amt = " + food_amt;
                            sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                        }
                    }
                }
            }
            else
            {
                // For any other FrmMain.v_f_callcentercd the statements are built by the same
                // rules as above.
                if (comboBox5.Text == "")
                {
                    if (store_kongi_cd == "")
                    {
                        sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                    ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                    ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                    ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                    " ,F_ETC4 = '" + v_amt2gsa + "' ";
                        sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                    }
                    else
                    {
                        sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_req_time = '" + store_kongi_cd + "',f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                    ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                    ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                    ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                    " ,F_ETC4 = '" + v_amt2gsa + "' ";
                        sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                    }
                }
                if (comboBox5.Text != "")
                {
                    if (R_PAY2.Checked || R_PAY1.Checked || R_PAY4.Checked)
                    {
                        if (store_kongi_cd == "")
                        {
                            sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                        ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                        ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                        ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                        " ,F_ETC4 = '" + v_amt2gsa + "' ";
                            sQuery = sQuery + " , f_food_amt = isnull(f_food_amt,0) + " + food_amt;
                            sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                        }
                        else
                        {
                            sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_req_time = '" + store_kongi_cd + "',f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                        ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                        ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                        ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                        " ,F_ETC4 = '" + v_amt2gsa + "' ";
                            sQuery = sQuery + " , f_food_amt = isnull(f_food_amt,0) + " + food_amt;
                            sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                        }
                    }
                }
                if (comboBox5.Text != "")
                {
                    if (R_PAY3.Checked)
                    {
                        if (store_kongi_cd == "")
                        {
                            sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                        ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                        ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                        ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                        " ,F_ETC4 = '1' ";
                            sQuery = sQuery + " , f_food_amt = " + food_amt;
                            sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                        }
                        else
                        {
                            sQuery = " UPDATE n_order set f_status = '" + f_status_row + "',f_order_time=substring(replace(convert(varchar,getdate(),114),':',''),1,4),f_req_time = '" + store_kongi_cd + "',f_baecha = '" + cbFullStore_tf + "',F_SIGN = '' " +
                                        ",F_ORDER_TOTFEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees)).ToString() + "'" +
                                        ",F_KISA_FEE = '" + (Convert.ToInt32(delvfeeh) + Convert.ToInt32(delvfees) + Convert.ToInt32(FrmMain.v_F_ADJUST_AMT)).ToString() + "'" +
                                        ",F_ORDER_DELVFEES = '" + delvfees + "', F_DISTANCE = '" + no_distance + "' , F_ORDER_DELVFEEH = '" + delvfeeh + "',f_inputdte = getdate(),F_REGDTE = GETDATE() " +
                                        " ,F_ETC4 = '1' ";
                            sQuery = sQuery + " , f_food_amt = " + food_amt;
                            sQuery = sQuery + " where F_SEQ = '" + F_SEQ + "'";
                        }
                    }
                }
            }

            // A single UPDATE writes status, times, fees, distance and food amount for the order
            // together; no earlier step in this method changes n_order.
            DBconn.ExecuteSQL(sQuery);
            DBconn.Close();

            // After the write, the send button and its panel are hidden and button4_Click is run
            // with null arguments.
            button19.Visible = false;
            panel19.Visible = false;

            button4_Click(null, null);

            // Cleared so that a later call whose pr_cust_addamt lookup returns no row does not
            // reuse this order's dong extra.
            FrmMain.vf_addamt = "0";

        }
        #endregion
    }
}
