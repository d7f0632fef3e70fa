/*
 * Wraps a FormBuilder.PXFormEditor and its FormEditorDlg. LoadForm passes the device name, form
 * XML and form ID. The dialog is shown modally by ShowWindow or modelessly by
 * ShowAsIndependantWindow. The overload taking an ISurveyServiceInterface keeps a
 * SurveyServiceInterface built from it, and Dispose disposes only the dialog.
 */
using System;

internal partial class FormEditorWrapper : IFormEditorWrapper, IDisposable
{
    private FormBuilder.PXFormEditor instance;
    private SurveyServiceInterface surveyServiceInterface;

    internal FormEditorWrapper()
    {
        instance = new FormBuilder.PXFormEditor();
    }

    internal FormEditorWrapper(ISurveyServiceInterface surveyServiceInterface) : this()
    {
        this.surveyServiceInterface = new SurveyServiceInterface(surveyServiceInterface);
    }

    internal static IFormEditorWrapper Create()
    {
        return new FormEditorWrapper();
    }

    internal static IFormEditorWrapper Create(ISurveyServiceInterface surveyServiceInterface)
    {
        return new FormEditorWrapper(surveyServiceInterface);
    }

    internal static void Destroy(IFormEditorWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    public void LoadForm(string deviceName, string formXmlString, string formID)
    {
        instance.LoadForm(deviceName, formXmlString, formID);
    }

    public void SetCaption(string title)
    {
        instance.SetCaption(title);
    }

    public void ShowWindow()
    {
        instance.FormEditorDlg.ShowDialog();
    }

    /// <summary>
    /// Show returns at once, unlike ShowWindow, so Dispose may run while the dialog is still open.
    /// </summary>
    public void ShowAsIndependantWindow()
    {
        instance.FormEditorDlg.Show();
    }

    public void Dispose()
    {
        instance.FormEditorDlg.Dispose();
    }
}
