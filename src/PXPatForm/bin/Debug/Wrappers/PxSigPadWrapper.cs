/*
 * Wraps a PxSignature.PxSigFormClass. The constructor keeps the caller's callback interface and a
 * PxSigPadCallbacks built from it. LoadForm passes six strings through unchanged, and SigFormDlg
 * is shown modally by ShowWindow or modelessly by ShowAsIndependantWindow. Dispose disposes only
 * the dialog.
 */
using System;

internal partial class PxSigPadWrapper : IPxSigPadWrapper, IDisposable
{
    private PxSignature.PxSigFormClass instance;
    private PxSigPadCallbacks callbacks;
    private IPxSigPadCallbacks parent;

    internal PxSigPadWrapper(IPxSigPadCallbacks parent)
    {
        this.parent = parent;
        callbacks = new PxSigPadCallbacks(parent);
        instance = new PxSignature.PxSigFormClass();
    }

    internal static IPxSigPadWrapper Create(IPxSigPadCallbacks parent)
    {
        return new PxSigPadWrapper(parent);
    }

    /// <summary>
    /// A null argument, or an instance that is not IDisposable, is ignored.
    /// </summary>
    internal static void Destroy(IPxSigPadWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    public void LoadForm(string name, string formSignature, string id, string computer, string dateTime, string otherInfo)
    {
        instance.LoadForm(name, formSignature, id, computer, dateTime, otherInfo);
    }

    public void SetCaption(string title)
    {
        instance.SetCaption(title);
    }

    public void ShowWindow()
    {
        instance.SigFormDlg.ShowDialog();
    }

    public void ShowAsIndependantWindow()
    {
        instance.SigFormDlg.Show();
    }

    public void Dispose()
    {
        instance.SigFormDlg.Dispose();
    }
}
