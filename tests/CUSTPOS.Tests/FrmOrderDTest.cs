/*
 * Drives the order-intake popup FrmOrderD through the same board actions that open it in the
 * program: a ring, a click on the caller list, the new-order button, or an unplaced address. Each
 * test finds the popup with Popup, fills its text boxes, and runs the save handler button1_Click
 * through TestKit's Call. It then checks N_CUSTOMER_CUST and N_ORDER directly. The "db" collection
 * keeps these tests from running in parallel with others sharing the database.
 */
namespace CUSTPOS.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static TestKit;

    /// <summary>FrmOrderD, the order-intake popup, opened by FrmOrder's own calls, against the stand-in.</summary>
    [Collection("db")]
    public class FrmOrderDTest
    {
        /// <summary>
        /// Application.DoEvents lets a form shown by the handler just called appear in
        /// Application.OpenForms. Single then requires exactly one undisposed FrmOrderD, so every
        /// test must close its popup or let a save dispose it.
        /// </summary>
        private static FrmOrderD Popup()
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<FrmOrderD>().Single(f => !f.IsDisposed);
        }

        /// <summary>
        /// Returns the first row of the board's list whose named cell, read as text, equals value.
        /// It returns null when there is none, which callers check with Assert.NotNull.
        /// </summary>
        private static DataGridViewRow BoardRow(FrmOrder board, string column, string value)
        {
            return Get<DataGridView>(board, "dataGridView1").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[column].Value) == value);
        }

        [Fact]
        public void NewCallerPopsUpAndSavingRegistersCustomerAndWaitingOrder()
        {
            // The contract date passed is today plus 30 days as yyyyMMdd text, so it lies ahead of
            // today. The refusal test below instead runs on the seeded contract.
            WithContract("3", DateTime.Now.AddDays(30).ToString("yyyyMMdd"), () =>
            {
                // As the program opens it: an MDI child of MDIParent1, which then owns the popup;
                // the board is closed before 저장 and opened again by it.
                MDIParent1 main = new MDIParent1();
                FrmOrder board = main.ShowChild<FrmOrder>();
                // With checkBox9 on, Ring alone brings up the popup. The known-caller test turns
                // it off and has to click the caller list.
                Get<CheckBox>(board, "checkBox9").Checked = true;
                Ring(board, "01099990001");

                FrmOrderD popup = Popup();
                // An unknown number gives p_gbn "신규" and is already copied into the popup's phone
                // box.
                Assert.Equal("신규", popup.p_gbn);
                Assert.Equal("01099990001", Get<TextBox>(popup, "T_CUST_HPNO").Text);
                DataGridView dongs = Get<DataGridView>(popup, "dataGridView2");
                // Makes the 노형동 row current so that the CellClick handler copies that dong into
                // the popup. It is the source of "노형동" in the saved address checked below.
                dongs.CurrentCell = dongs.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["f_dong_name"].Value == "노형동").Cells["f_dong_name"];
                Call(popup, "dataGridView2_CellClick");
                Get<TextBox>(popup, "T_BUNGI").Text = "100";
                Get<TextBox>(popup, "T_FOOD_AMT").Text = "12000";
                // The board is closed before saving; the save opens a fresh one, which Single then
                // finds as the only FrmOrder child.
                board.Close();
                Call(popup, "button1_Click");
                board = main.MdiChildren.OfType<FrmOrder>().Single();

                Assert.Equal(1, Query("select seq from N_CUSTOMER_CUST where F_CUST_HPNO = '01099990001'").Rows.Count);
                DataTable order = Query("select F_SEQ, F_STATUS, F_CUST_ADDR2, F_FOOD_AMT, F_DISTANCE, g_LAT from N_ORDER where F_CUST_HPNO2 = '01099990001'");
                Assert.Equal(1, order.Rows.Count);
                Assert.Equal("00", order.Rows[0]["F_STATUS"].ToString());
                // The saved address is built from the clicked dong and T_BUNGI: "제주시" + "노형동" +
                // "100". The latitude and a distance above zero come with the dong.
                Assert.Equal("제주시 노형동 100", order.Rows[0]["F_CUST_ADDR2"].ToString());
                Assert.Equal(12000, Convert.ToDouble(order.Rows[0]["F_FOOD_AMT"]));
                Assert.Equal("33.4836", order.Rows[0]["g_LAT"].ToString());
                Assert.True(Convert.ToDouble(order.Rows[0]["F_DISTANCE"]) > 0);
                Assert.NotNull(BoardRow(board, "ff_seq", order.Rows[0]["F_SEQ"].ToString()));
                // A successful save disposes the popup, so Popup() in later tests cannot find it.
                Assert.True(popup.IsDisposed);
                board.Close();
                main.Dispose();
            });
        }

        [Fact]
        public void KnownCallerClickedFillsPopupFromThatCustomerAndSavesNoNewOne()
        {
            WithContract("3", DateTime.Now.AddDays(30).ToString("yyyyMMdd"), () =>
            {
                FrmOrder board = Open<FrmOrder>();
                Get<CheckBox>(board, "checkBox9").Checked = false;
                Ring(board, "01077770002");
                DataGridView calls = Get<DataGridView>(board, "dataGridView7");
                // Clicking the phone cell of the caller list opens the popup for that number
                // instead of the ring doing it.
                calls.CurrentCell = calls.Rows[0].Cells["C_HPNO"];
                Call(board, "dataGridView7_CellClick");

                FrmOrderD popup = Popup();
                Assert.Equal("고객", popup.p_gbn);
                Assert.Equal("노형동", Get<TextBox>(popup, "T_CUST_ADDRDONGNM").Text);
                Assert.Equal("925", Get<TextBox>(popup, "T_BUNGI").Text);
                // Customers are counted before the save so that an equal count afterward shows no
                // second customer row was made for a known caller.
                int customers = Query("select seq from N_CUSTOMER_CUST").Rows.Count;
                Call(popup, "button1_Click");

                Assert.Equal(customers, Query("select seq from N_CUSTOMER_CUST").Rows.Count);
                // The newest order by max(F_SEQ) is the one just saved, carrying the caller's
                // number and the customer's stored bungi 925.
                DataTable order = Query("select F_CUST_HPNO2, F_BUNGI from N_ORDER where F_SEQ = (select max(F_SEQ) from N_ORDER)");
                Assert.Equal("01077770002", order.Rows[0]["F_CUST_HPNO2"].ToString());
                Assert.Equal("925", order.Rows[0]["F_BUNGI"].ToString());
                board.Close();
            });
        }

        [Fact]
        public void PopupRefusesOnTheSeedsEndedContractAndSavesNothing()
        {
            FrmOrder board = Open<FrmOrder>();
            int orders = Query("select F_SEQ from N_ORDER").Rows.Count;
            int customers = Query("select seq from N_CUSTOMER_CUST").Rows.Count;
            // button5_Click opens an empty popup with no call behind it, so the number and dong
            // are typed in by hand.
            Call(board, "button5_Click");
            FrmOrderD popup = Popup();
            Get<TextBox>(popup, "T_CUST_HPNO").Text = "01099990003";
            Get<TextBox>(popup, "T_CUST_ADDRDONGNM").Text = "노형동";

            // Runs the save under the seeded contract and captures the expired-period message it
            // raises.
            Assert.Equal("기간이 만료되었습니다. 계약갱신 후 사용하세요", Answering(() => Call(popup, "button1_Click")));
            // A refused save leaves the popup open and writes neither an order nor a customer.
            Assert.False(popup.IsDisposed);
            Assert.Equal(orders, Query("select F_SEQ from N_ORDER").Rows.Count);
            Assert.Equal(customers, Query("select seq from N_CUSTOMER_CUST").Rows.Count);
            popup.Close();
            board.Close();
        }

        [Fact]
        public void UnplacedAddressOpensPopupOnTheOrderGivenAndSavingCorrectsIt()
        {
            // As the program shows it: an MDI child of MDIParent1, closed before 저장; a
            // correction opens no board.
            MDIParent1 main = new MDIParent1();
            FrmOrder board = main.ShowChild<FrmOrder>();
            int orders = Query("select F_SEQ from N_ORDER").Rows.Count;
            DataGridView list = Get<DataGridView>(board, "dataGridView1");
            list.CurrentCell = BoardRow(board, "ff_seq", "1").Cells["F_CUST_ADDR2"];
            // timer2_Tick has moved F_SEQ on to another row; the page names order 1.
            FrmOrder.F_SEQ = "2";
            // Zero coordinates and empty place fields mark the address as unplaced, which opens
            // the popup. Answering absorbs any message box on the way.
            Answering(() => board.Setlatxp("0", "0", "", "", "", "", "1"));

            FrmOrderD popup = Popup();
            Assert.Equal("1", popup.p_seq);
            Assert.Equal("연동", Get<TextBox>(popup, "T_CUST_ADDRDONGNM").Text);
            Get<TextBox>(popup, "T_CUST_ADDRDONGNM").Text = "노형동";
            Get<TextBox>(popup, "T_BUNGI").Text = "300-1";
            board.Close();
            Call(popup, "button1_Click");

            // The order count stays the same: the correction updates order 1 and inserts nothing.
            // The address is rebuilt from the new dong and bungi and keeps its trailing building
            // name.
            Assert.Equal(orders, Query("select F_SEQ from N_ORDER").Rows.Count);
            DataTable order = Query("select F_CUST_ADDRDONGNM2, F_CUST_ADDR2, F_BUNGI from N_ORDER where F_SEQ = 1");
            Assert.Equal("노형동", order.Rows[0]["F_CUST_ADDRDONGNM2"].ToString());
            Assert.Equal("제주시 노형동 300-1 한라아파트", order.Rows[0]["F_CUST_ADDR2"].ToString());
            // A correction reopens no board, unlike a new order's save.
            Assert.Empty(main.MdiChildren.OfType<FrmOrder>());
            main.Dispose();
        }
    }
}
