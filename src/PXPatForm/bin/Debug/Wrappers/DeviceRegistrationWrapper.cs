using System;

internal partial class DeviceRegistrationWrapper : IDeviceRegistrationWrapper
{
    private WCFLib.SBaseConnect serviceDevice;

    internal static IDeviceRegistrationWrapper Create(string serviceAddress, string clientAddress)
    {
        return new DeviceRegistrationWrapper(serviceAddress, clientAddress);
    }

    internal static void Destroy(IDeviceRegistrationWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }
}
