/*
 * Saves and restores the order grid's column layout under the current user's registry key "Pos".
 * loc_chg reads each listed column's display position and stores the column's setting name in the
 * strheader0–strheader48 fields through setColumn. It joins those fields into one '|'-separated
 * "strheader" value, then writes the widths as "<name>w" values. loc_set reads both back and
 * passes the ordered columns to FrmMain.loc_order. Both methods use layoutColumnNames,
 * savedWidthCount and GetLayoutSettingName, so a name saved by one resolves to the same column in
 * the other.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CUSTPOS
{
	public partial class FrmOrder : Form
    {
		/// <summary>
		/// Grid columns the layout covers. Position in this array matters: only the first
		/// savedWidthCount entries get saved widths, and the entry at index 48 ("ff_seq") is
		/// renamed by GetLayoutSettingName.
		/// </summary>
		private static readonly string[] layoutColumnNames = new string[]
		{
			"bunho", "F_STATUSNM", "F_REQ_TIMENM", "f_durtime", "F_ETC4NM", "F_CUST_ADDR2",
			"F_ORDER_TOTFEE", "F_KISA_NM", "f_kisa_hpno", "F_FOOD_AMT", "F_DELV_GBNNM", "F_APPR_NO",
			"F_CARD_AMT", "F_ORDER_BIGO", "F_ORDER_DTE", "F_ORDER_TIME", "F_SELECT_TIME", "F_PICK_TIME",
			"F_END_TIME", "F_CUST_HPNO2", "F_DELV_GOODS", "F_DELV_GBN", "F_DAY_SEQ", "F_ETC2NM",
			"F_ETC1NM", "F_ETC3NM", "F_CUST_COMPNM", "F_CUST_DEPT", "F_CUST_PRS", "F_CUST_HPNO",
			"F_CUST_ADDRDONGNM1", "F_CUST_ADDRDONGNM2", "F_KISA_FEE", "F_ORDER_RATE", "F_RECV_SEQNM", "F_ORDER_GBN",
			"F_BRAN_CDNM", "K_BRAN_CDNM", "F_CUST_TELNO", "F_CUST_ADDR", "F_CUST_YAKDO", "F_ORDER_ADDFEE",
			"F_ORDER_TFEE", "F_ORDER_DISFEE", "F_ORDER_CARDFEE", "F_ORDER_HALFEE", "F_ORDER_BARCODE", "F_REGDTE",
			"ff_seq", "F_CUST_COMPNM1", "F_CUST_PRS1", "F_CUST_HPNO1", "F_CUST_ADDR1", "F_CUST_DEPT1",
			"F_CUST_TELNO1", "F_CUST_ADDRDONG1", "F_CUST_POSTNO1", "F_CUST_YAKDO1", "F_ORDER_TONGB", "F_ORDER_DELV",
			"F_ORDER_FEETYPE", "F_ORDER_FEE", "F_KISA_SEQ", "F_KISA_GROUPCD", "F_KISA_PSEQ", "F_KISA_CARGB",
			"F_PAY_GBN", "F_STATUS", "F_BRAN_CD", "F_CUSTOMER_SEQ", "F_KISA_PNM", "F_CUST_ADDRDONG",
			"F_CUST_POSTNO", "F_CUST_ADDRDONGNM", "F_CUSTOMER_SEQ1", "F_CUSTOMER_SEQ2", "F_CUST_COMPNM2", "F_CUST_PRS2",
			"F_CUST_DEPT2", "F_CUST_TELNO2", "F_CUST_ADDRDONG2", "F_CUST_POSTNO2", "F_CUST_YAKDO2", "F_ORDER_RSVCHK",
			"F_ORDER_RSVDTE", "F_ORDER_RSVTIME", "F_ORDER_RSVMINUTE", "F_ORDER_DELVNM", "F_ORDER_TONGBNM", "F_ORDER_FEETYPENM",
			"F_ETC1", "F_ETC2", "F_ETC3", "F_ETC4", "F_RECV_SEQ", "F_KISA_GROUPCDNM",
			"F_KISA_JOBGBNM", "F_ORDER_BUNGI", "F_ORDER_BUNGI1", "F_ORDER_BUNGI2", "F_CUST_ADDRDONGNM_O", "F_CUST_ADDRDONGNM_O1",
			"F_CUST_ADDRDONGNM_O2", "CUSTOMER_AMT", "F_CUST_ADDR_DETAIL", "F_CUST_ADDR1_DETAIL", "F_CUST_ADDR2_DETAIL", "F_CUST_MILEAGE",
			"gbn", "F_SIGN", "O_BRAN_CD", "F_CUST_FARE", "F_BRAN_KNM", "F_KISA_CARGBNM",
			"f_bran_telno", "f_bran_ktelno", "f_SUBWAY_FEE", "f_AUTO_FEE", "f_DAMAS_FEE", "f_VAN_FEE",
			"f_STON_FEE", "f_LTON_FEE", "f_QUICK_FEE", "F_FOOD_FEE", "F_DEPART_FEE", "F_DAERI_FEE",
			"F_CYCLE_FEE", "F_PROV_FEE", "F_DOCU_FEE", "F_DAYDELV_FEE", "F_HANG_FEE", "F_FOREGIN_FEE",
			"F_MOVE_FEE", "F_FLOWER_FEE", "F_CREDIT", "F_CUST_B_GBN", "F_CUST_E_GBN", "O_BRAN_NM",
			"F_DISTANCE", "F_DISTANCEK", "F_REQ_TIME", "F_LAT2", "F_LNG2", "F_BLD1",
			"F_BUNGI1", "F_DONGHO1", "F_FOOD_PRICE", "p1_ADDR"
		};

		/// <summary>
		/// Widths are written and read only for layoutColumnNames[0] through [65], ending at
		/// "F_KISA_CARGB"; columns from "F_PAY_GBN" onward keep whatever width the grid gives them.
		/// </summary>
		private const int savedWidthCount = 66;

		/// <summary>
		/// Gives the registry name for a column: "ff_seq" is stored as "f_seq", both in strheader
		/// and in its width value "f_seqw", and every other name is used unchanged. loc_set
		/// reverses this by comparing setting names.
		/// </summary>
		private static string GetLayoutSettingName(string columnName)
		{
			return columnName == "ff_seq" ? "f_seq" : columnName;
		}

		/// <summary>
		/// Applies the layout loc_chg saved under HKCU\Pos: the display order in "strheader" and
		/// the "<name>w" widths, skipping names the grid lacks (FrmMain writes the same key).
		/// </summary>
		private void loc_set()
		{
			// CreateSubKey opens the key or creates an empty one, so on first run the reads below
			// return null.
			RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Pos");
			// Example: a stored "f_seq|bunho|" splits into "f_seq", "bunho" and "". "f_seq"
			// matches "ff_seq" through GetLayoutSettingName. The trailing empty piece and any
			// unknown name match nothing and are dropped, so loc_order receives the ff_seq and
			// bunho columns in that order. With no stored value, Convert.ToString(null) yields an
			// empty string and the sequence is empty.
			FrmMain.loc_order(this.dataGridView1, Convert.ToString(registryKey.GetValue("strheader")).Split('|')
				.Select(h => Array.Find(layoutColumnNames, n => GetLayoutSettingName(n) == h)).Where(n => n != null).Select(n => this.dataGridView1.Columns[n]));
			for (int i = 0; i < savedWidthCount; i++)
			{
				// A missing value leaves that column's width as it is; a stored value is converted
				// with Convert.ToInt32.
				object width = registryKey.GetValue(GetLayoutSettingName(layoutColumnNames[i]) + "w");
				if (width != null)
				{
					this.dataGridView1.Columns[layoutColumnNames[i]].Width = Convert.ToInt32(width);
				}
			}
		}

		/// <summary>
		/// Records the current grid layout: display order first, then widths. Any exception is
		/// swallowed and stops the save at the point where it happened, so the header can be
		/// written while some widths are not.
		/// </summary>
		private void loc_chg()
		{
			try
			{
				this.dataGridView1.AutoGenerateColumns = true;
				for (int i = 0; i < layoutColumnNames.Length; i++)
				{
					// setColumn keeps only display positions 0–48, so a column at position 49 or
					// beyond is left out of the saved order. A field whose position no column
					// holds this time keeps its earlier value.
					int displayIndex = this.dataGridView1.Columns[layoutColumnNames[i]].DisplayIndex;
					this.setColumn(displayIndex, GetLayoutSettingName(layoutColumnNames[i]));
				}
				// Joins positions 0–48 in display order and ends with a '|', for example
				// "bunho|F_STATUSNM|...|"; loc_set drops the empty piece after the last separator.
				this.strheader = this.strheader0 + "|" + this.strheader1 + "|" + this.strheader2 + "|" + this.strheader3 + "|" + this.strheader4 + "|" +
					this.strheader5 + "|" + this.strheader6 + "|" + this.strheader7 + "|" + this.strheader8 + "|" + this.strheader9 + "|" +
					this.strheader10 + "|" + this.strheader11 + "|" + this.strheader12 + "|" + this.strheader13 + "|" + this.strheader14 + "|" +
					this.strheader15 + "|" + this.strheader16 + "|" + this.strheader17 + "|" + this.strheader18 + "|" + this.strheader19 + "|" +
					this.strheader20 + "|" + this.strheader21 + "|" + this.strheader22 + "|" + this.strheader23 + "|" + this.strheader24 + "|" +
					this.strheader25 + "|" + this.strheader26 + "|" + this.strheader27 + "|" + this.strheader28 + "|" + this.strheader29 + "|" +
					this.strheader30 + "|" + this.strheader31 + "|" + this.strheader32 + "|" + this.strheader33 + "|" + this.strheader34 + "|" +
					this.strheader35 + "|" + this.strheader36 + "|" + this.strheader37 + "|" + this.strheader38 + "|" + this.strheader39 + "|" +
					this.strheader40 + "|" + this.strheader41 + "|" + this.strheader42 + "|" + this.strheader43 + "|" + this.strheader44 + "|" +
					this.strheader45 + "|" + this.strheader46 + "|" + this.strheader47 + "|" + this.strheader48 + "|";
				RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Pos");
				registryKey.SetValue("strheader", this.strheader);
				registryKey.Close();
				// Widths are read for every listed column, but only the first savedWidthCount of
				// them are written below.
				int[] columnWidths = new int[layoutColumnNames.Length];
				for (int i = 0; i < layoutColumnNames.Length; i++)
				{
					columnWidths[i] = this.dataGridView1.Columns[layoutColumnNames[i]].Width;
				}
				for (int i = 0; i < savedWidthCount; i++)
				{
					// Opens and closes the key for each value, so every width is its own write.
					registryKey = Registry.CurrentUser.CreateSubKey("Pos");
					registryKey.SetValue(GetLayoutSettingName(layoutColumnNames[i]) + "w", columnWidths[i]);
					registryKey.Close();
				}
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// Stores name in the strheader field whose number equals seq; a seq outside 0–48 changes
        /// nothing.
        /// </summary>
        private void setColumn(int seq, string name)
        {
            if (seq == 0)
                strheader0 = name;

            if (seq == 1)
                strheader1 = name;

            if (seq == 2)
                strheader2 = name;

            if (seq == 3)
                strheader3 = name;

            if (seq == 4)
                strheader4 = name;

            if (seq == 5)
                strheader5 = name;

            if (seq == 6)
                strheader6 = name;

            if (seq == 7)
                strheader7 = name;

            if (seq == 8)
                strheader8 = name;

            if (seq == 9)
                strheader9 = name;

            if (seq == 10)
                strheader10 = name;

            if (seq == 11)
                strheader11 = name;

            if (seq == 12)
                strheader12 = name;

            if (seq == 13)
                strheader13 = name;

            if (seq == 14)
                strheader14 = name;

            if (seq == 15)
                strheader15 = name;

            if (seq == 16)
                strheader16 = name;

            if (seq == 17)
                strheader17 = name;

            if (seq == 18)
                strheader18 = name;

            if (seq == 19)
                strheader19 = name;

            if (seq == 20)
                strheader20 = name;

            if (seq == 21)
                strheader21 = name;

            if (seq == 22)
                strheader22 = name;

            if (seq == 23)
                strheader23 = name;

            if (seq == 24)
                strheader24 = name;

            if (seq == 25)
                strheader25 = name;

            if (seq == 26)
                strheader26 = name;

            if (seq == 27)
                strheader27 = name;

            if (seq == 28)
                strheader28 = name;

            if (seq == 29)
                strheader29 = name;

            if (seq == 30)
                strheader30 = name;

            if (seq == 31)
                strheader31 = name;

            if (seq == 32)
                strheader32 = name;

            if (seq == 33)
                strheader33 = name;

            if (seq == 34)
                strheader34 = name;

            if (seq == 35)
                strheader35 = name;

            if (seq == 36)
                strheader36 = name;

            if (seq == 37)
                strheader37 = name;

            if (seq == 38)
                strheader38 = name;

            if (seq == 39)
                strheader39 = name;

            if (seq == 40)
                strheader40 = name;

            if (seq == 41)
                strheader41 = name;

            if (seq == 42)
                strheader42 = name;

            if (seq == 43)
                strheader43 = name;

            if (seq == 44)
                strheader44 = name;

            if (seq == 45)
                strheader45 = name;

            if (seq == 46)
                strheader46 = name;

            if (seq == 47)
                strheader47 = name;

            if (seq == 48)
                strheader48 = name;
        }
    }
}
