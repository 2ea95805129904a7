/*
 * Drives FrmMain through its own event handlers: each test opens the form, sets named controls,
 * calls handlers by name and reads control text or grid cells back. Several tests seed rows with
 * Execute and check the form against Query results over the same tables, so the expected values
 * follow the data rather than fixed numbers. The tests share the "db" xUnit collection, so they do
 * not run in parallel with each other. Static session fields on FrmMain, registry keys and the
 * working directory are changed by some tests and restored in finally blocks, so later tests see
 * the defaults again.
 */
namespace CUSTPOS.Tests
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;
    using static TestKit;

    /// <summary>FrmMain's jobs, each through its own handlers, against the stand-in.</summary>
    [Collection("db")]
    public class FrmMainTest
    {
        /// <summary>
        /// Reads Text through the Control base type, so TextBoxes, ComboBoxes and Buttons can all
        /// be compared as plain strings.
        /// </summary>
        private static string Text(FrmMain f, string name)
        {
            return Get<Control>(f, name).Text;
        }

        /// <summary>
        /// DataGridView will not accept an invisible cell as CurrentCell, so the first visible cell
        /// of the row is chosen; the handlers then work from the grid's current row.
        /// </summary>
        private static void Pick(DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        [Fact]
        public void PickingABuildingFillsTheDistanceAndAPlaceResetsIt()
        {
            FrmMain f = Open<FrmMain>();
            // The building grid is read only after radioButton3_Click, so that handler is expected
            // to fill it.
            Call(f, "radioButton3_Click");
            DataGridView buildings = Get<DataGridView>(f, "dataGridView2");
            Pick(buildings, buildings.Rows.Cast<DataGridViewRow>().First(r => r.Cells["f_dong_name"].Value.ToString() == "이도이동").Index);
            Call(f, "dataGridView2_CellClick");
            Assert.Equal("제주시", Text(f, "T_ADDR"));
            Assert.Equal("이도이동", Text(f, "T_CUST_ADDRDONGNM"));
            DataGridViewRow building = buildings.CurrentRow;
            // The expected distance is recomputed with the form's own Distance method from the
            // session coordinates to the picked building, and compared through Convert.ToString,
            // so the box must hold exactly that formatting.
            double km = f.Distance(Convert.ToDouble(FrmMain.v_lat), Convert.ToDouble(FrmMain.v_lng), Convert.ToDouble(building.Cells["f_lat1"].Value), Convert.ToDouble(building.Cells["f_lng1"].Value));
            Assert.Equal(Convert.ToString(km), Text(f, "T_ORDER_DISTANCE"));

            Call(f, "button15_Click");
            DataGridView places = Get<DataGridView>(f, "dataGridView4");
            // The places are sorted before comparing, so the order in which the query returns them
            // does not matter.
            Assert.Equal(new[] { "대림아파트", "도남빌라" }, places.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["f_addr"].Value.ToString()).OrderBy(s => s));
            Pick(places, places.Rows.Cast<DataGridViewRow>().First(r => r.Cells["f_addr"].Value.ToString() == "도남빌라").Index);
            Call(f, "dataGridView4_CellClick");
            Assert.Equal("도남빌라", Text(f, "T_CUST_BLD"));
            Assert.Equal("1301-2", Text(f, "T_BUNGI"));
            Assert.Equal("5011010100", Text(f, "T_CUST_ADDRDONG"));
            // Picking a place replaces the building's distance with "0".
            Assert.Equal("0", Text(f, "T_ORDER_DISTANCE"));
            f.Close();
        }

        /// <summary>
        /// Here dataGridView2_CellClick is never called, so button15_Click has to work from the
        /// current building row alone; the dong name must still come from that building.
        /// </summary>
        [Fact]
        public void RoadAddressModeListsRoadPlacesAndKeepsTheDongOfTheBuilding()
        {
            FrmMain f = Open<FrmMain>();
            Call(f, "radioButton3_Click");
            Get<RadioButton>(f, "radioButton2").Checked = true;
            DataGridView buildings = Get<DataGridView>(f, "dataGridView2");
            Pick(buildings, buildings.Rows.Cast<DataGridViewRow>().First(r => r.Cells["f_dong_name"].Value.ToString() == "이도이동").Index);
            Call(f, "button15_Click");
            DataGridView places = Get<DataGridView>(f, "dataGridView4");
            Assert.Equal(1, places.Rows.Count);
            Assert.Equal("도남로 100", places.Rows[0].Cells["f_addr"].Value);
            Pick(places, 0);
            Call(f, "dataGridView4_CellClick");
            Assert.Equal("도남로 100", Text(f, "T_CUST_BLD"));
            Assert.Equal("이도이동", Text(f, "T_CUST_ADDRDONGNM"));
            f.Close();
        }

        /// <summary>
        /// With no field entered yet, the keypad writes into T_CUST_DONGHO; a digit followed by the
        /// floor key must give "11층".
        /// </summary>
        [Fact]
        public void KeypadTypesIntoTheLastEnteredFieldAndClearsItsFields()
        {
            FrmMain f = Open<FrmMain>();
            Call(f, "number_1_Button_Click_1");
            Call(f, "miscTenderButton_Click_1");
            Assert.Equal("11층", Text(f, "T_CUST_DONGHO"));
            // Focus plus DoEvents lets the focus event run, so T_CUST_HPNO becomes the keypad's
            // target before the next keys; "0" then "00" gives "000".
            Get<TextBox>(f, "T_CUST_HPNO").Focus();
            Application.DoEvents();
            Call(f, "number_0_Button_Click_1");
            Call(f, "Number_00_Click_1");
            Assert.Equal("000", Text(f, "T_CUST_HPNO"));
            Call(f, "voidOrderButton_Click_1");
            // Joining both texts checks in one assert that the clear key emptied both fields.
            Assert.Equal("", Text(f, "T_CUST_HPNO") + Text(f, "T_CUST_DONGHO"));
            f.Close();
        }

        /// <summary>
        /// Each box is clicked just before its digit, so the "8" stays in textBox12 and the "1"
        /// goes to textBox11 only after the target changes.
        /// </summary>
        [Fact]
        public void KeypadsABAndCTypeIntoTheirBoxes()
        {
            FrmMain f = Open<FrmMain>();
            Call(f, "button65_Click");
            Assert.Equal("7", Text(f, "s_text"));
            Call(f, "textBox12_Click");
            Call(f, "button50_Click");
            Call(f, "textBox11_Click");
            Call(f, "button58_Click");
            Assert.Equal("8", Text(f, "textBox12"));
            Assert.Equal("1", Text(f, "textBox11"));
            Call(f, "button76_Click");
            Assert.Equal("00", Text(f, "textBox8"));
            f.Close();
        }

        /// <summary>
        /// Answering wraps handlers that may show a dialog; the tests use its result as the dialog
        /// text, null when none appeared.
        /// </summary>
        [Fact]
        public void SavedCustomerIsFoundByPhoneAndGetsASecondPhone()
        {
            FrmMain f = Open<FrmMain>();
            Get<TextBox>(f, "T_CUST_HPNO").Text = "010-7777-3101";
            Get<TextBox>(f, "T_ADDR").Text = "제주시";
            Get<TextBox>(f, "T_CUST_ADDRDONGNM").Text = "이도이동";
            Get<TextBox>(f, "T_CUST_BLD").Text = "도남빌라";
            Answering(() => Call(f, "button1_Click"));

            Get<TextBox>(f, "textBox12").Text = "7777-3101";
            Call(f, "button25_Click");
            DataGridView customers = Get<DataGridView>(f, "dataGridView6");
            Assert.Equal(1, customers.Rows.Count);
            // Hyphens are removed before comparing, so the saved number matches whether it was
            // stored with or without them.
            Assert.Equal("01077773101", customers.Rows[0].Cells["f_hpno"].Value.ToString().Replace("-", ""));

            Pick(customers, 0);
            // The second number is added to the customer picked in dataGridView6, and a search by
            // that number without hyphens must then return the same single customer with it in
            // F_CUST_TELNOC1.
            Get<TextBox>(f, "textBox11").Text = "064-777-3102";
            Answering(() => Call(f, "button29_Click"));
            Get<TextBox>(f, "textBox12").Text = "0647773102";
            Call(f, "button25_Click");
            Assert.Equal(1, customers.Rows.Count);
            Assert.Equal("0647773102", customers.Rows[0].Cells["F_CUST_TELNOC1"].Value.ToString());
            f.Close();
        }

        [Fact]
        public void PickedMenuItemsLandInTheOrderAndSumIntoTheFoodAmount()
        {
            // Both items are put in category MT1 through f_seq; the menu grid must then show
            // exactly these two, so MT1 has to hold no other items.
            Execute("insert into N_MENU_NM (f_seq, f_goodsnm, f_amt) values (@c, '짜장면', 6000)", new SqlParameter("@c", "MT1"));
            Execute("insert into N_MENU_NM (f_seq, f_goodsnm, f_amt) values (@c, '짬뽕', 7000)", new SqlParameter("@c", "MT1"));
            FrmMain f = Open<FrmMain>();
            DataGridView categories = Get<DataGridView>(f, "dataGridView3");
            Pick(categories, categories.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["f_bun"].Value.ToString() == "MT1").Index);
            Call(f, "dataGridView3_CellClick");

            DataGridView menu = Get<DataGridView>(f, "dataGridView5");
            Assert.Equal(2, menu.Rows.Count);
            for (int i = 0; i < 2; i++)
            {
                Pick(menu, i);
                // Each click adds the current menu row to the order: 6000 + 7000 gives the 13000
                // checked below.
                Call(f, "dataGridView5_CellClick");
            }
            DataGridView items = Get<DataGridView>(f, "dataGridView13");
            Assert.Equal(2, items.Rows.Count);
            Assert.Equal("13000", Text(f, "T_FOOD_AMT"));
            Assert.True(Get<Panel>(f, "panel36").Visible);
            f.Close();
        }

        [Fact]
        public void RiderMapOnAnOrderWithoutRiderLocationWarns()
        {
            FrmMain f = Open<FrmMain>();
            DataGridView list = Get<DataGridView>(f, "dataGridView1");
            // The first listed order with an empty F_KISA_SEQ has no rider, so the map key must
            // warn and keep its caption.
            Pick(list, list.Rows.Cast<DataGridViewRow>().First(r => r.Cells["F_KISA_SEQ"].Value.ToString() == "").Index);
            Assert.Equal("기사위치가 정확하지않습니다", Answering(() => Call(f, "button24_Click")));
            Assert.Equal("기사관제", Text(f, "button24"));
            f.Close();
        }

        [Fact]
        public void RiderMapWithNoOrderListedDoesNothing()
        {
            FrmMain f = Open<FrmMain>();
            // A message of only the record separator leaves the order list with no rows, and the
            // map key then shows no dialog at all.
            f.Setlat2("|");
            Assert.Equal(0, Get<DataGridView>(f, "dataGridView1").Rows.Count);
            Assert.Null(Answering(() => Call(f, "button24_Click")));
            Assert.Equal("기사관제", Text(f, "button24"));
            f.Close();
        }

        [Fact]
        public void NoticesPageListsOnlyTheStoresNotices()
        {
            // The three notices differ only by f_bran_cd and f_kisahpno; the expected list keeps
            // the one for branch B01 with "1", next to a notice already in the data.
            string sql = "insert into n_kongi (f_title, f_bigo, f_regdte, f_gbn, f_bran_cd, f_kisahpno) values ('공지', @b, '20240101', 'C', @bran, @seq)";
            Execute(sql, new SqlParameter("@b", "이 가게에만"), new SqlParameter("@bran", "B01"), new SqlParameter("@seq", "1"));
            Execute(sql, new SqlParameter("@b", "다른 가게에만"), new SqlParameter("@bran", "B01"), new SqlParameter("@seq", "2"));
            Execute(sql, new SqlParameter("@b", "다른 지사"), new SqlParameter("@bran", "B02"), new SqlParameter("@seq", ""));
            FrmMain f = Open<FrmMain>();
            // Selecting the fifth tab opens FrmKongi; DoEvents lets the tab change run, and Single
            // requires exactly one such form to be open.
            Get<TabControl>(f, "tabControl1").SelectedIndex = 4;
            Application.DoEvents();
            Form notices = Application.OpenForms.Cast<Form>().Single(o => o is FrmKongi);
            DataGridView grid = Get<DataGridView>(notices, "dataGridView1");
            Assert.Equal(new[] { "오늘은 비 예보가 있습니다", "이 가게에만" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["내용"].Value.ToString()).OrderBy(s => s));
            notices.Close();
            f.Close();
        }

        [Fact]
        public void OrderListShowsTodaysOrdersWithStatusNames()
        {
            FrmMain f = Open<FrmMain>();
            DataTable orders = Query("select F_SEQ, F_STATUS from N_ORDER where F_CUSTOMER_SEQ = @s and F_BRAN_CD = @b and F_ORDER_DTE = convert(varchar,getdate(),112)",
                new SqlParameter("@s", FrmMain.v_SEQ), new SqlParameter("@b", FrmMain.v_BRAN_CD));
            DataGridView list = Get<DataGridView>(f, "dataGridView1");
            Assert.NotEqual(0, orders.Rows.Count);
            Assert.Equal(orders.Rows.Count, list.Rows.Count);
            foreach (DataGridViewRow row in list.Rows)
            {
                Assert.NotEqual("", row.Cells["F_STATUSNM"].Value.ToString());
                // Each status name must equal the code-group "022" name of the same row's status
                // code.
                Assert.Equal(FrmOrder.Fn_condenm("022", row.Cells["F_STATUS"].Value.ToString()), row.Cells["F_STATUSNM"].Value.ToString());
            }
            f.Close();
        }

        [Fact]
        public void MapPageMessageOfTwoRecordsFillsTwoRows()
        {
            FrmMain f = Open<FrmMain>();
            // Records in a Setlat2 message are split by "|" and their 119 fields by "^"; as used
            // here, fields 1 and 67 carry the status, 5 the address, 6 the fee, 9 the food amount
            // and 48 the order number.
            string[] a = Enumerable.Repeat("", 119).ToArray();
            string[] b = Enumerable.Repeat("", 119).ToArray();
            a[1] = a[67] = "03"; a[5] = "이도이동 1289"; a[6] = "3500"; a[9] = "12000"; a[48] = "901";
            b[1] = b[67] = "01"; b[5] = "노형동 925"; b[6] = "4000"; b[9] = "8000"; b[48] = "902";
            f.Setlat2(string.Join("^", a) + "|" + string.Join("^", b) + "|");
            DataGridView list = Get<DataGridView>(f, "dataGridView1");
            Assert.Equal(2, list.Rows.Count);
            Assert.Equal("배차", list.Rows[0].Cells["F_STATUSNM"].Value);
            // The fee 3500 is shown with a thousands separator as "3,500", and rows keep the
            // message order, so "902" is second.
            Assert.Equal("3,500", list.Rows[0].Cells["F_ORDER_TOTFEE"].Value);
            Assert.Equal("902", list.Rows[1].Cells["F_SEQ"].Value);
            Assert.Equal("접수", list.Rows[1].Cells["F_STATUSNM"].Value);
            // The first row, status "03" (배차), gets a light green first cell.
            Assert.Equal(System.Drawing.Color.LightGreen, list[0, 0].Style.BackColor);
            f.Close();
        }

        [Fact]
        public void OrderHistoryListsAndTotalsARangeAndExportsIt()
        {
            FrmMain f = Open<FrmMain>();
            Get<DateTimePicker>(f, "T_REGDTE").Value = DateTime.Today.AddDays(-60);
            Get<DateTimePicker>(f, "T_REGDTE1").Value = DateTime.Today;
            Call(f, "cmdInq_Click");
            DataTable orders = Query("select F_STATUS from N_ORDER where F_CUSTOMER_SEQ = @s and F_BRAN_CD = @b and F_ORDER_DTE between @f and @t",
                new SqlParameter("@s", FrmMain.v_SEQ), new SqlParameter("@b", FrmMain.v_BRAN_CD),
                new SqlParameter("@f", DateTime.Today.AddDays(-60).ToString("yyyyMMdd")), new SqlParameter("@t", DateTime.Today.ToString("yyyyMMdd")));
            Assert.NotEqual(0, orders.Rows.Count);
            Assert.Equal(orders.Rows.Count, Get<DataGridView>(f, "dataGridView8").Rows.Count);
            // The grid lists every order in the range, while txtcnt counts only those whose status
            // is not '18'.
            Assert.Equal(orders.Select("F_STATUS <> '18'").Length.ToString(), Text(f, "txtcnt"));

            string file = Path.Combine(Path.GetTempPath(), "frmmain-" + Guid.NewGuid().ToString("N") + ".xls");
            // The save dialog is answered with a temporary path, and the written file must carry
            // the "접수일자" header.
            Answering(() => Call(f, "cmdExl_Click"), Get<SaveFileDialog>(f, "saveFileDialog1"), file);
            Assert.Contains("접수일자", File.ReadAllText(file));
            File.Delete(file);
            f.Close();
        }

        [Fact]
        public void SettlementViewsEachShowTheirRowsAndTotals()
        {
            FrmMain f = Open<FrmMain>();
            // A withdrawal of -5000 dated today is added; the query below counts all such negative
            // gbn '2' rows in the range for the totals checked at the end.
            Execute("insert into N_ALLOWANCE (F_GBN, F_SEQ, F_AMT, F_BIGO, F_REGDTE, f_delvgbn) values ('2', @s, -5000, '출금', @d, '')",
                new SqlParameter("@s", FrmMain.v_SEQ), new SqlParameter("@d", DateTime.Today.ToString("yyyyMMdd")));
            DataTable withdrawals = Query("select F_AMT from N_ALLOWANCE where F_SEQ = @s and F_GBN = '2' and F_AMT < 0 and F_REGDTE between @f and @t", new SqlParameter("@s", FrmMain.v_SEQ),
                new SqlParameter("@f", DateTime.Today.AddDays(-60).ToString("yyyyMMdd")), new SqlParameter("@t", DateTime.Today.ToString("yyyyMMdd")));
            Get<DateTimePicker>(f, "T_REGDTEKB").Value = DateTime.Today.AddDays(-60);
            Get<DateTimePicker>(f, "T_REGDTEKB1").Value = DateTime.Today;
            Get<TabControl>(f, "tabControl1").SelectedIndex = 3;
            TabControl views = Get<TabControl>(f, "tabControl3");
            string[] grids = { "dataGridView10", "dataGridView11", "dataGridView14", "dataGridView15" };
            string[] columns = { "addamt1", "i_ramt", "s_cnt", "o_amt" };
            string[] captions = { "배달비", "입금액", "건수", "건수" };
            for (int i = 0; i < 4; i++)
            {
                // Selecting each settlement view and pressing button94 must fill only that view's
                // grid: grids of the later views still have no DataSource when it runs.
                views.SelectedIndex = i;
                Application.DoEvents();
                Call(f, "button94_Click");
                DataGridView grid = Get<DataGridView>(f, grids[i]);
                Assert.True(grid.Columns.Contains(columns[i]), grids[i]);
                Assert.Equal(captions[i], Text(f, "label50"));
                for (int j = i + 1; j < 4; j++)
                    Assert.Null(Get<DataGridView>(f, grids[j]).DataSource);
            }
            Assert.Equal(withdrawals.Rows.Count.ToString(), Text(f, "textBox14"));
            // The total is shown as a positive sum with separators: a single -5000 row gives
            // "5,000".
            Assert.Equal(string.Format("{0:#,##0}", -withdrawals.Rows.Cast<DataRow>().Sum(r => Convert.ToDouble(r["F_AMT"]))), Text(f, "textBox15"));
            f.Close();
        }

        [Fact]
        public void OrderListLayoutSavedOnCloseComesBack()
        {
            // LoadSession fills FrmMain's static session before the MDI parent opens the order
            // list as a child.
            FrmMain.LoadSession();
            MDIParent1 main = new MDIParent1();
            main.Show();
            Application.DoEvents();
            FrmMain f = main.ShowChild<FrmMain>();
            DataGridView list = Get<DataGridView>(f, "dataGridView1");
            list.Columns["F_KISA_NM"].DisplayIndex = 0;
            list.Columns["F_CUST_ADDR2"].Width = 321;
            list.Columns["F_FOOD_PRICE"].Width = 234;
            string[] order = list.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Take(10).Select(c => c.Name).ToArray();
            // The moved column may land in either of the first two places, so only that is checked
            // before the first ten names are kept for comparison.
            Assert.Contains("F_KISA_NM", order.Take(2));
            // Closing the child must store the order and widths, so the second child opened by the
            // same parent shows them again.
            f.Close();
            try
            {
                list = Get<DataGridView>(main.ShowChild<FrmMain>(), "dataGridView1");
                Assert.Equal(order, list.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Take(10).Select(c => c.Name));
                Assert.Equal(321, list.Columns["F_CUST_ADDR2"].Width);
                Assert.Equal(234, list.Columns["F_FOOD_PRICE"].Width);
            }
            finally
            {
                main.Close();
                // Deleting the Pos key under the current user drops the stored layout, so other
                // tests start from the default.
                Registry.CurrentUser.DeleteSubKeyTree("Pos", false);
            }
        }

        [Fact]
        public void DeviceSettingsComeBackInANewFrmMainAndReachPrintsetIni()
        {
            string cwd = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "frmmain-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The form writes printset.ini relative to the working directory, so a fresh temporary
            // folder is made current.
            Environment.CurrentDirectory = dir;
            try
            {
                FrmMain f = Open<FrmMain>();
                Get<ComboBox>(f, "comboBox1").SelectedIndex = 1;
                Get<TextBox>(f, "c_port").Text = "COM7";
                Get<TextBox>(f, "c_bit").Text = "9600";
                string[] printer = { "p_port", "p_rate", "p_billength", "p_parity", "p_stopbit", "p_handshake" };
                string[] values = { "COM3", "19200", "8", "None", "One", "None" };
                for (int i = 0; i < 6; i++)
                    Get<Control>(f, printer[i]).Text = values[i];
                Call(f, "button26_Click");
                f.Close();
                // printset.ini holds the six printer settings one per line, in the order port,
                // rate, bit length, parity, stop bit, handshake.
                Assert.Equal(values, File.ReadAllLines(Path.Combine(dir, "printset.ini")));

                // A second FrmMain must read every setting back: index 1 of comboBox1 shows as
                // "부르미".
                FrmMain g = Open<FrmMain>();
                Assert.Equal("부르미", Text(g, "comboBox1"));
                Assert.Equal("COM7", Text(g, "c_port"));
                Assert.Equal("9600", Text(g, "c_bit"));
                Assert.Equal(values, printer.Select(p => Text(g, p)));
                g.Close();
            }
            finally
            {
                // The working directory is restored before the folder is deleted, since Windows
                // will not remove a process's current directory.
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
                Registry.CurrentUser.DeleteSubKeyTree("ResCust", false);
            }
        }

        [Fact]
        public void CallerIdFrameLandsInTheRecentCallersAndTheEntry()
        {
            FrmMain f = Open<FrmMain>();
            // A caller-ID frame here is STX, "P1", the number padded to 17 characters and CR LF,
            // 22 characters in all.
            string frame = "\u0002P1" + "01077773201".PadRight(17) + "\r\n";
            // The frame is placed in the private cidBuffer as well as passed to SetText, as the
            // received data would be.
            typeof(FrmMain).GetField("cidBuffer", Any).SetValue(f, frame);
            Answering(() => f.SetText(frame));
            DataGridView callers = Get<DataGridView>(f, "dataGridView7");
            Assert.NotEqual(0, callers.Rows.Count);
            Assert.Equal("01077773201", callers.Rows[0].Cells["C_HPNO"].Value.ToString().Replace("-", ""));
            Assert.Contains("01077773201", Text(f, "txtUse1"));
            // One frame must reach the recent-callers grid, the txtUse1 box and the phone field of
            // the entry.
            Assert.Equal("01077773201", Text(f, "T_CUST_HPNO").Replace("-", ""));
            f.Close();
        }

        [Fact]
        public void CallerIdFrameWithAByteMoreIsStillRead()
        {
            FrmMain f = Open<FrmMain>();
            SerialPort port = Get<SerialPort>(f, "sp1");
            // An extra line feed makes the frame 23 characters; it is pushed through the port and
            // sp1_DataReceived must still read the number.
            Feed(port, "\u0002P1" + "01077773301".PadRight(17) + "\r\n\n", () => Call(f, "sp1_DataReceived"));
            Assert.Equal("01077773301", Text(f, "T_CUST_HPNO").Replace("-", ""));
            f.Close();
        }

        [Fact]
        public void OrderListRefreshOutsideTheOpeningHoursShowsNoOrders()
        {
            FrmMain f = Open<FrmMain>();
            Assert.NotEqual(0, Get<DataGridView>(f, "dataGridView1").Rows.Count);
            bool morning = DateTime.Now.Hour < 12;
            // The hours are chosen so the current hour is never inside them: before noon the
            // window is 13 to 14, otherwise 01 to 02.
            FrmMain.v_R_OPEN_TIMEF = morning ? "13" : "01";
            FrmMain.v_R_OPEN_TIMEE = morning ? "14" : "02";
            try
            {
                Call(f, "button7_Click");
                Assert.Equal(0, Get<DataGridView>(f, "dataGridView1").Rows.Count);
            }
            finally
            {
                // LoadSession restores the real opening hours for the following tests.
                FrmMain.LoadSession();
                f.Close();
            }
        }

        [Fact]
        public void AddNumberWithNoCustomerFoundChangesNothing()
        {
            FrmMain f = Open<FrmMain>();
            Get<TextBox>(f, "textBox12").Text = "0000-0000";
            // No customer has number 0000-0000, so the grid stays empty and adding a second number
            // then shows no dialog.
            Call(f, "button25_Click");
            Assert.Equal(0, Get<DataGridView>(f, "dataGridView6").Rows.Count);
            Get<TextBox>(f, "textBox11").Text = "064-777-3302";
            Assert.Null(Answering(() => Call(f, "button29_Click")));
            f.Close();
        }

        [Fact]
        public void ExcelExportWithoutOpenAfterOnlyWritesTheFile()
        {
            DataTable data = new DataTable();
            data.Columns.Add("접수일자");
            data.Rows.Add("2024-01-01");
            string file = Path.Combine(Path.GetTempPath(), "frmmain-" + Guid.NewGuid().ToString("N") + ".xls");
            // With false as the last argument ExcelExport only writes the file, and no dialog
            // appears.
            Assert.Null(Answering(() => FrmMain.ExcelExport(data, file, false)));
            Assert.Contains("2024-01-01", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void PlaceNamedByOneLetterLeavesTheDetailListWorking()
        {
            // This place is stored with the building number of 이도이동 and a one-letter name, and is
            // removed again in the finally block.
            Execute("insert into N_ADDR_DTL (f_oldnewgbn, f_buildingbun1, f_dong_name1, f_addr) values ('O', '5011010100', '이도이동', 'A')");
            try
            {
                FrmMain f = Open<FrmMain>();
                Call(f, "radioButton3_Click");
                DataGridView buildings = Get<DataGridView>(f, "dataGridView2");
                Pick(buildings, buildings.Rows.Cast<DataGridViewRow>().First(r => r.Cells["f_dong_name"].Value.ToString() == "이도이동").Index);
                Call(f, "button15_Click");
                DataGridView places = Get<DataGridView>(f, "dataGridView4");
                // The normal place list still shows only the two named places, so the added row
                // does not reach it.
                Assert.Equal(new[] { "대림아파트", "도남빌라" }, places.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["f_addr"].Value.ToString()).OrderBy(s => s));
                Call(f, "button20_Click");
                // After button20_Click the grid must hold exactly one row, the one-letter place.
                Assert.Equal("A", places.Rows.Cast<DataGridViewRow>().Single().Cells["f_addr"].Value);
                f.Close();
            }
            finally
            {
                Execute("delete from N_ADDR_DTL where f_addr = 'A'");
            }
        }

        [Fact]
        public void OrderListRefreshOverAFractionalFeeShowsTheErrorAndReleasesItsConnection()
        {
            FrmMain f = Open<FrmMain>();
            // Order 9901 has a fee of 3500.5 and is dated today, so the next refresh of the order
            // list reads it.
            Execute("insert into N_ORDER (F_SEQ, F_CUSTOMER_SEQ, F_BRAN_CD, F_STATUS, F_ORDER_DTE, F_ORDER_TOTFEE, F_ETC4, F_INPUTDTE, F_REGDTE) values (9901, @s, @b, '01', convert(varchar,getdate(),112), 3500.5, '1', getdate(), getdate())",
                new SqlParameter("@s", FrmMain.v_SEQ), new SqlParameter("@b", FrmMain.v_BRAN_CD));
            try
            {
                // The refresh must show an error dialog rather than throw, and it runs inside
                // OnePooledConnection.
                OnePooledConnection(() => Assert.NotNull(Answering(() => Call(f, "button7_Click"))));
            }
            finally
            {
                Execute("delete from N_ORDER where F_SEQ = 9901");
                f.Close();
            }
        }
    }
}
