/*
 * Checks three file-producing wrappers by what they leave on disk: a PDF read back with PdfPig, an
 * XML report reloaded with LINQ to XML, and Word merges whose result depends on which named files
 * exist. Most inputs are fresh files from Path.GetTempFileName. The report test instead reads a
 * fixed name in the temp folder, so two runs at once would share that file.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UglyToad.PdfPig;
using Xunit;

public class FileTests
{
    [Fact]
    public void SaveToPDFWritesTheFormValuesAndRefusesBrokenXml()
    {
        // GetTempFileName creates an empty file, so the PDF is written over a file that already
        // exists.
        string pdfFile = Path.GetTempFileName();
        // The form has two leaf elements, so the expected page text is the two "name: value" pairs
        // in document order, read back as words and joined with single spaces.
        Assert.True(PDFPrintWrapper.SaveToPDF("<form><patient>Jane Doe</patient><dob>1980-04-02</dob></form>", pdfFile));
        using (PdfDocument document = PdfDocument.Open(pdfFile))
        {
            string text = string.Join(" ", document.GetPage(1).GetWords().Select(word => word.Text));
            Assert.Equal("patient: Jane Doe dob: 1980-04-02", text);
        }
        // Unclosed XML must give false. The same path is reused, and only the return value is
        // checked, not what the file now holds.
        Assert.False(PDFPrintWrapper.SaveToPDF("<form><patient>", pdfFile));
    }

    [Fact]
    public void XmlExportSavesSectionsDetailsAndFooterInOrderAndDeletesThem()
    {
        // The temp file passed to Create is never read here; the report is read from the fixed
        // temp-folder path below.
        IXmlExportWrapper wrapper = XmlExportWrapper.Create(Path.GetTempFileName());
        wrapper.SetReportData(1);
        wrapper.SetReportDetailData();
        wrapper.SetReportData(2);
        wrapper.SetReportDetailData();
        wrapper.SetReportDetailData();
        wrapper.SetReportFooterData();
        wrapper.SaveXmlDocument();
        string file = Path.Combine(Path.GetTempPath(), "XmlExport.xml");
        XElement report = XElement.Load(file);
        // Each top-level element is flattened to its name, its Number attribute and the names of
        // its children. A missing attribute casts to null, which concatenation treats as empty, so
        // the footer gives just "Footer". The second section, with two details, gives
        // "Section2DetailDetail".
        Assert.Equal(new[] { "Section1Detail", "Section2DetailDetail", "Footer" },
            report.Elements().Select(e => e.Name.LocalName + (string)e.Attribute("Number") + string.Concat(e.Elements().Select(d => d.Name.LocalName))));
        wrapper.DeleteFiles();
        XmlExportWrapper.Destroy(wrapper);
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void WordMergesAnswerWhetherEveryNamedFileExists()
    {
        string document = Path.GetTempFileName();
        string data = Path.GetTempFileName();
        // The ".missing" suffix names a file the test never creates.
        string missing = data + ".missing";
        Assert.True(ExanMsWordWrapper.DoMsWordMerge(document, data));
        Assert.False(ExanMsWordWrapper.DoMsWordMerge(document, missing));
        Assert.True(ExanMsWordWrapper.DoNewMsWordMerge(data));
        Assert.False(ExanMsWordWrapper.DoNewMsWordLabelMerge(missing));
        // An empty third data source must count as not given and still let the merge succeed. In
        // the next call, a third source that is named but absent must make it fail.
        Assert.True(ExanMsWordWrapper.DoMsWordMerge(document, data, data, "", "Y", "", "Jane", "John"));
        Assert.False(ExanMsWordWrapper.DoMsWordMerge(document, data, data, missing, "Y", "Y", "Jane", "John"));
    }
}
