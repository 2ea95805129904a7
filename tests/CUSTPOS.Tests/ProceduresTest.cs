/*
 * Exercises the stored procedures run by the order board and the main form. Each test seeds a
 * store of its own in n_customer and N_CUSTOMER_HAL, adds orders and fee rules for it, then calls
 * the forms' handlers and timer ticks directly. AsStore switches the session to that store through
 * the StoreSeq setting and FrmMain.LoadSession, and switches back to store 1 afterward. As a
 * result, FrmMain's static session fields (v_SEQ, opening hours) hold the store that Order and
 * FeeRules write for. Each check reads N_ORDER back after a dispatch to see its status, fee,
 * distance or amounts. Registry values and branch flags that a test changes are restored in
 * finally blocks.
 */
namespace CUSTPOS.Tests
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;
    using static TestKit;

    /// <summary>The stored procedures, through the forms that EXEC them, against the stand-in.</summary>
    [Collection("db")]
    public class ProceduresTest
    {
        /// <summary>
        /// Returns the yyyyMMdd date the given number of days from today; negative days give past
        /// dates.
        /// </summary>
        private static string Ymd(int days)
        {
            return DateTime.Now.AddDays(days).ToString("yyyyMMdd");
        }

        /// <summary>
        /// Runs body as the test's own store seq (branch B01, a running contract of 300 calls with 100
        /// used, deposit 12,000, fee mode feeYn, no surcharges, no orders yet), then the seed store again.
        /// </summary>
        private static void AsStore(string seq, string feeYn, Action body)
        {
            // Deleting the store, its surcharge row and its orders first lets a rerun start from
            // the same rows, even after a failed run.
            SqlParameter s = new SqlParameter("@s", seq);
            Execute("delete n_customer where F_SEQ = @s delete N_CUSTOMER_HAL where f_seq = @s delete N_ORDER where F_CUSTOMER_SEQ = @s", s);
            // The store sits at 33.4890, 126.4900 with a deposit (F_CUST_AMT1) of 12,000 and 300
            // contract calls, 100 of them used. Its contract runs from 30 days ago to 335 days
            // ahead, and the bottom-line test reads these values back.
            Execute("insert into n_customer (F_SEQ, F_BRAN_CD, F_CUST_COMPNM, F_LAT, F_LNG, F_SIGUN, R_CONTRACT_CTD, R_OPEN_TIMEF, R_OPEN_TIMEE, R_TIME_STD,"
                + " R_DELV_YN, R_SALE_METHOD, F_AMT_YN, R_FEE_YN, R_BASIC_DISTANCE, R_BASIC_AMT, R_ADD_METER, R_ADD_AMT, R_BASIC_DISTANCEM, R_BASIC_DISTANCEM1,"
                + " F_ADJUST_AMT, F_CUST_AMT1, R_CONTRACT_CALLCNT, R_CONTRACT_USECNT, R_CONTRACT_DTES, R_CONTRACT_DTEE) values (@s, 'B01', '시험식당', '33.4890', '126.4900',"
                + " '제주시', '2', '0000', '2400', '30', 'Y', '1', 'Y', @fee, '2', '3000', '500', '500', '0', '0', '0', 12000, 300, 100, @f, @t)",
                new SqlParameter("@s", seq), new SqlParameter("@fee", feeYn), new SqlParameter("@f", Ymd(-30)), new SqlParameter("@t", Ymd(335)));
            // An empty surcharge row, so that tests adding surcharges can update it.
            Execute("insert into N_CUSTOMER_HAL (f_seq) values (@s)", new SqlParameter("@s", seq));
            // LoadSession reads the store from this setting. The finally block restores store 1
            // and reloads, so a failing body does not leave later tests on this store.
            Properties.Settings.Default["StoreSeq"] = seq;
            try
            {
                FrmMain.LoadSession();
                body();
            }
            finally
            {
                Properties.Settings.Default["StoreSeq"] = "1";
                FrmMain.LoadSession();
            }
        }

        /// <summary>An order of the current store (FrmMain.v_SEQ); returns its F_SEQ.</summary>
        private static string Order(string status, string dte, string time, string pay, string delv, int food, int fee)
        {
            // Every order goes to 노형동 925 at 33.4850, 126.4600, with F_INPUTDTE and F_REGDTE set
            // to the server's current time.
            Execute("insert into N_ORDER (F_CUSTOMER_SEQ, F_BRAN_CD, F_STATUS, F_ORDER_DTE, F_ORDER_TIME, F_ETC4, F_DELV_GBN, F_FOOD_AMT, F_ORDER_TOTFEE,"
                + " F_CUST_ADDRDONGNM2, F_CUST_ADDR2, F_BUNGI, F_BLD, F_DONGHO, g_LAT, g_LNG, F_DISTANCE, f_ongbn, F_INPUTDTE, F_REGDTE)"
                + " values (@s, 'B01', @st, @d, @t, @p, @g, @food, @fee, '노형동', '제주시 노형동 925', '925', '', '', '33.4850', '126.4600', '', '', getdate(), getdate())",
                new SqlParameter("@s", FrmMain.v_SEQ), new SqlParameter("@st", status), new SqlParameter("@d", dte), new SqlParameter("@t", time),
                new SqlParameter("@p", pay), new SqlParameter("@g", delv), new SqlParameter("@food", food), new SqlParameter("@fee", fee));
            // The largest F_SEQ is taken as the new row. This holds while tests in the db
            // collection run one at a time and F_SEQ grows with each insert.
            return Query("select max(F_SEQ) as s from N_ORDER").Rows[0]["s"].ToString();
        }

        [Fact]
        public void BottomLinesOfBothFormsCountTheStoresOrdersAndShowItsContract()
        {
            AsStore("901", "1", () =>
            {
                // Four orders are dated today with statuses 00, 01, 03 and 16, and one 01 order is
                // dated three days back. The expected counts of 2 and 1 therefore fix which
                // statuses and dates the bottom lines take in.
                string now = DateTime.Now.ToString("HHmm");
                Order("00", Ymd(0), now, "1", "2", 10000, 0);
                Order("01", Ymd(0), now, "1", "2", 10000, 0);
                Order("03", Ymd(0), now, "1", "2", 10000, 3000);
                Order("16", Ymd(0), now, "1", "2", 10000, 3000);
                Order("01", Ymd(-3), "1200", "1", "2", 10000, 0);
                // MDIParent1 must open exactly one FrmOrder and one FrmMain as children; Single
                // fails if either is missing or doubled.
                MDIParent1 main = new MDIParent1();
                main.Show();
                Application.DoEvents();
                FrmOrder board = main.MdiChildren.OfType<FrmOrder>().Single();
                FrmMain pos = main.MdiChildren.OfType<FrmMain>().Single();
                Call(board, "inq_bottom");
                Call(pos, "inq_bottom");
                Assert.Equal("접수:2건 진행:1건", Get<Button>(board, "button109").Text);
                Assert.Equal("12,000원", Get<Label>(board, "label5").Text);
                // 300 contract calls less the 100 used leaves 200.
                Assert.Equal("   계약콜 : 300콜 남은콜수 : 200콜", main.toolStripStatusLabel1.Text);
                Assert.Equal("   계약기준일 : " + DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd") + "  종료일 : " + DateTime.Now.AddDays(335).ToString("yyyy-MM-dd"),
                    main.toolStripStatusLabel2.Text);
                Assert.Equal("접수 2건  진행 1건", Get<Label>(pos, "label14").Text);
                Assert.Equal("적립금 : 12,000원", Get<Button>(pos, "button28").Text);
                Assert.Equal("계약콜 : 300콜 남은콜수 : 200콜", Get<Button>(pos, "button30").Text);
                main.Close();
            });
        }

        /// <summary>
        /// A waiting order to 노형동 925, 2.82 km from the store, inside a 700-won polygon, dispatched with
        /// button19: each fee mode prices it from the store's rules (area fee 4,200, dong/lot fee 3,300,
        /// distance band 2-4 km 3,800, base 3,000 + 500 per 500 m over 2 km, dong extra 200).
        /// </summary>
        [Theory]
        [InlineData("1", 4900)]
        [InlineData("2", 4700)]
        [InlineData("3", 5100)]
        [InlineData("4", 4400)]
        [InlineData("5", 3500)]
        [InlineData("6", 4400)]
        [InlineData("7", 4400)]
        [InlineData("8", 4400)]
        [InlineData("9", 4700)]
        [InlineData("10", 5100)]
        public void DispatchWritesTheFeeOfTheStoresFeeMode(string feeYn, int fee)
        {
            AsStore("903", feeYn, () =>
            {
                // The fee rules are written before the board opens, so the dispatch is priced
                // against them.
                FeeRules();
                string seq;
                FrmOrder board = WaitingOrderOnBoard(out seq);
                Assert.Null(Answering(() => Call(board, "button19_Click")));
                DataRow order = Query("select F_STATUS, F_ORDER_TOTFEE, F_DISTANCE from N_ORDER where F_SEQ = @q", new SqlParameter("@q", seq)).Rows[0];
                Assert.Equal("01", order["F_STATUS"].ToString());
                Assert.Equal(fee.ToString(), order["F_ORDER_TOTFEE"].ToString());
                // 2.82 km from store to order: 0.004 degrees of latitude is about 0.44 km, and
                // 0.03 degrees of longitude at latitude 33.49 is about 2.78 km.
                Assert.Equal("2.82", order["F_DISTANCE"].ToString());
                board.Close();
            });
        }

        /// <summary>The session store's fee rules for 노형동 925 that DispatchWritesTheFeeOfTheStoresFeeMode names.</summary>
        private static void FeeRules()
        {
            SqlParameter s = new SqlParameter("@s", FrmMain.v_SEQ);
            // Clearing all five rule tables for the store first keeps the rules to exactly these,
            // whatever earlier runs left.
            Execute("delete N_STORE_DONGAMT where f_custseq = @s delete N_STORE_DONGBUNGI where f_custseq = @s delete N_STORE_DONGADD where f_custseq = @s"
                + " delete N_STORE_POLYGON where f_custseq = @s delete N_STORE_DISTAMT where f_custseq = @s", s);
            Execute("insert into N_STORE_DONGAMT (f_custseq, f_dongnm, f_amt) values (@s, '노형동', 4200)", new SqlParameter("@s", FrmMain.v_SEQ));
            Execute("insert into N_STORE_DONGBUNGI (f_custseq, f_dongnm, f_bungi, f_amt) values (@s, '노형동', '925', 3300)", new SqlParameter("@s", FrmMain.v_SEQ));
            Execute("insert into N_STORE_DONGADD (f_custseq, f_dongnm, f_addamt) values (@s, '노형동', 200)", new SqlParameter("@s", FrmMain.v_SEQ));
            // The rectangle from 33.480 to 33.490 and from 126.455 to 126.465 contains the order's
            // point at 33.4850, 126.4600.
            Execute("insert into N_STORE_POLYGON (f_custseq, f_gbn, f_amt, f_points) values (@s, '2', 700, '33.480,126.455;33.480,126.465;33.490,126.465;33.490,126.455')",
                new SqlParameter("@s", FrmMain.v_SEQ));
            // One distance band from 2 to 4 km, which the 2.82 km order falls in.
            Execute("insert into N_STORE_DISTAMT (f_custseq, f_km_from, f_km_to, f_amt) values (@s, 2, 4, 3800)", new SqlParameter("@s", FrmMain.v_SEQ));
        }

        /// <summary>
        /// A new waiting order of the session's store, selected with cash pay on a fresh board, with
        /// the board's HHmm opening window set to the whole day.
        /// </summary>
        private static FrmOrder WaitingOrderOnBoard(out string seq)
        {
            // The opening window lives in FrmMain's static fields, which the timer test also
            // varies; 0000 to 2359 covers any current HHmm.
            FrmMain.v_R_OPEN_TIMEF = "0000";
            FrmMain.v_R_OPEN_TIMEE = "2359";
            seq = Order("00", Ymd(0), DateTime.Now.ToString("HHmm"), "1", "2", 15000, 0);
            // Copied because a lambda cannot capture an out parameter.
            string q = seq;
            FrmOrder board = Open<FrmOrder>(false);
            DataGridView list = Get<DataGridView>(board, "dataGridView1");
            // Makes the new order's row current by its ff_seq; Single fails unless the board lists
            // that order exactly once.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ff_seq"].Value.ToString() == q).Cells["F_CUST_ADDR2"];
            Get<RadioButton>(board, "R_PAY1").Checked = true;
            return board;
        }

        [Fact]
        public void CreditOrderWithAFoodAmountIsDispatched()
        {
            AsStore("904", "5", () =>
            {
                string seq;
                FrmOrder board = WaitingOrderOnBoard(out seq);
                // Credit pay with 5000 chosen in comboBox5: the 15,000 food amount must become
                // 20,000, and F_ETC4 must become 2.
                Get<RadioButton>(board, "R_PAY4").Checked = true;
                Get<ComboBox>(board, "comboBox5").Text = "5000";
                Assert.Null(Answering(() => Call(board, "button19_Click")));
                DataRow order = Query("select F_STATUS, F_ETC4, F_FOOD_AMT from N_ORDER where F_SEQ = @q", new SqlParameter("@q", seq)).Rows[0];
                Assert.Equal("01", order["F_STATUS"].ToString());
                Assert.Equal("2", order["F_ETC4"].ToString());
                Assert.Equal(20000, Convert.ToInt32(order["F_FOOD_AMT"]));
                board.Close();
            });
        }

        /// <summary>
        /// timer2 dispatches a waiting order that has waited longer than the wait setting as a whole
        /// (70 s against 15초, 61 min against 2분) only inside the store's HHmm hours.
        /// </summary>
        [Theory]
        [InlineData("15초", 70)]
        [InlineData("2분", 3660)]
        public void TimerHandsAWaitingOrderOnOnlyWithinTheOpeningHours(string wtime, int waited)
        {
            AsStore("905", "5", () =>
            {
                string seq = Order("00", Ymd(0), DateTime.Now.ToString("HHmm"), "1", "2", 15000, 0);
                // F_INPUTDTE is moved back by waited seconds: 70 s is past 15초, and 3660 s (61
                // min) is past 2분.
                Execute("update N_ORDER set F_INPUTDTE = @d where F_SEQ = @q", new SqlParameter("@d", DateTime.Now.AddSeconds(-waited).ToString("yyyy-MM-dd HH:mm:ss")),
                    new SqlParameter("@q", seq));
                // The wait setting is placed under HKCU\ResCust\wtime and deleted in finally, so
                // other tests see no value.
                Registry.CurrentUser.CreateSubKey("ResCust").SetValue("wtime", wtime);
                FrmOrder board = Open<FrmOrder>(false);
                // timer2 is disabled so that the only ticks are the explicit calls below.
                Get<Timer>(board, "timer2").Enabled = false;
                try
                {
                    // With hours 1 the window starts an hour ahead, so the current time is outside
                    // it and the order stays 00. With -1 the window runs from an hour ago to an
                    // hour ahead, so the tick must move the order to 01.
                    foreach (int hours in new[] { 1, -1 })
                    {
                        FrmMain.v_R_OPEN_TIMEF = DateTime.Now.AddHours(hours).ToString("HHmm");
                        FrmMain.v_R_OPEN_TIMEE = DateTime.Now.AddHours(hours + 2).ToString("HHmm");
                        Call(board, "timer2_Tick");
                        Assert.Equal(hours == 1 ? "00" : "01", Query("select F_STATUS from N_ORDER where F_SEQ = @q", new SqlParameter("@q", seq)).Rows[0][0].ToString());
                    }
                }
                finally
                {
                    Registry.CurrentUser.CreateSubKey("ResCust").DeleteValue("wtime");
                }
                board.Close();
            });
        }

        [Fact]
        public void DispatchIsRefusedWhileTheSeedStoresDepositIsShort()
        {
            // Runs as the seed store, without AsStore, whose deposit is too short to dispatch. The
            // fee stays 0, and the order is removed at the end.
            FrmMain.LoadSession();
            string seq;
            FrmOrder board = WaitingOrderOnBoard(out seq);
            Assert.Equal("상점적립금이 부족합니다", Answering(() => Call(board, "button19_Click")));
            DataRow order = Query("select F_STATUS, F_ORDER_TOTFEE from N_ORDER where F_SEQ = @q", new SqlParameter("@q", seq)).Rows[0];
            Assert.Equal("00", order["F_STATUS"].ToString());
            Assert.Equal("0", order["F_ORDER_TOTFEE"].ToString());
            board.Close();
            Execute("delete N_ORDER where F_SEQ = @q", new SqlParameter("@q", seq));
        }

        /// <summary>Hands the board's waiting order on with button19 (cac) or, with timer, by timer2 under the 적용안함 wait (cac1); returns the first message.</summary>
        private static string Dispatch(FrmOrder board, bool timer)
        {
            if (!timer)
                return Answering(() => Call(board, "button19_Click"));
            // timer2 is disabled and the wait set to 적용안함, so one explicit tick acts on the
            // waiting order; the registry value is removed afterward.
            Get<Timer>(board, "timer2").Enabled = false;
            Registry.CurrentUser.CreateSubKey("ResCust").SetValue("wtime", "적용안함");
            try
            {
                return Answering(() => Call(board, "timer2_Tick"));
            }
            finally
            {
                Registry.CurrentUser.CreateSubKey("ResCust").DeleteValue("wtime");
            }
        }

        /// <summary>
        /// Rain 10%, rider 5% and ice 3% surcharges and an add-fee of 300 from 10,000 won on: both fee
        /// computations (button19's cac, which sends the order, and timer2's cac1, which prices a fee-less
        /// one) record the base fee and, as surcharge, all they added to it (the percent amounts, rounded
        /// to the won, and the polygon's 700 and the dong's 200 where the mode adds them).
        /// </summary>
        [Theory]
        [InlineData(false, "1", 4000, 5659)]
        [InlineData(false, "3", 4200, 5897)]
        [InlineData(true, "3", 4200, 5897)]
        [InlineData(true, "5", 3300, 4126)]
        public void DispatchRecordsPercentSurchargesAsTheyWereAdded(bool timer, string feeYn, int basic, int fee)
        {
            AsStore("906", feeYn, () =>
            {
                FeeRules();
                Execute("update N_CUSTOMER_HAL set R_HAL_SNOW = '1', R_HAL_RAIN = 10, R_HAL_RSGBN = '2', R_HAL_H = '1', R_HAL_K = 5, R_HAL_KHGBN = '2',"
                    + " R_HAL_ICE = '1', R_HAL_I = 3, R_HAL_IGBN = '2', F_ADDAMT1 = 10000, F_ADDFEE1 = 300 where f_seq = @s", new SqlParameter("@s", FrmMain.v_SEQ));
                string seq;
                FrmOrder board = WaitingOrderOnBoard(out seq);
                Assert.Null(Dispatch(board, timer));
                DataRow order = Query("select F_STATUS, F_ORDER_TOTFEE, F_ORDER_DELVFEES, F_ORDER_DELVFEEH from N_ORDER where F_SEQ = @q", new SqlParameter("@q", seq)).Rows[0];
                // Only button19 sends the order (01); timer2's pricing leaves it waiting at 00.
                Assert.Equal(timer ? "00" : "01", order["F_STATUS"].ToString());
                // Checks the total, the base and their difference. For mode 1, the 5,659 total
                // over the 4,000 base leaves 1,659 recorded as surcharge in F_ORDER_DELVFEEH.
                Assert.Equal(new[] { fee, basic, fee - basic }, new[] { order["F_ORDER_TOTFEE"], order["F_ORDER_DELVFEES"], order["F_ORDER_DELVFEEH"] }.Select(Convert.ToInt32));
                board.Close();
            });
        }

        /// <summary>The branch ends business while the board is open: neither fee computation prices or sends the order, and the board closes.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void NoOrderIsPricedOrSentOnceTheBranchHasEndedBusiness(bool timer)
        {
            AsStore("907", "5", () =>
            {
                string seq;
                FrmOrder board = WaitingOrderOnBoard(out seq);
                // Ending business sets the flag for the whole branch B01. The finally block clears
                // it, so later tests on the branch are not refused.
                Execute("update n_company set F_WORK_ENDCHK = '1' where F_BRAN_CD = 'B01'");
                try
                {
                    Assert.Equal("금일 영업을 종료합니다", Dispatch(board, timer));
                }
                finally
                {
                    Execute("update n_company set F_WORK_ENDCHK = '0' where F_BRAN_CD = 'B01'");
                }
                DataRow order = Query("select F_STATUS, F_ORDER_TOTFEE from N_ORDER where F_SEQ = @q", new SqlParameter("@q", seq)).Rows[0];
                // Status and fee are joined in one string so that a failure shows both: the order
                // must still be 00 and unpriced.
                Assert.Equal("00 0", order["F_STATUS"] + " " + order["F_ORDER_TOTFEE"]);
                Assert.True(board.IsDisposed);
            });
        }
    }
}
