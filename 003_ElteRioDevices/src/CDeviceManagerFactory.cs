using System;
using System.Collections.Generic;
using System.Drawing;
using ElteRio.IntegrationKit;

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

        /// <summary>
        /// Stored fingerprint templates by user id, compared against a scan in VerifyAll and
        /// VerifyBest.
        /// </summary>
        Dictionary<string, byte[]> TemplateCollection { get; set; }

        /// <summary>
        /// Raised in VerifyAll for each scan that matches a template of TemplateCollection.
        /// </summary>
        event VerifySuccess OnVerifySuccess;

        /// <summary>
        /// After a VerifyBest open: whether the scan matched, and the matching entry.
        /// </summary>
        bool IsTemplateVerified { get; }
        KeyValuePair<string, byte[]> VerifiedTemplate { get; }

        /// <summary>
        /// After a CaptureTemplate open: the template of the scanned finger.
        /// </summary>
        byte[] CapturedTemplate { get; }

        /// <summary>
        /// Stops listening and releases the device; the manager can be opened again.
        /// </summary>
        void CloseDeviceManager();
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

        /// <summary>
        /// The devices of a type attached to this machine. With no device driver in this build,
        /// none are found.
        /// </summary>
        public static List<IDeviceInfo> EnumerateDevices(enDeviceType _DeviceType)
        {
            return new List<IDeviceInfo>();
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
            public Dictionary<string, byte[]> TemplateCollection { get; set; }
            public event VerifySuccess OnVerifySuccess;
            public bool IsTemplateVerified { get; private set; }
            public KeyValuePair<string, byte[]> VerifiedTemplate { get; private set; }
            public byte[] CapturedTemplate { get; private set; }

            public bool OpenDeviceManager()
            {
                return false;
            }

            public void CloseDeviceManager()
            {
                OnVerifySuccess = null;
            }

            public void Dispose()
            {
                CloseDeviceManager();
                ImageAcquired?.Dispose();
                ImageAcquired = null;
            }
        }
    }
}
