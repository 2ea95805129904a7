/*
 * Drives the address picker on the main form. dataview1 loads the customer's dong list into
 * dataGridView2 and caches lot-address and road-address places in the fields data_dong1 and
 * data_dong2. dataview2_clk then filters those caches into dataGridView4 using the selected dong,
 * the fee type in v_R_FEE_YN, the kind chosen by radioButton10, and the first letter that the
 * letter buttons store in v_search. Seperate breaks an address name into letters so its first
 * letter can be compared with v_search. Clicking a place copies its address, coordinates, number
 * and amount into the order text boxes and the fields v_bunho and v_amt11, and Distance converts
 * two latitude/longitude pairs into kilometres.
 */
using System;
using System.Windows.Forms;

namespace CUSTPOS
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Loads the address picker: the store's dongs into dataGridView2, and the places in them
        /// into data_dong1 (lot addresses, one table per fee type: "4", "3", the others) and
        /// data_dong2 (road addresses), which dataview2_clk filters.
        /// </summary>
        private void dataview1()
        {
            // One connection serves the dong query and both place queries, and it is closed after
            // all three data sets are filled.
            DBCONN conn = new DBCONN();
            conn.Open();
            string sql = " select f_dong_name, f_addr_name, f_buildingbun, f_lat as f_lat1, f_lng as f_lng1 from N_ADDR_DONG with(nolock) where f_custseq = @seq order by f_dong_name ";
            // Only this query is filtered, by the customer sequence in v_SEQ passed as a
            // parameter; the place queries below read every row with f_oldnewgbn 'O' or 'Y'.
            System.Data.DataSet ds = conn.GetDataSet(sql, new System.Data.SqlClient.SqlParameter("@seq", v_SEQ));
            // Binding the table makes the grid build its columns and raise DataBindingComplete,
            // where the captions are set.
            this.dataGridView2.DataSource = ds.Tables[0];

            // The shared column list keeps the three result tables the same shape. Only the amount
            // column differs, and aliasing each one to f_amt1 lets dataview2_clk copy f_amt1 from
            // whichever table it reads.
            string cols = " select f_bunho, f_gbn, f_buildingbun1, f_dong_name1, f_addr, f_bungi, f_extra, f_lat, f_lng, c_addr_name";
            sql = cols + ", f_amt4 as f_amt1 from N_ADDR_DTL with(nolock) where f_oldnewgbn = 'O' order by f_addr; ";
            sql = sql + cols + ", f_amt3 as f_amt1 from N_ADDR_DTL with(nolock) where f_oldnewgbn = 'O' order by f_addr; ";
            sql = sql + cols + ", f_amt as f_amt1 from N_ADDR_DTL with(nolock) where f_oldnewgbn = 'O' order by f_addr ";
            // The batch holds three statements, so the data set gets three tables in statement
            // order: Tables[0] carries f_amt4, Tables[1] f_amt3 and Tables[2] f_amt.
            data_dong1 = conn.GetDataSet(sql);
            // f_buildingbun1 is selected twice. dataview2_clk matches the copy aliased
            // f_addr_code_1 against the dong code and copies the plain one into the grid.
            sql = " select f_bunho, f_buildingbun1 as f_addr_code_1, f_buildingbun1, f_dong_name1, f_addr, f_bungi, f_extra, f_lat, f_lng, c_addr_name, f_amt as f_amt1";
            sql = sql + " from N_ADDR_DTL with(nolock) where f_oldnewgbn = 'Y' order by f_addr ";
            // This data set has a single table, read as Tables[0] in the road branch of
            // dataview2_clk.
            data_dong2 = conn.GetDataSet(sql);
            conn.Close();
        }

        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataview2_clk();
        }

        // The building list's captions, set again whenever its columns are made from dataview1's table.
        private void dataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The early return covers bindings whose table lacks these columns, where looking a
            // column up by name would find nothing to set.
            if (!this.dataGridView2.Columns.Contains("f_dong_name")) { return; }
            this.dataGridView2.Columns["f_dong_name"].HeaderText = "동명";
            this.dataGridView2.Columns["f_addr_name"].HeaderText = "시군";
            this.dataGridView2.Columns["f_buildingbun"].HeaderText = "동코드";
            this.dataGridView2.Columns["f_lat1"].HeaderText = "위도";
            this.dataGridView2.Columns["f_lng1"].HeaderText = "경도";
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            // Reloading first means the filter works on fresh data sets and on the grid's newly
            // bound current row.
            dataview1();
            // The handler ignores its arguments and only calls dataview2_clk, so null sender and
            // event args are accepted.
            dataGridView2_CellClick(null, null);
        }

        private void dataview2_clk()
        {
            // With no dong rows there is no current row to read, so the place grid is left as it
            // was.
            if (dataGridView2.RowCount < 1)
                return;
            // Clearing first makes each call rebuild the list instead of appending to the previous
            // filter's rows.
            this.dataGridView4.Rows.Clear();

            // Every value comes from the current dong row. ToString on a DBNull cell gives an
            // empty string, which the coordinate check below treats as a missing coordinate.
            string v_buildingbun = dataGridView2.CurrentRow.Cells["f_buildingbun"].Value.ToString();
            string v_dong = dataGridView2.CurrentRow.Cells["f_dong_name"].Value.ToString();
            // Building, lot number and unit start empty because a dong carries none;
            // dataGridView4_CellClick fills them when a place is picked.
            string v_bld = ""; //건물명
            string v_bungi = ""; //번지
            string v_dongho = ""; //동호
            string v_lat1 = dataGridView2.CurrentRow.Cells["f_lat1"].Value.ToString();
            string v_lng1 = dataGridView2.CurrentRow.Cells["f_lng1"].Value.ToString();
            string v_address = dataGridView2.CurrentRow.Cells["f_addr_name"].Value.ToString();
            this.T_ADDR.Text = v_address;
            this.T_CUST_ADDRDONGNM.Text = v_dong;
            this.T_CUST_BLD.Text = v_bld;
            this.T_BUNGI.Text = v_bungi;
            this.T_CUST_DONGHO.Text = v_dongho;
            this.t_lat.Text = v_lat1;
            this.t_lng.Text = v_lng1;
            this.T_CUST_ADDRDONG.Text = v_buildingbun;
            // Both points must be present and non-zero: the dong's v_lat1 and v_lng1, and the
            // fields v_lat and v_lng. dataGridView4_CellClick sets those fields to "0" when they
            // are blank. If any value fails the check, T_ORDER_DISTANCE keeps its previous text.
            if (v_lat1 != "" && v_lat1 != "0" && v_lng1 != "" && v_lng1 != "0" &&
                 v_lat != "" && v_lat != "0" && v_lng != "" && v_lng != "0")
            {
                T_ORDER_DISTANCE.Text = System.Convert.ToString(Distance(System.Convert.ToDouble(v_lat), System.Convert.ToDouble(v_lng), System.Convert.ToDouble(v_lat1), System.Convert.ToDouble(v_lng1)));
            }
            // The finally block closes this connection whichever branch runs, even if filling a
            // row throws.
            DBCONN conn = new DBCONN();
            conn.Open();
            try
            {
                int r;
                int i;

                // radioButton3 selects lot addresses from data_dong1. Otherwise road addresses
                // come from data_dong2, whose single table ignores the fee type and f_gbn.
                if (this.radioButton3.Checked == true)
                {

                    // radioButton10 keeps the rows whose f_gbn is "1"; otherwise the rows with "2"
                    // are kept. The six lot branches differ only in this code and in the table
                    // index.
                    if (this.radioButton10.Checked == true)
                    {
                        // v_R_FEE_YN selects the table: "4" reads Tables[0], "3" reads Tables[1],
                        // and any other value, empty included, reads Tables[2].
                        if (v_R_FEE_YN == "4") //4호
                        {
                            r = 0;
                            for (i = 0; i < data_dong1.Tables[0].Rows.Count; i++)
                            {
                                String t_string;
                                // Seperate returns the first two letters of the name after
                                // splitting syllables. Removing spaces and keeping one character
                                // leaves the first letter to compare with v_search. For "A동",
                                // Seperate gives "A" plus a second letter, so the key is "A", the
                                // value button20 sets.
                                t_string = Seperate(data_dong1.Tables[0].Rows[i]["f_addr"].ToString().Trim());
                                try
                                {
                                    t_string = t_string.Replace(" ", "");
                                    t_string = t_string.Substring(0, 1);

                                }
                                catch
                                {
                                    // An empty name leaves nothing to take, so Substring(0, 1)
                                    // throws ArgumentOutOfRangeException and the key becomes
                                    // empty, which matches only an empty v_search.
                                    t_string = "";
                                }
                                // A place is listed only when three conditions hold: its f_gbn
                                // matches, its f_buildingbun1 equals the selected dong's
                                // f_buildingbun, and its first letter equals v_search.
                                if (data_dong1.Tables[0].Rows[i]["f_gbn"].ToString() == "1" && data_dong1.Tables[0].Rows[i]["f_buildingbun1"].ToString() == v_buildingbun && t_string == v_search)
                                    {
                                    // Rows.Add returns the new row's index, which the following
                                    // lines use to fill its cells by column name. Each of those
                                    // names has to exist among dataGridView4's columns.
                                    r = this.dataGridView4.Rows.Add();
                                    this.dataGridView4.Rows[r].Cells["f_bunho"].Value = data_dong1.Tables[0].Rows[i]["f_bunho"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_dong_name1"].Value = data_dong1.Tables[0].Rows[i]["f_dong_name1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_addr"].Value = data_dong1.Tables[0].Rows[i]["f_addr"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_bungi"].Value = data_dong1.Tables[0].Rows[i]["f_bungi"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_extra"].Value = data_dong1.Tables[0].Rows[i]["f_extra"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lat"].Value = data_dong1.Tables[0].Rows[i]["f_lat"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lng"].Value = data_dong1.Tables[0].Rows[i]["f_lng"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_buildingbun1"].Value = data_dong1.Tables[0].Rows[i]["f_buildingbun1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["c_addr_name"].Value = data_dong1.Tables[0].Rows[i]["c_addr_name"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_amt1"].Value = data_dong1.Tables[0].Rows[i]["f_amt1"].ToString();
                                }

                            }
                        }
                        else if (v_R_FEE_YN == "3") //3호
                        {
                            r = 0;
                            // Same filter as the branch above, applied to the f_amt3 table.
                            for (i = 0; i < data_dong1.Tables[1].Rows.Count; i++)
                            {
                                String t_string;
                                t_string = Seperate(data_dong1.Tables[1].Rows[i]["f_addr"].ToString().Trim());
                                try
                                {
                                    t_string = t_string.Replace(" ", "");
                                    t_string = t_string.Substring(0, 1);

                                }
                                catch
                                {
                                    t_string = "";
                                }
                                if (data_dong1.Tables[1].Rows[i]["f_gbn"].ToString() == "1" && data_dong1.Tables[1].Rows[i]["f_buildingbun1"].ToString() == v_buildingbun && t_string == v_search)
                                {
                                    r = this.dataGridView4.Rows.Add();
                                    this.dataGridView4.Rows[r].Cells["f_bunho"].Value = data_dong1.Tables[1].Rows[i]["f_bunho"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_dong_name1"].Value = data_dong1.Tables[1].Rows[i]["f_dong_name1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_addr"].Value = data_dong1.Tables[1].Rows[i]["f_addr"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_bungi"].Value = data_dong1.Tables[1].Rows[i]["f_bungi"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_extra"].Value = data_dong1.Tables[1].Rows[i]["f_extra"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lat"].Value = data_dong1.Tables[1].Rows[i]["f_lat"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lng"].Value = data_dong1.Tables[1].Rows[i]["f_lng"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_buildingbun1"].Value = data_dong1.Tables[1].Rows[i]["f_buildingbun1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["c_addr_name"].Value = data_dong1.Tables[1].Rows[i]["c_addr_name"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_amt1"].Value = data_dong1.Tables[1].Rows[i]["f_amt1"].ToString();
                                }
                            }
                        }
                        else   //2호이하 일때
                        {
                            r = 0;
                            // Same filter again, applied to the table whose amount comes from
                            // f_amt.
                            for (i = 0; i < data_dong1.Tables[2].Rows.Count; i++)
                            {
                                String t_string;
                                t_string = Seperate(data_dong1.Tables[2].Rows[i]["f_addr"].ToString().Trim());
                                try
                                {
                                    t_string = t_string.Replace(" ", "");
                                    t_string = t_string.Substring(0, 1);

                                }
                                catch
                                {
                                    t_string = "";
                                }
                                if (data_dong1.Tables[2].Rows[i]["f_gbn"].ToString() == "1" && data_dong1.Tables[2].Rows[i]["f_buildingbun1"].ToString() == v_buildingbun && t_string == v_search)
                                {
                                    r = this.dataGridView4.Rows.Add();
                                    this.dataGridView4.Rows[r].Cells["f_bunho"].Value = data_dong1.Tables[2].Rows[i]["f_bunho"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_dong_name1"].Value = data_dong1.Tables[2].Rows[i]["f_dong_name1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_addr"].Value = data_dong1.Tables[2].Rows[i]["f_addr"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_bungi"].Value = data_dong1.Tables[2].Rows[i]["f_bungi"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_extra"].Value = data_dong1.Tables[2].Rows[i]["f_extra"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lat"].Value = data_dong1.Tables[2].Rows[i]["f_lat"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lng"].Value = data_dong1.Tables[2].Rows[i]["f_lng"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_buildingbun1"].Value = data_dong1.Tables[2].Rows[i]["f_buildingbun1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["c_addr_name"].Value = data_dong1.Tables[2].Rows[i]["c_addr_name"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_amt1"].Value = data_dong1.Tables[2].Rows[i]["f_amt1"].ToString();
                                }

                            }
                        }
                    }
                    else
                    {
                        // With radioButton10 unchecked, the same three tables are searched for
                        // rows whose f_gbn is "2".
                        if (v_R_FEE_YN == "4") //4호
                        {
                            r = 0;
                            for (i = 0; i < data_dong1.Tables[0].Rows.Count; i++)
                            {
                                String t_string;
                                t_string = Seperate(data_dong1.Tables[0].Rows[i]["f_addr"].ToString().Trim());
                                try
                                {
                                    t_string = t_string.Replace(" ", "");
                                    t_string = t_string.Substring(0, 1);

                                }
                                catch
                                {
                                    t_string = "";
                                }
                                if (data_dong1.Tables[0].Rows[i]["f_gbn"].ToString() == "2" && data_dong1.Tables[0].Rows[i]["f_buildingbun1"].ToString() == v_buildingbun && t_string == v_search)
                                {

                                    r = this.dataGridView4.Rows.Add();
                                    this.dataGridView4.Rows[r].Cells["f_bunho"].Value = data_dong1.Tables[0].Rows[i]["f_bunho"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_dong_name1"].Value = data_dong1.Tables[0].Rows[i]["f_dong_name1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_addr"].Value = data_dong1.Tables[0].Rows[i]["f_addr"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_bungi"].Value = data_dong1.Tables[0].Rows[i]["f_bungi"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_extra"].Value = data_dong1.Tables[0].Rows[i]["f_extra"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lat"].Value = data_dong1.Tables[0].Rows[i]["f_lat"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lng"].Value = data_dong1.Tables[0].Rows[i]["f_lng"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_buildingbun1"].Value = data_dong1.Tables[0].Rows[i]["f_buildingbun1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["c_addr_name"].Value = data_dong1.Tables[0].Rows[i]["c_addr_name"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_amt1"].Value = data_dong1.Tables[0].Rows[i]["f_amt1"].ToString();
                                }
                            }
                        }
                        else if (v_R_FEE_YN == "3") //3호
                        {
                            r = 0;
                            for (i = 0; i < data_dong1.Tables[1].Rows.Count; i++)
                            {
                                String t_string;
                                t_string = Seperate(data_dong1.Tables[1].Rows[i]["f_addr"].ToString().Trim());
                                try
                                {
                                    t_string = t_string.Replace(" ", "");
                                    t_string = t_string.Substring(0, 1);

                                }
                                catch
                                {
                                    t_string = "";
                                }
                                if (data_dong1.Tables[1].Rows[i]["f_gbn"].ToString() == "2" && data_dong1.Tables[1].Rows[i]["f_buildingbun1"].ToString() == v_buildingbun && t_string == v_search)
                                {
                                    r = this.dataGridView4.Rows.Add();
                                    this.dataGridView4.Rows[r].Cells["f_bunho"].Value = data_dong1.Tables[1].Rows[i]["f_bunho"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_dong_name1"].Value = data_dong1.Tables[1].Rows[i]["f_dong_name1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_addr"].Value = data_dong1.Tables[1].Rows[i]["f_addr"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_bungi"].Value = data_dong1.Tables[1].Rows[i]["f_bungi"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_extra"].Value = data_dong1.Tables[1].Rows[i]["f_extra"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lat"].Value = data_dong1.Tables[1].Rows[i]["f_lat"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lng"].Value = data_dong1.Tables[1].Rows[i]["f_lng"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_buildingbun1"].Value = data_dong1.Tables[1].Rows[i]["f_buildingbun1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["c_addr_name"].Value = data_dong1.Tables[1].Rows[i]["c_addr_name"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_amt1"].Value = data_dong1.Tables[1].Rows[i]["f_amt1"].ToString();
                                }
                            }
                        }
                        else   //2호이하 일때
                        {
                            r = 0;
                            for (i = 0; i < data_dong1.Tables[2].Rows.Count; i++)
                            {
                                String t_string;
                                t_string = Seperate(data_dong1.Tables[2].Rows[i]["f_addr"].ToString().Trim());
                                try
                                {
                                    t_string = t_string.Replace(" ", "");
                                    t_string = t_string.Substring(0, 1);

                                }
                                catch
                                {
                                    t_string = "";
                                }
                                if (data_dong1.Tables[2].Rows[i]["f_gbn"].ToString() == "2" && data_dong1.Tables[2].Rows[i]["f_buildingbun1"].ToString() == v_buildingbun && t_string == v_search)
                                {
                                    r = this.dataGridView4.Rows.Add();
                                    this.dataGridView4.Rows[r].Cells["f_bunho"].Value = data_dong1.Tables[2].Rows[i]["f_bunho"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_dong_name1"].Value = data_dong1.Tables[2].Rows[i]["f_dong_name1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_addr"].Value = data_dong1.Tables[2].Rows[i]["f_addr"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_bungi"].Value = data_dong1.Tables[2].Rows[i]["f_bungi"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_extra"].Value = data_dong1.Tables[2].Rows[i]["f_extra"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lat"].Value = data_dong1.Tables[2].Rows[i]["f_lat"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_lng"].Value = data_dong1.Tables[2].Rows[i]["f_lng"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_buildingbun1"].Value = data_dong1.Tables[2].Rows[i]["f_buildingbun1"].ToString();
                                    this.dataGridView4.Rows[r].Cells["c_addr_name"].Value = data_dong1.Tables[2].Rows[i]["c_addr_name"].ToString();
                                    this.dataGridView4.Rows[r].Cells["f_amt1"].Value = data_dong1.Tables[2].Rows[i]["f_amt1"].ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    r = 0;
                    for (i = 0; i < data_dong2.Tables[0].Rows.Count; i++)
                    {
                        String t_string;
                        // The first-letter key is built exactly as in the lot branches, including
                        // the empty key for an empty name.
                        t_string = Seperate(data_dong2.Tables[0].Rows[i]["f_addr"].ToString().Trim());
                        try
                        {
                            t_string = t_string.Replace(" ", "");
                            t_string = t_string.Substring(0, 1);

                        }
                        catch
                        {
                            t_string = "";
                        }
                        // Road rows are matched only by the f_addr_code_1 alias and the letter;
                        // f_gbn is not selected for them.
                        if (data_dong2.Tables[0].Rows[i]["f_addr_code_1"].ToString() == v_buildingbun && t_string == v_search)
                        {
                            r = this.dataGridView4.Rows.Add();
                            this.dataGridView4.Rows[r].Cells["f_bunho"].Value = data_dong2.Tables[0].Rows[i]["f_bunho"].ToString();
                            this.dataGridView4.Rows[r].Cells["f_dong_name1"].Value = data_dong2.Tables[0].Rows[i]["f_dong_name1"].ToString();

                            this.dataGridView4.Rows[r].Cells["f_addr"].Value = data_dong2.Tables[0].Rows[i]["f_addr"].ToString();

                            this.dataGridView4.Rows[r].Cells["f_bungi"].Value = data_dong2.Tables[0].Rows[i]["f_bungi"].ToString();

                            this.dataGridView4.Rows[r].Cells["f_extra"].Value = data_dong2.Tables[0].Rows[i]["f_extra"].ToString();

                            this.dataGridView4.Rows[r].Cells["f_lat"].Value = data_dong2.Tables[0].Rows[i]["f_lat"].ToString();

                            this.dataGridView4.Rows[r].Cells["f_lng"].Value = data_dong2.Tables[0].Rows[i]["f_lng"].ToString();

                            this.dataGridView4.Rows[r].Cells["f_buildingbun1"].Value = data_dong2.Tables[0].Rows[i]["f_buildingbun1"].ToString();

                            this.dataGridView4.Rows[r].Cells["c_addr_name"].Value = data_dong2.Tables[0].Rows[i]["c_addr_name"].ToString();
                            // Here f_amt1 is always f_amt, so in road mode the amount shown does
                            // not depend on v_R_FEE_YN.
                            this.dataGridView4.Rows[r].Cells["f_amt1"].Value = data_dong2.Tables[0].Rows[i]["f_amt1"].ToString();
                        }
                    }
                }
            }
            finally
            {
                // Closing in finally runs after any of the four filters, whether it finished or
                // threw.
                conn.Close();
            }
        }
        /// <summary>
        /// Returns the great-circle distance in kilometres, rounded to two decimals, using the
        /// spherical law of cosines. Worked example: points one degree of latitude apart on the
        /// same meridian give an angle of 1°, so 60 × 1.1515 = 69.09 miles, and × 1.609344 ≈ 111.19
        /// km.
        /// </summary>
        public double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            // Only the longitude difference is needed, because the cosine formula takes each
            // latitude on its own.
            double theta = lon1 - lon2;
            double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
            // Math.Min caps the cosine at 1. Rounding can push it slightly above 1 for identical
            // points, and Acos would then return NaN instead of 0.
            dist = Math.Acos(Math.Min(1, dist));
            dist = rad2deg(dist);
            // One degree of arc is taken as 60 nautical miles, and 1.1515 converts nautical miles
            // to statute miles.
            dist = dist * 60 * 1.1515;

            dist = dist * 1.609344;    // 단위 mile 에서 km 변환.

            // Two decimals is the precision written into T_ORDER_DISTANCE.
            dist = Math.Round(dist, 2);
            return dist;
        }

        private double deg2rad(double deg)
        {

            // Math trigonometric functions take radians, so every angle passes through here before
            // Sin or Cos.
            return deg * Math.PI / 180d;

        }

        private double rad2deg(double rad)
        {

            // Turns the Acos result back into degrees so the per-degree mile factor can be
            // applied.
            return rad * 180d / Math.PI;

        }
        private void radioButton11_Click(object sender, EventArgs e)
        {

        }

        private void radioButton8_Click(object sender, EventArgs e)
        {

        }
        private void button13_Click(object sender, EventArgs e)
        {
            // Each letter button stores its letter in v_search before filtering, because
            // dataview2_clk reads that field to choose which places to list. The buttons below
            // differ only in the letter they store.
            v_search = "ㄴ";
            dataview2_clk();
        }

        private void button15_Click(object sender, EventArgs e)
        {
            v_search = "ㄷ";
            dataview2_clk();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            v_search = "ㄹ";
            dataview2_clk();
        }

        private void button23_Click(object sender, EventArgs e)
        {
            v_search = "ㅁ";
            dataview2_clk();
        }

        private void button19_Click(object sender, EventArgs e)
        {
            v_search = "ㅂ";
            dataview2_clk();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            v_search = "ㅅ";
            dataview2_clk();
        }

        private void button21_Click(object sender, EventArgs e)
        {
            v_search = "ㅇ";
            dataview2_clk();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            v_search = "ㅈ";
            dataview2_clk();
        }
        private void button12_Click(object sender, EventArgs e)
        {
            v_search = "ㅊ";
            dataview2_clk();
        }
        private void button14_Click(object sender, EventArgs e)
        {
            v_search = "ㅋ";
            dataview2_clk();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            v_search = "ㅌ";
            dataview2_clk();
        }

        private void button22_Click(object sender, EventArgs e)
        {
            v_search = "ㅍ";
            dataview2_clk();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            v_search = "ㅎ";
            dataview2_clk();
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // This button stores a Latin A, matching places whose name starts with that letter
            // instead of a Hangul one.
            v_search = "A";
            dataview2_clk();
        }
        private void button8_Click(object sender, EventArgs e)
        {
            // Stores its letter and refilters the place list like the buttons above.
            v_search = "ㄱ";
            dataview2_clk();

        }

      

        /// <summary>
        /// Splits Hangul syllables into compatibility jamo and returns up to two characters after
        /// the leading space. Other characters are copied as they are.
        /// </summary>
        public string Seperate(string data)
        {

            int uniCode;
            int finalIndex;
            int temp;
            // The result starts with one space so the final Substring can strip it. When data is
            // empty, that lone space is what gets returned.
            string seperateStr = " ";

            // The three tables are indexed by the positions computed below: initial with 19
            // entries, medial with 21, and final with 28, where index 0 means no final.
            int[] chosung = { 0x3131, 0x3132, 0x3134, 0x3137, 0x3138
                            , 0x3139, 0x3141, 0x3142, 0x3143, 0x3145
                            , 0x3146, 0x3147, 0x3148, 0x3149, 0x314a
                            , 0x314b, 0x314c, 0x314d, 0x314e };

            int[] jungsung = { 0x314f, 0x3150, 0x3151, 0x3152, 0x3153
                            , 0x3154, 0x3155, 0x3156, 0x3157, 0x3158
                            , 0x3159, 0x315a, 0x315b, 0x315c, 0x315d
                            , 0x315e, 0x315f, 0x3160, 0x3161, 0x3162
                            , 0x3163 };

            int[] jongsung = { 0x0, 0x3131, 0x3132, 0x3133, 0x3134, 0x3135
                            , 0x3136, 0x3137, 0x3139, 0x313a, 0x313b, 0x313c
                            , 0x313d, 0x313e, 0x313f, 0x3140, 0x3141, 0x3142
                            , 0x3144, 0x3145, 0x3146, 0x3147, 0x3148, 0x314a
                            , 0x314b, 0x314c, 0x314d, 0x314e };

            // Characters are processed left to right, so the output keeps the input's order.
            for (int i = 0; i < data.Length; i++)
            {
                temp = data[i];
                // Only code points in the precomposed syllable block are split. Latin letters,
                // digits, spaces and separate jamo are appended unchanged.
                if (temp >= 0xAC00 && temp <= 0xD7A3)
                {
                    // The offset is built as (initial × 21 + medial) × 28 + final. For an offset
                    // of 600: final = 600 % 28 = 12, temp = 588 / 28 = 21, medial = 21 % 21 = 0,
                    // then temp = 0 and initial = 0.
                    uniCode = temp - 0xAC00;
                    finalIndex = uniCode % 28;//마지막자 인덱스
                    temp = (uniCode - finalIndex) / 28;
                    int medialIndex = temp % 21;//중성 인덱스
                    temp = (temp - medialIndex) / 21;
                    int initialIndex = temp % 19;//초성 인덱스

                    // Each syllable adds two characters, its initial and medial, plus a third when
                    // it has a final.
                    seperateStr = seperateStr + string.Format("{0}{1}", (char)chosung[initialIndex], (char)jungsung[medialIndex]);
                    // A zero final index means the syllable has no final letter, so nothing more
                    // is added for it.
                    if (finalIndex != 0)
                        seperateStr = seperateStr + string.Format("{0}", (char)jongsung[finalIndex]);
                }
                else
                {
                    seperateStr = seperateStr + string.Format("{0}", (char)temp);
                }
            }

            if (seperateStr.Length > 1)
            {
                // The leading space is skipped and at most two characters are returned: " ABC"
                // gives "AB", and " A" gives "A".
                return seperateStr.Substring(1, Math.Min(2, seperateStr.Length - 1));
            }
            else
            {
                return seperateStr;
            }
        }

        private void dataGridView4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // With no place rows there is nothing to pick, so the order fields are left untouched.
            if (dataGridView4.RowCount < 1)
                return;
            // The note, the food amount and textBox1 are cleared, and dataGridView13 is emptied,
            // whenever a place is picked.
            T_ORDER_BIGO.Text = "";
            T_FOOD_AMT.Text = "";
            this.textBox1.Text = "";
            this.dataGridView13.Rows.Clear();

            // The dong row's values are written first and most are then overwritten by the picked
            // place. This order lets the dong name survive in road mode.
            string v_buildingbun = dataGridView2.CurrentRow.Cells["f_buildingbun"].Value.ToString();
            string v_dong = dataGridView2.CurrentRow.Cells["f_dong_name"].Value.ToString();
            string v_bld = ""; //건물명
            string v_bungi = ""; //번지
            string v_dongho = ""; //동호
            string v_lat1 = dataGridView2.CurrentRow.Cells["f_lat1"].Value.ToString();
            string v_lng1 = dataGridView2.CurrentRow.Cells["f_lng1"].Value.ToString();
            string v_addr = dataGridView2.CurrentRow.Cells["f_addr_name"].Value.ToString();
            this.T_ADDR.Text = v_addr;


            this.T_CUST_ADDRDONGNM.Text = v_dong;
            this.T_CUST_BLD.Text = v_bld;
            this.T_BUNGI.Text = v_bungi;
            this.T_CUST_DONGHO.Text = v_dongho;
            this.t_lat.Text = v_lat1;
            this.t_lng.Text = v_lng1;
            this.T_CUST_ADDRDONG.Text = v_buildingbun;
            // v_bunho and v_amt11 are fields, so the picked place's number and amount outlive this
            // handler. The amount is the f_amt1 chosen by fee type when the list was built.
            v_bunho = dataGridView4.CurrentRow.Cells["f_bunho"].Value.ToString();
            v_amt11 = dataGridView4.CurrentRow.Cells["f_amt1"].Value.ToString();
            v_dong = dataGridView4.CurrentRow.Cells["f_dong_name1"].Value.ToString();
            v_bld = dataGridView4.CurrentRow.Cells["f_addr"].Value.ToString();
            v_bungi = dataGridView4.CurrentRow.Cells["f_bungi"].Value.ToString();
            v_dongho = dataGridView4.CurrentRow.Cells["f_extra"].Value.ToString();
            v_lat1 = dataGridView4.CurrentRow.Cells["f_lat"].Value.ToString();
            v_lng1 = dataGridView4.CurrentRow.Cells["f_lng"].Value.ToString();
            string v_buildingbun1 = dataGridView4.CurrentRow.Cells["f_buildingbun1"].Value.ToString();
            v_addr = dataGridView4.CurrentRow.Cells["c_addr_name"].Value.ToString();
          this.T_ADDR.Text = v_addr;

            // Only lot mode replaces the dong name with the place's f_dong_name1; in road mode
            // T_CUST_ADDRDONGNM keeps the name from dataGridView2.
            if (this.radioButton3.Checked == true)
            {

                this.T_CUST_ADDRDONGNM.Text = v_dong;
            }
            this.T_CUST_BLD.Text = v_bld;
            this.T_BUNGI.Text = v_bungi;
            this.T_CUST_DONGHO.Text = v_dongho;
            this.t_lat.Text = v_lat1;
            this.t_lng.Text = v_lng1;
            // The dong code box gets the place's own f_buildingbun1, replacing the dong code
            // written above.
            this.T_CUST_ADDRDONG.Text = v_buildingbun1;
            // Blank v_lat and v_lng fields become "0". The coordinate check in dataview2_clk
            // treats "0" as missing, so later calls skip the distance.
            if (v_lat== "") { v_lat = "0"; }
            if (v_lng == "") { v_lng = "0"; }
            if (v_lat1 == "") { v_lat1 = "0"; }
            if (v_lng1 == "") { v_lng1 = "0"; }

            // Picking a place always sets the shown distance to "0"; only dataview2_clk computes a
            // real one.
            T_ORDER_DISTANCE.Text =  "0";

        }
    }
}
