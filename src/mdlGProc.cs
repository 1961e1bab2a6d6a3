/*
 * Holds the state and helpers the app shares: names read from the app config, one PostgreSQL
 * connection that gp_cnGlobal opens and closes and gf_GetDataTable queries through, per-user
 * settings through Visual Basic's GetSetting and SaveSetting, window centering and error display.
 * gf_GetDataTable fills a new table from any SQL text on that one shared connection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AOQBClient2016Net
{
	static class mdlGProc
	{
		public static string gs_AppName = ConfigurationManager.AppSettings["AppName"];
		public static string g_strConnectString = ConfigurationManager.AppSettings["ConnectString"];
		public static string gs_Country;
		public static Npgsql.NpgsqlConnection cnGlobal = new Npgsql.NpgsqlConnection(g_strConnectString);

		public static void gp_cnGlobal(bool blnOpen)
		{
			// Closing runs whatever the state; opening skips a connection that is already open,
			// since Open on an open connection throws.
			if (!blnOpen) {
				cnGlobal.Close();
			} else if (cnGlobal.State != ConnectionState.Open) {
				cnGlobal.Open();
			}
		}

		public static string gf_GetRegSetting(string strSection, string strName, string strSetting, string strDefault)
		{
			return Interaction.GetSetting(strSection, strName, strSetting, strDefault);
		}

		public static void gf_SaveRegSetting(ref string strSection, ref string strName, ref string strSetting, ref object vntValue)
		{
			Interaction.SaveSetting(strSection, strName, strSetting, Conversions.ToString(vntValue));
		}

		public static void gp_GetDefaultXY(int intWidth, int intHeight, ref int intLeft, ref int intTop)
		{
			Rectangle rctArea = Screen.PrimaryScreen.WorkingArea;
			// Centers a box in the primary screen's working area: width 800 in a 1920-wide area
			// starting at 0 gives left (1920 - 800) / 2 = 560.
			intLeft = rctArea.Left + (rctArea.Width - intWidth) / 2;
			intTop = rctArea.Top + (rctArea.Height - intHeight) / 2;
		}

		public static void gp_SetTabs(Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl)
		{
			tabControl.SelectedTab = tabControl.Tabs[0];
		}

		public static void gp_ExceptionHandler(ref Exception ex, bool blnSilent)
		{
			if (!blnSilent) {
				// In silent mode the error is dropped with no trace, so callers learn of it only
				// from their own return value.
				MessageBox.Show(ex.Message, gs_AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public static DataTable gf_GetDataTable(string strSQL)
		{
			DataTable dt = new DataTable();
			using (Npgsql.NpgsqlDataAdapter da = new Npgsql.NpgsqlDataAdapter(strSQL, cnGlobal)) {
				da.Fill(dt);
			}
			return dt;
		}
	}
}
