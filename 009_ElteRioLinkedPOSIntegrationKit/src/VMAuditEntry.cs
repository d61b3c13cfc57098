/*
 * Records one audited action: who did what to which entity, at which office and sales desk, with a
 * free-text description and the old and new values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMAuditEntry : ViewModelBase
    {
        [MaxLength(36)]
        public string AuditIdPK { get; set; }
        public DateTime ActionDate { get; set; }

        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }

        [MaxLength(100)]
        public string ActionByUser { get; set; }
        [MaxLength(50)]
        public string AuditEntity { get; set; }
        [MaxLength(50)]
        public string Actions { get; set; }

        [MaxLength]
        public string Description { get; set; }
        [MaxLength]
        public string OldValue { get; set; }
        [MaxLength]
        public string NewValue { get; set; }

        #region [-- Constructors --]
        /// <summary>
        /// Every new entry gets its own GUID string, exactly 36 characters long to fit AuditIdPK,
        /// and is stamped with local time rather than UTC.
        /// </summary>
        public VMAuditEntry()
            : base()
        {
            this.AuditIdPK = Guid.NewGuid().ToString();
            this.ActionDate = DateTime.Now;
        }
        #endregion
    }
}
