using System.Net.Sockets;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Net.Json;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Management;
using MULTICIDLib;
using System.Web.Script.Serialization;

namespace CUSTPOS
{
	/// <summary>
	/// POS 메인화면
	/// </summary>
	public partial class FrmMain : System.Windows.Forms.Form
	{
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
        /// FormClosed fires only after the close can no longer be cancelled, so loc_chg runs
        /// exactly once per real close.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            loc_chg();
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
