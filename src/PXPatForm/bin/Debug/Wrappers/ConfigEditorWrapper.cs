/*
 * Hosts a PxUtils.ConfigEditor inside a native parent window. The constructor keeps the caller's
 * callback interface and a ConfigEditorCallbacks built from it. LoadForm reparents the editor and
 * shows it, and the setters forward size, position and colour to it. Destroy disposes the wrapper
 * through IDisposable.
 */
using System;

internal partial class ConfigEditorWrapper : IConfigEditorWrapper, IDisposable
{
    private PxUtils.ConfigEditor instance;
    private ConfigEditorCallbacks callbacks;
    private IConfigEditorCallbacks parent;

    internal ConfigEditorWrapper(IConfigEditorCallbacks parent)
    {
        this.parent = parent;
        callbacks = new ConfigEditorCallbacks(parent);
        instance = new PxUtils.ConfigEditor();
    }

    internal static IConfigEditorWrapper Create(IConfigEditorCallbacks parent)
    {
        return new ConfigEditorWrapper(parent);
    }

    /// <summary>
    /// A null argument, or one whose type is not IDisposable, is ignored because the as cast yields
    /// null.
    /// </summary>
    internal static void Destroy(IConfigEditorWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    /// <summary>
    /// Returns true after the editor's window is given hParent as its native parent and shown, and
    /// false when no editor exists.
    /// </summary>
    public bool LoadForm(IntPtr hParent)
    {
        if (instance != null)
        {
            NativeMethods.SetParent(instance.Handle, hParent);
            instance.Show();
            return true;
        }
        return false;
    }

    public void SetSize(int width, int height)
    {
        instance.SetSize(width, height);
    }

    public void SetLocation(int x, int y)
    {
        instance.SetLocation(x, y);
    }

    public void SetBackgroundColor(int r, int g, int b)
    {
        instance.SetBackgroundColor(r, g, b);
    }

    public bool ApplyChanges()
    {
        return instance.ApplyChanges();
    }

    public void Dispose()
    {
        instance.Dispose();
    }
}
