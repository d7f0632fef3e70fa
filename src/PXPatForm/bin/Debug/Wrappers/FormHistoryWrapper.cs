/*
 * Wraps a FormBuilder.PXFormHistory. LoadIDs passes form IDs, and LoadForm passes a form's XML
 * with its screen ID. SetCaption sets the title, and ShowWindow shows FormHistoryDlg modally. The
 * overload taking an IPatFormUtil also keeps a PatFormUtil built from it, and Dispose disposes the
 * dialog.
 */
using System;

internal partial class FormHistoryWrapper : IFormHistoryWrapper, IDisposable
{
    private FormBuilder.PXFormHistory instance;
    private PatFormUtil patFormUtil;

    internal FormHistoryWrapper()
    {
        instance = new FormBuilder.PXFormHistory();
    }

    internal FormHistoryWrapper(IPatFormUtil patFormUtil) : this()
    {
        this.patFormUtil = new PatFormUtil(patFormUtil);
    }

    internal static IFormHistoryWrapper Create()
    {
        return new FormHistoryWrapper();
    }

    internal static IFormHistoryWrapper Create(IPatFormUtil patFormUtil)
    {
        return new FormHistoryWrapper(patFormUtil);
    }

    internal static void Destroy(IFormHistoryWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    /// <summary>
    /// Forwards to LoadHistoryForm, not LoadForm, keeping the arguments in the same order.
    /// </summary>
    public void LoadForm(string formID, string formXml, string screenID)
    {
        instance.LoadHistoryForm(formID, formXml, screenID);
    }

    public void LoadIDs(string formIDs)
    {
        instance.LoadIDs(formIDs);
    }

    public void SetCaption(string title)
    {
        instance.SetCaption(title);
    }

    public void ShowWindow()
    {
        instance.FormHistoryDlg.ShowDialog();
    }

    public void Dispose()
    {
        instance.FormHistoryDlg.Dispose();
    }
}
