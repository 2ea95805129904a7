/*
 * Handlers for the order screen. They open the order-detail popup from a grid row, log caller-ID
 * numbers that arrive from a CID device event or the serial port, and export a filtered order list
 * to a spreadsheet file. They also check the contract call balance, register automatic orders, and
 * start dispatch. Dispatch runs in two stages: button19_Click checks business hours and either
 * calls cac at once or posts the address to a geocoding page, and Setlatxp carries on from the
 * geocoded result. Both stages read dataGridView1.CurrentRow, so the selected row must not change
 * between them. Most of the shared state is static fields on FrmMain, such as v_SEQ, v_BRAN_CD and
 * the opening times.
 */
#pragma warning disable 169

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;
using CUSTPOS;
using System.Media;

namespace CUSTPOS
{
	public partial class FrmOrder : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens a FrmOrderD popup for the selected row of dataGridView7, passing that row's c_seq,
		/// C_HPNO and F_gbn cells plus the voice flag. CallFunc is subscribed to the popup's
		/// FormSendEvent before it is shown.
		/// </summary>
		private void dataGridView7_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// An empty grid has no CurrentRow, so it returns before the cell reads below.
			if (dataGridView7.RowCount < 1)
			{
				return;
			}
			
			CUSTPOS.FrmOrderD pu = new CUSTPOS.FrmOrderD();
			FormIsExist_Order(pu.GetType());
			pu.Location = new System.Drawing.Point(Common.order_global.P_ORDERPOP_POS,10);
			// An empty p_seq here, unlike Setlatxp which passes the order's sequence, means the
			// popup gets no existing order.
			pu.p_seq = "";
			if(chkvoice.Checked)
			{
				pu.p_chkvoice = "1";
			}
			else
			{
				pu.p_chkvoice ="";
			}

			pu.p_c_seq = dataGridView7.CurrentRow.Cells["c_seq"].Value.ToString();
			pu.p_cidhpno = dataGridView7.CurrentRow.Cells["C_HPNO"].Value.ToString();

			pu.p_gbn = dataGridView7.CurrentRow.Cells["F_gbn"].Value.ToString();
			pu.FormSendEvent +=new CUSTPOS.FrmOrderD.FormSendDataHandler(CallFunc);
			
