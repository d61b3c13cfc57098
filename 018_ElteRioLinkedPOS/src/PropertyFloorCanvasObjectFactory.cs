/*
 * Turns a unit type into the matching canvas control, either for a new unit placed at a point or
 * for an existing unit object. Both overloads switch on enPropertyUnitType and hand the new
 * control back through the IPropertyFloorCanvasObject interface, so callers can place and move
 * rooms and walls without knowing their concrete class. A type value with no matching case yields
 * null.
 */
using System;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
	public static class PropertyFloorCanvasObjectFactory
	{
		/// <summary>
		/// Each control is built by its point constructor, which creates its own new unit at (_X,
		/// _Y) instead of sharing an existing model. FloorRectangleRoom and FloorTriangleBottomRoom
		/// built this way keep their default control size.
		/// </summary>
		static public IPropertyFloorCanvasObject CreateObject(PropertyFloorDesignCanvas _FloorCanvas, enPropertyUnitType _FloorObjectType, Int32 _X, Int32 _Y)
		{
			IPropertyFloorCanvasObject mReturn = null;

			switch (_FloorObjectType)
			{
				case enPropertyUnitType.RectangleRoom:
                    {
                        mReturn = new FloorRectangleRoom(_FloorCanvas, _X, _Y);
                    }
                    break;

                case enPropertyUnitType.TriangleLeftRoom:
                    {
                        mReturn = new FloorTriangleLeftRoom(_FloorCanvas, _X, _Y);
                    }
                    break;

                case enPropertyUnitType.TriangleTopRoom:
                    {
                        mReturn = new FloorTriangleTopRoom(_FloorCanvas, _X, _Y);
                    }
                    break;

                case enPropertyUnitType.TriangleRightRoom:
                    {
                        mReturn = new FloorTriangleRightRoom(_FloorCanvas, _X, _Y);
                    }
                    break;

                case enPropertyUnitType.TriangleBottomRoom:
                    {
                        mReturn = new FloorTriangleBottomRoom(_FloorCanvas, _X, _Y);
                    }
                    break;

                case enPropertyUnitType.Polygon5Room:
                    {
                        mReturn = new FloorPolygon5Room(_FloorCanvas, _X, _Y);
                    }
                    break;

                case enPropertyUnitType.Polygon6Room:
                    {
                        mReturn = new FloorPolygon6Room(_FloorCanvas, _X, _Y);
                    }
                    break;

                case enPropertyUnitType.Wall:
                    {
                        mReturn = new FloorWall(_FloorCanvas, _X, _Y);
                    }
                    break;
			}

			// Null here means the type matched no case, so callers must check before adding the
			// result to the canvas.
			return mReturn;
		}

		/// <summary>
		/// The type argument, not the unit's runtime type, picks the case. Each as-cast yields null
		/// when the two disagree, and FloorRectangleRoom and FloorTriangleBottomRoom then throw
		/// NullReferenceException when they read the missing unit's location. Those two store the
		/// given unit itself, so dragging the control changes that unit's Location directly.
		/// </summary>
		static public IPropertyFloorCanvasObject CreateObject(PropertyFloorDesignCanvas _FloorCanvas, enPropertyUnitType _FloorObjectType, IPropertyUnit _FloorObject)
		{
			IPropertyFloorCanvasObject mReturn = null;

			switch (_FloorObjectType)
			{
				case enPropertyUnitType.RectangleRoom:
                {
                    // The unit must really be a RectangleRoom; any other unit type turns into null
                    // here.
                    mReturn = new FloorRectangleRoom(_FloorCanvas, _FloorObject as RectangleRoom);
                }
                break;

                case enPropertyUnitType.TriangleLeftRoom:
                    {
                        mReturn = new FloorTriangleLeftRoom(_FloorCanvas, _FloorObject as TriangleLeftRoom);
                    }
                    break;

                case enPropertyUnitType.TriangleTopRoom:
                    {
                        mReturn = new FloorTriangleTopRoom(_FloorCanvas, _FloorObject as TriangleTopRoom);
                    }
                    break;

                case enPropertyUnitType.TriangleRightRoom:
                    {
                        mReturn = new FloorTriangleRightRoom(_FloorCanvas, _FloorObject as TriangleRightRoom);
                    }
                    break;

                case enPropertyUnitType.TriangleBottomRoom:
                    {
                        mReturn = new FloorTriangleBottomRoom(_FloorCanvas, _FloorObject as TriangleBottomRoom);
                    }
                    break;

                case enPropertyUnitType.Polygon5Room:
                    {
                        mReturn = new FloorPolygon5Room(_FloorCanvas, _FloorObject as Polygon5Room);
                    }
                    break;

                case enPropertyUnitType.Polygon6Room:
                    {
                        mReturn = new FloorPolygon6Room(_FloorCanvas, _FloorObject as Polygon6Room);
                    }
                    break;

                case enPropertyUnitType.Wall:
                    {
                        mReturn = new FloorWall(_FloorCanvas, _FloorObject as Wall);
                    }
                    break;
			}

			return mReturn;
		}
	}
}
