/*
 * Writes one floor of a floor plan to XML and reads it back. Save appends a Floor element holding
 * OrderId, FloorName and a FloorObjects container, and Open reads the same shape, rebuilding each
 * object through FloorObjectFactory from its ObjectType text. Save numbers objects by list
 * position and Open sorts by that number, so list order survives a round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ElteRio.Barcoder;
namespace ElteRio.LinkedPOS
{
    public class CRestaurantFloor
    {
        #region Public Properties

        public int OrderId { get; set; }
        public string FloorName { get; set; }

        public List<IFloorObject> FloorObjectList
        {
            get
            {
                return m_FloorObjects;
            }
        }
        #endregion

        #region Private Variables

        private List<IFloorObject> m_FloorObjects = new List<IFloorObject>();
        #endregion

        #region Constructor

        public CRestaurantFloor()
        {

        }

        #endregion
        #region Public Methods
        public void Save(XElement parentElem)
        {
            // A null parent writes nothing and raises no error.
            if (parentElem == null)
            {
                return;
            }
            XElement floorElem= new XElement("Floor");
            parentElem.Add(floorElem);

            floorElem.Add(new XElement("OrderId", OrderId));
            floorElem.Add(new XElement("FloorName", FloorName));

            XElement floorObjectsElem = new XElement("FloorObjects");
            floorElem.Add(floorObjectsElem);

            int iCount = FloorObjectList.Count;

            for (int i = 0; i < iCount; i++)
            {
                // Each object's OrderId is reset to its list position before it is written, so
                // objects held with OrderIds 5, 2, 9 are saved as 0, 1, 2.
                FloorObjectList[i].OrderId = i;
                FloorObjectList[i].Save(floorObjectsElem);
            }
        }

        /// <summary>
        /// Adds to whatever the list already holds, so calling Open twice on one instance
        /// duplicates every object.
        /// </summary>
        public void Open(XElement floorElem)
        {
            
            OrderId = floorElem.GetElementInt32Value("OrderId", 1);
            FloorName = floorElem.GetElementStringValue("FloorName", "");
            var floorObjectsElem = floorElem.TryGetXElement("FloorObjects", "");

            var floorObjects = floorObjectsElem.Elements("FloorObject");


            if (floorObjects != null && floorObjects.Count() > 0)
            {
                foreach (var floorObjectElem in floorObjects)
                {
                    // Enum.Parse throws ArgumentException when the ObjectType text names no enum
                    // member; the object is created at 0, 0 and then filled from its element by
                    // floorObject.Open.
                    var floorObject = FloorObjectFactory.CreateObject((enRestaurantFloorObjectType)Enum.Parse(typeof(enRestaurantFloorObjectType), floorObjectElem.TryGetXElement("ObjectType", "").Value), 0, 0);
                    if (floorObject != null)
                    {
                        floorObject.Open(floorObjectElem);
                        FloorObjectList.Add(floorObject);
                    }
                }
                // Sorting replaces the list instance, so a list obtained from FloorObjectList
                // before Open finished keeps the unsorted order.
                m_FloorObjects = m_FloorObjects.OrderBy(o => o.OrderId).ToList();
            }
        }
        #endregion
    }    
}
