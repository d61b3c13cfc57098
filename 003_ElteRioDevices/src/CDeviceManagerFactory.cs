using System;
using System.Drawing;

namespace ElteRio.Devices
{
    public enum enDeviceType
    {
        DTP_Camera,
        DTP_Scanner,
        DigitalPersona,
        DigitalPersona5300,
        OmniKey_FingerPrintScanner,
        FingerPrintReader
    }

    public enum enOpType
    {
        Open,
        Single,
        Add,
        VerifyAll,
        VerifyBest,
        CaptureTemplate
    }

    /// <summary>
    /// One device opened for one operation. OpenDeviceManager returns false when the device cannot
    /// be opened; after a true result from a camera or scanner, ImageAcquired holds the image.
    /// </summary>
    public interface IDeviceManager : IDisposable
    {
        bool OpenDeviceManager();
        Image ImageAcquired { get; }
    }

    /// <summary>
    /// Hands out the device manager for a device type. This build carries no device driver (no
    /// capture, scanning or fingerprint SDK), so every device reports that it cannot be opened and
    /// the callers show nothing.
    /// </summary>
    public static class CDeviceManagerFactory
    {
        public static IDeviceManager CreateDeviceManager(enDeviceType _DeviceType, enOpType _OpType)
        {
            return new CDeviceManager(_DeviceType, _OpType);
        }

        private sealed class CDeviceManager : IDeviceManager
        {
            public CDeviceManager(enDeviceType _DeviceType, enOpType _OpType)
            {
                DeviceType = _DeviceType;
                OpType = _OpType;
            }

            public enDeviceType DeviceType { get; }
            public enOpType OpType { get; }
            public Image ImageAcquired { get; private set; }

            public bool OpenDeviceManager()
            {
                return false;
            }

            public void Dispose()
            {
                ImageAcquired?.Dispose();
                ImageAcquired = null;
            }
        }
    }
}