			pu.Show(this);
		
		}

		private void checkBox8_Click(object sender, System.EventArgs e)
		{
			// Toggling the date-range checkbox reruns button4_Click, because amtinq1_exl and the
			// listing read checkBox8 to choose between the picked range and the current business
			// day.
			button4_Click(null,null);
		}

		private void button13_Click_1(object sender, System.EventArgs e)
		{
			print();
		}

		/// <summary>
		/// Records one caller number. It inserts the number with the branch code and customer
		/// sequence through pr_callcid_insert, keeps it in ss_no, appends it to txtUse1 and then
		/// calls cid_select. An empty value does nothing.
		/// </summary>
		public void SetText2(string value)
		{
			string chkNum = "";

			chkNum = value;
			if (chkNum != "")
			{

				CUSTPOS.DBCONN dbconn = new CUSTPOS.DBCONN();
				dbconn.Open();
				string sql1 = "  exec [dbo].[pr_callcid_insert] '" + EscapeSqlLiteral(chkNum) + "', '" + EscapeSqlLiteral(FrmMain.v_BRAN_CD) + "', '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "'";
				ss_no = chkNum;
				dbconn.ExecuteSQL(sql1);
				dbconn.Close();
				// Blocks the UI thread for 100 ms after the insert and before cid_select runs.
				Thread.Sleep(100);

				txtUse1.AppendText(chkNum.Trim() + "\n");
				cid_select();

			}
		}


		private void dataGridView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) // 배차관리 페이지 그리드 마우스 우 클릭 했을 때 설정
		{
			if (dataGridView1.Rows.Count == 0)
			{
				return;
			}

			// Both timers stay off while the grid is handled and are switched back on at the end,
			// whether or not a menu was shown.
			timer1.Enabled = false;
			timer2.Enabled = false;

			// F_SEQ is read before the hit test moves CurrentCell, so it comes from the row that
			// was current when the mouse button was released.
			F_SEQ = dataGridView1.CurrentRow.Cells["ff_seq"].Value.ToString();

			if (e.Button == MouseButtons.Right)                                 // 배차관리 페이지 마우스 오른쪽 이면 (각 행 마다 구분)
			{
				// 선택 열(가로)에 상관없이 우측 버튼 메뉴 보이는 수정
				// Description: Mouse Click 이벤트의 X,Y 좌표를 일치시키기 위하여 DataGridView의 HitTest 함수를 사용.
				System.Windows.Forms.DataGridView.HitTestInfo _dgvHitTestInfo;

				_dgvHitTestInfo = dataGridView1.HitTest(e.X, e.Y);
				// The context menu only appears when the click lands on a cell; clicks on headers
				// or empty grid space only refresh F_SEQ.
				if (_dgvHitTestInfo.Type == DataGridViewHitTestType.Cell)
				{
					// Mouse Location Focus Cell 
					dataGridView1.CurrentCell = dataGridView1.Rows[_dgvHitTestInfo.RowIndex].Cells[_dgvHitTestInfo.ColumnIndex];

					int row_index = dataGridView1.CurrentCellAddress.Y; //현재 로우 인덱스값 확인
					string status = dataGridView1.Rows[row_index].Cells["F_STATUS"].Value.ToString();
					string status_nm = dataGridView1.Rows[row_index].Cells["F_STATUSNM"].Value.ToString();

					dataGridView1.ContextMenu.Show(dataGridView1, e.Location); // 마우스 오른쪽 이면 메뉴를 보이게 ** Location은 반드시 클릭된 곳으로 해줘여 윈도 폼 화면에서 나타나는 위치랑 좌표의 값이 일치하지 않는 경우가 있다.
				}
			}

			timer1.Enabled = true;
			timer2.Enabled = true;

		}




		private void axMulticid1_CidMsgRx(object sender, AxMULTICIDLib._DMulticidEvents_CidMsgRxEvent e)
		{
			// Drops the first four characters of the device message and passes the rest on. For
			// "XXXX12345", SetText2 receives "12345". A message shorter than four characters makes
			// Substring throw.
			string strNum = e.cidMsg.ToString().Substring(4, e.cidMsg.ToString().Length - 4);

			SetText2(strNum);
		}

		private void FrmOrder_Deactivate(object sender, System.EventArgs e)
		{
		}

		private void FrmOrder_Activated(object sender, System.EventArgs e)
		{
		}

		private void button12_Click_1(object sender, System.EventArgs e)
		{
			amtinq1_exl();
		}


		/// <summary>
		/// Runs the same order query shape as the grid for the current customer (FrmMain.v_SEQ),
		/// with every filter on the form applied. It asks where to save and writes the result
		/// through ExcelExport. The connection is closed on both the cancel path and the success
		/// path.
		/// </summary>
		private void amtinq1_exl()
		{
			CUSTPOS.DBCONN dbconn = new CUSTPOS.DBCONN();
			dbconn.Open();

			v_curhh = "0";
			// Style 108 gives hh:mi:ss. With the colons removed, the first two characters are the
			// hour, so 14:05:30 becomes "140530" and then "14".
			string sql2 = " select  substring(Replace(Convert(varchar(8),Getdate(),108),':',''),1,2) as curhh";
			DataSet ds2 = dbconn.GetDataSet(sql2);
			if (ds2.Tables[0].Rows.Count > 0)
			{
				v_curhh = ds2.Tables[0].Rows[0]["curhh"].ToString();
			}

			// bunho numbers rows oldest first, but the final ORDER BY is newest first, so the
			// exported sheet lists bunho in descending order.
			string sql1 = " Select  ROW_NUMBER() OVER( ORDER BY a.F_ORDER_DTE asc,a.F_STATUS desc, a.F_REGDTE asc) AS bunho";
			sql1 = sql1 + "  ,a.F_INPUTDTE as F_ORDER_DTE   ";
			sql1 = sql1 + "  ,case when isnull(a.F_ORDER_TIME,'') = '' then '' else SUBSTRING(a.F_ORDER_TIME,1,2)+':'+SUBSTRING(a.F_ORDER_TIME,3,2) end AS F_ORDER_TIME    ";
			sql1 = sql1 + "  ,case when isnull(a.F_PICK_TIME,'') = '' then '' else SUBSTRING(a.F_PICK_TIME,1,2)+':'+SUBSTRING(a.F_PICK_TIME,3,2) end AS F_PICK_TIME    ";
			sql1 = sql1 + "  ,case when isnull(a.F_END_TIME,'') = '' then '' else SUBSTRING(a.F_END_TIME,1,2)+':'+SUBSTRING(a.F_END_TIME,3,2) end AS F_END_TIME    ";
			sql1 = sql1 + "  ,case when isnull(a.F_SELECT_TIME,'') = '' then '' else SUBSTRING(a.F_SELECT_TIME,1,2)+':'+SUBSTRING(a.F_SELECT_TIME,3,2) end AS F_SELECT_TIME    ";
			sql1 = sql1 + "  ,a.F_DAY_SEQ    ";
			sql1 = sql1 + "  ,isnull(a.F_CUST_COMPNM,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_DEPT,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_PRS,'')";
			sql1 = sql1 + "  ,isnull([dbo].[FN_HANDPH](b.F_KISA_TELNO),'') as F_CUST_HPNO";
			sql1 = sql1 + "  ,isnull(a.F_CUST_ADDRDONGNM1,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_ADDRDONGNM2,'')";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_TOTFEE,'0')";
			sql1 = sql1 + "  ,isnull([dbo].[FN_KISANM](a.F_KISA_SEQ),'')  AS F_KISA_NM";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_BIGO,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_TELNO,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_ADDR,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_YAKDO,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_COMPNM1,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_PRS1,'')";
			sql1 = sql1 + "  ,isnull([dbo].[FN_HANDPH](a.F_CUST_HPNO1),'') as F_CUST_HPNO1 ";
			sql1 = sql1 + "  ,isnull(a.F_CUST_DEPT1,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_TELNO1,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_ADDR1,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_YAKDO1,'')";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_FEE,'0')";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_ADDFEE,'0')";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_TFEE,'0')";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_DISFEE,'0')";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_CARDFEE,'0'),isnull(a.F_FOOD_AMT,0) as F_FOOD_AMT ";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_HALFEE,0) as F_ORDER_HALFEE";
			sql1 = sql1 + "  ,isnull(a.F_CUST_ADDRDONGNM,'')";
			sql1 = sql1 + "  ,isnull(a.F_CUST_COMPNM2,'')";
			sql1 = sql1 + "  ,isnull([dbo].[FN_HANDPH](a.F_CUST_HPNO2),'') as F_CUST_HPNO2";
			sql1 = sql1 + "  ,isnull(a.F_CUST_DEPT2,'')";
			sql1 = sql1 + "  ,isnull(replace(a.F_CUST_ADDR2,'제주시   ',''),'') as F_CUST_ADDR2";
			sql1 = sql1 + "  ,isnull(F_CUST_ADDR_DETAIL,'') ";
			sql1 = sql1 + "  ,isnull(F_CUST_ADDR1_DETAIL,'') ";
			sql1 = sql1 + "  ,isnull(F_CUST_ADDR2_DETAIL,'') ";
			sql1 = sql1 + "  ,isnull(c.f_bran_telno,'') as f_bran_telno ";
			sql1 = sql1 + "  ,isnull(d.f_bran_telno,'') as f_bran_ktelno";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_DELVFEES,'0') as F_ORDER_DELVFEES";
			sql1 = sql1 + "  ,isnull(a.F_ORDER_DELVFEEH,'0') as F_ORDER_DELVFEEH";
			sql1 = sql1 + " from N_ORDER a with(nolock) ";
			sql1 = sql1 + "    left join N_KISA b with(nolock) on a.F_KISA_SEQ = b.F_SEQ ";
			sql1 = sql1 + "    join n_company c with(nolock) on a.F_BRAN_CD = c.F_BRAN_CD ";
			sql1 = sql1 + "    left join n_company d with(nolock) on b.F_BRAN_CD = d.F_BRAN_CD ";
			sql1 = sql1 + " where a.F_CUSTOMER_SEQ = '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "' ";

			// Empty opening times are written back as "00" into the shared FrmMain fields, so
			// button19_Click will later read "00" too.
			if (FrmMain.v_R_OPEN_TIMEF == "")
			{
				FrmMain.v_R_OPEN_TIMEF = "00";
			}
			if (FrmMain.v_R_OPEN_TIMEE == "")
			{
				FrmMain.v_R_OPEN_TIMEE = "00";
			}
			// With checkBox8, the picked date range is used. Otherwise the business day is treated
			// as starting at 06:00.
			if (checkBox8.Checked)
			{
				sql1 = sql1 + "    and f_order_dte between '" + T_REGDTE.Value.ToString("yyyyMMdd") + "' and '" + T_REGDTE1.Value.ToString("yyyyMMdd") + "'";

			}
			else
			{
				// For hours 07 to 23, only today's orders after 0600 are included. For hours 00 to
				// 06, all of today's orders are included, plus yesterday's orders after 0600.
				if (Convert.ToInt32(v_curhh) < 24 && Convert.ToInt32(v_curhh) > 6)
				{
					sql1 = sql1 + "    and f_order_dte = convert(varchar,getdate(),112) and F_ORDER_TIME > '0600' ";
				}
				else
				{
					sql1 = sql1 + "   and (f_order_dte = convert(varchar,getdate(),112) or (f_order_dte = convert(varchar,getdate()-1,112) and F_ORDER_TIME > '0600')) ";
				}

			}

			// Each checked box adds its status codes, each followed by a comma. The closing 'x'
			// keeps the list valid, so checkBox2 with checkBox4 gives in ('03','18','x').
			if (checkBox1.Checked || checkBox2.Checked || checkBox3.Checked || checkBox4.Checked || checkBox6.Checked || checkBox7.Checked)
			{
				sql1 = sql1 + "  and f_status in ( ";
				if (checkBox1.Checked)
				{
					sql1 = sql1 + "    '00','01','02', ";
				}
				if (checkBox2.Checked)
				{
					sql1 = sql1 + "    '03', ";
				}
				if (checkBox7.Checked)
				{
					sql1 = sql1 + "    '04', ";
				}
				if (checkBox3.Checked)
				{
					sql1 = sql1 + "    '16', ";
				}
				if (checkBox4.Checked)
				{
					sql1 = sql1 + "    '18', ";
				}
				
				if (checkBox6.Checked)
				{
					sql1 = sql1 + "    '17', ";
				}
				
				sql1 = sql1 + "   'x' ) ";
			}

			// F_ETC4 codes 1, 3, 7 and 2 for chk1 to chk4 are the same codes that R_PAY1 to R_PAY4
			// produce in button19_Click. The trailing 'x' closes the list in the same way as the
			// status filter.
			if (chk1.Checked || chk2.Checked || chk3.Checked || chk4.Checked )
			{
				sql1 = sql1 + "    and F_ETC4 in ( ";
				if (chk1.Checked)
				{
					sql1 = sql1 + "    '1', ";
				}
				if (chk2.Checked)
				{
					sql1 = sql1 + "   '3' ,";
				}
				if (chk3.Checked)
				{
					sql1 = sql1 + "    '7', ";
				}
				if (chk4.Checked)
				{
					sql1 = sql1 + "    '2', ";
				}

				sql1 = sql1 + "   'x' ) ";
			}

			// s_gbn picks which column the search text matches. Empty search text adds no
			// condition.
			if (s_gbn.Text == "기사명/번호" && s_comp_nm.Text != "")
			{
				sql1 = sql1 + " and (b.f_kisa_nm like '%" + EscapeSqlLiteral(s_comp_nm.Text) + "%' or b.f_kisa_bun like '%" + EscapeSqlLiteral(s_comp_nm.Text) + "%')";
			}

			if (s_gbn.Text == "전달내용" && s_comp_nm.Text != "")
			{
				sql1 = sql1 + " and (a.F_ORDER_BIGO like '%" + EscapeSqlLiteral(s_comp_nm.Text) + "%' )";
			}
			if (s_gbn.Text == "도착지주소" && s_comp_nm.Text != "")
			{
				sql1 = sql1 + " and (a.F_CUST_ADDR2 like '%" + EscapeSqlLiteral(s_comp_nm.Text) + "%')";
			}
			if (textBox1.Text != "")
			{
				sql1 = sql1 + " and (a.F_CUST_TELNO2 like '%" + EscapeSqlLiteral(textBox1.Text) + "%' or a.F_CUST_HPNO2 like '%" + EscapeSqlLiteral(textBox1.Text) + "%')";
			}

			if(checkBox5.Checked)
			{
				sql1 =sql1 + " and a.F_DELV_GBN = '1' ";
			}

			sql1 = sql1 + " order by a.F_ORDER_DTE desc,a.F_STATUS asc, a.F_REGDTE desc";
			DataSet ds1 = dbconn.GetDataSet(sql1);

			string file = "";
			saveFileDialog1.FileName = "TempName";
			saveFileDialog1.DefaultExt = "xls";
			saveFileDialog1.Filter = "Excel files (*.xls)|*.xls";
			saveFileDialog1.InitialDirectory = @"c:\";

			// Cancelling the dialog discards the query result already fetched and writes no file.
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				file = saveFileDialog1.FileName;
			}
			else
			{
				dbconn.Close();
				return;
			}

			ExcelExport(ds1.Tables[0], file, true);
			
			dbconn.Close();
		}

		/// <summary>
		/// Writes a header row from the column captions, then one row per DataRow with each value
		/// auto-styled. Any exception, including one from opening the file afterwards, shows
		/// Retry/Cancel. Retry writes the whole file again from the start, and Cancel ends the loop
		/// without a file.
		/// </summary>
		public static void ExcelExport(System.Data.DataTable data, string fileName, bool openAfter)
		{
			DialogResult result = DialogResult.Retry;
			while (result == DialogResult.Retry)
			{
				try
				{
					using (ExcelWriter writer = new ExcelWriter(fileName))
					{
						writer.WriteStartDocument();

						writer.WriteStartWorksheet("Sheet1");
						writer.WriteStartRow();
						foreach (DataColumn column in data.Columns)
							writer.WriteExcelUnstyledCell(column.Caption);
						writer.WriteEndRow();
						foreach (DataRow row in data.Rows)
						{
							writer.WriteStartRow();
							foreach (object o in row.ItemArray)
							{
								writer.WriteExcelAutoStyledCell(o);
							}
							writer.WriteEndRow();
						}
						writer.WriteEndWorksheet();

						writer.WriteEndDocument();

						writer.Close();
						if (openAfter) MessageBox.Show(fileName + " 파일이 생성되었습니다");
						// Opens the file with its shell association, normally Excel for .xls
						// files, when openAfter is set.
						var p = new System.Diagnostics.Process { StartInfo = { FileName = fileName } };
						if (openAfter) p.Start();

						// Setting Cancel is what ends the retry loop after a successful write.
						result = DialogResult.Cancel;
					}
				}
				catch (Exception e)
				{
					result = MessageBox.Show(e.Message, "Excel Export", MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk);
				}
			}
		}

		private void button43_Click(object sender, System.EventArgs e)
		{
			// The result replaces this form's isStop field.
			isStop = ContractExtension();
		}

		/// <summary>
		/// The contract-extension check of button43, shared by FrmOrder and FrmMain; returns their
		/// new isStop.
		/// </summary>
		internal static bool ContractExtension()
		{
			// Stays true unless FrmMain.v_R_CONTRACT_CTD is "2" and a call balance remains.
			bool isStop = true;

			if (FrmMain.v_R_CONTRACT_CTD == "2")
			{
				string SQL;

				DBCONN dbconn = new DBCONN();
				dbconn.Open();
				SQL = " select isnull(R_CONTRACT_CALLCNT,0)-isnull(R_CONTRACT_USECNT,0) as cnt,isnull(R_MON_FEE,0) as R_MON_FEE    ";
				SQL = SQL + " from n_customer with(nolock)";
				SQL = SQL + " where f_seq = '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "'";

				DataSet ds = dbconn.GetDataSet(SQL);
				if (ds.Tables[0].Rows.Count > 0)
				{
					FrmMain.v_R_MON_FEE = ds.Tables[0].Rows[0]["R_MON_FEE"].ToString();

					// The balance is call count minus used count, compared as text with "0". For
					// 10 and 7, "3" means calls are available and false is returned. Any other
					// text, including a negative difference, counts as available.
					if (ds.Tables[0].Rows[0]["cnt"].ToString() != "0")
					{
						MessageBox.Show("사용가능 계약콜이 있습니다");
						isStop = false;
						dbconn.Close();
						return isStop;

					}
				}

				dbconn.ExecuteSQL(SQL);
				dbconn.Close();
			}
			return isStop;
		}
		private void panel17_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
		}
		private void sp4_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			try
			{
				int n = this.sp4.BytesToRead;
				// Reads everything waiting once at least one 22-byte frame is there; fewer bytes
				// stay in the port buffer for a later event. A read error is shown to the user.
				if (n >= 22)
				{
					byte[] buf = new byte[n];
					try
					{
						this.sp4.Read(buf, 0, n);
					    // The decoded text is appended to cidBuffer, and the whole accumulated
					    // string is passed to SetText each time.
					    cidBuffer = cidBuffer + watUTF8.AddBytes(buf.ToList());

						SetText(cidBuffer);
						n = 0;
					}
					catch (Exception ex) { MessageBox.Show(ex.Message); }

				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Registers an order with status "00" and no driver through RegisterOrderAUTO. The sender
		/// fields are filled twice, as customer and as destination, from FrmMain's stored customer
		/// profile. The caller's parameters fill the recipient fields, address parts, coordinates,
		/// distance and food fee. Afterwards it reruns button4_Click.
		/// </summary>
		public void AutoOrderSave(string p_PAY, string p_CUSTOMER_COMPNM, string p_CUSTOMER_HPNO, string p_CUSTOMER_TELNO, string p_CUSTOMER_ADDRDONG, string p_CUSTOMER_POSTNO
						, string p_CUSTOMER_ADDRDONGNM, string p_BUNGI, string F_CUST_ADDR2, string p_DONGHO, string p_CUSTOMER_ADDR, string s_oldnewgbn, string p_ORDER_FOODFEE, string p_F_DISTANCE, string g_lat, string g_lng
						,string F_ORDER_BIGO)
		{

			DateTime createdate = DateTime.Now;
			string status = "";

			// The order date is the local short-date string with dashes removed, so its shape
			// depends on the machine's culture settings.
			string cDate = createdate.ToShortDateString().Replace("-", "");

			string f_corp_gbn = "1";		//업체구분				
			string f_accp_gbn = "19";		//접수구분			
			string f_place_gbn = "01";
			string f_pay_gbn = p_PAY;
			string f_conf_time = "";
			string f_bran_cd = FrmMain.v_BRAN_CD;
			string f_order_dte = cDate;
			string f_kisa_seq = "";
			string f_order_status = "00";
			string F_CUSTOMER_SEQ = FrmMain.v_SEQ;
			string F_CUST_COMPNM = FrmMain.v_CUST_COMPNM;
			string F_CUST_PRS = FrmMain.v_CUST_PRS;
			string F_CUST_HPNO = FrmMain.v_CUST_HPNO;
			string F_CUST_DEPT = FrmMain.v_CUST_DEPT;
			string F_CUST_TELNO = FrmMain.v_CUST_TELNO;
			string F_CUST_ADDRDONG = FrmMain.v_CUST_ADDRDONG;
			string F_CUST_ADDRDONGNM = FrmMain.v_CUST_ADDRDONGNM;
			string F_CUST_POSTNO = FrmMain.v_CUST_POSTNO.Replace("-", "");
			string F_CUST_ADDR = FrmMain.v_CUST_ADDR;
			string F_CUST_YAKDO = FrmMain.v_CUST_YAKDO;
			string F_DEST_SEQ = FrmMain.v_SEQ;
			string F_DEST_COMPNM = FrmMain.v_CUST_COMPNM;
			string F_DEST_PRS = FrmMain.v_CUST_PRS;
			string F_DEST_HPNO = FrmMain.v_CUST_HPNO;
			string F_DEST_DEPT = FrmMain.v_CUST_DEPT;
			string F_DEST_TELNO = FrmMain.v_CUST_TELNO;
			string F_DEST_ADDRDONG = FrmMain.v_CUST_ADDRDONG;
			string F_DEST_ADDRDONGNM = FrmMain.v_CUST_ADDRDONGNM;
			string F_DEST_POSTNO = FrmMain.v_CUST_POSTNO.Replace("-", "");
			string F_DEST_ADDR = FrmMain.v_CUST_ADDR;
			string F_DEST_YAKDO = FrmMain.v_CUST_YAKDO;
			string F_ORDER_TOTFEE = "0";        //배달요금		합계(주문요금+추가요금)	
			string F_CUST_COMPNM1 = p_CUSTOMER_COMPNM;
			string F_CUST_PRS1 = "";
			string F_CUST_HPNO1 = p_CUSTOMER_HPNO;
			string F_CUST_DEPT1 = "";
			string F_CUST_TELNO1 = p_CUSTOMER_TELNO;
			string F_CUST_ADDRDONG1 = p_CUSTOMER_ADDRDONG;
			string F_CUST_ADDRDONGNM1 = p_CUSTOMER_ADDRDONGNM;
			string F_CUST_POSTNO1 = p_CUSTOMER_POSTNO;
			string F_ORDER_GBN = "0";
			string f_conf_callid = "0";
			string F_ORDER_FEE = "0";		//배달요금	배차시 결제요금(청구요금+추가요금)	
			string F_ORDER_REFUNDGBN = "";
			string F_CUST_YAKDO1 = F_ORDER_REFUNDGBN;
			string F_ACCP_GBN = "19";
			string F_TYPE_GBN = "";		//콜상태	[약속,즉시]		
			string F_PAY_GBN = "02";	//결제구분	[현금,후불]		
			string F_ORDER_HALFEE = F_ORDER_FEE;
			string F_ORDER_TOTHALFEE = F_ORDER_FEE;
			string F_FOOD_FEE = FrmMain.v_FOOD_FEE;
			if (F_FOOD_FEE == "")
			{
				F_FOOD_FEE = "0";
			}
			string F_FOOD_AMT = Convert.ToString(Convert.ToDouble(F_ORDER_FEE) * Convert.ToDouble(F_FOOD_FEE));
			string F_ORDER_ADDFEE = "0";    //추가요금	주문시 결제요금(청구요금+추가요금)	
			string F_ORDER_DISCNT = "0";
			string F_ORDER_DISFEE = "0";    //할인요금	주문시 결제요금(청구요금+추가요금)	
			string F_ORDER_DISTYPE = "0";
			string F_ORDER_CARDFEE = "0";
			string F_ORDER_TFEE = "0";
			F_ORDER_TOTHALFEE = F_ORDER_TFEE;
			string F_ORDER_BIGO1 = "";
			string F_ORDER_KISABIGO = "";
			string F_ORDER_BIGO2 = "";
			string F_ORDER_BIGO3 = "";
			string F_ORDER_SEXGBN = "N";
			string F_CUST_STYLE = "";
			string F_CUST_STYLEBIGO = "";
			string F_ORDER_BIGO4 = "";
			string F_ORDER_GBN2 = "7";
			string F_ORDER_FOOD1 = "";
			string F_ORDER_FOOD2 = "";
			string F_ORDER_FOOD3 = "";
			string F_ORDER_FOOD4 = "";
			string F_CUST_COMPNM2 = "";
			string F_CUST_DEPT2 = "";
			string F_OTHER_SEQ = "";
			string F_OTHER_FEE = "";
			string F_CUST_YAKDO2 = "";
			string F_INSURANCE_FEE = "0";
			string F_INSURANCE_FEER = F_INSURANCE_FEE;
			string F_INSURANCE_BIGO = "";
			string F_P_CUSTOMER = "";

			if (F_ORDER_HALFEE == "")
			{
				F_ORDER_HALFEE = "0";
			}
			if (F_ORDER_TOTHALFEE == "")
			{
				F_ORDER_TOTHALFEE = "0";
			}
			if (F_FOOD_AMT == "")
			{
				F_FOOD_AMT = "0";
			}
			if (F_ORDER_ADDFEE == "")
			{
				F_ORDER_ADDFEE = "0";
			}
			if (F_ORDER_DISCNT == "")
			{
				F_ORDER_DISCNT = "0";
			}
			if (F_ORDER_DISFEE == "")
			{
				F_ORDER_DISFEE = "0";
			}
			if (F_ORDER_DISTYPE == "")
			{
				F_ORDER_DISTYPE = "0";
			}
			if (F_ORDER_TFEE == "")
			{
				F_ORDER_TFEE = "0";
			}
			if (F_OTHER_SEQ == "")
			{
				F_OTHER_SEQ = "0";
			}
			if (F_ORDER_CARDFEE == "")
			{
				F_ORDER_CARDFEE = "0";
			}
			if (F_OTHER_FEE == "")
			{
				F_OTHER_FEE = "0";
			}
			if (F_ORDER_GBN == "")
			{
				F_ORDER_GBN = "0";
			}
			if (f_conf_callid == "")
			{
				f_conf_callid = "0";
			}

			DBCONN dbconn = new DBCONN();
			if (F_P_CUSTOMER == "")
			{
				F_P_CUSTOMER = "0";
			}

			string F_ISS = "01";
			string F_F_CUSTOMER_PASSNO = "2";
			string F_F_LAT = "";
			string F_F_LNG = "";

			// F_F_LAT and F_F_LNG come from the form's vF_LAT2 and vF_LNG2, which are set
			// elsewhere. The g_lat and g_lng parameters are passed separately near the end of the
			// call.
			F_F_LAT = vF_LAT2;
			F_F_LNG = vF_LNG2;

			string F_CHK6 = "";
			string F_LOTTERY_CODE = "0";
			string F_ORDER_BIGO5 = "o";

			dbconn.Open();

			// Every argument is a string passed by position, so RegisterOrderAUTO's parameter
			// order must be matched exactly, because a swap still compiles. p_PAY goes in as
			// f_pay_gbn, while F_PAY_GBN stays fixed at "02".
			dbconn.RegisterOrderAUTO(
					f_conf_time
					,f_bran_cd
					,f_order_dte
					,f_kisa_seq
					,f_order_status
					,F_CUSTOMER_SEQ
					,F_CUST_COMPNM
					,F_CUST_PRS
					,F_CUST_HPNO
					,F_CUST_DEPT
					,F_CUST_TELNO
					,F_CUST_ADDRDONG
					,F_CUST_ADDRDONGNM
					,F_CUST_POSTNO
					,F_CUST_ADDR
					,F_CUST_YAKDO
					,F_DEST_SEQ
					,F_DEST_COMPNM
					,F_DEST_PRS
					,F_DEST_HPNO
					,F_DEST_DEPT
					,F_DEST_TELNO
					,F_DEST_ADDRDONG
					,F_DEST_ADDRDONGNM
					,F_DEST_POSTNO
					,F_DEST_ADDR
					,F_DEST_YAKDO
					,F_ORDER_TOTFEE
					,F_CUST_COMPNM1
					,F_CUST_PRS1
					,F_CUST_HPNO1
					,F_CUST_DEPT1
					,F_CUST_TELNO1
					,F_CUST_ADDRDONG1
					,F_CUST_ADDRDONGNM1
					,F_CUST_POSTNO1
					,F_CUST_ADDR2
					,F_CUST_YAKDO1
					,F_ACCP_GBN
					,F_TYPE_GBN
					,F_PAY_GBN
					,F_ORDER_HALFEE
					,F_ORDER_TOTHALFEE
					,F_FOOD_AMT
					,F_ORDER_ADDFEE
					,F_ORDER_DISCNT
					,F_ORDER_DISFEE
					,F_ORDER_DISTYPE
					,F_ORDER_CARDFEE
					,F_ORDER_TFEE
					,F_ORDER_BIGO
					,F_ORDER_KISABIGO
					,F_ORDER_BIGO1
					,F_ORDER_BIGO2
					,F_ORDER_BIGO3
					,F_ORDER_SEXGBN
					,F_CUST_STYLE
					,F_CUST_STYLEBIGO
					,F_ORDER_BIGO4
					,f_corp_gbn
					,f_accp_gbn
					,f_place_gbn
					,f_pay_gbn
					,"1"
					,F_ORDER_GBN2
					,F_ORDER_FOOD1
					,F_ORDER_FOOD2
					,F_ORDER_FOOD3
					,F_ORDER_FOOD4
					,F_CUST_COMPNM2
					,F_CUST_DEPT2
					,F_OTHER_SEQ
					,""
					,F_OTHER_FEE
					,F_CUST_YAKDO2
					,F_INSURANCE_FEER
					,F_INSURANCE_BIGO
					,p_F_DISTANCE
					,F_P_CUSTOMER
					,p_ORDER_FOODFEE
					,F_ISS
					,F_F_CUSTOMER_PASSNO
					,F_F_LAT
					,F_F_LNG
					,p_CUSTOMER_ADDR
					,p_BUNGI
					,p_DONGHO
					,F_CHK6
					,F_LOTTERY_CODE
					,""
					,g_lat
					,g_lng
					,F_ORDER_GBN
					,f_conf_callid
					,status
					,F_ORDER_BIGO5
				);
			dbconn.Close();
			
			button4_Click(null, null);
		}
		/// <summary>
		/// Dispatches the selected dataGridView1 order. It returns quietly outside the opening
		/// hours and shows a message when the work-end flag is set. It may refresh the customer's
		/// balance first. It then either geocodes the address through webBrowser2 or calls cac at
		/// once with the row's stored coordinates.
		/// </summary>
		private void button19_Click(object sender, System.EventArgs e) // 배차관리 페이지에서 화살표 버튼 우측 과 같은 다른 기능들과 연결된 부분
		{
			CUSTPOS.DBCONN dbconn = new CUSTPOS.DBCONN();
			dbconn.Open();
			// Server time in style 114 is hh:mi:ss:mmm. After the colons are removed, SUBSTRING
			// from position 0 with length 5 returns four characters. For example, 14:05:30:123
			// gives "1405".
			string sql1 = " select substring(replace(convert(varchar,getdate(),114),':',''),0,5) as curtime   ";
			DataSet ds1 = dbconn.GetDataSet(sql1);
			// If the server returns no time row, the opening-hours check is skipped.
			if (ds1.Tables[0].Rows.Count > 0)
			{
				string curtime = ds1.Tables[0].Rows[0]["curtime"].ToString();
				// When the open time is earlier than the close time, the window lies within a
				// single day. Otherwise it crosses midnight, and only times between close and open
				// are refused. The opening times are compared as integers against the four-digit
				// HHmm value.
				if (Convert.ToInt32(FrmMain.v_R_OPEN_TIMEF) < Convert.ToInt32(FrmMain.v_R_OPEN_TIMEE))
				{
					if (Convert.ToInt32(FrmMain.v_R_OPEN_TIMEF) > Convert.ToInt32(curtime))
					{
						dbconn.Close();
						return;
					}
					if (Convert.ToInt32(FrmMain.v_R_OPEN_TIMEE) < Convert.ToInt32(curtime))
					{
						dbconn.Close();
						return;
					}
				}
				else
				{
					if (Convert.ToInt32(curtime) < Convert.ToInt32(FrmMain.v_R_OPEN_TIMEF) && Convert.ToInt32(curtime) > Convert.ToInt32(FrmMain.v_R_OPEN_TIMEE)) 
					{
						dbconn.Close();
						return;
					}
				}


			}
			dbconn.Close();
			
			// The balance from pr_cust_amt1 is stored in FrmMain.v_cust_amt. It is only refreshed
			// when the sale method is "1" and neither v_AMT_YN nor v_R_DELV_YN is "1".
			if (FrmMain.v_R_SALE_METHOD == "1" && FrmMain.v_AMT_YN!= "1" && FrmMain.v_R_DELV_YN!="1" )
			{
				CUSTPOS.DBCONN dbconn1 = new CUSTPOS.DBCONN();
				dbconn1.Open();
				string sql = "";

				sql = " exec pr_cust_amt1 '" + EscapeSqlLiteral(FrmMain.v_SEQ) + "' ";
				DataSet ds = dbconn1.GetDataSet(sql);
				if (ds.Tables[0].Rows.Count > 0)
				{
					FrmMain.v_cust_amt = ds.Tables[0].Rows[0]["f_cust_amt"].ToString();

				}
				dbconn1.Close();
			}

			// The work-end check comes after the hours check and before any row data is read.
			if (FrmMain.v_WORK_ENDCHK == "1")
			{
				MessageBox.Show("금일 영업을 종료합니다");
				return;
			}

			ftek_gbn = "1";

			string lat1;
			string lng1;
			string KONGBAN;
			string DONG2;
			string DONGHO;
			string BLD;
			string DONG;
			string mapaddr;
			string f_ongbn;
			string f_distance;
			string S_PAY1;

			// dataGridView1 needs a current row here. Every value cac needs, including F_SEQ, is
			// taken from that one row.
			lat1 = dataGridView1.CurrentRow.Cells["g_LAT"].Value.ToString();
			lng1 = dataGridView1.CurrentRow.Cells["g_LNG"].Value.ToString();
			KONGBAN = dataGridView1.CurrentRow.Cells["F_BUNGI1"].Value.ToString();
			DONGHO = dataGridView1.CurrentRow.Cells["F_DONGHO1"].Value.ToString();
			BLD = dataGridView1.CurrentRow.Cells["F_BLD1"].Value.ToString();
			DONG2 = dataGridView1.CurrentRow.Cells["F_CUST_ADDRDONGNM2"].Value.ToString();
			mapaddr = dataGridView1.CurrentRow.Cells["F_ETC4"].Value.ToString();
			DONG = dataGridView1.CurrentRow.Cells["F_CUST_ADDR2"].Value.ToString();
			f_distance = dataGridView1.CurrentRow.Cells["F_DISTANCE"].Value.ToString();
			f_ongbn = dataGridView1.CurrentRow.Cells["f_ongbn"].Value.ToString();
			F_SEQ = dataGridView1.CurrentRow.Cells["ff_seq"].Value.ToString();
			S_PAY1 = "";

			// Later radio checks overwrite earlier ones, and with none checked the payment code
			// stays empty.
			if (R_PAY1.Checked)
			{
				S_PAY1 = "1";
			}
			if (R_PAY2.Checked)
			{
				S_PAY1 = "3";
			}
			if (R_PAY3.Checked)
			{
				S_PAY1 = "7";
			}
			if (R_PAY4.Checked)
			{
				S_PAY1 = "2";
			}
			// No stored latitude means the address is first sent to the geocoding page. A known
			// latitude goes straight to cac. The area name goes in front of a DONG that is shorter
			// than two characters or whose first two characters are not the area name.
			if (lat1 == "")
			{
				if (DONG.Length < 2 || FrmMain.v_areanm != DONG.Substring(0, 2))
				{
					DONG = FrmMain.v_areanm + " " + DONG;
				}
				webBrowser2.Navigate("http://geo.example/gmap/gmapdelv_latxp.php", "", Encoding.UTF8.GetBytes("address=" + Uri.EscapeDataString(DONG) + "&F_CUST_ADDR2NM=" + Uri.EscapeDataString(DONG) + "&F_SEQ=" + Uri.EscapeDataString(F_SEQ)), "Content-Type: application/x-www-form-urlencoded");
			}
			else
			{
				cac(F_SEQ, lat1, lng1, KONGBAN, DONGHO, BLD, DONG2, mapaddr, DONG, f_distance, f_ongbn, S_PAY1);
			}
		}

		/// <summary>
		/// Continues dispatch after geocoding. msg and msg1 are the latitude and longitude, msg2 to
		/// msg5 are address parts, and msg6 is the order sequence. The remaining fields are read
		/// again from dataGridView1.CurrentRow. A latitude of "0" sends the user to the order popup
		/// to fix the address. Otherwise the order row is updated and cac is called.
		/// </summary>
		public void Setlatxp(object msg, object msg1, object msg2, object msg3, object msg4, object msg5, object msg6)
		{
			string mapaddr;
			string DONG2;
			string DONG;
			string KONGBAN;
			mapaddr = msg2.ToString();
			DONG2 = msg3.ToString();
			DONG = msg4.ToString();
			KONGBAN = msg5.ToString();

			string DONGHO;
			string BLD;
			string f_ongbn;
			string mapaddr1;
			DONGHO = dataGridView1.CurrentRow.Cells["F_DONGHO1"].Value.ToString();
			BLD = dataGridView1.CurrentRow.Cells["F_BLD1"].Value.ToString();
			f_ongbn = dataGridView1.CurrentRow.Cells["f_ongbn"].Value.ToString();
			mapaddr1 = dataGridView1.CurrentRow.Cells["F_ETC4"].Value.ToString();

			string S_PAY1 = "";

			if (R_PAY1.Checked)
			{
				S_PAY1 = "1";
			}
			if (R_PAY2.Checked)
			{
				S_PAY1 = "3";
			}
			if (R_PAY3.Checked)
			{
				S_PAY1 = "7";
			}
			if (R_PAY4.Checked)
			{
				S_PAY1 = "2";
			}

			string F_DISTANCE = "0";

			// The straight-line Distance result is added to FrmMain.v_R_BASIC_DISTANCEM divided by
			// 1000. If Distance returns 2.3 and the basic distance is "500", the result is "2.8".
			// This runs before the "0" check, so msg must parse as a number even when geocoding
			// failed.
			F_DISTANCE = Convert.ToString(Distance(Convert.ToDouble(FrmMain.v_lat),Convert.ToDouble(FrmMain.v_lng)
				, Convert.ToDouble(msg.ToString()), Convert.ToDouble(msg1.ToString())) + ((Convert.ToDouble(FrmMain.v_R_BASIC_DISTANCEM) / 1000)) );


			if (msg.ToString() == "0")
			{
				MessageBox.Show("주소가 불분명 합니다 접수창 열어 주소 수정후 배달 주문 하십시요");

				vF_CUSTOMER_SEQ2 = dataGridView1.CurrentRow.Cells["F_CUSTOMER_SEQ2"].Value.ToString();

				CUSTPOS.FrmOrderD pu = new CUSTPOS.FrmOrderD();
				FormIsExist_Order(pu.GetType());
				pu.Location = new System.Drawing.Point(Common.order_global.P_ORDERPOP_POS,10);
				
				pu.FormSendEvent +=new CUSTPOS.FrmOrderD.FormSendDataHandler(CallFunc);
				pu.p_seq = msg6.ToString();
				pu.p_c_seq = vF_CUSTOMER_SEQ2;
				
				if(chkvoice.Checked)
				{
					pu.p_chkvoice = "1";
				}
				else
				{
					pu.p_chkvoice ="";
				}

				// An empty or "0" customer sequence opens the popup with "신규". Any other value
				// opens it with "고객".
				if(vF_CUSTOMER_SEQ2 == "" || vF_CUSTOMER_SEQ2 == "0")
				{
					pu.p_gbn = "신규";
				}
				else
				{
					pu.p_gbn = "고객";
				}
			
				pu.Show(this);
				

			}
			else
			{
				CUSTPOS.DBCONN dbconn = new CUSTPOS.DBCONN();
				dbconn.Open();
				string SQL;
				// msg4 is saved as f_cust_addrdongnm2, along with the new distance, KONGBAN and
				// the geocoded coordinates, before cac runs.
				SQL = "  update n_order set f_cust_addrdongnm2 = '" + EscapeSqlLiteral(DONG) + "',f_distance = '" + F_DISTANCE + "',F_BUNGI = '" + EscapeSqlLiteral(KONGBAN) + "'";
				SQL = SQL + " ,g_lat = '" + EscapeSqlLiteral(msg.ToString()) + "',g_lng = '" + EscapeSqlLiteral(msg1.ToString()) + "' where f_seq = '" + EscapeSqlLiteral(msg6.ToString()) + "'";
				dbconn.ExecuteSQL(SQL);
				dbconn.Close();
				// The seventh argument is msg4, the value just stored as f_cust_addrdongnm2, in
				// the same place where button19_Click passes the row's F_CUST_ADDRDONGNM2. The
				// eighth argument is the row's F_ETC4, and msg2 goes ninth.
				cac(msg6.ToString(), msg.ToString(), msg1.ToString(), KONGBAN, DONGHO, BLD, DONG, mapaddr1, mapaddr, F_DISTANCE, f_ongbn, S_PAY1);
			}

		}
	}
}
