using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// An item parked on the server for this licence (an online item waiting to be taken in). The
    /// client marks, acknowledges and removes it by its unique id.
    /// </summary>
    public class CParkedWorkflow
    {
        public string AssignedToUniqueID { get; set; }
        public string ObjectUniqueID { get; set; }

        public byte[] ToBytes()
        {
            return CUtility.Serialize(this);
        }
    }
}
