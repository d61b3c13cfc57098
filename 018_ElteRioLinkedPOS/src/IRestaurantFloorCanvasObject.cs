/*
 * Contract for an item on a RestaurantFloorDesignCanvas: it holds its IFloorObject data, an active
 * flag, and location and size setters.
 */
namespace ElteRio.LinkedPOS
{
    public interface IRestaurantFloorCanvasObject
    {
        RestaurantFloorDesignCanvas FloorCanvas { get; set; }
        IFloorObject FloorObject { get; set; }
        bool IsActive { get; set; }

        void SetLocation(int _X, int _Y);
        void SetSize(int _Width, int _Height);
    }
}
