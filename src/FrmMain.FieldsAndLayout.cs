using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Management;
using System.Web.Script.Serialization;

namespace CUSTPOS
{
	/// <summary>
	/// POS 메인화면
	/// </summary>
	public partial class FrmMain : System.Windows.Forms.Form
	{
        // The menu gate of dataGridView3_CellClick: the number of menu categories loaded.
        private int menuCategoryCount = 0;
        // Set once inq_bottom has run the contract-extension check, so it runs once.
        private bool isStop = false;
        private string strcurhh = "";
        private int frameLength = 0;
        // Caller-ID text read from sp1 until SetText handles it.
        private string cidBuffer = "";
        private WatUTF8 watUTF8 = new WatUTF8();
        // The consonant the address picker filters on, and the number of the picked place.
        private string v_search = "";
        private string v_bunho = "";
        // The address picker's places (dataview1): lot addresses per fee type, and road addresses.
        private System.Data.DataSet data_dong1 = new System.Data.DataSet();
        private System.Data.DataSet data_dong2 = new System.Data.DataSet();
        // Which box keypad B types into: v_lastfocus holds one of the two markers.
        private const string ss_CUST_TELNO = "TELNO";
        private const string ss_CUST_HPNO = "HPNO";
        private string v_lastfocus = "";
        // The entry field the panel15 keypad types into (numberPress).
        private TextBox v_keypadbox;
        // Order-list column names by display position (setColumn, loc_chg).
        private string strheader, strheader0, strheader1, strheader2, strheader3, strheader4, strheader5, strheader6, strheader7, strheader8, strheader9;
        private string strheader10, strheader11, strheader12, strheader13, strheader14, strheader15, strheader16, strheader17, strheader18, strheader19;
        private string strheader20, strheader21, strheader22, strheader23, strheader24, strheader25, strheader26, strheader27, strheader28, strheader29;
        private string strheader30, strheader31, strheader32, strheader33, strheader34, strheader35, strheader36, strheader37, strheader38, strheader39;
        private string strheader40, strheader41, strheader42, strheader43, strheader44, strheader45, strheader46, strheader47, strheader48;

        /// <summary>
        /// Stores a column caption by its zero-based position. Only seq values 0 to 48 match a
        /// field, so a negative seq or one of 49 or more is silently ignored and changes nothing.
        /// The name is stored as given, null included, and a repeated seq simply overwrites the
        /// earlier caption.
        /// </summary>
        private void setColumn(int seq, string name)
        {
            // The checks are separate ifs rather than else-ifs, so every test runs on each call,
            // but at most one can match because each compares against a different value.
            if (seq == 0)
            {
                strheader0 = name;
            }
            if (seq == 1)
            {
                strheader1 = name;
            }
            if (seq == 2)
            {
                strheader2 = name;
            }
            if (seq == 3)
            {
                strheader3 = name;
            }
            if (seq == 4)
            {
                strheader4 = name;
            }
            if (seq == 5)
            {
                strheader5 = name;
            }
            if (seq == 6)
            {
                strheader6 = name;
            }
            if (seq == 7)
            {
                strheader7 = name;
            }
            if (seq == 8)
            {
                strheader8 = name;
            }
            if (seq == 9)
            {
                strheader9 = name;
            }
            if (seq == 10)
            {
                strheader10 = name;
            }
            if (seq == 11)
            {
                strheader11 = name;
            }
            if (seq == 12)
            {
                strheader12 = name;
            }
            if (seq == 13)
            {
                strheader13 = name;
            }
            if (seq == 14)
            {
                strheader14 = name;
            }
            if (seq == 15)
            {
                strheader15 = name;
            }
            if (seq == 16)
            {
                strheader16 = name;
            }
            if (seq == 17)
            {
                strheader17 = name;
            }
            if (seq == 18)
            {
                strheader18 = name;
            }
            if (seq == 19)
            {
                strheader19 = name;
            }
            if (seq == 20)
            {
                strheader20 = name;
            }
            if (seq == 21)
            {
                strheader21 = name;
            }
            if (seq == 22)
            {
                strheader22 = name;
            }
            if (seq == 23)
            {
                strheader23 = name;
            }
            if (seq == 24)
            {
                strheader24 = name;
            }
            if (seq == 25)
            {
                strheader25 = name;
            }
            if (seq == 26)
            {
                strheader26 = name;
            }
            if (seq == 27)
            {
                strheader27 = name;
            }
            if (seq == 28)
            {
                strheader28 = name;
            }
            if (seq == 29)
            {
                strheader29 = name;
            }
            if (seq == 30)
            {
                strheader30 = name;
            }
            if (seq == 31)
            {
                strheader31 = name;
            }
            if (seq == 32)
            {
                strheader32 = name;
            }
            if (seq == 33)
            {
                strheader33 = name;
            }
            if (seq == 34)
            {
                strheader34 = name;
            }
            if (seq == 35)
            {
                strheader35 = name;
            }
            if (seq == 36)
            {
                strheader36 = name;
            }
            if (seq == 37)
            {
                strheader37 = name;
            }
            if (seq == 38)
            {
                strheader38 = name;
            }
            if (seq == 39)
            {
                strheader39 = name;
            }
            if (seq == 40)
            {
                strheader40 = name;
            }
            if (seq == 41)
            {
                strheader41 = name;
            }
            if (seq == 42)
            {
                strheader42 = name;
            }
            if (seq == 43)
            {
                strheader43 = name;
            }
            if (seq == 44)
            {
                strheader44 = name;
            }
            if (seq == 45)
            {
                strheader45 = name;
            }
            if (seq == 46)
            {
                strheader46 = name;
            }
            if (seq == 47)
            {
                strheader47 = name;
            }
            if (seq == 48)
            {
                strheader48 = name;
            }
        }

        /// <summary>
        /// FormClosed fires only after the close can no longer be cancelled. Under Mono an MDI
        /// child's grid has no columns left by then, so FormClosing saves the layout as well.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            loc_chg();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            loc_chg();
        }

        /// <summary>
        /// Puts back the order list layout that loc_chg (or FrmOrder's, under the same key) saved
        /// in HKCU\Pos: the column order of "strheader" and each column's "&lt;name&gt;w" width.
        /// Names the grid lacks are skipped.
        /// </summary>
        private void loc_set()
        {
            loc_order(dataGridView1, getPosReg("strheader").Split('|').Where(n => n != "" && dataGridView1.Columns.Contains(n)).Select(n => dataGridView1.Columns[n]));
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                string width = getPosReg(column.Name + "w");
                if (width != "")
                {
                    column.Width = System.Convert.ToInt32(width);
                }
            }
        }

        /// <summary>
        /// Orders grid's columns: the saved ones first in their order, then the others as they
        /// stand. Each moves to the end in turn, so it lands after the one before; setting the saved
        /// index itself does not hold under Mono, which orders a column set onto an occupied index
        /// by column index.
        /// </summary>
        internal static void loc_order(DataGridView grid, IEnumerable<DataGridViewColumn> saved)
        {
            foreach (DataGridViewColumn column in saved.Concat(grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex)).Distinct().ToList())
            {
                column.DisplayIndex = grid.Columns.Count - 1;
            }
        }

        /// <summary>
        /// 객체의 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
		{
			// components stays null when the designer added no components, so the null check is
			// needed before disposing it. Managed components are released only when disposing is
			// true, not on the finalizer path.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// The base form must always be disposed, whichever branch ran above, so its own
			// handles are released too.
			base.Dispose(disposing);
		}
	}
}
