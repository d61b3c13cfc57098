/*
 * Declares three contracts for property floors. A design-canvas object and a display object each
 * wrap an IPropertyUnit, and IPropertyUnit carries the unit's geometry, styling, floor id and
 * definition, with XML Save and Open methods.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Drawing;
using System.Xml.Linq;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Implemented by objects placed on a PropertyFloorDesignCanvas, each exposing the unit it
    /// represents and its _DisplayText.
    /// </summary>
    public interface IPropertyFloorCanvasObject
    {
        PropertyFloorDesignCanvas PropertyFloorCanvas { get; set; }
        IPropertyUnit PropertyUnitObject { get; set; }
        string _DisplayText { get; set; }
        Boolean IsActive { get; set; }
        void SetLocation(int _X, int _Y);
        void SetSize(int _Width, int _Height);
    }

    /// <summary>
    /// Implemented by objects on a PropertyFloorDisplayCanvas; beyond the restaurant floor flags it
    /// adds IsReserved alongside IsOccupied and IsNotInUse.
    /// </summary>
    public interface IPropertyFloorDisplayObject
    {
        PropertyFloorDisplayCanvas FloorCanvas { get; set; }
        IPropertyUnit FloorObject { get; set; }
        bool IsOccupied { get; set; }
        bool IsReserved { get; set; }
        bool IsNotInUse { get; set; }
        bool IsActive { get; set; }
        VMRestuOrder RestuOrder { get; set; }

        void SetLocation(int _X, int _Y);
        void SetSize(int _Width, int _Height);
    }

    /// <summary>
    /// PropertyUnitType defaults to enPropertyUnitType.None (value 0) for any implementation that
    /// leaves the field unset.
    /// </summary>
    public interface IPropertyUnit
    {
        int PropertyUnitId { get; set; }
        enPropertyUnitType PropertyUnitType { get; set; }
        Point Location { get; set; }
        Size Size { get; set; }
        Color BackColor { get; set; }
        string Text { get; set; }
        Color TextColor { get; set; }
        Font Font { get; set; }
        ContentAlignment TextPosition { get; set; }
        int PropertyFloorId { get; set; }
        VMPropertyDefinitions PropertyDefinition { get; set; }
        void Save(XElement xElem);
        IPropertyUnit Open(XElement xElem);
    }
}
