using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;
using AOQBClient2016Net;

namespace AOQBClient2016
{
	/// <summary>
	/// The bridge to QB: a session on the company file open in QB, through QB's request processor.
	/// </summary>
	public class CAOQBBridge
	{
		private QBXMLRP2Lib.RequestProcessor2 m_objRP;
		private string m_strTicket;
		private string m_strAppName;

		public bool UseBQSTable { get; set; }
		public string ConnectString { get; set; }
		public bool UsePreferencesBQ { get; set; }
		public bool IsQBSingleMode { get; set; }
		public bool IsSilentMode { get; set; }
		public string SetAppName { set { m_strAppName = value; } }
		public int QBHostVer { get; private set; }
		public string QBCountry2008 { get; private set; }
		public string QBDB { get; private set; }

		/// <summary>
		/// True connects, once; false ends the session and closes the connection. A failed connect
		/// shows why unless IsSilentMode, and returns false.
		/// </summary>
		public bool ConnectToQB(bool blnConnect)
		{
			if (blnConnect && m_strTicket != null) {
				return true;
			}
			try {
				if (blnConnect) {
					m_objRP = new QBXMLRP2Lib.RequestProcessor2();
					m_objRP.OpenConnection2("", m_strAppName, QBXMLRP2Lib.QBXMLRPConnectionType.localQBD);
					m_strTicket = m_objRP.BeginSession("", IsQBSingleMode ? QBXMLRP2Lib.QBFileMode.qbFileOpenSingleUser : QBXMLRP2Lib.QBFileMode.qbFileOpenDoNotCare);
					foreach (XElement objHost in fx_Query("Host")) {
						QBHostVer = (int)objHost.Element("MajorVersion");
						QBCountry2008 = (string)objHost.Element("Country");
					}
					QBDB = m_objRP.GetCurrentCompanyFileName(m_strTicket);
					return true;
				}
				if (m_strTicket != null) {
					m_objRP.EndSession(m_strTicket);
				}
				if (m_objRP != null) {
					m_objRP.CloseConnection();
				}
				m_strTicket = null;
				m_objRP = null;
				return true;
			} catch (Exception ex) {
				if (blnConnect) {
					ConnectToQB(false);
				}
				mdlGProc.gp_ExceptionHandler(ref ex, IsSilentMode);
				return false;
			}
		}

		/// <summary>
		/// The records of one QB list type, such as "Class", with their ListID and FullName (Name where
		/// the type has no FullName).
		/// </summary>
		public DataTable GetQBList(string strListType)
		{
			DataTable dt = new DataTable(strListType);
			dt.Columns.Add("ListID");
			dt.Columns.Add("FullName");
			foreach (XElement objRet in fx_Query(strListType)) {
				dt.Rows.Add((string)objRet.Element("ListID"), (string)objRet.Element("FullName") ?? (string)objRet.Element("Name"));
			}
			return dt;
		}

		private IEnumerable<XElement> fx_Query(string strType)
		{
			string strRq = "<?xml version=\"1.0\"?><?qbxml version=\"13.0\"?><QBXML><QBXMLMsgsRq onError=\"stopOnError\"><" + strType + "QueryRq/></QBXMLMsgsRq></QBXML>";
			return XDocument.Parse(m_objRP.ProcessRequest(m_strTicket, strRq)).Descendants(strType + "Ret");
		}
	}
}
