/*
 * Tracks one restaurant order in one department: when it was assigned, its departmental status,
 * and who completed it and when. Both completion fields are nullable and stay null until set.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuOrderStatusDepartmentWise : ViewModelBase
    {
        [MaxLength(36)]
        public string RestuOrderIdFK { get; set; }
        public int RestuDepartmentIdFK { get; set; }
        public DateTime AssignedDateTime { get; set; }
        public int? CompletedBy { get; set; }
        public string CompletedByName { get; set; }
        public DateTime? CompletedDateTime { get; set; }
        public int DepartmentalStatusIdFK { get; set; }
    }
}
