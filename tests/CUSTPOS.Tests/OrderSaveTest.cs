/*
 * Drives FrmMain's order button from start to finish. OrderButton fills in a new customer's
 * address, payment and one item, then clicks button6 while a form timer passes each modal form the
 * click opens to a callback. The tests then read N_ORDER, N_CUSTOMER_CUST and the forms' grids.
 * Each test runs inside WithContract with a contract setting and end date, and the callback
 * decides whether FrmSave saves, FrmSave cancels, or a refusal message is read and closed.
 */
namespace CUSTPOS.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static TestKit;

    /// <summary>Creating orders: FrmMain's order button with FrmSave, against the stand-in.</summary>
    [Collection("db")]
    public class OrderSaveTest
    {
        /// <summary>
        /// Returns the rows of the form's dataGridView1 whose cell in column, read as a string,
        /// equals value. The array is empty when nothing matches, so callers assert on its length.
        /// </summary>
        private static DataGridViewRow[] Rows(object form, string column, string value)
        {
            return Get<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[column].Value) == value).ToArray();
        }

        /// <summary>
        /// FrmMain's entry for a new customer (then entry's own changes), then its order button;
        /// answer gets each modal form it opens (FrmSave or a message box) on the modal loop.
        /// </summary>
        private static FrmMain OrderButton(string hpno, Action<Form> answer, Action<FrmMain> entry = null)
        {
            // Show raises the form's load, and DoEvents handles the messages left queued, before
            // any field is set.
            FrmMain f = new FrmMain();
            f.Show();
            Application.DoEvents();
            Get<TextBox>(f, "T_CUST_HPNO").Text = hpno;
            Get<TextBox>(f, "T_ADDR").Text = "제주시";
            Get<TextBox>(f, "T_CUST_ADDRDONG").Text = "5011010300";
            Get<TextBox>(f, "T_CUST_ADDRDONGNM").Text = "연동";
            Get<TextBox>(f, "T_BUNGI").Text = "12";
            Get<TextBox>(f, "T_CUST_BLD").Text = "그린빌라";
            Get<TextBox>(f, "T_FOOD_AMT").Text = "25,000";
            Get<TextBox>(f, "T_ORDER_BIGO").Text = "문 앞";
            Get<RadioButton>(f, "R_PAY2").Checked = true;
            DataGridView items = Get<DataGridView>(f, "dataGridView13");
            // One item row; the saved F_FOOD_NM is checked against this name followed by ^.
            int row = items.Rows.Add();
            items.Rows[row].Cells["v_goodsnm"].Value = "짜장면";
            items.Rows[row].Cells["v_amt"].Value = "25000";
            // entry runs after the defaults above, so its changes override them.
            entry?.Invoke(f);

            // A Windows Forms timer ticks on the UI thread, so it still fires while button6_Click
            // blocks in a modal dialog's message loop. Every 200 ms it hands each open FrmSave or
            // message box to answer.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because answer may close a form and change
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b is FrmSave || b.GetType().Name == "MessageBoxForm").ToList())
                {
                    answer(box);
                }
            };
            timer.Start();
            try
            {
                Call(f, "button6_Click");
            }
            finally
            {
                // Stopped in finally so that a failing click leaves no timer answering the forms
                // of later tests.
                timer.Stop();
            }
            return f;
        }

        [Fact]
        public void OrderButtonSavesThroughFrmSaveOntoBothLists()
        {
            WithContract("3", DateTime.Now.AddDays(30).ToString("yyyyMMdd"), () =>
            {
                // button1 of FrmSave saves. The phone is typed with dashes but looked up without
                // them, and the count of exactly one order checks that match.
                FrmMain f = OrderButton("010-9999-1002", box => Call(box, "button1_Click"));

                DataTable cust = Query("select seq from N_CUSTOMER_CUST where F_CUST_HPNO = '01099991002'");
                DataTable order = Query("select F_SEQ, F_STATUS, F_CUSTOMER_SEQ2, F_ETC4, F_FOOD_NM from N_ORDER where F_CUST_HPNO2 = '01099991002'");
                Assert.Equal(1, order.Rows.Count);
                Assert.Equal("00", order.Rows[0]["F_STATUS"].ToString());
                Assert.Equal(cust.Rows[0]["seq"].ToString(), order.Rows[0]["F_CUSTOMER_SEQ2"].ToString());
                Assert.Equal("3", order.Rows[0]["F_ETC4"].ToString());
                Assert.Equal("짜장면^", order.Rows[0]["F_FOOD_NM"].ToString());
                // The new F_SEQ must appear once in FrmMain's list. Its address must be the
                // address, dong name, lot and building boxes joined by spaces, and its amount must
                // be as typed.
                DataGridViewRow[] mine = Rows(f, "F_SEQ", order.Rows[0]["F_SEQ"].ToString());
                Assert.Single(mine);
                Assert.Equal("제주시 연동 12 그린빌라", mine[0].Cells["F_CUST_ADDR2"].Value);
                Assert.Equal("25,000", mine[0].Cells["F_FOOD_AMT"].Value);
                f.Close();

                // A fresh FrmOrder must list the same order under its ff_seq column.
                FrmOrder board = new FrmOrder();
                board.Show();
                Assert.Single(Rows(board, "ff_seq", order.Rows[0]["F_SEQ"].ToString()));
                board.Close();
            });
        }

        [Fact]
        public void CancelInFrmSaveSavesNothing()
        {
            WithContract("3", DateTime.Now.AddDays(30).ToString("yyyyMMdd"), () =>
            {
                int before = Query("select F_SEQ from N_ORDER").Rows.Count;
                // button2 of FrmSave cancels: N_ORDER gains no row, and the typed phone stays in
                // its box with its dashes.
                FrmMain f = OrderButton("010-9999-1003", box => Call(box, "button2_Click"));
                Assert.Equal(before, Query("select F_SEQ from N_ORDER").Rows.Count);
                Assert.Equal("010-9999-1003", Get<TextBox>(f, "T_CUST_HPNO").Text);
                f.Close();
            });
        }

        [Theory]
        [InlineData("3", "기간이 만료되었습니다. 계약갱신 후 사용하세요")]
        [InlineData("2", "사용가능 계약콜이 없습니다 계약갱신 후 사용하세요")]
        public void OrderButtonRefusesOnTheSeedsEndedContractOrUsedUpCalls(string ctd, string refusal)
        {
            WithContract(ctd, null, () =>
            {
                string message = null;
                int before = Query("select F_SEQ from N_ORDER").Rows.Count;
                FrmMain f = OrderButton("010-9999-1004", box =>
                {
                    // Keeps only the first message, because the timer may still find boxes on
                    // later ticks.
                    message = message ?? Get<string>(box, "msgbox_text");
                    box.Close();
                });
                Assert.Equal(refusal, message);
                Assert.Equal(before, Query("select F_SEQ from N_ORDER").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void RefusedOrderClickedAgainKeepsOneNewCustomer()
        {
            WithContract("3", null, () =>
            {
                FrmMain f = OrderButton("010-9999-1005", box => box.Close());
                // The second click is refused again. The customer row from the first click must
                // stay single, and its seq must be in T_CUSTOMER_SEQ.
                Answering(() => Call(f, "button6_Click"));
                DataTable cust = Query("select seq from N_CUSTOMER_CUST where F_CUST_HPNO = '01099991005'");
                Assert.Equal(1, cust.Rows.Count);
                Assert.Equal(cust.Rows[0]["seq"].ToString(), Get<TextBox>(f, "T_CUSTOMER_SEQ").Text);
                f.Close();
            });
        }

        [Fact]
        public void OrderFromTheCustomerTabSavesTheAddressOfItsOwnBox()
        {
            WithContract("3", DateTime.Now.AddDays(30).ToString("yyyyMMdd"), () =>
            {
                FrmMain f = OrderButton("010-9999-1006", box => Call(box, "button1_Click"), m =>
                {
                    // With the fourth tab of tabControl2 selected, the saved F_CUST_ADDR2 must be
                    // textBox2's text rather than the joined address boxes.
                    Get<TabControl>(m, "tabControl2").SelectedIndex = 3;
                    Get<TextBox>(m, "textBox2").Text = "제주시 연동 99 다른빌라";
                });
                Assert.Equal("제주시 연동 99 다른빌라", Query("select F_CUST_ADDR2 from N_ORDER where F_CUST_HPNO2 = '01099991006'").Rows[0]["F_CUST_ADDR2"]);
                f.Close();
            });
        }
    }
}
