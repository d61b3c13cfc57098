/*
 * Maps one request and response exchange with a named add-on or integration onto a DAOBase entity
 * for the ElteRio.DbClient framework. Each row is keyed by a GUID string and records the sales
 * desk, the request time and a status id.
 */
using System;
using System.Data;
using ElteRio.DbClient;  // NOTE: 1. This is the data access framework.
using ElteRio.LinkedPOS;

namespace ElteRio.LinkedPOS.DbContext
{
    [ElteRio.DbClient.DataContract]
    [ElteRio.DbClient.Table("AddOnsAndIntRequestsResponses")]  // NOTE: 2. This is the framework codegen.
    public class AddOnsAndIntRequestsResponses : DAOBase
    {
        /// <summary>
        /// The key is declared through DataMemberGuid with IsPrimaryKey rather than a separate Key
        /// attribute, and MaxLength 36 fits a hyphenated GUID string.
        /// </summary>
        [ElteRio.DbClient.MaxLength(36)]
        [ElteRio.DbClient.DataMemberGuid(IsPrimaryKey = true)]
        public String RequestsResponseId { get; set; }

        [ElteRio.DbClient.MaxLength(100)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 100, IsNullable = false)]
        public String AddOnsAndIntegrationName { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 SalesDeskIdFK { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public DateTime RequestDateTime { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 RequestStatusIdFK { get; set; }

        /// <summary>
        /// Both bodies are String properties mapped to VARBINARY, and both are nullable, so either
        /// may be absent.
        /// </summary>
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARBINARY, IsNullable = true)]
        public String RequestContent { get; set; }

        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARBINARY, IsNullable = true)]
        public String ResponseContent { get; set; }

        [ElteRio.DbClient.MaxLength(1000)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 1000, IsNullable = true)]
        public String Comments { get; set; }
    }
}
