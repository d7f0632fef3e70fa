// Stand-in for the maker's FormBuilder assembly, not the real one: the form builder, editor and
// history are dialogs that show what they were loaded with; PXPrint writes a PDF through PdfPig.
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Stubs;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace FormBuilder
{
    public class PXFormBuilder
    {
        public TextDialog FormBuilderDlg { get; } = new TextDialog();

        public void LoadForm(string formXmlString, bool canExport)
        {
            FormBuilderDlg.AddLine("Form", formXmlString);
            FormBuilderDlg.AddLine("Can export", canExport.ToString());
        }

        public void LoadEncryptedForm(string formXmlString, bool canExport)
        {
            FormBuilderDlg.AddLine("Encrypted form", formXmlString);
            FormBuilderDlg.AddLine("Can export", canExport.ToString());
        }

        public void LoadActionCodes(string actionCodesXmlString)
        {
            FormBuilderDlg.AddLine("Action codes", actionCodesXmlString);
        }

        public void SetCaption(string title)
        {
            FormBuilderDlg.Text = title;
        }
    }

    public class PXFormEditor
    {
        public TextDialog FormEditorDlg { get; } = new TextDialog();

        public void LoadForm(string deviceName, string formXmlString, string formID)
        {
            FormEditorDlg.AddLine("Device", deviceName);
            FormEditorDlg.AddLine("Form ID", formID);
            FormEditorDlg.AddLine("Form", formXmlString);
        }

        public void SetCaption(string title)
        {
            FormEditorDlg.Text = title;
        }
    }

    public class PXFormHistory
    {
        public TextDialog FormHistoryDlg { get; } = new TextDialog();

        public void LoadIDs(string formIDs)
        {
            FormHistoryDlg.AddLine("Form IDs", formIDs);
        }

        public void LoadHistoryForm(string formID, string formXml, string screenID)
        {
            FormHistoryDlg.AddLine("Form ID", formID);
            FormHistoryDlg.AddLine("Screen ID", screenID);
            FormHistoryDlg.AddLine("Form", formXml);
        }

        public void SetCaption(string title)
        {
            FormHistoryDlg.Text = title;
        }
    }

    public static class PXPrint
    {
        public static bool SaveToPDF(string xmlStream, string pdfFile)
        {
            XDocument document;
            try
            {
                document = XDocument.Parse(xmlStream);
            }
            catch (XmlException)
            {
                return false;
            }
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            PdfPageBuilder page = null;
            double y = 0;
            foreach (XElement element in document.Descendants().Where(e => !e.HasElements))
            {
                if (y < 50)
                {
                    page = builder.AddPage(PageSize.A4);
                    y = 800;
                }
                page.AddText(element.Name.LocalName + ": " + element.Value, 12, new PdfPoint(50, y), font);
                y -= 16;
            }
            if (page == null)
            {
                builder.AddPage(PageSize.A4);
            }
            System.IO.File.WriteAllBytes(pdfFile, builder.Build());
            return true;
        }
    }
}
