// Stand-in for QB's request processor (QBXMLRP2): QB is a host program that can't be had here.
// It plays QB with one company file open: the file named by the environment variable QB_COMPANY_FILE,
// an XML file of qbXML records. An XQueryRq is answered with all the file's XRet records.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace QBXMLRP2Lib
{
	public enum QBXMLRPConnectionType { localQBD = 1 }
	public enum QBFileMode { qbFileOpenSingleUser, qbFileOpenMultiUser, qbFileOpenDoNotCare }

	public class RequestProcessor2
	{
		private string m_strFile;
		private XDocument m_objCompany;

		// Nothing to connect to: the company file is read when a session begins.
		public void OpenConnection2(string strAppID, string strAppName, QBXMLRPConnectionType eConnType) { }

		public string BeginSession(string strQBFile, QBFileMode eMode)
		{
			string strFile = Environment.GetEnvironmentVariable("QB_COMPANY_FILE");
			if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile)) {
				throw new InvalidOperationException("Could not begin a session: no company file is open in QB.");
			}
			m_objCompany = XDocument.Load(strFile);
			m_strFile = strFile;
			return Guid.NewGuid().ToString();
		}

		public string ProcessRequest(string strTicket, string strRequest)
		{
			XElement objRs = new XElement("QBXMLMsgsRs");
			foreach (XElement objRq in XDocument.Parse(strRequest).Descendants().Where(x => x.Name.LocalName.EndsWith("QueryRq"))) {
				string strType = objRq.Name.LocalName.Substring(0, objRq.Name.LocalName.Length - "QueryRq".Length);
				objRs.Add(new XElement(strType + "QueryRs", new XAttribute("statusCode", "0"), m_objCompany.Root.Elements(strType + "Ret")));
			}
			return new XElement("QBXML", objRs).ToString();
		}

		public string GetCurrentCompanyFileName(string strTicket)
		{
			return m_strFile;
		}

		public void EndSession(string strTicket)
		{
			m_objCompany = null;
			m_strFile = null;
		}

		public void CloseConnection() { }
	}
}
