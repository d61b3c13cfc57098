using System;
using System.Collections;

namespace ElteRio.Common
{
    /// <summary>
    /// A set of on/off flags addressed by number, for example the permission ids granted to one
    /// role (CRolePermissions). A flag never set reads as false; the set grows as flags are set.
    /// </summary>
    public class BitGroup
    {
        /// <summary>
        /// A group with no flag set, read for roles that have no permissions.
        /// </summary>
        public static readonly BitGroup Empty = new BitGroup();

        private BitArray m_Bits = new BitArray(0);

        public bool this[ushort _Index]
        {
            get { return _Index < m_Bits.Length && m_Bits[_Index]; }
            set
            {
                if (_Index >= m_Bits.Length)
                {
                    if (!value) return;
                    m_Bits.Length = _Index + 1;
                }
                m_Bits[_Index] = value;
            }
        }

        public static bool IsSet(BitGroup _Group, ushort _Index)
        {
            return _Group != null && _Group[_Index];
        }
    }
}
