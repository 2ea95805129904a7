/*
 * For each pending row in the order grid, this code passes the row's address, coordinate and
 * distance fields to cac and then runs button4_Click. orderchg first derives a payment code from
 * four radio buttons. It then walks every row of dataGridView1, copying its cells into locals and
 * into the static FrmOrder.F_SEQ. For rows with status "00", and only while getReg("wtime")
 * returns "즉시", it parses the order time, sets ftek_gbn to "1", calls cac and then button4_Click.
 * One row's work finishes before the next row is read.
 */
using CUSTPOS;
using System;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Principal;


namespace CUSTPOS
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class FrmOrder : Form
    {
        private void orderchg()
        {
            string F_SEQ = "";
            string F_STATUS = "";
            string F_ORDER_DTE = "";
            string XPOS = "";
            string YPOS = "";
            string F_BUNGI1 = "";
            string F_DONGHO1 = "";
            string F_BLD1 = "";
            string dongnm = "";
            string F_ETC4 = "";
            string F_CUST_ADDR2 = "";
            string F_DISTANCE = "";
            string f_ongbn = "";

            // The checks run in order, so if several buttons are checked the last one wins (R_PAY2
            // and R_PAY4 gives "2"). With none checked, payyn stays empty.
            string payyn = "";
            if (this.R_PAY1.Checked)
            {
                payyn = "1";
            }
            if (this.R_PAY2.Checked)
            {
                payyn = "3";
            }
            if (this.R_PAY3.Checked)
            {
                payyn = "7";
            }
            if (this.R_PAY4.Checked)
            {
                payyn = "2";
            }


            // Each pass overwrites the locals and the static F_SEQ, so after the loop F_SEQ holds
            // the last row's sequence. An empty grid does nothing.
            for (int i = 0; i != this.dataGridView1.Rows.Count; i++)
            {
                F_SEQ = this.dataGridView1.Rows[i].Cells["ff_seq"].Value.ToString();
                F_STATUS = this.dataGridView1.Rows[i].Cells["F_STATUS"].Value.ToString();
                F_ORDER_DTE = this.dataGridView1.Rows[i].Cells["F_ORDER_DTE"].Value.ToString();
                XPOS = this.dataGridView1.Rows[i].Cells["g_LAT"].Value.ToString();
                YPOS = this.dataGridView1.Rows[i].Cells["g_LNG"].Value.ToString();
                F_BUNGI1 = this.dataGridView1.Rows[i].Cells["F_BUNGI1"].Value.ToString();
                F_DONGHO1 = this.dataGridView1.Rows[i].Cells["F_DONGHO1"].Value.ToString();
                F_BLD1 = this.dataGridView1.Rows[i].Cells["F_BLD1"].Value.ToString();
                dongnm = this.dataGridView1.Rows[i].Cells["F_CUST_ADDRDONGNM2"].Value.ToString();
                F_ETC4 = this.dataGridView1.Rows[i].Cells["F_ETC4"].Value.ToString();
                F_CUST_ADDR2 = this.dataGridView1.Rows[i].Cells["F_CUST_ADDR2"].Value.ToString();
                F_DISTANCE = this.dataGridView1.Rows[i].Cells["F_DISTANCE"].Value.ToString();
                f_ongbn = this.dataGridView1.Rows[i].Cells["f_ongbn"].Value.ToString();
                FrmOrder.F_SEQ = this.dataGridView1.Rows[i].Cells["ff_seq"].Value.ToString();

                // Rows with any other status are read but skipped.
                if (F_STATUS == "00")
                {
                    if (getReg("wtime") == "즉시")
                    {
                        // Both meridiem markers are stripped before Convert.ToDateTime, which
                        // throws FormatException if the remaining text does not parse.
                        F_ORDER_DTE = F_ORDER_DTE.Replace("오후", "");
                        F_ORDER_DTE = F_ORDER_DTE.Replace("오전", "");
                        DateTime orderDate = Convert.ToDateTime(F_ORDER_DTE);
                        // This is set before cac and button4_Click so both run with ftek_gbn at
                        // "1".
                        this.ftek_gbn = "1";
                        this.cac(FrmOrder.F_SEQ, XPOS, YPOS, F_BUNGI1, F_DONGHO1, F_BLD1, dongnm, F_ETC4, F_CUST_ADDR2, F_DISTANCE, f_ongbn, F_ETC4);
                        // This is called with a null sender and null event args, once per matching
                        // row, after that row's cac call.
                        this.button4_Click(null, null);
                    }
                }
            }
        }
    }
}
