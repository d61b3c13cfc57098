namespace ElteRio.IntegrationKit
{
    /// <summary>
    /// Contract for an attached device as it is listed for selection: a display name and the id
    /// that is stored as the chosen device.
    /// </summary>
    public interface IDeviceInfo
    {
        string DeviceID { get; }

        string DeviceName { get; }
    }
}
