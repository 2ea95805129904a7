/*
 * Turns short code values into Korean display labels, builds an order-summary caption from a
 * stored procedure, and loads a comma-separated lookup file into a dataset table, all as members
 * of the order form. Inq_total walks the grid rows, then opens a DBCONN, reads and caches the
 * database server's current hour in the form field v_curhh, and picks the call mode of
 * pr_pos_Inq_totaln from checkBox8 or that hour. Its first result row fills button3 with counts
 * and amounts, and button1 with a clock line built through WeekDay. Fn_condenm and WeekDay are
 * static and keep no state. datasetimport appends rows to the first table of datasetN_DELV_dong.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Web.Script.Serialization;
using System.Security.Permissions;
using System.Net.Sockets;


using System.Management;



namespace CUSTPOS
{
    public partial class FrmOrder : Form
    {
        /// <summary>
        /// Looks up a display label by code group and value with exact, case-sensitive string
        /// compares, so "1" and "01" are different keys. Each if runs in turn, but the group names
        /// and the values within a group are distinct, so at most one assignment fires. An unknown
        /// group or value returns the empty string. Example: Fn_condenm("022", "18") reaches the
        /// "022" block, matches "18" and returns "취소".
        /// </summary>
        public static string Fn_condenm(string code, string data)
        {
            // Stays empty when no group and value pair matches, which callers get back instead of
            // null.
            string getdata = "";
            // The "req" group maps two-digit values "02" to "13" onto numbers rising by 5, from 5
            // to 60; "01" maps to a one-character label instead of a number.
            if (code == "req")
            {
                if (data == "01")
                    getdata = "즉";
                if (data == "02")
                    getdata = "5";
                if (data == "03")
                    getdata = "10";
                if (data == "04")
                    getdata = "15";
                if (data == "05")
                    getdata = "20";
                if (data == "06")
                    getdata = "25";
                if (data == "07")
                    getdata = "30";
                if (data == "08")
                    getdata = "35";
                if (data == "09")
                    getdata = "40";
                if (data == "10")
                    getdata = "45";
                if (data == "11")
                    getdata = "50";
                if (data == "12")
                    getdata = "55";
                if (data == "13")
                    getdata = "60";



            }

            // Groups "009", "023", "008" use one-digit values, while most other groups use
            // two-digit values.
            if (code == "009")
            {
                if (data == "1")
                    getdata = "전화";
                if (data == "2")
                    getdata = "인터넷";
                if (data == "3")
                    getdata = "인터콜";
                if (data == "4")
                    getdata = "모바일";
                if (data == "5")
                    getdata = "방문접수";
                if (data == "6")
                    getdata = "CS";
                if (data == "7")
                    getdata = "포스";
            }

            // In "020", value "00" returns a label, so "00" is a real entry here and not a miss.
            if (code == "020")
            {
                if (data == "00")
                    getdata = "구분";
                if (data == "01")
                    getdata = "급송";
                if (data == "02")
                    getdata = "할증";
                if (data == "03")
                    getdata = "과적";
                if (data == "04")
                    getdata = "야간";
                if (data == "05")
                    getdata = "조조";
                if (data == "06")
                    getdata = "심야";
                if (data == "07")
                    getdata = "휴일";
                if (data == "08")
                    getdata = "택배";
                if (data == "09")
                    getdata = "당배";
                if (data == "10")
                    getdata = "펑크";
            }

            if (code == "023")
            {
                if (data == "1")
                    getdata = "편도";
                if (data == "2")
                    getdata = "찾아오기";
                if (data == "3")
                    getdata = "외부";
                if (data == "4")
                    getdata = "왕복";
                if (data == "5")
                    getdata = "경유";
            }

            // Group "024" holds twenty entries, "01" to "20", and shares the vehicle labels of
            // "04" to "14" with group "019".
            if (code == "024")
            {
                if (data == "01")
                    getdata = "퀵낭";
                if (data == "02")
                    getdata = "지하철";
                if (data == "03")
                    getdata = "오토바이";
                if (data == "04")
                    getdata = "다마스";
                if (data == "05")
                    getdata = "라보";
                if (data == "06")
                    getdata = "3밴";
                if (data == "07")
                    getdata = "6밴";
                if (data == "08")
                    getdata = "1톤";
                if (data == "09")
                    getdata = "1.4톤";
                if (data == "10")
                    getdata = "2.5톤";
                if (data == "11")
                    getdata = "3.5톤";
                if (data == "12")
                    getdata = "5톤";
                if (data == "13")
                    getdata = "8톤";
                if (data == "14")
                    getdata = "11톤";
                if (data == "15")
                    getdata = "백화점";
                if (data == "16")
                    getdata = "심부름";
                if (data == "17")
                    getdata = "대리";
                if (data == "18")
                    getdata = "승용차";
                if (data == "19")
                    getdata = "배달대행";
                if (data == "20")
                    getdata = "자체배달";

            }

            if (code == "025")
            {
                if (data == "01")
                    getdata = "서류";
                if (data == "02")
                    getdata = "1kg미만";
                if (data == "03")
                    getdata = "쇼핑백";
                if (data == "04")
                    getdata = "소박스";
                if (data == "05")
                    getdata = "중박스";
                if (data == "06")
                    getdata = "핸드폰";
                if (data == "07")
                    getdata = "케익";
                if (data == "08")
                    getdata = "꽃";
                if (data == "09")
                    getdata = "떡";
                if (data == "10")
                    getdata = "의류";
                if (data == "11")
                    getdata = "통닭";
                if (data == "12")
                    getdata = "피자";
                if (data == "13")
                    getdata = "족발";
                if (data == "14")
                    getdata = "화분";
                if (data == "15")
                    getdata = "푸드";

            }

            if (code == "008")
            {
                if (data == "1")
                    getdata = "현금";
                if (data == "2")
                    getdata = "신용";
                if (data == "3")
                    getdata = "카드";
                if (data == "4")
                    getdata = "송금";
                if (data == "5")
                    getdata = "착불";
                if (data == "6")
                    getdata = "캐시";
                if (data == "7")
                    getdata = "선결제";
            }

            // Group "019" has "00" and "04" to "14" only; "01", "02" and "03" return the empty
            // string here even though "024" knows them.
            if (code == "019")
            {
                if (data == "00")
                    getdata = "차종";
                if (data == "04")
                    getdata = "다마스";
                if (data == "05")
                    getdata = "라보";
                if (data == "06")
                    getdata = "3밴";
                if (data == "07")
                    getdata = "6밴";
                if (data == "08")
                    getdata = "1톤";
                if (data == "09")
                    getdata = "1.4톤";
                if (data == "10")
                    getdata = "2.5톤";
                if (data == "11")
                    getdata = "3.5톤";
                if (data == "12")
                    getdata = "5톤";
                if (data == "13")
                    getdata = "8톤";
                if (data == "14")
                    getdata = "11톤";
            }

            // Returns comma-grouped amounts as text, so a caller that needs a number must strip
            // the commas first.
            if (code == "018")
            {
                if (data == "01")
                    getdata = "3,300";
                if (data == "02")
                    getdata = "5,500";
                if (data == "03")
                    getdata = "8,800";
                if (data == "04")
                    getdata = "13,200";
                if (data == "05")
                    getdata = "22,000";
                if (data == "06")
                    getdata = "27,500";
            }
            // Group "022" maps order states "00" to "20"; the value "18" here is the same status
            // that Inq_total leaves out of its sums.
            if (code == "022")
            {
                if (data == "00")
                    getdata = "대기";
                if (data == "01")
                    getdata = "접수";
                if (data == "02")
                    getdata = "공유";
                if (data == "03")
                    getdata = "배차";
                if (data == "04")
                    getdata = "픽업";
                if (data == "05")
                    getdata = "집하확인";
                if (data == "06")
                    getdata = "집하-지점도착";
                if (data == "07")
                    getdata = "집하-간선확인";
                if (data == "08")
                    getdata = "직권배송";
                if (data == "09")
                    getdata = "셔틀확인";
                if (data == "10")
                    getdata = "광역셔틀";
                if (data == "11")
                    getdata = "배송-지사도착";
                if (data == "12")
                    getdata = "배송-간선확인";
                if (data == "13")
                    getdata = "배송-지점도착";
                if (data == "14")
                    getdata = "배송확인";
                if (data == "15")
                    getdata = "배송픽업";
                if (data == "16")
                    getdata = "완료";
                if (data == "17")
                    getdata = "예약";
                if (data == "18")
                    getdata = "취소";
                if (data == "19")
                    getdata = "문의";
                if (data == "20")
                    getdata = "콜패스";

            }

            // Returns the label of the last matching assignment, or "" when nothing matched.
            return getdata;
        }


        /// <summary>
        /// Refreshes the summary captions. First it sums amounts from the grid, then it queries
        /// totals for the chosen period and writes them into button3 and a dated clock line into
        /// button1. It reads checkBox8, comboBox3, comboBox4, T_REGDTE and T_REGDTE1, and may set
        /// the shared field v_curhh.
        /// </summary>
        private void Inq_total()
        {

            // These sums live only inside this method.
            double getFood_amt = 0;
            double getST_PAY_FEE = 0;
            double getCard_amt = 0;

            String status = "";

            // Walks every grid row and reads cells by column name, so the grid must have F_STATUS,
            // F_FOOD_AMT, F_ORDER_TOTFEE and F_CARD_AMT columns.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                status = dataGridView1.Rows[i].Cells["F_STATUS"].Value.ToString();

                // Rows whose status is "18" add nothing to any of the three sums.
                if (status != "18")
                {

                    // Empty and "0" cells add nothing; other values have their thousands commas
                    // removed before parsing, so "12,500" adds 12500.
                    if (dataGridView1.Rows[i].Cells["F_FOOD_AMT"].Value.ToString() != "" && dataGridView1.Rows[i].Cells["F_FOOD_AMT"].Value.ToString() != "0")
                    {
                        getFood_amt += Convert.ToDouble(dataGridView1.Rows[i].Cells["F_FOOD_AMT"].Value.ToString().Replace(",", ""));
                    }

                    if (dataGridView1.Rows[i].Cells["F_ORDER_TOTFEE"].Value.ToString() != "" && dataGridView1.Rows[i].Cells["F_ORDER_TOTFEE"].Value.ToString() != "0")
                    {
                        getST_PAY_FEE += Convert.ToDouble(dataGridView1.Rows[i].Cells["F_ORDER_TOTFEE"].Value.ToString().Replace(",", ""));
                    }

                    if (dataGridView1.Rows[i].Cells["F_CARD_AMT"].Value.ToString() != "" && dataGridView1.Rows[i].Cells["F_CARD_AMT"].Value.ToString() != "0")
                    {
                        getCard_amt += Convert.ToDouble(dataGridView1.Rows[i].Cells["F_CARD_AMT"].Value.ToString().Replace(",", ""));
                    }

                }

            }


            // The connection is opened before the try, so the finally below closes it on both the
            // normal path and an exception path.
            DBCONN dbconn = new DBCONN();
            dbconn.Open();
            try
            {


                // The server hour is fetched only while v_curhh is "0" or empty; after one fetch
                // the cached value is reused on later calls.
                if (v_curhh == "0" || v_curhh == "")
                {
                    // Style 108 formats the server time as hh:mi:ss. Removing the colons and
                    // taking the first two characters leaves the hour, so 14:05:33 becomes
                    // "140533" and then "14".
                    String aSql = " select  substring(Replace(Convert(varchar(8),Getdate(),108),':',''),1,2) as curhh";

                    DataSet aSet = dbconn.GetDataSet(aSql);
                    // If the query returns no row, v_curhh keeps its previous value.
                    if (aSet.Tables[0].Rows.Count > 0)
                    {
                        v_curhh = aSet.Tables[0].Rows[0]["curhh"].ToString();
                    }


                }


                String strSql = "";

                String Sdate = "";
                String Edate = "";

                strSql = "";

                // With checkBox8 ticked the totals cover an explicit date and hour range;
                // otherwise the mode depends only on the current hour.
                if (checkBox8.Checked)
                {

                    //시작일자


                    if (comboBox3.Text == "1")
                    {
                        // Start stamps are the start date as yyyyMMdd followed by the hour as
                        // hhmm, so comboBox3 "9" appends "0900". A comboBox3 text outside "1" to
                        // "24" leaves Sdate empty.
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0100";

                    }
                    if (comboBox3.Text == "2")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0200";
                    }
                    if (comboBox3.Text == "3")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0300";
                    }
                    if (comboBox3.Text == "4")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0400";
                    }
                    if (comboBox3.Text == "5")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0500";
                    }
                    if (comboBox3.Text == "6")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0600";
                    }
                    if (comboBox3.Text == "7")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0700";
                    }
                    if (comboBox3.Text == "8")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0800";
                    }
                    if (comboBox3.Text == "9")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0900";
                    }
                    if (comboBox3.Text == "10")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1000";
                    }
                    if (comboBox3.Text == "11")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1100";
                    }
                    if (comboBox3.Text == "12")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1200";
                    }
                    if (comboBox3.Text == "13")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1300";
                    }
                    if (comboBox3.Text == "14")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1400";
                    }
                    if (comboBox3.Text == "15")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1500";
                    }
                    if (comboBox3.Text == "16")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1600";
                    }
                    if (comboBox3.Text == "17")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1700";
                    }
                    if (comboBox3.Text == "18")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1800";

                    }
                    if (comboBox3.Text == "19")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "1900";
                    }
                    if (comboBox3.Text == "20")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "2000";
                    }
                    if (comboBox3.Text == "21")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "2100";
                    }
                    if (comboBox3.Text == "22")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "2200";
                    }
                    if (comboBox3.Text == "23")
                    {
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "2300";
                    }
                    if (comboBox3.Text == "24")
                    {
                        // Start hour "24" maps to 0000 of the start date, the beginning of that
                        // day.
                        Sdate = T_REGDTE.Value.ToString("yyyyMMdd") + "0000";
                    }



                    //종료일자

                    if (comboBox4.Text == "1")
                    {
                        // End stamps use the same date-then-hhmm layout with T_REGDTE1 and
                        // comboBox4; any other comboBox4 text leaves Edate empty.
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "0100";

                    }
                    if (comboBox4.Text == "2")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "0200";
                    }
                    if (comboBox4.Text == "3")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "0300";
                    }
                    if (comboBox4.Text == "4")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "0400";
                    }
                    if (comboBox4.Text == "5")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "0500";
                    }
                    if (comboBox4.Text == "6")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "0600";
                    }
                    if (comboBox4.Text == "7")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "0700";
                    }
                    if (comboBox4.Text == "8")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "0800";
                    }
                    if (comboBox4.Text == "9")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "0900";
                    }
                    if (comboBox4.Text == "10")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1000";
                    }
                    if (comboBox4.Text == "11")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1100";
                    }
                    if (comboBox4.Text == "12")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1200";
                    }
                    if (comboBox4.Text == "13")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1300";
                    }
                    if (comboBox4.Text == "14")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1400";
                    }
                    if (comboBox4.Text == "15")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1500";
                    }
                    if (comboBox4.Text == "16")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1600";
                    }
                    if (comboBox4.Text == "17")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1700";
                    }
                    if (comboBox4.Text == "18")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1800";

                    }
                    if (comboBox4.Text == "19")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "1900";
                    }
                    if (comboBox4.Text == "20")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "2000";
                    }
                    if (comboBox4.Text == "21")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "2100";
                    }
                    if (comboBox4.Text == "22")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "2200";
                    }
                    if (comboBox4.Text == "23")
                    {
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "2300";
                    }
                    if (comboBox4.Text == "24")
                    {
                        // End hour "24" maps to 2400, so the end stamp is the last moment of the
                        // end date rather than its start.
                        Edate = T_REGDTE1.Value.ToString("yyyyMMdd") + "2400";
                    }



                    // Mode '3' passes six arguments: the value of FrmMain.v_SEQ, the mode, both
                    // plain dates and both hour stamps, all as quoted strings.
                    strSql += " exec [dbo].[pr_pos_Inq_totaln] '" + FrmMain.v_SEQ + "','3','" + T_REGDTE.Value.ToString("yyyyMMdd") + "','" + T_REGDTE1.Value.ToString("yyyyMMdd") + "','" + Sdate + "','" + Edate + "'  ";

                }
                else
                {
                        // Server hours 7 to 23 select mode '1', hours 0 to 6 select mode '2'. For
                        // example "08" converts to 8 and picks '1', while "03" picks '2'.
                        if (Convert.ToInt32(v_curhh) < 24 && Convert.ToInt32(v_curhh) > 6)
                        {
                            // On this path Sdate and Edate are still the empty strings set above,
                            // so they are sent as two empty quoted arguments.
                            strSql += " exec [dbo].[pr_pos_Inq_totaln] '" + FrmMain.v_SEQ + "','1','" + Sdate + "','" + Edate + "'  ";
                        }
                        else
                        {
                            strSql += " exec [dbo].[pr_pos_Inq_totaln] '" + FrmMain.v_SEQ + "','2','" + Sdate + "','" + Edate + "'  ";

                        }


                }
            

                // Only the first table of the returned DataSet is read.
                DataSet ds = dbconn.GetDataSet(strSql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Each row overwrites button3.Text from scratch, so when several rows come
                    // back the caption shows the last one.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The first line of the caption lists the counts cnt1 to cnt6, ended by a
                        // newline.
                        button3.Text = "전체:" + ds.Tables[0].Rows[i]["cnt1"].ToString() + "건";
                        button3.Text += " 현금:" + ds.Tables[0].Rows[i]["cnt2"].ToString() + "건";
                        button3.Text += " 카드:" + ds.Tables[0].Rows[i]["cnt3"].ToString() + "건";
                        button3.Text += " 선결제:" + ds.Tables[0].Rows[i]["cnt4"].ToString() + "건";
                        button3.Text += " 취소:" + ds.Tables[0].Rows[i]["cnt5"].ToString() + "건";
                        button3.Text += " 예약:" + ds.Tables[0].Rows[i]["cnt6"].ToString() + "건" + Environment.NewLine;
                        // The "#,###" format groups thousands, so 1234567 shows as "1,234,567",
                        // and a zero amount prints as an empty string before "원".
                        button3.Text += " 음식금액:" + string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["cnt8"].ToString())) + "원";
                        button3.Text += " 배달비:" + string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["cnt9"].ToString())) + "원";
                        // cnt10 follows the delivery fee with only a colon before it and is shown
                        // as a count.
                        button3.Text += ":" + string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["cnt10"].ToString())) + "건";
                        button3.Text += " 현금결제액:" + string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["cnt5amt"].ToString())) + "원";
                        button3.Text += " 선결제액:" + string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["cnt4amt"].ToString())) + "원";
                        button3.Text += " 카드결제액:" + string.Format("{0:#,###}", Convert.ToInt32(ds.Tables[0].Rows[i]["cardamt"].ToString())) + "원";
                        // cnt7 is appended last, after all the amounts.
                        button3.Text += " /자체:" + ds.Tables[0].Rows[i]["cnt7"].ToString() + "건";
                        DateTime nowdate = DateTime.Now;


                        // The clock line uses the local machine time and the current culture's
                        // short date and long time patterns, with the weekday name from WeekDay.
                        button1.Text = nowdate.ToShortDateString() + " " + WeekDay(nowdate) + " " + nowdate.ToLongTimeString();




                    }
                }


            }
            finally
            {
                // Runs after both normal completion and an exception, so the connection is
                // released either way.
                dbconn.Close();
            }


        }


        /// <summary>
        /// Maps a DayOfWeek to its Korean weekday name. The switch covers all seven days, so the
        /// result never depends on the current culture and is never left empty.
        /// </summary>
        public static string WeekDay(DateTime dateTime)
        {
            string result = "";
            // Only the day of week is read; the date and time parts of the argument do not matter.
            switch (dateTime.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    result = "월요일";
                    break;
                case DayOfWeek.Tuesday:
                    result = "화요일";
                    break;
                case DayOfWeek.Wednesday:
                    result = "수요일";
                    break;
                case DayOfWeek.Thursday:
                    result = "목요일";
                    break;
                case DayOfWeek.Friday:
                    result = "금요일";
                    break;
                case DayOfWeek.Saturday:
                    result = "토요일";
                    break;
                case DayOfWeek.Sunday:
                    result = "일요일";
                    break;
            }
            return result;
        }


        /// <summary>
        /// Opens the image's context menu at offset (10, 20) from the image's top-left corner when
        /// the image is clicked.
        /// </summary>
        private void imgCalendar_Click(object sender, EventArgs e)
        {
            imgCalendar.ContextMenu.Show(imgCalendar, new System.Drawing.Point(10, 20));


        }

        /// <summary>
        /// Loads datasetN_DELV_dong.txt from the application's base directory into the first table
        /// of datasetN_DELV_dong. Each line becomes one row, filled column by column from its
        /// comma-separated fields. Rows are appended to whatever the table already holds, so each
        /// call adds another copy of the file's rows.
        /// </summary>
        private void datasetimport()
        {
            try
            {
                // The path is built from the application's base directory, not the current working
                // directory, so it does not depend on how the program was started.
                string path = AppDomain.CurrentDomain.BaseDirectory + "datasetN_DELV_dong.txt";

                // A missing file adds no rows and shows no message.
                if (System.IO.File.Exists(path))
                {
                    string delim = ",";

                    // The whole file is read into one string and the reader is closed before any
                    // parsing starts.
                    System.IO.StreamReader read = new System.IO.StreamReader(path);
                    string s = read.ReadToEnd();
                    read.Close();

                    // Lines are split on the carriage return character alone.
                    string[] L = s.Split('\r');
                    foreach (string aLine in L)
                    {
                        // Every comma starts a new field; the text has no quoting, so a comma
                        // cannot appear inside a value.
                        string[] words = aLine.Split(delim.ToCharArray());
                        // Rows.Add with a string array assigns the values to the table's columns
                        // in order. A line with more fields than the table has columns makes Add
                        // throw, and the catch below handles it.
                        datasetN_DELV_dong.Tables[0].Rows.Add(words);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or adding rows is shown in full in a message box and
                // stops the import; rows already added stay in the table.
                MessageBox.Show(ex.ToString());

            }

        }
    }
}
