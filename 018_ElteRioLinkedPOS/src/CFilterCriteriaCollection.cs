using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// A page request sent to the online service: the page wanted, the flags (1 asks for images
    /// with the rows) and the filters.
    /// </summary>
    public class CFilterCriteriaCollection
    {
        public int PageNumber { get; set; }

        public int Flags { get; set; }

        public List<CFilterCriteria> Criteria { get; set; } = new List<CFilterCriteria>();

        public void Add(CFilterCriteria _Criteria)
        {
            Criteria.Add(_Criteria);
        }
    }
}
