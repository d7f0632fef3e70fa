/*
 * Runs one native wrapper operation and chooses which one from the first command-line argument.
 * The remaining arguments are read by position, and file paths among them are read in as text. The
 * Program instance implements the callback and host interfaces, so it is the host handed to each
 * wrapper's Create that takes one. Wrapper objects follow a fixed order: Create, then load data,
 * then set a caption or other options, then show or save, then Destroy. Results are printed to the
 * console as true or false, or as whatever the static helpers return.
 */
using System;
using System.IO;
using System.Windows.Forms;

// Plays the native PX Patient Forms host: creates a wrapper, calls it, destroys it.
internal class Program : IConfigEditorCallbacks, IPxSigPadCallbacks, IPatFormUtil, ISurveyServiceInterface
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment, and the config and documents modes run a
    /// message loop on this thread.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
        // A single host instance is reused by every mode; the documents, xml and device modes
        // create wrappers without passing it.
        Program host = new Program();
        // An unknown mode matches no case, so the program exits without output; each mode expects
        // a fixed number of positional arguments after it.
        switch (args[0])
        {
            case "ip":
                Console.WriteLine(PxUtilsWrapper.IsIP(args[1]));
                break;
            case "mac":
                Console.WriteLine(PxUtilsWrapper.IsMAC(args[1]));
                break;
            case "config":
                IConfigEditorWrapper config = ConfigEditorWrapper.Create(host);
                Form window = new Form();
                window.Text = "PX Patient Forms";
                // LoadForm takes the window handle as its parent, so it runs in Shown, after the
                // form is on screen, and not before Application.Run.
                window.Shown += (sender, e) =>
                {
                    config.LoadForm(window.Handle);
                    // The seven numbers are width, height, x, y and the red, green and blue parts
                    // of the color; any non-numeric value makes int.Parse throw.
                    config.SetSize(int.Parse(args[1]), int.Parse(args[2]));
                    config.SetLocation(int.Parse(args[3]), int.Parse(args[4]));
                    config.SetBackgroundColor(int.Parse(args[5]), int.Parse(args[6]), int.Parse(args[7]));
                    Console.WriteLine(config.ApplyChanges());
                };
                // The wrapper is destroyed when the form closes, which is before Application.Run
                // returns.
                window.FormClosed += (sender, e) => ConfigEditorWrapper.Destroy(config);
                Application.Run(window);
                break;
            case "builder":
                IFormBuilderWrapper builder = FormBuilderWrapper.Create(host);
                builder.LoadForm(File.ReadAllText(args[1]), true);
                builder.LoadActionCodes(File.ReadAllText(args[2]));
                builder.SetCaption(args[3]);
                builder.ShowWindow();
                FormBuilderWrapper.Destroy(builder);
                break;
            case "editor":
                IFormEditorWrapper editor = FormEditorWrapper.Create(host);
                editor.LoadForm(args[1], File.ReadAllText(args[2]), args[3]);
                editor.SetCaption(args[4]);
                editor.ShowWindow();
                FormEditorWrapper.Destroy(editor);
                break;
            case "history":
                IFormHistoryWrapper history = FormHistoryWrapper.Create(host);
                history.LoadIDs(args[1]);
                history.LoadForm(args[2], File.ReadAllText(args[3]), args[4]);
                history.SetCaption(args[5]);
                history.ShowWindow();
                FormHistoryWrapper.Destroy(history);
                break;
            case "sigpad":
                IPxSigPadWrapper sigPad = PxSigPadWrapper.Create(host);
                sigPad.LoadForm(args[1], args[2], args[3], args[4], args[5], args[6]);
                sigPad.SetCaption(args[7]);
                sigPad.ShowWindow();
                PxSigPadWrapper.Destroy(sigPad);
                break;
            case "documents":
                IDocumentManagerWrapper documents = DocumentManagerWrapper.Create();
                string text = File.ReadAllText(args[1]);
                documents.LoadForm();
                documents.LoadData(text, text.Length);
                // The message loop runs on whichever form is first in OpenForms, so LoadForm must
                // have opened at least one form by this point.
                Application.Run(Application.OpenForms[0]);
                documents.CloseForm();
                DocumentManagerWrapper.Destroy(documents);
                break;
            case "pdf":
                Console.WriteLine(PDFPrintWrapper.SaveToPDF(File.ReadAllText(args[1]), args[2]));
                break;
            case "xml":
                IXmlExportWrapper export = XmlExportWrapper.Create();
                // Each numeric argument is one report section, and its detail data is added
                // straight after it; for "xml 1 3" the calls are SetReportData(1),
                // SetReportDetailData, SetReportData(3), SetReportDetailData, then one footer and
                // one save.
                for (int i = 1; i < args.Length; i++)
                {
                    export.SetReportData(int.Parse(args[i]));
                    export.SetReportDetailData();
                }
                export.SetReportFooterData();
                export.SaveXmlDocument();
                XmlExportWrapper.Destroy(export);
                break;
            case "xmldelete":
                IXmlExportWrapper delete = XmlExportWrapper.Create();
                delete.DeleteFiles();
                XmlExportWrapper.Destroy(delete);
                break;
            case "merge":
                // With more than three arguments the eight-string overload is used, so all eight
                // values after the mode must be present; "merge a b" has a length of three and
                // takes the two-string form.
                Console.WriteLine(args.Length > 3
                    ? ExanMsWordWrapper.DoMsWordMerge(args[1], args[2], args[3], args[4], args[5], args[6], args[7], args[8])
                    : ExanMsWordWrapper.DoMsWordMerge(args[1], args[2]));
                break;
            case "newmerge":
                Console.WriteLine(ExanMsWordWrapper.DoNewMsWordMerge(args[1]));
                break;
            case "labels":
                Console.WriteLine(ExanMsWordWrapper.DoNewMsWordLabelMerge(args[1]));
                break;
            case "device":
                IDeviceRegistrationWrapper device = DeviceRegistrationWrapper.Create(args[1], args[2]);
                // Prints whether Create returned an object, and Destroy is then called either way.
                Console.WriteLine(device != null);
                DeviceRegistrationWrapper.Destroy(device);
                break;
        }
    }
}
