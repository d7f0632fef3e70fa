/*
 * Forwards form loading, data and closing to static methods of Exan.DocumentManager.Controller, so
 * all instances act on the controller's static members.
 */
using System;

internal partial class DocumentManagerWrapper : IDocumentManagerWrapper
{
    private Exan.DocumentManager.Controller controller;

    internal static IDocumentManagerWrapper Create()
    {
        return new DocumentManagerWrapper();
    }

    internal static void Destroy(IDocumentManagerWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    public void LoadForm()
    {
        Exan.DocumentManager.Controller.LoadForm();
    }

    /// <summary>
    /// data is encoded with the system default ANSI code page and resized to length bytes. Shorter
    /// input is zero-padded and longer input is cut: "abc" with length 5 gives 61 62 63 00 00.
    /// </summary>
    public void LoadData(string data, int length)
    {
        Exan.DocumentManager.Controller.LoadData(NativeMethods.ToByteArray(data, length));
    }

    public void CloseForm()
    {
        Exan.DocumentManager.Controller.CloseForm();
    }
}
