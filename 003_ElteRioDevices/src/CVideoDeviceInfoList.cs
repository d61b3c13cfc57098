using System.Collections.Generic;

namespace ElteRio.Devices
{
    /// <summary>
    /// The video capture devices found by CVideoDeviceInfo.EnumVideoDevices, in index order.
    /// </summary>
    public sealed class CVideoDeviceInfoList : List<CVideoDeviceInfo>
    {
    }
}
