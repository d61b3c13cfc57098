/*
 * Holds one country record keyed by a code of at most two characters. It also carries a text id,
 * name, dialing code, language text id, two flag images as byte arrays, and optional status and
 * office ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMLSTCountry : ViewModelBase
    {

        [MaxLength(2)]
        public System.String CountryISOPK { get; set; }

        [MaxLength(50)]
        public System.String CountryTextId { get; set; }

        [MaxLength(500)]
        public System.String CountryName { get; set; }

        [MaxLength(9)]
        public System.String InternationalDialingCode { get; set; }

        [MaxLength(50)]
        public System.String NationalLanguageTextId { get; set; }

        /// <summary>
        /// Both flag images are raw byte arrays held inside each object, so a loaded list of
        /// countries carries both images for every row.
        /// </summary>
        public System.Byte[] CountryFlagThumbnail { get; set; }
        public System.Byte[] CountryFlagPicture { get; set; }
        public System.Int32? StatusIdFK { get; set; }
        public System.Int32? OfficeIdFK { get; set; }


    }

}
