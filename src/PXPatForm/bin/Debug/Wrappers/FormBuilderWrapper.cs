/*
 * Wraps a FormBuilder.PXFormBuilder whose dialog is shown modally. The load and caption methods
 * forward XML and titles to it, and ShowWindow blocks in ShowDialog until the dialog closes.
 * Dispose disposes that dialog. The overload taking an IPatFormUtil also keeps a PatFormUtil built
 * from it for the wrapper's lifetime.
 */
using System;

internal partial class FormBuilderWrapper : IFormBuilderWrapper, IDisposable
{
    private FormBuilder.PXFormBuilder instance;
    private PatFormUtil patFormUtil;

    internal FormBuilderWrapper()
    {
        instance = new FormBuilder.PXFormBuilder();
    }

    /// <summary>
    /// Runs the parameterless constructor first, so the builder already exists when the PatFormUtil
    /// is created.
    /// </summary>
    internal FormBuilderWrapper(IPatFormUtil patFormUtil) : this()
    {
        this.patFormUtil = new PatFormUtil(patFormUtil);
    }

    internal static IFormBuilderWrapper Create()
    {
        return new FormBuilderWrapper();
    }

    internal static IFormBuilderWrapper Create(IPatFormUtil patFormUtil)
    {
        return new FormBuilderWrapper(patFormUtil);
    }

    internal static void Destroy(IFormBuilderWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    public void LoadForm(string formXmlString, bool canExport)
    {
        instance.LoadForm(formXmlString, canExport);
    }

    public void LoadEncryptedForm(string formXmlString, bool canExport)
    {
        instance.LoadEncryptedForm(formXmlString, canExport);
    }

    public void LoadActionCodes(string actionCodesXmlString)
    {
        instance.LoadActionCodes(actionCodesXmlString);
    }

    public void SetCaption(string title)
    {
        instance.SetCaption(title);
    }

    public void ShowWindow()
    {
        instance.FormBuilderDlg.ShowDialog();
    }

    public void Dispose()
    {
        instance.FormBuilderDlg.Dispose();
    }
}
