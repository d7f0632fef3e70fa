// Stand-in for the maker's XmlExport assembly, not the real one: it builds the report's sections,
// details and footer as an XML document in the temp folder.
using System;
using System.IO;
using System.Xml.Linq;

namespace XmlExport
{
    public class CXmlExport
    {
        private readonly string errorLogFile;
        private readonly string fileName = Path.Combine(Path.GetTempPath(), "XmlExport.xml");
        private readonly XElement report = new XElement("Report");
        private XElement section;

        public CXmlExport()
        {
        }

        public CXmlExport(string errorLogFile)
        {
            this.errorLogFile = errorLogFile;
        }

        public void SetReportData(int reportSection)
        {
            section = new XElement("Section", new XAttribute("Number", reportSection));
            report.Add(section);
        }

        public void SetReportDetailData()
        {
            section.Add(new XElement("Detail"));
        }

        public void SetReportFooterData()
        {
            report.Add(new XElement("Footer"));
        }

        public void SaveXmlDocument()
        {
            try
            {
                report.Save(fileName);
            }
            catch (Exception ex)
            {
                if (errorLogFile != null)
                {
                    File.AppendAllText(errorLogFile, ex.Message + Environment.NewLine);
                }
            }
        }

        public void DeleteFiles()
        {
            File.Delete(fileName);
        }
    }
}
