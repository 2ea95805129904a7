/*
 * Saves the layout of dataGridView1 to the current user's registry under the subkey Pos. loc_chg
 * first calls setColumn once per listed column, passing that column's visible position and its
 * name. Only after all those calls have returned does it join the fields strheader0 through
 * strheader48 into one pipe-separated string and store it as the value strheader. It then reads
 * every listed column's pixel width and stores each one as a separate DWORD value named after the
 * column with a trailing "w". All widths are read before the first width is written, and any
 * exception ends the method without a message.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Web;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Management;
using System.Media;

namespace CUSTPOS
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public partial class FrmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Takes no arguments and returns nothing. Its only effects are the setColumn calls, the
        /// assignment to strheader and the registry writes. Because the catch is empty, a caller
        /// cannot tell whether the save finished, and a failure partway leaves earlier writes in
        /// place. For example, if writing "F_KISA_CARGBw" fails, this run's strheader and its first
        /// 65 widths are stored. The remaining 83 width values keep whatever an earlier save left,
        /// or stay absent if there was none.
        /// </summary>
        private void loc_chg()
        {
            // Everything below runs inside one try block. If a name here is not a column of the
            // grid, the collection's string indexer returns null, and reading DisplayIndex or
            // Width on it throws NullReferenceException. The registry calls can also throw, for
            // example on denied access or an I/O error. In every case control jumps to the empty
            // catch and all later steps are skipped.
            try
            {

                // Set on every save, before any column is read. All later steps find columns by
                // name rather than by collection index, so they still work whatever order the
                // collection holds the columns in.
                dataGridView1.AutoGenerateColumns = true;
                #region "컬럼 인덱스"
                // Each line reads a column's current DisplayIndex and passes it to setColumn
                // together with that column's name. DisplayIndex is the column's visible position,
                // counting from zero at the left. It can differ from the column's index in the
                // collection once the user has dragged columns. For example, if "bunho" has been
                // dragged to the third visible slot, its DisplayIndex is 2. The calls run in this
                // fixed order, one per column, from "bunho" down to "p1_ADDR", 148 in all.
                setColumn(dataGridView1.Columns["bunho"].DisplayIndex, "bunho");
                // No two columns share a DisplayIndex; the values run from 0 to Columns.Count - 1,
                // so moving one column shifts others. For example, if "F_STATUSNM" is dragged from
                // slot 1 to slot 0, its DisplayIndex becomes 0 and that of "bunho" rises from 0 to
                // 1. Both new numbers are what reach setColumn.
                setColumn(dataGridView1.Columns["F_STATUSNM"].DisplayIndex, "F_STATUSNM");
                setColumn(dataGridView1.Columns["F_REQ_TIMENM"].DisplayIndex, "F_REQ_TIMENM");
                setColumn(dataGridView1.Columns["f_durtime"].DisplayIndex, "f_durtime");
                setColumn(dataGridView1.Columns["F_ETC4NM"].DisplayIndex, "F_ETC4NM");
                setColumn(dataGridView1.Columns["F_CUST_ADDR2"].DisplayIndex, "F_CUST_ADDR2");
                setColumn(dataGridView1.Columns["F_ORDER_TOTFEE"].DisplayIndex, "F_ORDER_TOTFEE");
                setColumn(dataGridView1.Columns["F_KISA_NM"].DisplayIndex, "F_KISA_NM");
                // Mixed-case names such as this one are used exactly as written. Nothing in this
                // method changes their case.
                setColumn(dataGridView1.Columns["f_kisa_hpno"].DisplayIndex, "f_kisa_hpno");
                setColumn(dataGridView1.Columns["F_FOOD_AMT"].DisplayIndex, "F_FOOD_AMT");
                setColumn(dataGridView1.Columns["F_DELV_GBNNM"].DisplayIndex, "F_DELV_GBNNM");
                setColumn(dataGridView1.Columns["F_APPR_NO"].DisplayIndex, "F_APPR_NO");
                setColumn(dataGridView1.Columns["F_CARD_AMT"].DisplayIndex, "F_CARD_AMT");
                setColumn(dataGridView1.Columns["F_ORDER_BIGO"].DisplayIndex, "F_ORDER_BIGO");
                setColumn(dataGridView1.Columns["F_ORDER_DTE"].DisplayIndex, "F_ORDER_DTE");
                setColumn(dataGridView1.Columns["F_ORDER_TIME"].DisplayIndex, "F_ORDER_TIME");
                setColumn(dataGridView1.Columns["F_SELECT_TIME"].DisplayIndex, "F_SELECT_TIME");
                setColumn(dataGridView1.Columns["F_PICK_TIME"].DisplayIndex, "F_PICK_TIME");
                setColumn(dataGridView1.Columns["F_END_TIME"].DisplayIndex, "F_END_TIME");
                setColumn(dataGridView1.Columns["F_CUST_HPNO2"].DisplayIndex, "F_CUST_HPNO2");
                setColumn(dataGridView1.Columns["F_DELV_GOODS"].DisplayIndex, "F_DELV_GOODS");
                setColumn(dataGridView1.Columns["F_DELV_GBN"].DisplayIndex, "F_DELV_GBN");
                // This is the 23rd call. The same column's width is read into width23 further down
                // and stored as "F_DAY_SEQw", the pattern every column follows.
                setColumn(dataGridView1.Columns["F_DAY_SEQ"].DisplayIndex, "F_DAY_SEQ");
                setColumn(dataGridView1.Columns["F_ETC2NM"].DisplayIndex, "F_ETC2NM");
                setColumn(dataGridView1.Columns["F_ETC1NM"].DisplayIndex, "F_ETC1NM");
                setColumn(dataGridView1.Columns["F_ETC3NM"].DisplayIndex, "F_ETC3NM");
                setColumn(dataGridView1.Columns["F_CUST_COMPNM"].DisplayIndex, "F_CUST_COMPNM");
                setColumn(dataGridView1.Columns["F_CUST_DEPT"].DisplayIndex, "F_CUST_DEPT");
                setColumn(dataGridView1.Columns["F_CUST_PRS"].DisplayIndex, "F_CUST_PRS");
                setColumn(dataGridView1.Columns["F_CUST_HPNO"].DisplayIndex, "F_CUST_HPNO");
                // A column with Visible set to false still has a DisplayIndex, so hidden columns
                // are passed to setColumn with a position as well.
                setColumn(dataGridView1.Columns["F_CUST_ADDRDONGNM1"].DisplayIndex, "F_CUST_ADDRDONGNM1");
                setColumn(dataGridView1.Columns["F_CUST_ADDRDONGNM2"].DisplayIndex, "F_CUST_ADDRDONGNM2");
                setColumn(dataGridView1.Columns["F_KISA_FEE"].DisplayIndex, "F_KISA_FEE");
                setColumn(dataGridView1.Columns["F_ORDER_RATE"].DisplayIndex, "F_ORDER_RATE");
                setColumn(dataGridView1.Columns["F_RECV_SEQNM"].DisplayIndex, "F_RECV_SEQNM");
                setColumn(dataGridView1.Columns["F_ORDER_GBN"].DisplayIndex, "F_ORDER_GBN");
                setColumn(dataGridView1.Columns["F_BRAN_CDNM"].DisplayIndex, "F_BRAN_CDNM");
                setColumn(dataGridView1.Columns["K_BRAN_CDNM"].DisplayIndex, "K_BRAN_CDNM");
                setColumn(dataGridView1.Columns["F_CUST_TELNO"].DisplayIndex, "F_CUST_TELNO");
                setColumn(dataGridView1.Columns["F_CUST_ADDR"].DisplayIndex, "F_CUST_ADDR");
                setColumn(dataGridView1.Columns["F_CUST_YAKDO"].DisplayIndex, "F_CUST_YAKDO");
                setColumn(dataGridView1.Columns["F_ORDER_ADDFEE"].DisplayIndex, "F_ORDER_ADDFEE");
                setColumn(dataGridView1.Columns["F_ORDER_TFEE"].DisplayIndex, "F_ORDER_TFEE");
                setColumn(dataGridView1.Columns["F_ORDER_DISFEE"].DisplayIndex, "F_ORDER_DISFEE");
                setColumn(dataGridView1.Columns["F_ORDER_CARDFEE"].DisplayIndex, "F_ORDER_CARDFEE");
                setColumn(dataGridView1.Columns["F_ORDER_HALFEE"].DisplayIndex, "F_ORDER_HALFEE");
                setColumn(dataGridView1.Columns["F_ORDER_BARCODE"].DisplayIndex, "F_ORDER_BARCODE");
                setColumn(dataGridView1.Columns["F_REGDTE"].DisplayIndex, "F_REGDTE");
                setColumn(dataGridView1.Columns["f_seq"].DisplayIndex, "f_seq");
                setColumn(dataGridView1.Columns["F_CUST_COMPNM1"].DisplayIndex, "F_CUST_COMPNM1");
                setColumn(dataGridView1.Columns["F_CUST_PRS1"].DisplayIndex, "F_CUST_PRS1");
                setColumn(dataGridView1.Columns["F_CUST_HPNO1"].DisplayIndex, "F_CUST_HPNO1");
                setColumn(dataGridView1.Columns["F_CUST_ADDR1"].DisplayIndex, "F_CUST_ADDR1");
                setColumn(dataGridView1.Columns["F_CUST_DEPT1"].DisplayIndex, "F_CUST_DEPT1");
                setColumn(dataGridView1.Columns["F_CUST_TELNO1"].DisplayIndex, "F_CUST_TELNO1");
                setColumn(dataGridView1.Columns["F_CUST_ADDRDONG1"].DisplayIndex, "F_CUST_ADDRDONG1");
                setColumn(dataGridView1.Columns["F_CUST_POSTNO1"].DisplayIndex, "F_CUST_POSTNO1");
                setColumn(dataGridView1.Columns["F_CUST_YAKDO1"].DisplayIndex, "F_CUST_YAKDO1");
                setColumn(dataGridView1.Columns["F_ORDER_TONGB"].DisplayIndex, "F_ORDER_TONGB");
                setColumn(dataGridView1.Columns["F_ORDER_DELV"].DisplayIndex, "F_ORDER_DELV");
                setColumn(dataGridView1.Columns["F_ORDER_FEETYPE"].DisplayIndex, "F_ORDER_FEETYPE");
                setColumn(dataGridView1.Columns["F_ORDER_FEE"].DisplayIndex, "F_ORDER_FEE");
                setColumn(dataGridView1.Columns["F_KISA_SEQ"].DisplayIndex, "F_KISA_SEQ");
                setColumn(dataGridView1.Columns["F_KISA_GROUPCD"].DisplayIndex, "F_KISA_GROUPCD");
                setColumn(dataGridView1.Columns["F_KISA_PSEQ"].DisplayIndex, "F_KISA_PSEQ");
                setColumn(dataGridView1.Columns["F_KISA_CARGB"].DisplayIndex, "F_KISA_CARGB");
                setColumn(dataGridView1.Columns["F_PAY_GBN"].DisplayIndex, "F_PAY_GBN");
                // C# evaluates arguments left to right, so DisplayIndex is read before setColumn
                // is entered. Each call therefore sees the grid as the calls above it left it.
                setColumn(dataGridView1.Columns["F_STATUS"].DisplayIndex, "F_STATUS");
                setColumn(dataGridView1.Columns["F_BRAN_CD"].DisplayIndex, "F_BRAN_CD");
                setColumn(dataGridView1.Columns["F_CUSTOMER_SEQ"].DisplayIndex, "F_CUSTOMER_SEQ");
                setColumn(dataGridView1.Columns["F_KISA_PNM"].DisplayIndex, "F_KISA_PNM");
                setColumn(dataGridView1.Columns["F_CUST_ADDRDONG"].DisplayIndex, "F_CUST_ADDRDONG");
                setColumn(dataGridView1.Columns["F_CUST_POSTNO"].DisplayIndex, "F_CUST_POSTNO");
                setColumn(dataGridView1.Columns["F_CUST_ADDRDONGNM"].DisplayIndex, "F_CUST_ADDRDONGNM");
                setColumn(dataGridView1.Columns["F_CUSTOMER_SEQ1"].DisplayIndex, "F_CUSTOMER_SEQ1");
                setColumn(dataGridView1.Columns["F_CUSTOMER_SEQ2"].DisplayIndex, "F_CUSTOMER_SEQ2");
                setColumn(dataGridView1.Columns["F_CUST_COMPNM2"].DisplayIndex, "F_CUST_COMPNM2");
                setColumn(dataGridView1.Columns["F_CUST_PRS2"].DisplayIndex, "F_CUST_PRS2");
                setColumn(dataGridView1.Columns["F_CUST_DEPT2"].DisplayIndex, "F_CUST_DEPT2");
                setColumn(dataGridView1.Columns["F_CUST_TELNO2"].DisplayIndex, "F_CUST_TELNO2");
                setColumn(dataGridView1.Columns["F_CUST_ADDRDONG2"].DisplayIndex, "F_CUST_ADDRDONG2");
                setColumn(dataGridView1.Columns["F_CUST_POSTNO2"].DisplayIndex, "F_CUST_POSTNO2");
                setColumn(dataGridView1.Columns["F_CUST_YAKDO2"].DisplayIndex, "F_CUST_YAKDO2");
                setColumn(dataGridView1.Columns["F_ORDER_RSVCHK"].DisplayIndex, "F_ORDER_RSVCHK");
                setColumn(dataGridView1.Columns["F_ORDER_RSVDTE"].DisplayIndex, "F_ORDER_RSVDTE");
                setColumn(dataGridView1.Columns["F_ORDER_RSVTIME"].DisplayIndex, "F_ORDER_RSVTIME");
                setColumn(dataGridView1.Columns["F_ORDER_RSVMINUTE"].DisplayIndex, "F_ORDER_RSVMINUTE");
                setColumn(dataGridView1.Columns["F_ORDER_DELVNM"].DisplayIndex, "F_ORDER_DELVNM");
                setColumn(dataGridView1.Columns["F_ORDER_TONGBNM"].DisplayIndex, "F_ORDER_TONGBNM");
                setColumn(dataGridView1.Columns["F_ORDER_FEETYPENM"].DisplayIndex, "F_ORDER_FEETYPENM");
                // F_ETC1 through F_ETC4 and F_ETC1NM through F_ETC4NM are eight separate columns.
                // Each has its own position call, its own width local and its own registry value.
                setColumn(dataGridView1.Columns["F_ETC1"].DisplayIndex, "F_ETC1");
                setColumn(dataGridView1.Columns["F_ETC2"].DisplayIndex, "F_ETC2");
                setColumn(dataGridView1.Columns["F_ETC3"].DisplayIndex, "F_ETC3");
                setColumn(dataGridView1.Columns["F_ETC4"].DisplayIndex, "F_ETC4");
                setColumn(dataGridView1.Columns["F_RECV_SEQ"].DisplayIndex, "F_RECV_SEQ");
                setColumn(dataGridView1.Columns["F_KISA_GROUPCDNM"].DisplayIndex, "F_KISA_GROUPCDNM");
                setColumn(dataGridView1.Columns["F_KISA_JOBGBNM"].DisplayIndex, "F_KISA_JOBGBNM");
                setColumn(dataGridView1.Columns["F_ORDER_BUNGI"].DisplayIndex, "F_ORDER_BUNGI");
                setColumn(dataGridView1.Columns["F_ORDER_BUNGI1"].DisplayIndex, "F_ORDER_BUNGI1");
                setColumn(dataGridView1.Columns["F_ORDER_BUNGI2"].DisplayIndex, "F_ORDER_BUNGI2");
                setColumn(dataGridView1.Columns["F_CUST_ADDRDONGNM_O"].DisplayIndex, "F_CUST_ADDRDONGNM_O");
                setColumn(dataGridView1.Columns["F_CUST_ADDRDONGNM_O1"].DisplayIndex, "F_CUST_ADDRDONGNM_O1");
                setColumn(dataGridView1.Columns["F_CUST_ADDRDONGNM_O2"].DisplayIndex, "F_CUST_ADDRDONGNM_O2");
                // Every name on these lines appears twice: once to find the column and once as the
                // literal argument. When adding or renaming a column, change both copies together,
                // and also the matching widthN read and the SetValue call further down, whose
                // value name is the same text plus "w".
                setColumn(dataGridView1.Columns["CUSTOMER_AMT"].DisplayIndex, "CUSTOMER_AMT");
                setColumn(dataGridView1.Columns["F_CUST_ADDR_DETAIL"].DisplayIndex, "F_CUST_ADDR_DETAIL");
                setColumn(dataGridView1.Columns["F_CUST_ADDR1_DETAIL"].DisplayIndex, "F_CUST_ADDR1_DETAIL");
                setColumn(dataGridView1.Columns["F_CUST_ADDR2_DETAIL"].DisplayIndex, "F_CUST_ADDR2_DETAIL");
                setColumn(dataGridView1.Columns["F_CUST_MILEAGE"].DisplayIndex, "F_CUST_MILEAGE");
                setColumn(dataGridView1.Columns["gbn"].DisplayIndex, "gbn");
                setColumn(dataGridView1.Columns["F_SIGN"].DisplayIndex, "F_SIGN");
                setColumn(dataGridView1.Columns["O_BRAN_CD"].DisplayIndex, "O_BRAN_CD");
                setColumn(dataGridView1.Columns["F_CUST_FARE"].DisplayIndex, "F_CUST_FARE");
                setColumn(dataGridView1.Columns["F_BRAN_KNM"].DisplayIndex, "F_BRAN_KNM");
                setColumn(dataGridView1.Columns["F_KISA_CARGBNM"].DisplayIndex, "F_KISA_CARGBNM");
                setColumn(dataGridView1.Columns["f_bran_telno"].DisplayIndex, "f_bran_telno");
                setColumn(dataGridView1.Columns["f_bran_ktelno"].DisplayIndex, "f_bran_ktelno");
                setColumn(dataGridView1.Columns["f_SUBWAY_FEE"].DisplayIndex, "f_SUBWAY_FEE");
                setColumn(dataGridView1.Columns["f_AUTO_FEE"].DisplayIndex, "f_AUTO_FEE");
                setColumn(dataGridView1.Columns["f_DAMAS_FEE"].DisplayIndex, "f_DAMAS_FEE");
                setColumn(dataGridView1.Columns["f_VAN_FEE"].DisplayIndex, "f_VAN_FEE");
                setColumn(dataGridView1.Columns["f_STON_FEE"].DisplayIndex, "f_STON_FEE");
                setColumn(dataGridView1.Columns["f_LTON_FEE"].DisplayIndex, "f_LTON_FEE");
                setColumn(dataGridView1.Columns["f_QUICK_FEE"].DisplayIndex, "f_QUICK_FEE");
                setColumn(dataGridView1.Columns["F_FOOD_FEE"].DisplayIndex, "F_FOOD_FEE");
                setColumn(dataGridView1.Columns["F_DEPART_FEE"].DisplayIndex, "F_DEPART_FEE");
                setColumn(dataGridView1.Columns["F_DAERI_FEE"].DisplayIndex, "F_DAERI_FEE");
                setColumn(dataGridView1.Columns["F_CYCLE_FEE"].DisplayIndex, "F_CYCLE_FEE");
                setColumn(dataGridView1.Columns["F_PROV_FEE"].DisplayIndex, "F_PROV_FEE");
                setColumn(dataGridView1.Columns["F_DOCU_FEE"].DisplayIndex, "F_DOCU_FEE");
                setColumn(dataGridView1.Columns["F_DAYDELV_FEE"].DisplayIndex, "F_DAYDELV_FEE");
                setColumn(dataGridView1.Columns["F_HANG_FEE"].DisplayIndex, "F_HANG_FEE");
                setColumn(dataGridView1.Columns["F_FOREGIN_FEE"].DisplayIndex, "F_FOREGIN_FEE");
                setColumn(dataGridView1.Columns["F_MOVE_FEE"].DisplayIndex, "F_MOVE_FEE");
                setColumn(dataGridView1.Columns["F_FLOWER_FEE"].DisplayIndex, "F_FLOWER_FEE");
                setColumn(dataGridView1.Columns["F_CREDIT"].DisplayIndex, "F_CREDIT");
                setColumn(dataGridView1.Columns["F_CUST_B_GBN"].DisplayIndex, "F_CUST_B_GBN");
                setColumn(dataGridView1.Columns["F_CUST_E_GBN"].DisplayIndex, "F_CUST_E_GBN");
                setColumn(dataGridView1.Columns["O_BRAN_NM"].DisplayIndex, "O_BRAN_NM");
                setColumn(dataGridView1.Columns["F_DISTANCE"].DisplayIndex, "F_DISTANCE");
                setColumn(dataGridView1.Columns["F_DISTANCEK"].DisplayIndex, "F_DISTANCEK");
                // F_REQ_TIMENM near the top of the list and F_REQ_TIME here are distinct columns,
                // and their positions are reported independently.
                setColumn(dataGridView1.Columns["F_REQ_TIME"].DisplayIndex, "F_REQ_TIME");
                setColumn(dataGridView1.Columns["F_LAT2"].DisplayIndex, "F_LAT2");
                setColumn(dataGridView1.Columns["F_LNG2"].DisplayIndex, "F_LNG2");
                setColumn(dataGridView1.Columns["F_BLD1"].DisplayIndex, "F_BLD1");
                setColumn(dataGridView1.Columns["F_BUNGI1"].DisplayIndex, "F_BUNGI1");
                setColumn(dataGridView1.Columns["F_DONGHO1"].DisplayIndex, "F_DONGHO1");
                setColumn(dataGridView1.Columns["F_FOOD_PRICE"].DisplayIndex, "F_FOOD_PRICE");
                // This is the last position call. The header string below is joined only after it
                // returns, so every setColumn call in this list has finished before strheader0
                // through strheader48 are read.
                setColumn(dataGridView1.Columns["p1_ADDR"].DisplayIndex, "p1_ADDR");

                #endregion

                #region "레지스트리 Header"

                // Joins 49 fields, each followed by one "|", so the result always ends in a pipe
                // and holds 49 separators. A null field joins as an empty string, so the result is
                // never null. For example, with strheader0 = "a", strheader1 = "b" and all the
                // others empty, the value is "a|b|" followed by 47 more pipes. Splitting that on
                // "|" gives 50 parts, the last one always empty. A field that itself contains "|"
                // adds an extra part and shifts every later position by one.
                strheader = strheader0 + "|" + strheader1 + "|" + strheader2 + "|" + strheader3 + "|" + strheader4 + "|" +
                            strheader5 + "|" + strheader6 + "|" + strheader7 + "|" + strheader8 + "|" + strheader9 + "|" +
                            strheader10 + "|" + strheader11 + "|" + strheader12 + "|" + strheader13 + "|" + strheader14 + "|" +
                            strheader15 + "|" + strheader16 + "|" + strheader17 + "|" + strheader18 + "|" + strheader19 + "|" +
                            strheader20 + "|" + strheader21 + "|" + strheader22 + "|" + strheader23 + "|" + strheader24 + "|" +
                            strheader25 + "|" + strheader26 + "|" + strheader27 + "|" + strheader28 + "|" + strheader29 + "|" +
                            strheader30 + "|" + strheader31 + "|" + strheader32 + "|" + strheader33 + "|" + strheader34 + "|" +
                            strheader35 + "|" + strheader36 + "|" + strheader37 + "|" + strheader38 + "|" + strheader39 + "|" +
                            strheader40 + "|" + strheader41 + "|" + strheader42 + "|" + strheader43 + "|" + strheader44 + "|" +
                            strheader45 + "|" + strheader46 + "|" + strheader47 + "|" + strheader48 + "|";


                // CreateSubKey opens HKEY_CURRENT_USER\Pos for writing and creates it when it is
                // absent, so the first save on a machine needs no setup. The handle in rk1 is
                // reused by the width writes below, which go to the same subkey.
                RegistryKey rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                // Stored as a REG_SZ string because the argument is a string, and it replaces any
                // earlier strheader value. Since the concatenation above cannot produce null, this
                // call is never handed a null value.
                rk1.SetValue("strheader", strheader);

                #endregion

                #region "레지스트리 WIDTH"

                // All 148 widths are read into locals before the first width is written. Each of
                // these names was already looked up in the position calls above, so a name the
                // grid lacks stops the method up there, before strheader is stored.
                int width1 = dataGridView1.Columns["bunho"].Width;
                int width2 = dataGridView1.Columns["F_STATUSNM"].Width;
                int width3 = dataGridView1.Columns["F_REQ_TIMENM"].Width;
                int width4 = dataGridView1.Columns["f_durtime"].Width;
                int width5 = dataGridView1.Columns["F_ETC4NM"].Width;
                int width6 = dataGridView1.Columns["F_CUST_ADDR2"].Width;
                int width7 = dataGridView1.Columns["F_ORDER_TOTFEE"].Width;
                int width8 = dataGridView1.Columns["F_KISA_NM"].Width;
                int width9 = dataGridView1.Columns["f_kisa_hpno"].Width;
                int width10 = dataGridView1.Columns["F_FOOD_AMT"].Width;
                int width11 = dataGridView1.Columns["F_DELV_GBNNM"].Width;
                int width12 = dataGridView1.Columns["F_APPR_NO"].Width;
                int width13 = dataGridView1.Columns["F_CARD_AMT"].Width;
                int width14 = dataGridView1.Columns["F_ORDER_BIGO"].Width;
                int width15 = dataGridView1.Columns["F_ORDER_DTE"].Width;
                int width16 = dataGridView1.Columns["F_ORDER_TIME"].Width;
                int width17 = dataGridView1.Columns["F_SELECT_TIME"].Width;
                int width18 = dataGridView1.Columns["F_PICK_TIME"].Width;
                int width19 = dataGridView1.Columns["F_END_TIME"].Width;
                int width20 = dataGridView1.Columns["F_CUST_HPNO2"].Width;
                int width21 = dataGridView1.Columns["F_DELV_GOODS"].Width;
                int width22 = dataGridView1.Columns["F_DELV_GBN"].Width;
                int width23 = dataGridView1.Columns["F_DAY_SEQ"].Width;
                int width24 = dataGridView1.Columns["F_ETC2NM"].Width;
                int width25 = dataGridView1.Columns["F_ETC1NM"].Width;
                int width26 = dataGridView1.Columns["F_ETC3NM"].Width;
                int width27 = dataGridView1.Columns["F_CUST_COMPNM"].Width;
                int width28 = dataGridView1.Columns["F_CUST_DEPT"].Width;
                int width29 = dataGridView1.Columns["F_CUST_PRS"].Width;
                int width30 = dataGridView1.Columns["F_CUST_HPNO"].Width;
                int width31 = dataGridView1.Columns["F_CUST_ADDRDONGNM1"].Width;
                int width32 = dataGridView1.Columns["F_CUST_ADDRDONGNM2"].Width;
                int width33 = dataGridView1.Columns["F_KISA_FEE"].Width;
                int width34 = dataGridView1.Columns["F_ORDER_RATE"].Width;
                int width35 = dataGridView1.Columns["F_RECV_SEQNM"].Width;
                // The locals width1 to width148 follow the same column order as the setColumn
                // calls, so the Nth local belongs to the Nth name in that list. For example,
                // width36 here is the width of "F_ORDER_GBN", the 36th name above.
                int width36 = dataGridView1.Columns["F_ORDER_GBN"].Width;
                int width37 = dataGridView1.Columns["F_BRAN_CDNM"].Width;
                int width38 = dataGridView1.Columns["K_BRAN_CDNM"].Width;
                int width39 = dataGridView1.Columns["F_CUST_TELNO"].Width;
                int width40 = dataGridView1.Columns["F_CUST_ADDR"].Width;
                int width41 = dataGridView1.Columns["F_CUST_YAKDO"].Width;
                int width42 = dataGridView1.Columns["F_ORDER_ADDFEE"].Width;
                int width43 = dataGridView1.Columns["F_ORDER_TFEE"].Width;
                int width44 = dataGridView1.Columns["F_ORDER_DISFEE"].Width;
                int width45 = dataGridView1.Columns["F_ORDER_CARDFEE"].Width;
                int width46 = dataGridView1.Columns["F_ORDER_HALFEE"].Width;
                int width47 = dataGridView1.Columns["F_ORDER_BARCODE"].Width;
                int width48 = dataGridView1.Columns["F_REGDTE"].Width;
                int width49 = dataGridView1.Columns["f_seq"].Width;
                int width50 = dataGridView1.Columns["F_CUST_COMPNM1"].Width;
                int width51 = dataGridView1.Columns["F_CUST_PRS1"].Width;
                int width52 = dataGridView1.Columns["F_CUST_HPNO1"].Width;
                int width53 = dataGridView1.Columns["F_CUST_ADDR1"].Width;
                int width54 = dataGridView1.Columns["F_CUST_DEPT1"].Width;
                int width55 = dataGridView1.Columns["F_CUST_TELNO1"].Width;
                // Reading Width, like reading DisplayIndex above, only inspects the grid. The grid
                // looks the same after a save as it did before.
                int width56 = dataGridView1.Columns["F_CUST_ADDRDONG1"].Width;
                int width57 = dataGridView1.Columns["F_CUST_POSTNO1"].Width;
                int width58 = dataGridView1.Columns["F_CUST_YAKDO1"].Width;
                int width59 = dataGridView1.Columns["F_ORDER_TONGB"].Width;
                int width60 = dataGridView1.Columns["F_ORDER_DELV"].Width;
                int width61 = dataGridView1.Columns["F_ORDER_FEETYPE"].Width;
                int width62 = dataGridView1.Columns["F_ORDER_FEE"].Width;
                int width63 = dataGridView1.Columns["F_KISA_SEQ"].Width;
                int width64 = dataGridView1.Columns["F_KISA_GROUPCD"].Width;
                int width65 = dataGridView1.Columns["F_KISA_PSEQ"].Width;
                int width66 = dataGridView1.Columns["F_KISA_CARGB"].Width;
                int width67 = dataGridView1.Columns["F_PAY_GBN"].Width;
                int width68 = dataGridView1.Columns["F_STATUS"].Width;
                int width69 = dataGridView1.Columns["F_BRAN_CD"].Width;
                int width70 = dataGridView1.Columns["F_CUSTOMER_SEQ"].Width;
                int width71 = dataGridView1.Columns["F_KISA_PNM"].Width;
                int width72 = dataGridView1.Columns["F_CUST_ADDRDONG"].Width;
                int width73 = dataGridView1.Columns["F_CUST_POSTNO"].Width;
                int width74 = dataGridView1.Columns["F_CUST_ADDRDONGNM"].Width;
                int width75 = dataGridView1.Columns["F_CUSTOMER_SEQ1"].Width;
                int width76 = dataGridView1.Columns["F_CUSTOMER_SEQ2"].Width;
                int width77 = dataGridView1.Columns["F_CUST_COMPNM2"].Width;
                int width78 = dataGridView1.Columns["F_CUST_PRS2"].Width;
                int width79 = dataGridView1.Columns["F_CUST_DEPT2"].Width;
                int width80 = dataGridView1.Columns["F_CUST_TELNO2"].Width;
                int width81 = dataGridView1.Columns["F_CUST_ADDRDONG2"].Width;
                int width82 = dataGridView1.Columns["F_CUST_POSTNO2"].Width;
                int width83 = dataGridView1.Columns["F_CUST_YAKDO2"].Width;
                int width84 = dataGridView1.Columns["F_ORDER_RSVCHK"].Width;
                int width85 = dataGridView1.Columns["F_ORDER_RSVDTE"].Width;
                int width86 = dataGridView1.Columns["F_ORDER_RSVTIME"].Width;
                int width87 = dataGridView1.Columns["F_ORDER_RSVMINUTE"].Width;
                int width88 = dataGridView1.Columns["F_ORDER_DELVNM"].Width;
                int width89 = dataGridView1.Columns["F_ORDER_TONGBNM"].Width;
                int width90 = dataGridView1.Columns["F_ORDER_FEETYPENM"].Width;
                int width91 = dataGridView1.Columns["F_ETC1"].Width;
                int width92 = dataGridView1.Columns["F_ETC2"].Width;
                int width93 = dataGridView1.Columns["F_ETC3"].Width;
                int width94 = dataGridView1.Columns["F_ETC4"].Width;
                int width95 = dataGridView1.Columns["F_RECV_SEQ"].Width;
                int width96 = dataGridView1.Columns["F_KISA_GROUPCDNM"].Width;
                int width97 = dataGridView1.Columns["F_KISA_JOBGBNM"].Width;
                int width98 = dataGridView1.Columns["F_ORDER_BUNGI"].Width;
                int width99 = dataGridView1.Columns["F_ORDER_BUNGI1"].Width;
                int width100 = dataGridView1.Columns["F_ORDER_BUNGI2"].Width;
                int width101 = dataGridView1.Columns["F_CUST_ADDRDONGNM_O"].Width;
                int width102 = dataGridView1.Columns["F_CUST_ADDRDONGNM_O1"].Width;
                int width103 = dataGridView1.Columns["F_CUST_ADDRDONGNM_O2"].Width;
                int width104 = dataGridView1.Columns["CUSTOMER_AMT"].Width;
                int width105 = dataGridView1.Columns["F_CUST_ADDR_DETAIL"].Width;
                int width106 = dataGridView1.Columns["F_CUST_ADDR1_DETAIL"].Width;
                int width107 = dataGridView1.Columns["F_CUST_ADDR2_DETAIL"].Width;
                int width108 = dataGridView1.Columns["F_CUST_MILEAGE"].Width;
                // Short lowercase names are used as they stand. The registry value built from this
                // one is "gbnw".
                int width109 = dataGridView1.Columns["gbn"].Width;
                int width110 = dataGridView1.Columns["F_SIGN"].Width;
                int width111 = dataGridView1.Columns["O_BRAN_CD"].Width;
                int width112 = dataGridView1.Columns["F_CUST_FARE"].Width;
                int width113 = dataGridView1.Columns["F_BRAN_KNM"].Width;
                int width114 = dataGridView1.Columns["F_KISA_CARGBNM"].Width;
                int width115 = dataGridView1.Columns["f_bran_telno"].Width;
                int width116 = dataGridView1.Columns["f_bran_ktelno"].Width;
                int width117 = dataGridView1.Columns["f_SUBWAY_FEE"].Width;
                int width118 = dataGridView1.Columns["f_AUTO_FEE"].Width;
                int width119 = dataGridView1.Columns["f_DAMAS_FEE"].Width;
                int width120 = dataGridView1.Columns["f_VAN_FEE"].Width;
                int width121 = dataGridView1.Columns["f_STON_FEE"].Width;
                int width122 = dataGridView1.Columns["f_LTON_FEE"].Width;
                int width123 = dataGridView1.Columns["f_QUICK_FEE"].Width;
                int width124 = dataGridView1.Columns["F_FOOD_FEE"].Width;
                int width125 = dataGridView1.Columns["F_DEPART_FEE"].Width;
                // Width reports the size in effect when the read runs, in pixels, even when the
                // column's auto-size mode is what set that size.
                int width126 = dataGridView1.Columns["F_DAERI_FEE"].Width;
                int width127 = dataGridView1.Columns["F_CYCLE_FEE"].Width;
                int width128 = dataGridView1.Columns["F_PROV_FEE"].Width;
                int width129 = dataGridView1.Columns["F_DOCU_FEE"].Width;
                int width130 = dataGridView1.Columns["F_DAYDELV_FEE"].Width;
                int width131 = dataGridView1.Columns["F_HANG_FEE"].Width;
                int width132 = dataGridView1.Columns["F_FOREGIN_FEE"].Width;
                int width133 = dataGridView1.Columns["F_MOVE_FEE"].Width;
                int width134 = dataGridView1.Columns["F_FLOWER_FEE"].Width;
                int width135 = dataGridView1.Columns["F_CREDIT"].Width;
                int width136 = dataGridView1.Columns["F_CUST_B_GBN"].Width;
                int width137 = dataGridView1.Columns["F_CUST_E_GBN"].Width;
                int width138 = dataGridView1.Columns["O_BRAN_NM"].Width;
                int width139 = dataGridView1.Columns["F_DISTANCE"].Width;
                int width140 = dataGridView1.Columns["F_DISTANCEK"].Width;
                int width141 = dataGridView1.Columns["F_REQ_TIME"].Width;
                int width142 = dataGridView1.Columns["F_LAT2"].Width;
                int width143 = dataGridView1.Columns["F_LNG2"].Width;
                int width144 = dataGridView1.Columns["F_BLD1"].Width;
                int width145 = dataGridView1.Columns["F_BUNGI1"].Width;
                int width146 = dataGridView1.Columns["F_DONGHO1"].Width;
                int width147 = dataGridView1.Columns["F_FOOD_PRICE"].Width;
                // This is the last read. width148 pairs with "p1_ADDR", which is also the last
                // name in the position list.
                int width148 = dataGridView1.Columns["p1_ADDR"].Width;

                // Each of the first 65 widths is written after its own CreateSubKey call on the
                // same path. Reopening an existing key returns another handle to
                // HKEY_CURRENT_USER\Pos without clearing it, so all values, strheader included,
                // end up side by side in one key.
                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                // An int passed to SetValue is stored as REG_DWORD. For example, a "bunho" column
                // 60 pixels wide becomes the DWORD value "bunhow" = 60, replacing whatever an
                // earlier save stored under that name.
                rk1.SetValue("bunhow", width1);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_STATUSNMw", width2);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                // Every value name is the column name with a lowercase "w" appended. Registry
                // value names ignore case, so a reader asking for "F_REQ_TIMENMW" finds this same
                // value.
                rk1.SetValue("F_REQ_TIMENMw", width3);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("f_durtimew", width4);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ETC4NMw", width5);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_ADDR2w", width6);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_TOTFEEw", width7);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_KISA_NMw", width8);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("f_kisa_hpnow", width9);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_FOOD_AMTw", width10);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_DELV_GBNNMw", width11);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_APPR_NOw", width12);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CARD_AMTw", width13);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_BIGOw", width14);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_DTEw", width15);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_TIMEw", width16);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_SELECT_TIMEw", width17);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_PICK_TIMEw", width18);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_END_TIMEw", width19);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_HPNO2w", width20);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_DELV_GOODSw", width21);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_DELV_GBNw", width22);

                // SetValue only creates or overwrites the one named value. Values left in the key
                // under other names by earlier saves are neither read nor removed here.
                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_DAY_SEQw", width23);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ETC2NMw", width24);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ETC1NMw", width25);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ETC3NMw", width26);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_COMPNMw", width27);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_DEPTw", width28);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_PRSw", width29);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_HPNOw", width30);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                // "F_CUST_ADDRDONGNM1w", "F_CUST_ADDRDONGNM2w" and the later "F_CUST_ADDRDONGNMw"
                // are three separate values. Registry names must match in full, so one name being
                // a prefix of another does not make them collide.
                rk1.SetValue("F_CUST_ADDRDONGNM1w", width31);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_ADDRDONGNM2w", width32);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_KISA_FEEw", width33);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_RATEw", width34);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_RECV_SEQNMw", width35);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_GBNw", width36);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_BRAN_CDNMw", width37);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("K_BRAN_CDNMw", width38);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_TELNOw", width39);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_ADDRw", width40);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_YAKDOw", width41);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_ADDFEEw", width42);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_TFEEw", width43);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_DISFEEw", width44);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_CARDFEEw", width45);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_HALFEEw", width46);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_BARCODEw", width47);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                // Because value names ignore case, two columns whose names differed only in case
                // would share one stored width, and the later write would win. No two names in
                // this method differ that way.
                rk1.SetValue("F_REGDTEw", width48);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("f_seqw", width49);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_COMPNM1w", width50);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_PRS1w", width51);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_HPNO1w", width52);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_ADDR1w", width53);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_DEPT1w", width54);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_TELNO1w", width55);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_ADDRDONG1w", width56);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_POSTNO1w", width57);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_CUST_YAKDO1w", width58);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_TONGBw", width59);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_DELVw", width60);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_FEETYPEw", width61);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_ORDER_FEEw", width62);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_KISA_SEQw", width63);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_KISA_GROUPCDw", width64);

                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                rk1.SetValue("F_KISA_PSEQw", width65);

                // From here on, one handle serves the remaining 83 writes, width66 through
                // width148. They land in the same key as the 65 writes above.
                rk1 = Registry.CurrentUser.CreateSubKey("Pos");
                // The order of writes matches width1 to width148, from "bunho" through "p1_ADDR",
                // so every column gets a stored width, each under its own value name.
                rk1.SetValue("F_KISA_CARGBw", width66);
                rk1.SetValue("F_PAY_GBNw", width67);
                rk1.SetValue("F_STATUSw", width68);
                rk1.SetValue("F_BRAN_CDw", width69);
                rk1.SetValue("F_CUSTOMER_SEQw", width70);
                rk1.SetValue("F_KISA_PNMw", width71);
                rk1.SetValue("F_CUST_ADDRDONGw", width72);
                rk1.SetValue("F_CUST_POSTNOw", width73);
                rk1.SetValue("F_CUST_ADDRDONGNMw", width74);
                rk1.SetValue("F_CUSTOMER_SEQ1w", width75);
                rk1.SetValue("F_CUSTOMER_SEQ2w", width76);
                rk1.SetValue("F_CUST_COMPNM2w", width77);
                rk1.SetValue("F_CUST_PRS2w", width78);
                rk1.SetValue("F_CUST_DEPT2w", width79);
                rk1.SetValue("F_CUST_TELNO2w", width80);
                rk1.SetValue("F_CUST_ADDRDONG2w", width81);
                rk1.SetValue("F_CUST_POSTNO2w", width82);
                rk1.SetValue("F_CUST_YAKDO2w", width83);
                // Widths are stored as numbers, not text, so RegistryKey.GetValue returns each one
                // as a boxed int.
                rk1.SetValue("F_ORDER_RSVCHKw", width84);
                rk1.SetValue("F_ORDER_RSVDTEw", width85);
                rk1.SetValue("F_ORDER_RSVTIMEw", width86);
                rk1.SetValue("F_ORDER_RSVMINUTEw", width87);
                rk1.SetValue("F_ORDER_DELVNMw", width88);
                rk1.SetValue("F_ORDER_TONGBNMw", width89);
                rk1.SetValue("F_ORDER_FEETYPENMw", width90);
                rk1.SetValue("F_ETC1w", width91);
                rk1.SetValue("F_ETC2w", width92);
                rk1.SetValue("F_ETC3w", width93);
                rk1.SetValue("F_ETC4w", width94);
                rk1.SetValue("F_RECV_SEQw", width95);
                rk1.SetValue("F_KISA_GROUPCDNMw", width96);
                rk1.SetValue("F_KISA_JOBGBNMw", width97);
                rk1.SetValue("F_ORDER_BUNGIw", width98);
                rk1.SetValue("F_ORDER_BUNGI1w", width99);
                rk1.SetValue("F_ORDER_BUNGI2w", width100);
                rk1.SetValue("F_CUST_ADDRDONGNM_Ow", width101);
                rk1.SetValue("F_CUST_ADDRDONGNM_O1w", width102);
                rk1.SetValue("F_CUST_ADDRDONGNM_O2w", width103);
                // The suffix rule applies whatever the column is called, with or without a prefix.
                // This one becomes "CUSTOMER_AMTw".
                rk1.SetValue("CUSTOMER_AMTw", width104);
                rk1.SetValue("F_CUST_ADDR_DETAILw", width105);
                rk1.SetValue("F_CUST_ADDR1_DETAILw", width106);
                rk1.SetValue("F_CUST_ADDR2_DETAILw", width107);
                rk1.SetValue("F_CUST_MILEAGEw", width108);
                rk1.SetValue("gbnw", width109);
                rk1.SetValue("F_SIGNw", width110);
                rk1.SetValue("O_BRAN_CDw", width111);
                rk1.SetValue("F_CUST_FAREw", width112);
                rk1.SetValue("F_BRAN_KNMw", width113);
                // "F_KISA_CARGBNMw" here and "F_KISA_CARGBw" above belong to two different columns
                // and are stored separately.
                rk1.SetValue("F_KISA_CARGBNMw", width114);
                rk1.SetValue("f_bran_telnow", width115);
                rk1.SetValue("f_bran_ktelnow", width116);
                rk1.SetValue("f_SUBWAY_FEEw", width117);
                rk1.SetValue("f_AUTO_FEEw", width118);
                rk1.SetValue("f_DAMAS_FEEw", width119);
                rk1.SetValue("f_VAN_FEEw", width120);
                rk1.SetValue("f_STON_FEEw", width121);
                rk1.SetValue("f_LTON_FEEw", width122);
                rk1.SetValue("f_QUICK_FEEw", width123);
                rk1.SetValue("F_FOOD_FEEw", width124);
                rk1.SetValue("F_DEPART_FEEw", width125);
                rk1.SetValue("F_DAERI_FEEw", width126);
                rk1.SetValue("F_CYCLE_FEEw", width127);
                rk1.SetValue("F_PROV_FEEw", width128);
                rk1.SetValue("F_DOCU_FEEw", width129);
                rk1.SetValue("F_DAYDELV_FEEw", width130);
                rk1.SetValue("F_HANG_FEEw", width131);
                rk1.SetValue("F_FOREGIN_FEEw", width132);
                rk1.SetValue("F_MOVE_FEEw", width133);
                rk1.SetValue("F_FLOWER_FEEw", width134);
                rk1.SetValue("F_CREDITw", width135);
                rk1.SetValue("F_CUST_B_GBNw", width136);
                rk1.SetValue("F_CUST_E_GBNw", width137);
                rk1.SetValue("O_BRAN_NMw", width138);
                rk1.SetValue("F_DISTANCEw", width139);
                rk1.SetValue("F_DISTANCEKw", width140);
                rk1.SetValue("F_REQ_TIMEw", width141);
                rk1.SetValue("F_LAT2w", width142);
                rk1.SetValue("F_LNG2w", width143);
                rk1.SetValue("F_BLD1w", width144);
                rk1.SetValue("F_BUNGI1w", width145);
                rk1.SetValue("F_DONGHO1w", width146);
                rk1.SetValue("F_FOOD_PRICEw", width147);
                // This is the last write of the method. If any earlier SetValue throws, for
                // instance because the key cannot be written, this write and every one after the
                // failing call are skipped, while the earlier ones stay stored.
                rk1.SetValue("p1_ADDRw", width148);



                #endregion
            }
            catch (Exception) { }
        }



    }

}
