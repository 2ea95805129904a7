/*
 * Exercises the order board FrmOrder by calling its private handlers and controls through
 * TestKit's reflection helpers, then checks the grid, message boxes, files, the registry and
 * database rows. Board builds each board from a freshly loaded session with timer2 off, so rows
 * and the static F_SEQ stay put during a test. The areas covered are listing and filtering,
 * caller-ID frames from text and serial ports, rider messages and transfers, Excel export,
 * print.ini, saved settings and column layout, batches and refresh failures. Tests that change
 * seeded rows, registry values or FrmMain statics put them back afterward, often in finally
 * blocks.
 */
namespace CUSTPOS.Tests
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;
    using static TestKit;

    /// <summary>The order board (FrmOrder) through its own handlers, against the stand-in's data.</summary>
    [Collection("db")]
    public class FrmOrderTest
    {
        /// <summary>The board as the program opens it (its constructor lists today's orders), without the auto-dispatch timer.</summary>
        private static FrmOrder Board()
        {
            // Reloads the session before construction, since the constructor lists today's orders
            // for it.
            FrmMain.LoadSession();
            FrmOrder board = new FrmOrder();
            // Turns timer2 off before Show, so its tick cannot move the current row or F_SEQ while
            // a test works.
            Get<Timer>(board, "timer2").Enabled = false;
            board.Show();
            // Lets the shown form finish handling its queued messages before the grid is read.
            Application.DoEvents();
            return board;
        }

        private static DataGridViewRow[] Rows(FrmOrder board)
        {
            return Get<DataGridView>(board, "dataGridView1").Rows.Cast<DataGridViewRow>().ToArray();
        }

        /// <summary>Makes the order with F_SEQ seq the board's current row.</summary>
        private static void Select(FrmOrder board, string seq)
        {
            // Single fails when order seq is missing from the list or listed twice. Setting any
            // cell of the row as CurrentCell makes that row current.
            Get<DataGridView>(board, "dataGridView1").CurrentCell = Rows(board).Single(r => (string)r.Cells["ff_seq"].Value == seq).Cells["F_CUST_ADDR2"];
        }

        [Fact]
        public void BoardListsTodaysOrdersWithStatusNamesAndCounts()
        {
            FrmOrder board = Board();
            DataGridViewRow[] rows = Rows(board);
            foreach (string seq in new[] { "1", "2", "3", "4", "5", "6" })
                Assert.Contains(seq, rows.Select(r => (string)r.Cells["ff_seq"].Value));
            var names = new System.Collections.Generic.Dictionary<string, string> { { "00", "대기" }, { "01", "접수" }, { "03", "배차" }, { "04", "픽업" }, { "16", "완료" }, { "18", "취소" } };
            // Indexing the map throws for any status code other than these six, so an unexpected
            // code fails the test.
            Assert.All(rows, r => Assert.Equal(names[(string)r.Cells["F_STATUS"].Value], r.Cells["F_STATUSNM"].Value));
            Assert.Equal("이기사", rows.Single(r => (string)r.Cells["ff_seq"].Value == "4").Cells["F_KISA_NM"].Value);
            string counts = Get<Button>(board, "button3").Text;
            // The total leaves out cancelled "18" rows. For example, six rows with one
            // cancellation must start "전체:5건", and the same text must contain "취소:1건".
            Assert.StartsWith("전체:" + rows.Count(r => (string)r.Cells["F_STATUS"].Value != "18") + "건", counts);
            Assert.Contains("취소:" + rows.Count(r => (string)r.Cells["F_STATUS"].Value == "18") + "건", counts);
            board.Close();
        }

        [Fact]
        public void StatusCheckboxNarrowsTheList()
        {
            FrmOrder board = Board();
            int all = Rows(board).Length;
            Get<CheckBox>(board, "checkBox2").Checked = true;
            Call(board, "button4_Click");

            DataGridViewRow[] rows = Rows(board);
            Assert.NotEmpty(rows);
            Assert.True(rows.Length < all);
            Assert.All(rows, r => Assert.Equal("03", r.Cells["F_STATUS"].Value));
            board.Close();
        }

        [Fact]
        public void CallerIdFrameLandsInTheCallerListAndRefusedCallsAreDropped()
        {
            FrmOrder board = Board();
            foreach (string frame in new[] { "CID01088880001        \r\n", "CIs01088880002        \r\n" })
            {
                // SetText parses the private cidBuffer, so the whole frame is placed there first.
                // The "CID" frame is kept, while the "CIs" frame is dropped from the caller list.
                typeof(FrmOrder).GetField("cidBuffer", Any).SetValue(board, frame);
                board.SetText(frame);
            }

            string[] numbers = Get<DataGridView>(board, "dataGridView7").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["C_HPNO"].Value).ToArray();
            Assert.Contains("01088880001", numbers);
            Assert.DoesNotContain("01088880002", numbers);
            // txtUse1 holds the accepted number followed by a newline.
            Assert.Equal("01088880001\n", Get<TextBox>(board, "txtUse1").Text);
            board.Close();
        }

        /// <summary>Each caller-ID port reads a frame that arrives with a byte more, and the call lands in the caller list.</summary>
        [Fact]
        public void CallerIdFrameWithAByteMoreIsReadOnEitherPort()
        {
            FrmOrder board = Board();
            foreach (string[] port in new[] { new[] { "sp1", "01088880005" }, new[] { "sp4", "01088880006" } })
            {
                // Clears the buffer for each port so the frames do not run together. Each frame is
                // "CID", the number padded to 17 characters, then "\r\n\n", which is 23 bytes.
                typeof(FrmOrder).GetField("cidBuffer", Any).SetValue(board, "");
                Feed(Get<SerialPort>(board, port[0]), "CID" + port[1].PadRight(17) + "\r\n\n", () => Call(board, port[0] + "_DataReceived"));
                Assert.Contains(port[1], Get<DataGridView>(board, "dataGridView7").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["C_HPNO"].Value));
            }
            board.Close();
        }

        [Fact]
        public void RiderMessageIsSavedForTheOrdersRider()
        {
            FrmOrder board = Board();
            Select(board, "3");
            // button8_Click shows panel42. button114_Click then saves the message against order
            // 3's rider seq 1 with gbn "S" and store seq 1.
            Call(board, "button8_Click");
            Assert.True(Get<Panel>(board, "panel42").Visible);
            Get<TextBox>(board, "textBox17").Text = "뒷문으로 와주세요";
            Answering(() => Call(board, "button114_Click"));

            DataTable sent = Query("select f_kisa_seq, f_gbn, f_custseq from N_KISASTORE_KONGI where f_content = @c", new SqlParameter("@c", "뒷문으로 와주세요"));
            Assert.Equal(1, sent.Rows.Count);
            Assert.Equal("1", sent.Rows[0]["f_kisa_seq"].ToString());
            Assert.Equal("S", sent.Rows[0]["f_gbn"].ToString());
            Assert.Equal("1", sent.Rows[0]["f_custseq"].ToString());
            board.Close();
        }

        [Fact]
        public void RiderTransferMovesTheAmountAndIsRefusedOverTheBalance()
        {
            FrmOrder board = Board();
            Select(board, "4");
            Call(board, "button11_Click");
            Assert.True(Get<Panel>(board, "panel17").Visible);
            Get<TextBox>(board, "T_KISA_AMT").Text = "5,000";
            // The first attempt is refused and leaves no N_ALLOWANCE row. The finally block below
            // returns F_CUST_AMT1 to 0, and the 5,000 asked for is more than that balance.
            Answering(() => Call(board, "button15_Click"));
            Assert.Equal(0, Query("select F_SEQ from N_ALLOWANCE where F_BIGO like '%기사송금'").Rows.Count);

            try
            {
                Execute("update n_customer set F_CUST_AMT1 = @amt where F_SEQ = 1", new SqlParameter("@amt", 20000));
                Answering(() => Call(board, "button15_Click"));

                // With a balance of 20000, the transfer writes two rows: +5000 for rider 2 and
                // -5000 for store 1. Their F_BIGO ends in 기사송금. Balances become 20000 − 5000 =
                // 15000 for the store and 5000 for the rider.
                DataTable moves = Query("select F_GBN, F_SEQ, F_AMT, F_BIGO from N_ALLOWANCE where F_BIGO like '%기사송금' order by F_GBN");
                Assert.Equal(2, moves.Rows.Count);
                Assert.Equal("2", moves.Rows[0]["F_SEQ"].ToString());
                Assert.Equal(5000, Convert.ToInt32(moves.Rows[0]["F_AMT"]));
                Assert.Equal("1", moves.Rows[1]["F_SEQ"].ToString());
                Assert.Equal(-5000, Convert.ToInt32(moves.Rows[1]["F_AMT"]));
                Assert.Equal("이기사 기사송금", moves.Rows[1]["F_BIGO"]);
                Assert.Equal(15000, Convert.ToInt32(Query("select F_CUST_AMT1 from n_customer where F_SEQ = 1").Rows[0][0]));
                Assert.Equal(5000, Convert.ToInt32(Query("select F_KISA_AMT from N_KISA where F_SEQ = 2").Rows[0][0]));
            }
            finally
            {
                Execute("update n_customer set F_CUST_AMT1 = 0 where F_SEQ = 1");
            }
            board.Close();
        }

        [Fact]
        public void CompanyMessageIsSavedAndListed()
        {
            FrmOrder board = Board();
            Call(board, "button9_Click");
            DataGridView sent = Get<DataGridView>(board, "dataGridView16");
            // button9_Click lists the existing company messages. The new one is saved under store
            // 1 and branch B01.
            Assert.Contains("배차 부탁드립니다", sent.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["F_BIGO11"].Value.ToString()));
            Get<TextBox>(board, "t_custbigo").Text = "영수증 용지 부탁드립니다";
            Answering(() => Call(board, "button110_Click"));

            DataTable saved = Query("select f_custseq, f_bran_cd from N_CUSTKONGI where f_bigo = @b", new SqlParameter("@b", "영수증 용지 부탁드립니다"));
            Assert.Equal(1, saved.Rows.Count);
            Assert.Equal("1", saved.Rows[0]["f_custseq"].ToString());
            Assert.Equal("B01", saved.Rows[0]["f_bran_cd"].ToString());
            board.Close();
        }

        [Fact]
        public void ExcelExportWritesAWorkbookListingTheOrders()
        {
            FrmOrder board = Board();
            // A Guid in "N" format makes a unique temp file name. Answering gives that path to
            // saveFileDialog1, and the finally block deletes the file even when an assertion
            // fails.
            string file = Path.Combine(Path.GetTempPath(), "custpos-orders-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                Answering(() => Call(board, "button12_Click_1"), Get<SaveFileDialog>(board, "saveFileDialog1"), file);

                string xml = File.ReadAllText(file);
                // The SpreadsheetML namespace shows the file is an XML workbook rather than
                // binary. The address and rider name show that the listed orders are in it.
                Assert.Contains("urn:schemas-microsoft-com:office:spreadsheet", xml);
                Assert.Contains("제주시 노형동 925", xml);
                Assert.Contains("박기사", xml);
            }
            finally
            {
                File.Delete(file);
            }
            board.Close();
        }

        [Fact]
        public void PrintWritesPrintIniForTheSelectedOrder()
        {
            FrmOrder board = Board();
            Select(board, "4");
            Call(board, "button13_Click_1");

            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print.ini"), Encoding.Default);
            DataRow order = Query("select F_FOOD_NM, F_FOOD_AMT, F_CUST_HPNO2, F_CUST_ADDR2, F_FOOD_PRICE from N_ORDER where F_SEQ = 4").Rows[0];
            Assert.Equal(9, lines.Length);
            Assert.Equal(order["F_FOOD_NM"].ToString(), lines[1]);
            // F_FOOD_AMT goes through Convert.ToInt32 first, so the printed amount is compared as
            // a whole number.
            Assert.Equal(Convert.ToInt32(order["F_FOOD_AMT"]).ToString(), lines[2]);
            Assert.Equal("선결제", lines[3]);
            Assert.Equal(order["F_CUST_HPNO2"].ToString(), lines[4]);
            Assert.Equal(order["F_CUST_ADDR2"].ToString(), lines[5]);
            Assert.Equal("한라식당", lines[7]);
            Assert.Equal(order["F_FOOD_PRICE"].ToString(), lines[8]);
            board.Close();
        }

        [Fact]
        public void AddressAndPickupTimeAreSavedForTheSelectedOrder()
        {
            FrmOrder board = Board();
            Select(board, "2");
            Call(board, "button23_Click");
            Get<TextBox>(board, "textBox2").Text = "2층";
            // button24_Click appends a space and textBox2 to the stored address. The seeded '제주시
            // 노형동 925 ' therefore becomes "제주시 노형동 925  2층", with two spaces.
            Call(board, "button24_Click");
            Select(board, "2");
            // Order 2 is selected again before the pickup time is saved. The "10분" item is stored
            // as F_REQ_TIME "03".
            Get<ComboBox>(board, "R_TIME").SelectedItem = "10분";
            Call(board, "button25_Click");

            DataRow order = Query("select F_CUST_ADDR2, F_REQ_TIME from N_ORDER where F_SEQ = 2").Rows[0];
            Assert.Equal("제주시 노형동 925  2층", order["F_CUST_ADDR2"]);
            Assert.Equal("03", order["F_REQ_TIME"]);
            // Puts order 2's seeded address and pickup time back for later tests.
            Execute("update N_ORDER set F_CUST_ADDR2 = '제주시 노형동 925 ', F_REQ_TIME = '01' where F_SEQ = 2");
            board.Close();
        }

        [Fact]
        public void FoodReadyIsSentToTheOrdersRider()
        {
            FrmOrder board = Board();
            Select(board, "3");
            // Sending food-ready writes the fixed text to order 3's rider, seq 1, and confirms
            // with a message.
            Assert.Equal("전송되었습니다", Answering(() => Call(board, "button29_Click")));
            DataTable sent = Query("select f_kisa_seq, f_gbn from N_KISASTORE_KONGI where f_content = '음식이 완료되었습니다'");
            Assert.Equal(1, sent.Rows.Count);
            Assert.Equal("1", sent.Rows[0]["f_kisa_seq"].ToString());
            board.Close();
        }

        [Fact]
        public void PcRegistrationLeavesOneLoginRowForThisPc()
        {
            FrmOrder board = Board();
            Call(board, "button22_Click");
            // Registering twice must still leave exactly one login row: this PC's MAC from
            // GetMACAddress, marked "Y".
            Call(board, "button22_Click");
            DataTable logins = Query("select F_MAC, F_YN from N_LOGINS where F_SEQ = 1 and F_BRAN_CD = 'B01'");
            Assert.Equal(1, logins.Rows.Count);
            Assert.Equal(typeof(FrmOrder).GetMethod("GetMACAddress", Any).Invoke(board, null), logins.Rows[0]["F_MAC"]);
            Assert.Equal("Y", logins.Rows[0]["F_YN"]);
            board.Close();
        }

        [Fact]
        public void CalendarItemSetsBothDatePickers()
        {
            FrmOrder board = Board();
            Get<PictureBox>(board, "imgCalendar").ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "지난달").PerformClick();
            // Subtracting Day − 1 days goes to day 1 of this month, and AddMonths(-1) to day 1 of
            // last month. For example, on day 15 AddDays(-14) gives day 1. The end picker gets
            // that date plus one month minus one day, the last day of last month.
            DateTime first = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
            Assert.Equal(first, Get<DateTimePicker>(board, "T_REGDTE").Value.Date);
            Assert.Equal(first.AddMonths(1).AddDays(-1), Get<DateTimePicker>(board, "T_REGDTE1").Value.Date);
            board.Close();
        }

        [Fact]
        public void ExtensionTellsAStoreWithCallsLeftThatItHasCalls()
        {
            // Sets a different contract kind with 100 calls left. button43_Click must then report
            // calls available and leave isStop false; the finally block restores the seed and the
            // session.
            Execute("update n_customer set R_CONTRACT_CTD = '2', R_CONTRACT_USECNT = 100 where F_SEQ = 1");
            try
            {
                FrmOrder board = Board();
                Assert.Equal("사용가능 계약콜이 있습니다", Answering(() => Call(board, "button43_Click")));
                Assert.False(Get<bool>(board, "isStop"));
                board.Close();
            }
            finally
            {
                Execute("update n_customer set R_CONTRACT_CTD = '3', R_CONTRACT_USECNT = 300 where F_SEQ = 1");
                FrmMain.LoadSession();
            }
        }

        [Fact]
        public void SavedSettingsAndCallerListStateComeBackOnANewBoard()
        {
            FrmOrder board = Board();
            Call(board, "button18_Click");
            Get<ComboBox>(board, "comboBox1").SelectedItem = "부르미";
            Get<TextBox>(board, "c_port").Text = "COM5";
            Get<TextBox>(board, "p_rate").Text = "38400";
            Call(board, "button26_Click");
            // button26_Click saves the port settings and button10_Click hides the caller list. A
            // new board must read all of them back.
            Call(board, "button10_Click");
            board.Close();
            try
            {
                board = Board();
                Assert.Equal("부르미", Get<ComboBox>(board, "comboBox1").Text);
                Assert.Equal("COM5", Get<TextBox>(board, "c_port").Text);
                Assert.Equal("38400", Get<TextBox>(board, "p_rate").Text);
                Assert.False(Get<DataGridView>(board, "dataGridView7").Visible);
                Assert.Equal("CID보기", Get<Button>(board, "button10").Text);
                board.Close();
            }
            finally
            {
                // Writes CID "Y" under HKCU\ResCust again so later boards show the caller list.
                Registry.CurrentUser.CreateSubKey("ResCust").SetValue("CID", "Y");
            }
        }

        [Fact]
        public void ColumnLayoutSavedOnCloseComesBackOnANewBoard()
        {
            FrmOrder board = Board();
            DataGridView grid = Get<DataGridView>(board, "dataGridView1");
            grid.Columns["F_KISA_NM"].DisplayIndex = 0;
            grid.Columns["F_STATUSNM"].DisplayIndex = 30;
            grid.Columns["F_CUST_ADDR2"].Width = 321;
            // Compares the first 49 columns by display order. Closing the board saves the order
            // and the widths, and a new board must restore both.
            Func<DataGridView, string[]> shown = g => g.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Take(49).Select(c => c.Name).ToArray();
            string[] order = shown(grid);
            board.Close();

            board = Board();
            grid = Get<DataGridView>(board, "dataGridView1");
            Assert.Equal(order, shown(grid));
            Assert.Equal(321, grid.Columns["F_CUST_ADDR2"].Width);
            board.Close();
        }

        [Fact]
        public void BatchWithAlertsOnRefillsTheListedBoard()
        {
            FrmOrder board = Board();
            Get<CheckBox>(board, "checkBox5").Checked = true;
            string[] a = Enumerable.Repeat("", 119).ToArray();
            // A batch record has 119 "^"-separated fields ending in "|": field 1 is the status, 6
            // and 9 are amounts, 48 is F_SEQ. With checkBox5 on, the list is refilled with just
            // that order, shown as 배차.
            a[1] = "03"; a[6] = "3500"; a[9] = "12000"; a[48] = "2";
            board.Setlat2(string.Join("^", a) + "|");
            DataGridViewRow row = Rows(board).Single();
            Assert.Equal("2", row.Cells["ff_seq"].Value);
            Assert.Equal("배차", row.Cells["F_STATUSNM"].Value);
            board.Close();
        }

        /// <summary>A delivery default (35분) below a 40분 minimum: the refused preset is put back once, not refused again and again.</summary>
        [Fact]
        public void PickupTimeBelowTheMinimumIsRefusedOnce()
        {
            FrmOrder board = Board();
            // Sets the FrmMain statics directly. FrmMain.LoadSession at the end restores them.
            FrmMain.v_R_TIME_STD = "09";
            FrmMain.v_R_DELV_YN = "1";
            FrmMain.V_R_TIME_STDCHK = "0";
            bool looped = false;
            Timer guard = new Timer { Interval = 3000 };
            // If the refusal repeats, the guard timer sets the check flag to "1" after 3 seconds
            // to stop it and records the loop in looped.
            guard.Tick += (s, e) => { looped = true; FrmMain.V_R_TIME_STDCHK = "1"; guard.Stop(); };
            guard.Start();
            Assert.Equal("선택할수 없습니다", Answering(() => Call(board, "button23_Click")));
            guard.Stop();
            Assert.False(looped);
            // After one refusal the combo box is back on its preset "35분".
            Assert.Equal("35분", Get<ComboBox>(board, "R_TIME").Text);
            board.Close();
            FrmMain.LoadSession();
        }

        [Fact]
        public void CallerIdFrameEndingInAReturnLandsInTheCallerList()
        {
            FrmOrder board = Board();
            // A frame of "N", the number, and a lone "\r" is accepted by SetText1.
            board.SetText1("N01088880003\r");
            Assert.Contains("01088880003", Get<DataGridView>(board, "dataGridView7").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["C_HPNO"].Value));
            board.Close();
        }

        [Fact]
        public void SpaceTypedIntoTheRiderMessageOpensNoNewOrder()
        {
            FrmOrder board = Board();
            Select(board, "3");
            Call(board, "button8_Click");
            TextBox message = Get<TextBox>(board, "textBox17");
            try
            {
                // Sends a keydown (0x100) for the space key (0x20) through the text box's
                // ProcessCmdKey, as a typed space would arrive. No FrmOrderD may open.
                typeof(TextBox).GetMethod("ProcessCmdKey", Any).Invoke(message, new object[] { Message.Create(message.Handle, 0x100, (IntPtr)0x20, IntPtr.Zero), Keys.Space });
                Assert.Empty(Application.OpenForms.OfType<FrmOrderD>());
            }
            finally
            {
                // Closes any popup that did open, so later Popup() lookups find only their own.
                foreach (FrmOrderD popup in Application.OpenForms.OfType<FrmOrderD>().ToList())
                    popup.Close();
            }
            board.Close();
        }

        [Fact]
        public void TransferOfANonNumericAmountAsksForTheAmount()
        {
            FrmOrder board = Board();
            Select(board, "4");
            // Each pair is the handler that opens a transfer panel and the handler that sends.
            // "오천" is not numeric, so both must ask for the amount.
            foreach (string[] open in new[] { new[] { "button8_Click", "button117_Click" }, new[] { "button11_Click", "button15_Click" } })
            {
                Call(board, open[0]);
                Get<TextBox>(board, "T_KISA_AMT").Text = "오천";
                Assert.Equal("송금액을 입력하세요", Answering(() => Call(board, open[1])));
            }
            board.Close();
        }

        [Fact]
        public void DispatchOfAnOrderWithNoCoordinatesAndNoAddressGoesOn()
        {
            FrmOrder board = Board();
            Select(board, "1");
            DataGridViewRow row = Get<DataGridView>(board, "dataGridView1").CurrentRow;
            // Empties the coordinates and address only in the grid cells; the database row is
            // untouched. Dispatch must then go on without any message box.
            row.Cells["g_LAT"].Value = "";
            row.Cells["F_CUST_ADDR2"].Value = "";
            Assert.Null(Answering(() => Call(board, "button19_Click")));
            board.Close();
        }

        /// <summary>
        /// An order whose surcharge is a fraction of a won stops the board's refresh (button4_Click, and
        /// inq_order19 on the list copy): the user is told, and no refresh leaves its connection open.
        /// </summary>
        [Fact]
        public void RefreshFailingOnAFractionalSurchargeTellsTheUserAndLeavesNoConnectionOpen()
        {
            FrmMain.LoadSession();
            MDIParent1 main = new MDIParent1();
            main.Show();
            Application.DoEvents();
            // Opens the board the way the program does, as an MDI child, after closing the FrmMain
            // child.
            main.MdiChildren.OfType<FrmMain>().Single().Close();
            FrmOrder board = main.MdiChildren.OfType<FrmOrder>().Single();
            Get<Timer>(board, "timer2").Enabled = false;
            // One batch gives order 1 a fractional surcharge in both N_ORDER and N_ORDER19, so
            // both refresh paths hit it.
            Execute("update N_ORDER set F_ORDER_HALFEE = 350.5 where F_SEQ = '1' update N_ORDER19 set F_ORDER_HALFEE = 350.5 where F_SEQ = '1'");
            try
            {
                foreach (string refresh in new[] { "button4_Click", "inq_order19" })
                    OnePooledConnection(() => Assert.NotNull(Answering(() => Call(board, refresh))));
            }
            finally
            {
                // Puts both surcharges back to 0 even when an assertion fails.
                Execute("update N_ORDER set F_ORDER_HALFEE = 0 where F_SEQ = '1' update N_ORDER19 set F_ORDER_HALFEE = 0 where F_SEQ = '1'");
            }
            main.Close();
        }
    }
}
