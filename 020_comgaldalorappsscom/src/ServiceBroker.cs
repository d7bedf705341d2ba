using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
    /// <summary>
    /// Looks up devices by identifier and lets services be registered and fetched per device. A
    /// device is whatever handle the broker keeps for it.
    /// </summary>
    public interface ServiceBroker
    {
        
        object getDeviceWithWWN(byte[] array);
        
        string getDeviceName(object device);
        
        object[] devicesSupportingService(string serviceName);
        
        /// <summary>
        /// Returns object, so callers cast to the service type registered under serviceName.
        /// </summary>
        object getServiceForDevice(string serviceName, object device);
        
        byte[] getDeviceIdentifier(object device);
        
        /// <summary>
        /// Registers serviceImpl under serviceName for this device.
        /// </summary>
        void defineService(string serviceName, object device, object serviceImpl);
    }
}
