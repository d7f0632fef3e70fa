/*
 * Owns a WCFLib.SBaseConnect built from a service address and a client address. Create makes the
 * wrapper, and Destroy or Dispose disposes the connection.
 */
using System;

internal partial class DeviceRegistrationWrapper : IDeviceRegistrationWrapper, IDisposable
{
    private WCFLib.SBaseConnect serviceDevice;

    internal DeviceRegistrationWrapper(string serviceAddress, string clientAddress)
    {
        serviceDevice = new WCFLib.SBaseConnect(serviceAddress, clientAddress);
    }

    internal static IDeviceRegistrationWrapper Create(string serviceAddress, string clientAddress)
    {
        return new DeviceRegistrationWrapper(serviceAddress, clientAddress);
    }

    /// <summary>
    /// Passing null, or an instance that is not IDisposable, does nothing.
    /// </summary>
    internal static void Destroy(IDeviceRegistrationWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    public void Dispose()
    {
        serviceDevice.Dispose();
    }
}
