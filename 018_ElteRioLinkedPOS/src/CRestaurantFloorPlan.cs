/*
 * Reads and writes a whole floor plan as an XML string whose FloorPlan root holds a Version
 * element and a Floors list, handing each Floor element to CRestaurantFloor.Open or Save. Save
 * numbers floors by list position and Open sorts by that number.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ElteRio.Barcoder;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class CRestaurantFloorPlan
    {
        #region Public Properties
        public List<CRestaurantFloor> Floors
        {
            get
            {
                return m_Floors;
            }
        }
        #endregion

        #region Private Variables
        public List<CRestaurantFloor> m_Floors = new List<CRestaurantFloor>();
        #endregion

        #region Constructor

        public CRestaurantFloorPlan()
        {
            
        }

        #endregion

        #region Public Methods
        public void Open(string _Xml)
        {
            var xdoc = XDocument.Parse(_Xml);
            // The Version text must parse as System.Version, or Open throws before reading any
            // floor.
            var version = new Version(xdoc.Root.TryGetXElement("Version", "").Value);
            var floorsElem = xdoc.Root.TryGetXElement("Floors", "");

            // Floors are appended to m_Floors without clearing it first.
            var floorElems = floorsElem.Elements("Floor");
            if (floorElems != null && floorElems.Count() > 0)
            {
                foreach (var floorElem in floorElems)
                {
                    var floor = new CRestaurantFloor();
                    floor.Open(floorElem);
                    m_Floors.Add(floor);
                }
                // Sorting by OrderId restores the order Save wrote, because Save numbered floors
                // by position; the list is replaced by a new instance.
                m_Floors = m_Floors.OrderBy(o => o.OrderId).ToList();
            }
        }

        public string Save()
        {
            XDocument xdoc = new XDocument(
                new XDeclaration("1.0", "utf-8", null),
                new XElement("FloorPlan")
            );

            // The version written is taken from POSConstants.AppInfo.
            xdoc.Root.Add(new XElement("Version", POSConstants.AppInfo.ToVersion().ToString()));

            XElement floorsElem = new XElement("Floors");
            xdoc.Root.Add(floorsElem);

            int iCount = m_Floors.Count;
            for (int i = 0; i < iCount; i++)
            {
                // Each floor's OrderId is reset to its index before saving, and
                // CRestaurantFloor.Save does the same for that floor's objects.
                m_Floors[i].OrderId = i;
                m_Floors[i].Save(floorsElem);
            }
            // XDocument.ToString returns the indented markup without the XDeclaration.
            return xdoc.ToString();
        }
        #endregion
    }
}
