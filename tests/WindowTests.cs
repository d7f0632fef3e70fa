/*
 * Drives each window wrapper and reads back what its dialog shows, by finding the open form by
 * caption and taking the text of its first control. The class is passed as the callback object to
 * each wrapper's Create. Windows that block are read through ShowModal, and windows that don't
 * block are read as soon as they open. Captions must be unique among open forms, since OpenForm
 * matches exactly one.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class WindowTests : IConfigEditorCallbacks, IPxSigPadCallbacks, IPatFormUtil, ISurveyServiceInterface
{
    private const string FormXml = "<form><patient>Jane Doe</patient></form>";

    /// <summary>
    /// SingleOrDefault gives null when no open form has the caption, which the tests use to check
    /// that a window closed; it throws if two forms share the caption.
    /// </summary>
    private static Form OpenForm(string caption)
    {
        return Application.OpenForms.Cast<Form>().SingleOrDefault(form => form.Text == caption);
    }

    /// <summary>
    /// Timer here is the Windows Forms timer, raised through the message loop, so it still ticks
    /// inside a modal window's own loop while show() is blocked. Closing the dialog in the tick
    /// lets show() return with shown set.
    /// </summary>
    private static string ShowModal(string caption, System.Action show)
    {
        string shown = null;
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += (sender, e) =>
        {
            // Stopping first keeps a later tick from running after the dialog is gone, when
            // OpenForm would give null.
            timer.Stop();
            Form dialog = OpenForm(caption);
            // The first control of a TextDialog is its read-only text box, which holds every
            // AddLine.
            shown = dialog.Controls[0].Text;
            dialog.Close();
        };
        timer.Start();
        show();
        return shown;
    }

    [Fact]
    public void ConfigEditorIsLoadedIntoTheHostWindowAndReleasedByDestroy()
    {
        using (Form host = new Form())
        {
            host.Show();
            IConfigEditorWrapper wrapper = ConfigEditorWrapper.Create(this);
            // Before LoadForm the editor is expected not to report applied changes; after loading
            // into the shown host it is.
            Assert.False(wrapper.ApplyChanges());
            Assert.True(wrapper.LoadForm(host.Handle));
            wrapper.SetSize(400, 300);
            wrapper.SetLocation(20, 30);
            wrapper.SetBackgroundColor(200, 230, 255);
            Assert.True(wrapper.ApplyChanges());
            Form editor = OpenForm("Configuration Editor");
            // Bounds join location and size, so (20, 30, 400, 300) proves both setters reached the
            // editor window.
            Assert.Equal(new System.Drawing.Rectangle(20, 30, 400, 300), editor.Bounds);
            Assert.Equal(System.Drawing.Color.FromArgb(200, 230, 255), editor.BackColor);
            ConfigEditorWrapper.Destroy(wrapper);
            // Destroy must dispose the editor form, not just hide it.
            Assert.True(editor.IsDisposed);
        }
    }

    [Fact]
    public void FormBuilderShowsTheFormAndActionCodesUnderItsCaption()
    {
        IFormBuilderWrapper wrapper = FormBuilderWrapper.Create(this);
        wrapper.LoadForm(FormXml, true);
        wrapper.LoadActionCodes("<code>D0150</code>");
        wrapper.SetCaption("Builder");
        string shown = ShowModal("Builder", wrapper.ShowWindow);
        FormBuilderWrapper.Destroy(wrapper);
        Assert.Contains(FormXml, shown);
        Assert.Contains("<code>D0150</code>", shown);
    }

    [Fact]
    public void FormEditorShowsTheDeviceFormAndIDInAnIndependantWindow()
    {
        IFormEditorWrapper wrapper = FormEditorWrapper.Create(this);
        wrapper.LoadForm("Tablet 3", FormXml, "F-1001");
        wrapper.SetCaption("Editor");
        // The independent window doesn't block, so its text is read at once. After Destroy it must
        // no longer be open.
        wrapper.ShowAsIndependantWindow();
        string shown = OpenForm("Editor").Controls[0].Text;
        FormEditorWrapper.Destroy(wrapper);
        Assert.Contains("Tablet 3", shown);
        Assert.Contains("F-1001", shown);
        Assert.Contains(FormXml, shown);
        Assert.Null(OpenForm("Editor"));
    }

    [Fact]
    public void FormHistoryShowsTheIDsAndTheChosenForm()
    {
        IFormHistoryWrapper wrapper = FormHistoryWrapper.Create(this);
        wrapper.LoadIDs("F-1001,F-1002");
        wrapper.LoadForm("F-1002", FormXml, "S-7");
        wrapper.SetCaption("History");
        string shown = ShowModal("History", wrapper.ShowWindow);
        FormHistoryWrapper.Destroy(wrapper);
        Assert.Contains("F-1001,F-1002", shown);
        Assert.Contains("S-7", shown);
        Assert.Contains(FormXml, shown);
    }

    [Fact]
    public void SignaturePadShowsTheSixValuesItWasLoadedWith()
    {
        IPxSigPadWrapper wrapper = PxSigPadWrapper.Create(this);
        wrapper.LoadForm("Jane Doe", "AF01", "P-42", "RECEPTION", "2026-12-10 09:30", "Consent");
        wrapper.SetCaption("Signature");
        string shown = ShowModal("Signature", wrapper.ShowWindow);
        PxSigPadWrapper.Destroy(wrapper);
        // Each of the six values is checked on its own; their order in the text isn't asserted.
        foreach (string value in new[] { "Jane Doe", "AF01", "P-42", "RECEPTION", "2026-12-10 09:30", "Consent" })
        {
            Assert.Contains(value, shown);
        }
    }

    [Fact]
    public void DocumentManagerShowsOnlyTheGivenLengthOfDataUntilClosed()
    {
        IDocumentManagerWrapper wrapper = DocumentManagerWrapper.Create();
        wrapper.LoadForm();
        // Length 8 covers exactly "Referral", so the text after the space must not appear.
        wrapper.LoadData("Referral letter", 8);
        string shown = OpenForm("Document Manager").Controls[0].Text;
        wrapper.CloseForm();
        DocumentManagerWrapper.Destroy(wrapper);
        Assert.Contains("Referral", shown);
        Assert.DoesNotContain("letter", shown);
        // CloseForm is expected to remove the window from the open forms.
        Assert.Null(OpenForm("Document Manager"));
    }
}
