using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
    /// <summary>
    /// Looks up devices by identifier and lets services be registered and fetched per device.
    /// </summary>
    public interface ServiceBroker
    {
        
        devmgr.shared.DeviceCoupler getDeviceWithWWN(byte[] array);
        
        string getDeviceName(devmgr.shared.DeviceCoupler device);
        
        devmgr.shared.DeviceCoupler[] devicesSupportingService(string serviceName);
        
        /// <summary>
        /// Returns object, so callers cast to the service type registered under serviceName.
        /// </summary>
        object getServiceForDevice(string serviceName, devmgr.shared.DeviceCoupler device);
        
        byte[] getDeviceIdentifier(devmgr.shared.DeviceCoupler device);
        
        /// <summary>
        /// Registers serviceImpl under serviceName for this device.
        /// </summary>
        void defineService(string serviceName, devmgr.shared.DeviceCoupler device, object serviceImpl);
    }
}
