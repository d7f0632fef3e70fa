/*
 * Wraps an XmlExport.CXmlExport, created with or without an error log file path, and forwards
 * report-data, save and file-deletion calls to it unchanged. Create returns the wrapper. Destroy
 * disposes it only when the instance implements IDisposable, so a null or non-disposable instance
 * is left alone.
 */
using System;

internal partial class XmlExportWrapper : IXmlExportWrapper
{
    private XmlExport.CXmlExport instance;

    internal XmlExportWrapper()
    {
        instance = new XmlExport.CXmlExport();
    }

    internal XmlExportWrapper(string errorLogFile)
    {
        instance = new XmlExport.CXmlExport(errorLogFile);
    }

    internal static IXmlExportWrapper Create()
    {
        return new XmlExportWrapper();
    }

    internal static IXmlExportWrapper Create(string errorLogFile)
    {
        return new XmlExportWrapper(errorLogFile);
    }

    internal static void Destroy(IXmlExportWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    public void SaveXmlDocument()
    {
        instance.SaveXmlDocument();
    }

    /// <summary>
    /// reportSection is passed through as is, with no range check in this wrapper.
    /// </summary>
    public void SetReportData(int reportSection)
    {
        instance.SetReportData(reportSection);
    }

    public void SetReportDetailData()
    {
        instance.SetReportDetailData();
    }

    public void SetReportFooterData()
    {
        instance.SetReportFooterData();
    }

    public void DeleteFiles()
    {
        instance.DeleteFiles();
    }
}
