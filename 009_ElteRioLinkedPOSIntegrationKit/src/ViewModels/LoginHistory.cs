/*
 * Records one sign-in attempt: who signed in, when, from which address, and whether it failed or
 * succeeded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LoginHistory : ViewModelBase
    {
        /// <summary>
        /// 36 characters matches the length of a GUID in its default hyphenated text form.
        /// </summary>
        [MaxLength(36)]
        public string LoginHistoryIdPK { set; get; }
        [MaxLength(100)]
        public string SignInId { set; get; }
        public DateTime? LoginDateTime { set; get; }
        [MaxLength(50)]
        public string UserIPAddress { set; get; }
        public byte FailOrSuccess { set; get; }
    }
}
