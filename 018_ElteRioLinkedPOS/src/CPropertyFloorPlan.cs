/*
 * Models a property floor plan made of floors, each holding placeable units: rooms of several
 * shapes and walls. The plan is saved to and loaded from XML. On save, the plan writes a FloorPlan
 * root with the application version, and each floor and then each unit writes its own element. On
 * open, the factory builds the right unit subclass from the stored PropertyUnitType, and the unit
 * then reads its own fields back. Saving gives new ids to floors and units whose id is zero or
 * less, numbering on from the current maximum. Opening a unit also loads its property definition,
 * charges, taxes, amenities and services through the LinkedPOS client context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using ElteRio.Barcoder;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public static class PropertyFloorObjectFactory
    {
        /// <summary>
        /// Returns null for any enum value without a case here, and CPropertyFloor.Open skips such
        /// units. X and Y become the location, while each subclass fixes its own size.
        /// </summary>
        public static IPropertyUnit CreateObject(enPropertyUnitType _FloorObjectType, int _X, int _Y)
        {
            IPropertyUnit newFloorObject = null;

            switch (_FloorObjectType)
            {
                case enPropertyUnitType.RectangleRoom: newFloorObject = new RectangleRoom(_X, _Y); break;
                case enPropertyUnitType.TriangleLeftRoom: newFloorObject = new TriangleLeftRoom(_X, _Y); break;
                case enPropertyUnitType.TriangleTopRoom: newFloorObject = new TriangleTopRoom(_X, _Y); break;
                case enPropertyUnitType.TriangleRightRoom: newFloorObject = new TriangleRightRoom(_X, _Y); break;
                case enPropertyUnitType.TriangleBottomRoom: newFloorObject = new TriangleBottomRoom(_X, _Y); break;
                case enPropertyUnitType.Polygon5Room: newFloorObject = new Polygon5Room(_X, _Y); break;
                case enPropertyUnitType.Polygon6Room: newFloorObject = new Polygon6Room(_X, _Y); break;
                case enPropertyUnitType.Wall: newFloorObject = new Wall(_X, _Y); break;
            }

            return newFloorObject;
        }
    }

    public class PropertyUnit : IPropertyUnit
    {
        #region IPropertiesUnit Interface

        public int PropertyUnitId { get; set; }
        public enPropertyUnitType PropertyUnitType { get; set; }
        public bool IsActive { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public ContentAlignment TextPosition { get; set; }
        public int PropertyFloorId { get; set; }
        public VMPropertyDefinitions PropertyDefinition { get; set; }

        #endregion

        #region Ctors

        /// <summary>
        /// Ensures PropertyDefinition is never null after construction, which Open depends on when
        /// it clears that definition's lists.
        /// </summary>
        protected PropertyUnit()
        {
            this.PropertyDefinition = new VMPropertyDefinitions();
        }

        /// <summary>
        /// Sets the shared defaults every new unit starts with: tan background, white "R1" text,
        /// Arial 11 regular, centred.
        /// </summary>
        protected PropertyUnit(enPropertyUnitType _ObjectType, int _X, int _Y, int _Width, int _Height)
            : this()
        {
            this.PropertyUnitType = _ObjectType;
            this.Location = new Point(_X, _Y);
            this.Size = new Size(_Width, _Height);

            this.BackColor = ColorTranslator.FromHtml("#d5a667");
            this.TextColor = ColorTranslator.FromHtml("#ffffff");
            this.Text = "R1";
            this.Font = new Font("Arial", 11, FontStyle.Regular);
            this.TextPosition = ContentAlignment.MiddleCenter;
        }

        #endregion Ctors

        #region Public Methods

        /// <summary>
        /// Appends one PropertyUnit child to xElem. The element and attribute names here must match
        /// exactly what Open reads back.
        /// </summary>
        public virtual void Save(XElement xElem)
        {
            XElement propertyUnitElem = new XElement("PropertyUnit");
            xElem.Add(propertyUnitElem);

            propertyUnitElem.Add(new XElement("PropertyUnitId", this.PropertyUnitId));
            propertyUnitElem.Add(new XElement("PropertyUnitType", this.PropertyUnitType.ToString()));

            propertyUnitElem.Add(new XElement("Location",
                new XAttribute("X", this.Location.X),
                new XAttribute("Y", this.Location.Y)));

            propertyUnitElem.Add(new XElement("Size",
                new XAttribute("Width", this.Size.Width),
                new XAttribute("Height", this.Size.Height)));

            // ColorTranslator.ToHtml writes a colour name or #RRGGBB text, and FromHtml in Open
            // accepts both. For example, the default background is written as #D5A667.
            propertyUnitElem.Add(new XElement("BackColor", ColorTranslator.ToHtml(this.BackColor)));
            propertyUnitElem.Add(new XElement("TextColor", ColorTranslator.ToHtml(this.TextColor)));
            propertyUnitElem.Add(new XElement("Text", this.Text));

            // XAttribute formats the float size culture-neutrally, matching the invariant parse in
            // Open. Combined font styles are written as comma-separated names such as "Bold,
            // Italic", which Enum.Parse reads back.
            propertyUnitElem.Add(new XElement("Font",
                new XAttribute("FontFamily", this.Font.FontFamily.Name.ToString()),
                new XAttribute("Size", this.Font.Size),
                new XAttribute("Style", this.Font.Style),
                new XAttribute("Unit", this.Font.Unit)));

            propertyUnitElem.Add(new XElement("TextPosition", this.TextPosition.ToString()));
            propertyUnitElem.Add(new XElement("PropertyFloorId", this.PropertyFloorId));
        }

        /// <summary>
        /// Fills this existing object from a PropertyUnit element and returns it.
        /// </summary>
        public virtual IPropertyUnit Open(XElement xElem)
        {

            this.PropertyUnitId = CUtilMethods.GetElementInt32Value(xElem, "PropertyUnitId", 1);
            // Enum.Parse throws if the stored name is not an enPropertyUnitType member.
            this.PropertyUnitType = (enPropertyUnitType)Enum.Parse(typeof(enPropertyUnitType), xElem.TryGetXElement("PropertyUnitType", "").Value);

            this.Location = new Point(int.Parse(xElem.TryGetXElement("Location", "").Attribute("X").Value), int.Parse(xElem.TryGetXElement("Location", "").Attribute("Y").Value));
            this.Size = new Size(int.Parse(xElem.TryGetXElement("Size", "").Attribute("Width").Value), int.Parse(xElem.TryGetXElement("Size", "").Attribute("Height").Value));

            this.BackColor = ColorTranslator.FromHtml(xElem.TryGetXElement("BackColor", "").Value);
            this.TextColor = ColorTranslator.FromHtml(xElem.TryGetXElement("TextColor", "").Value);
            this.Text = CUtilMethods.GetElementStringValue(xElem, "Text", "");

            // The size is parsed with the invariant culture so that a value written as "11" or
            // "11.5" reads the same on machines whose decimal separator is a comma.
            this.Font = new Font(xElem.TryGetXElement("Font", "").Attribute("FontFamily").Value,
                float.Parse(xElem.TryGetXElement("Font", "").Attribute("Size").Value, CultureInfo.InvariantCulture),
                (FontStyle)Enum.Parse(typeof(FontStyle), xElem.TryGetXElement("Font", "").Attribute("Style").Value),
                (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), xElem.TryGetXElement("Font", "").Attribute("Unit").Value));

            this.TextPosition = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), xElem.TryGetXElement("TextPosition", "").Value);

            this.PropertyFloorId = CUtilMethods.GetElementInt32Value(xElem, "PropertyFloorId", 1);

            VMPropertyDefinitions propertyDefinition = null;
            // On any result other than NoError, the unit keeps the empty definition from its
            // constructor and none of the lists below are loaded.
            if (CClientContext.Current.LinkedPOS.GetPropertyUnit(this.PropertyFloorId, this.PropertyUnitId, ref propertyDefinition) == enReturnCode.NoError)
            {
                if (propertyDefinition != null)
                {
                    this.PropertyDefinition = propertyDefinition;
                }
                else
                {
                    // With no stored definition, a default is built in memory only. Its key equals
                    // the unit id, it allows one guest minimum and maximum, and its status is 1.
                    this.PropertyDefinition = new VMPropertyDefinitions
                    {
                        PropertyDefinitionIdPK = this.PropertyUnitId,
                        PropertyFloorId = this.PropertyFloorId,
                        PropertyUnitId = this.PropertyUnitId,
                        PropertyUnitName = this.Text,
                        PropertyUnitTypeIdFK = (int)this.PropertyUnitType,
                        MinGuestAllowed = 1,
                        MaxGuestAllowed = 1,
                        PropertyUnitStatusIdFK = 1,
                    };
                    // Repointing the local variable lets the four lookups below use the new
                    // definition's key instead of dereferencing null.
                    propertyDefinition = this.PropertyDefinition;
                }

                // Clearing first keeps a repeated Open on the same object from duplicating
                // entries. Each list is refilled only when its lookup succeeds and returns at
                // least one item.
                this.PropertyDefinition.PropertyUnitCharges.Clear();
                this.PropertyDefinition.PropertyUnitTaxes.Clear();
                this.PropertyDefinition.PropertyAmenities.Clear();
                this.PropertyDefinition.PropertyServices.Clear();

                List<VMPropertyUnitCharges> unitCharges = null;
                if (CClientContext.Current.LinkedPOS.GetPropertyUnitChargesList(propertyDefinition.PropertyDefinitionIdPK, ref unitCharges) == enReturnCode.NoError)
                {
                    // A null list makes `?.Count > 0` evaluate to false, so AddRange is not
                    // reached.
                    if (unitCharges?.Count > 0)
                        this.PropertyDefinition.PropertyUnitCharges.AddRange(unitCharges);
                }

                List<VMPropertyUnitTaxes> unitTaxes = null;
                if (CClientContext.Current.LinkedPOS.GetPropertyUnitTaxesList(propertyDefinition.PropertyDefinitionIdPK, ref unitTaxes) == enReturnCode.NoError)
                {
                    if (unitTaxes?.Count > 0)
                        this.PropertyDefinition.PropertyUnitTaxes.AddRange(unitTaxes);
                }

                List<VMPropertyAmenities> amenities = null;
                if (CClientContext.Current.LinkedPOS.GetPropertyAmenities(propertyDefinition.PropertyDefinitionIdPK, ref amenities) == enReturnCode.NoError)
                {
                    if (amenities?.Count > 0)
                        this.PropertyDefinition.PropertyAmenities.AddRange(amenities);
                }

                List<VMPropertyServices> services = null;
                if (CClientContext.Current.LinkedPOS.GetPropertyServices(propertyDefinition.PropertyDefinitionIdPK, ref services) == enReturnCode.NoError)
                {
                    if (services?.Count > 0)
                        this.PropertyDefinition.PropertyServices.AddRange(services);
                }
            }

            return this;
        }

        #endregion Public Methods
    }

    public class CPropertyFloor
    {
        public int PropertyFloorId { get; set; }
        public string PropertyFloorName { get; set; }
        public List<IPropertyUnit> FloorObjectList
        {
            get { return this.m_FloorObjects; }
        }

        private List<IPropertyUnit> m_FloorObjects = new List<IPropertyUnit>();

        public CPropertyFloor()
        {
        }

        /// <summary>
        /// Works in two passes. The first stamps this floor's id on every unit and finds the
        /// highest unit id. The second gives each unit with id ≤ 0 the next id above that maximum,
        /// then writes it. For example, ids 3, 0, 7, -1 become 3, 8, 7, 9. The unit objects
        /// themselves are changed.
        /// </summary>
        public void Save(XElement parentElem)
        {
            // A null parent makes the whole save a silent no-op, including the id assignment.
            if (parentElem == null)
                return;

            XElement floorElem = new XElement("Floor");
            parentElem.Add(floorElem);

            floorElem.Add(new XElement("PropertyFloorId", this.PropertyFloorId));
            floorElem.Add(new XElement("PropertyFloorName", this.PropertyFloorName));

            XElement floorObjectsElem = new XElement("PropertyUnits");
            floorElem.Add(floorObjectsElem);

            int maxFloorObjectId = 0;
            int floorObjects = FloorObjectList.Count;
            for (int i = 0; i < floorObjects; i++)
            {
                // CPropertyFloorPlan.Save assigns a new floor its id before calling this method,
                // so units on a newly added floor receive that new id here.
                FloorObjectList[i].PropertyFloorId = this.PropertyFloorId;
                if (FloorObjectList[i].PropertyUnitId > maxFloorObjectId)
                {
                    maxFloorObjectId = FloorObjectList[i].PropertyUnitId;
                }
            }

            for (int i = 0; i < floorObjects; i++)
            {
                if (FloorObjectList[i].PropertyUnitId <= 0)
                {
                    maxFloorObjectId++;
                    FloorObjectList[i].PropertyUnitId = maxFloorObjectId;
                }

                FloorObjectList[i].Save(floorObjectsElem);
            }
        }

        public void Open(XElement floorElem)
        {
            this.PropertyFloorId = CUtilMethods.GetElementInt32Value(floorElem, "PropertyFloorId", 1);
            this.PropertyFloorName = CUtilMethods.GetElementStringValue(floorElem, "PropertyFloorName", "");

            IEnumerable<XElement> floorObjects = floorElem.TryGetXElement("PropertyUnits", "").Elements("PropertyUnit");
            if (floorObjects != null && floorObjects.Count() > 0)
            {
                foreach (XElement floorObject in floorObjects)
                {
                    // The unit is created at 0,0 only as a placeholder. Its Open then overwrites
                    // the location and size from the XML.
                    IPropertyUnit newFloorObject = PropertyFloorObjectFactory.CreateObject(
                        (enPropertyUnitType)Enum.Parse(typeof(enPropertyUnitType), floorObject.TryGetXElement("PropertyUnitType", "").Value),
                            0,
                            0);
                    if (newFloorObject != null)
                    {
                        newFloorObject.Open(floorObject);
                        // Loaded units are appended to whatever the list already holds.
                        FloorObjectList.Add(newFloorObject);
                    }
                }

                // Sorting replaces the list object, so a reference to FloorObjectList taken before
                // Open no longer points at the current list.
                m_FloorObjects = m_FloorObjects.OrderBy(o => o.PropertyUnitId).ToList();
            }

        }
    }

    public class CPropertyFloorPlan
    {
        public List<CPropertyFloor> Floors
        {
            get { return this.m_Floors; }
        }

        /// <summary>
        /// This public field is the same list that the Floors property returns.
        /// </summary>
        public List<CPropertyFloor> m_Floors = new List<CPropertyFloor>();

        public CPropertyFloorPlan()
        {
        }

        /// <summary>
        /// Parses the whole text, so malformed XML throws before any floor is added. The Version
        /// element must hold text that System.Version accepts, or the constructor throws.
        /// </summary>
        public void Open(String _Xml)
        {
            XDocument xdoc = XDocument.Parse(_Xml);
            Version fileVer = new Version(xdoc.Root.TryGetXElement("Version", "").Value);

            IEnumerable<XElement> floors = xdoc.Root.TryGetXElement("Floors", "").Elements("Floor");
            if (floors != null && floors.Count() > 0)
            {
                foreach (XElement floor in floors)
                {
                    CPropertyFloor newFloor = new CPropertyFloor();
                    newFloor.Open(floor);
                    m_Floors.Add(newFloor);
                }

                // Floors are appended to any already loaded, then the list is replaced with a copy
                // ordered by floor id.
                m_Floors = m_Floors.OrderBy(o => o.PropertyFloorId).ToList();
            }
        }

        /// <summary>
        /// Assigns floor ids the same way units are numbered. For example, floors with ids 2 and 0
        /// are saved as 2 and 3. The floor objects are updated before each one writes itself.
        /// </summary>
        public String Save()
        {
            XDocument xdoc = new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement("FloorPlan"));
            xdoc.Root.Add(new XElement("Version", POSConstants.AppInfo.ToVersion().ToString()));

            XElement floorsElem = new XElement("Floors");
            xdoc.Root.Add(floorsElem);

            int maxFloorId = 0;
            int floorsCount = m_Floors.Count;
            for (int i = 0; i < floorsCount; i++)
            {
                if (m_Floors[i].PropertyFloorId > maxFloorId)
                {
                    maxFloorId = m_Floors[i].PropertyFloorId;
                }
            }

            for (int i = 0; i < floorsCount; i++)
            {
                if (m_Floors[i].PropertyFloorId <= 0)
                {
                    maxFloorId++;
                    m_Floors[i].PropertyFloorId = maxFloorId;
                }

                m_Floors[i].Save(floorsElem);
            }

            // XDocument.ToString returns the element tree without the XML declaration set above.
            return xdoc.ToString();
        }
    }

    /// <summary>
    /// Each shape subclass only fixes its type and default size. Rectangle, both polygons and the
    /// wall are 125×75, and the four triangles are 125×125. The private parameterless constructors
    /// leave only the X,Y constructors open to outside code.
    /// </summary>
    public class Polygon6Room : PropertyUnit
    {
        private Polygon6Room() { }

        public Polygon6Room(int _X, int _Y)
            : base(enPropertyUnitType.Polygon6Room, _X, _Y, 125, 75)
        {
            
        }
    }

    public class Polygon5Room : PropertyUnit
    {
        private Polygon5Room() { }

        public Polygon5Room(int _X, int _Y)
            : base(enPropertyUnitType.Polygon5Room, _X, _Y, 125, 75)
        {
            
        }
    }
    public class Wall : PropertyUnit
    {
        private Wall() { }

        public Wall(int _X, int _Y)
            : base(enPropertyUnitType.Wall, _X, _Y, 125, 75)
        {
        
        }
    }
    public class TriangleTopRoom : PropertyUnit
    {
        private TriangleTopRoom() { }

        public TriangleTopRoom(int _X, int _Y)
            : base(enPropertyUnitType.TriangleTopRoom, _X, _Y, 125, 125)
        { }
    }

    public class TriangleRightRoom : PropertyUnit
    {
        private TriangleRightRoom() { }

        public TriangleRightRoom(int _X, int _Y)
            : base(enPropertyUnitType.TriangleRightRoom, _X, _Y, 125, 125)
        { }
    }

    public class TriangleLeftRoom : PropertyUnit
    {
        private TriangleLeftRoom() { }

        public TriangleLeftRoom(int _X, int _Y)
            : base(enPropertyUnitType.TriangleLeftRoom, _X, _Y, 125, 125)
        { }
    }

    public class TriangleBottomRoom : PropertyUnit
    {
        private TriangleBottomRoom() { }

        public TriangleBottomRoom(int _X, int _Y)
            : base(enPropertyUnitType.TriangleBottomRoom, _X, _Y, 125, 125)
        { }
    }

    public class RectangleRoom : PropertyUnit
    {
        private RectangleRoom() { }

        public RectangleRoom(int _X, int _Y)
            : base(enPropertyUnitType.RectangleRoom, _X, _Y, 125, 75)
        { } 
    }


}
