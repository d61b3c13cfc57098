/*
 * Records one request and response exchange for an add-on or integration: its name, sales desk,
 * time, status id, raw request and response bodies, and comments.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMAddOnsAndIntRequestsResponses : ViewModelBase
    {
        /// <summary>
        /// The MaxLength attributes are metadata for validation or mapping code. Assigning a longer
        /// string to the property does not fail.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(36)]
        public string RequestsResponseId { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string AddOnsAndIntegrationName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public System.DateTime RequestDateTime { get; set; }
        public int RequestStatusIdFK { get; set; }

        /// <summary>
        /// The two bodies carry no length attribute, unlike the id and name above.
        /// </summary>
        public string RequestContent { get; set; }
        public string ResponseContent { get; set; }
        public string Comments { get; set; }
    }
}
