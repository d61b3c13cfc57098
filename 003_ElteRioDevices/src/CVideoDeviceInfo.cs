/*
 * Describes one video capture device by index, name and path, and builds a sorted list of such
 * devices from the sysfs video4linux folder. Identity rests on name and path alone: Equals,
 * GetHashCode and both operators compare only those two, so index, DeviceID and Manufacturer never
 * affect equality. DeviceID and Manufacturer stay empty because no constructor sets them. Dispose
 * clears name and path, after which those properties return null and the object hashes to 0.
 */
using System;
using System.Diagnostics;
using ElteRio.IntegrationKit;

namespace ElteRio.Devices
{
    public sealed class CVideoDeviceInfo : IEquatable<CVideoDeviceInfo>, IDeviceInfo, IDisposable
    {
        #region 字段

        /// <summary>
        /// 设备编号
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_DeviceIndex = -1;

        /// <summary>
        /// 设备标识
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DeviceID = "";

        /// <summary>
        /// 设备名称
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DeviceName = "";

        /// <summary>
        /// 设备路径
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DevicePath = "";

        /// <summary>
        /// 设备制造商
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Manufacturer = "";

        /// <summary>
        /// 是否已经释放
        /// </summary>
        private bool m_Disposed = false;

        /// <summary>
        /// Guards Dispose so that concurrent callers clear the fields only once.
        /// </summary>
        private object SyncLocker = new object();

        #endregion

        #region 构造方法

        private CVideoDeviceInfo()
        {
        }

        public CVideoDeviceInfo(string _DeviceName, string _DevicePath)
        {
            m_DeviceName = _DeviceName;
            m_DevicePath = _DevicePath;
        }

        public CVideoDeviceInfo(int _DeviceIndex, string _DeviceName, string _DevicePath)
        {
            m_DeviceIndex = _DeviceIndex;
            m_DeviceName = _DeviceName;
            m_DevicePath = _DevicePath;
        }

        public CVideoDeviceInfo(int _DeviceIndex, stVideoDeviceInfo _VideoDeviceInfo)
        {
            m_DeviceIndex = _DeviceIndex;
            m_DeviceName = _VideoDeviceInfo.FriendlyName;
            m_DevicePath = _VideoDeviceInfo.DevicePath;
        }

        #endregion

        /// <summary>
        /// Lists the video capture devices the system exposes under /sys/class/video4linux: the
        /// index is N of videoN (the capture index), the name is the driver's device name and the
        /// path /dev/videoN. Where that folder does not exist the list is empty.
        /// </summary>
        public static CVideoDeviceInfoList EnumVideoDevices()
        {
            CVideoDeviceInfoList list = new CVideoDeviceInfoList();
            const string sysFolder = "/sys/class/video4linux";
            if (System.IO.Directory.Exists(sysFolder))
            {
                foreach (string folder in System.IO.Directory.GetDirectories(sysFolder, "video*"))
                {
                    string node = System.IO.Path.GetFileName(folder);
                    int index;
                    // "video" is five characters, so the node "video12" yields 12, while an entry
                    // such as "video-x" fails to parse and is left out of the list.
                    if (int.TryParse(node.Substring(5), out index))
                    {
                        string nameFile = System.IO.Path.Combine(folder, "name");
                        // A device without a name file is listed under its node name, for example
                        // "video0".
                        string name = System.IO.File.Exists(nameFile) ? System.IO.File.ReadAllText(nameFile).Trim() : node;
                        list.Add(new CVideoDeviceInfo(index, name, "/dev/" + node));
                    }
                }
                // GetDirectories returns entries in no set order, so sorting by index makes list
                // position follow N.
                list.Sort((a, b) => a.DeviceIndex.CompareTo(b.DeviceIndex));
            }
            return list;
        }

        #region 属性

        public int DeviceIndex
        {
            get { return m_DeviceIndex; }
        }

        public string DeviceID
        {
            get { return m_DeviceID; }
        }

        public string DeviceName
        {
            get { return m_DeviceName; }
        }

        public string DevicePath
        {
            get { return m_DevicePath; }
        }

        public string Manufacturer
        {
            get { return m_Manufacturer; }
        }

        #endregion

        public void Dispose()
        {
            if (!m_Disposed)
            {
                lock (SyncLocker)
                {
                    // Checked again inside the lock because another thread may have finished
                    // disposing between the first test and taking the lock.
                    if (!m_Disposed)
                    {
                        m_DeviceName = null;
                        m_DevicePath = null;
                    }
                    m_Disposed = true;
                }
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != typeof(CVideoDeviceInfo))
            {
                return false;
            }
            return Equals((CVideoDeviceInfo)obj);
        }

        /// <summary>
        /// 当前对象与另一个同类型对象是否相等
        /// </summary>
        public bool Equals(CVideoDeviceInfo other)
        {
            // This goes through operator ==, which calls object.Equals; that call returns before
            // reaching any virtual Equals when an argument is null, so this check does not
            // recurse.
            if (other == (CVideoDeviceInfo)null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (!object.Equals(other.DeviceName, DeviceName))
            {
                return false;
            }

            return object.Equals(other.DevicePath, DevicePath);
        }

        public override int GetHashCode()
        {
            // Multiplication binds before XOR, so this is (nameHash * 397) ^ pathHash, wrapping on
            // overflow in the default unchecked context; a null part counts as 0, so a disposed
            // instance hashes to 0.
            return (DeviceName != null ? DeviceName.GetHashCode() : 0)*397 ^ (DevicePath != null ? DevicePath.GetHashCode() : 0);
        }

        public static bool operator ==(CVideoDeviceInfo left, CVideoDeviceInfo right)
        {
            // object.Equals handles nulls first: two nulls are equal, and one null is unequal;
            // otherwise the left operand's Equals(object) decides.
            return object.Equals(left, right);
        }

        public static bool operator !=(CVideoDeviceInfo left, CVideoDeviceInfo right)
        {
            return !object.Equals(left, right);
        }
    }
}
