using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CUSTPOS
{
    /// <summary>
    /// 공지사항: the branch's notices to this store (n_kongi, the ones for every store and the ones
    /// for this store), newest first. FrmMain opens it from tabControl1 page 4.
    /// </summary>
    public class FrmKongi : Form
    {
        private DataGridView dataGridView1 = new DataGridView();

        public FrmKongi()
        {
            this.Text = "공지사항";
            this.Size = new Size(700, 400);
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.Controls.Add(this.dataGridView1);
            this.Load += new EventHandler(this.FrmKongi_Load);
        }

        private void FrmKongi_Load(object sender, EventArgs e)
        {
            string sql = " select a.f_regdte as 일자, a.f_title as 제목, a.f_bigo as 내용 from n_kongi a with(nolock) ";
            sql = sql + " where a.f_gbn = 'C' and a.f_bran_cd = @bran and (isnull(a.f_kisahpno,'') = '' or isnull(a.f_kisahpno,'') = @seq) ";
            sql = sql + " order by a.f_seq desc ";
            DBCONN dao = new DBCONN();
            dao.Open();
            DataSet ds = dao.GetDataSet(sql, new SqlParameter("@bran", FrmMain.v_BRAN_CD), new SqlParameter("@seq", FrmMain.v_SEQ));
            this.dataGridView1.DataSource = ds.Tables[0];
            // 내용 takes the width the date and title leave.
            this.dataGridView1.Columns["내용"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dao.Close();
        }

        /// <summary>
        /// 내용 wraps within its width and its row grows to the lines it takes, so a long notice reads
        /// whole (under Mono the grid's WrapMode and row auto-size keep to one line).
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || this.dataGridView1.Columns[e.ColumnIndex].Name != "내용")
                return;
            string text = Convert.ToString(e.FormattedValue);
            int height = TextRenderer.MeasureText(text, e.CellStyle.Font, new Size(e.CellBounds.Width - 4, 0), TextFormatFlags.WordBreak).Height + 8;
            if (this.dataGridView1.Rows[e.RowIndex].Height != height)
                this.dataGridView1.Rows[e.RowIndex].Height = height;
            e.PaintBackground(e.CellBounds, true);
            Color color = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, Rectangle.Inflate(e.CellBounds, -2, -4), color, TextFormatFlags.WordBreak);
            e.Handled = true;
        }
    }
}
