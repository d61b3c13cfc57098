/*
 * Contract for an on-screen floor item. It links the item to its FloorDisplayCanvas and its
 * IFloorObject data, holds three status flags and an optional VMRestuOrder, and positions itself.
 */
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public interface IFloorDisplayObject
    {
        FloorDisplayCanvas FloorDisplayCanvas { get; set; }
        IFloorObject FloorObject { get; set; }
        bool IsOccupied { get; set; }
        bool IsNotInUse { get; set; }
        bool IsActive { get; set; }
        VMRestuOrder RestuOrder { get; set; }

        void SetLocation(int _X, int _Y);
        void SetSize(int _Width, int _Height);
    }
}
