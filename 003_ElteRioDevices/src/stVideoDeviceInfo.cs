namespace ElteRio.Devices
{
    /// <summary>
    /// 视频设备信息: the friendly name and device path of one enumerated video capture device.
    /// </summary>
    public struct stVideoDeviceInfo
    {
        public string FriendlyName;

        public string DevicePath;
    }
}
