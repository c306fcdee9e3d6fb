/*
 * Entity Framework entity for one row of address and contact columns, keyed by LOGICALREF alone,
 * which the database does not generate. It holds CLIENTREF as a plain nullable int and has no
 * navigation property, so the CARI_CODE and CARI_UNVAN text sits in the same row. Every numeric
 * and date field is nullable, and EF validation checks each string's StringLength before saving.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_SHIPINFO
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 LOGICALREF { get; set; }

        public Int32? CLIENTREF { get; set; }

        [StringLength(25)]
        public String CODE { get; set; }

        [StringLength(51)]
        public String NAME { get; set; }

        [StringLength(11)]
        public String SPECODE { get; set; }

        [StringLength(11)]
        public String CYPHCODE { get; set; }

        [StringLength(201)]
        public String ADDR1 { get; set; }

        [StringLength(201)]
        public String ADDR2 { get; set; }

        [StringLength(21)]
        public String CITY { get; set; }

        [StringLength(21)]
        public String COUNTRY { get; set; }

        [StringLength(11)]
        public String POSTCODE { get; set; }

        [StringLength(16)]
        public String TELNRS1 { get; set; }

        [StringLength(16)]
        public String TELNRS2 { get; set; }

        [StringLength(16)]
        public String FAXNR { get; set; }

        /// <summary>
        /// Creation time is split across a date and separate hour, minute and second fields, so a
        /// full timestamp has to be assembled from all four, and any of them may be null.
        /// </summary>
        public Int16? CAPIBLOCK_CREATEDBY { get; set; }

        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }

        public Int16? CAPIBLOCK_CREATEDHOUR { get; set; }

        public Int16? CAPIBLOCK_CREATEDMIN { get; set; }

        public Int16? CAPIBLOCK_CREATEDSEC { get; set; }

        /// <summary>
        /// The modification fields use the same layout as the creation fields: a date plus separate
        /// hour, minute and second.
        /// </summary>
        public Int16? CAPIBLOCK_MODIFIEDBY { get; set; }

        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }

        public Int16? CAPIBLOCK_MODIFIEDHOUR { get; set; }

        public Int16? CAPIBLOCK_MODIFIEDMIN { get; set; }

        public Int16? CAPIBLOCK_MODIFIEDSEC { get; set; }

        public Int16? SITEID { get; set; }

        public Int16? RECSTATUS { get; set; }

        public Int32? ORGLOGICREF { get; set; }

        [StringLength(17)]
        public String TRADINGGRP { get; set; }

        [StringLength(33)]
        public String VATNR { get; set; }

        [StringLength(16)]
        public String TAXNR { get; set; }

        [StringLength(16)]
        public String TAXOFFICE { get; set; }

        [StringLength(13)]
        public String TOWNCODE { get; set; }

        [StringLength(51)]
        public String TOWN { get; set; }

        [StringLength(13)]
        public String DISTRICTCODE { get; set; }

        [StringLength(51)]
        public String DISTRICT { get; set; }

        [StringLength(13)]
        public String CITYCODE { get; set; }

        [StringLength(13)]
        public String COUNTRYCODE { get; set; }

        public Int16? ACTIVE { get; set; }

        public Int16? TEXTINC { get; set; }

        [StringLength(51)]
        public String EMAILADDR { get; set; }

        [StringLength(21)]
        public String INCHANGE { get; set; }

        [StringLength(9)]
        public String TELCODES1 { get; set; }

        [StringLength(9)]
        public String TELCODES2 { get; set; }

        [StringLength(9)]
        public String FAXCODE { get; set; }

        /// <summary>
        /// LONGITUDE and LATITUTE are strings of up to 41 characters, so any numeric use requires
        /// parsing them first.
        /// </summary>
        [StringLength(41)]
        public String LONGITUDE { get; set; }

        [StringLength(41)]
        public String LATITUTE { get; set; }

        [StringLength(9)]
        public String CITYID { get; set; }

        [StringLength(18)]
        public String TOWNID { get; set; }

        /// <summary>
        /// SHIPBEGTIME1 to 3 and SHIPENDTIME1 to 3 are all nullable ints, so any of them can be
        /// absent in a row.
        /// </summary>
        public Int32? SHIPBEGTIME1 { get; set; }

        public Int32? SHIPBEGTIME2 { get; set; }

        public Int32? SHIPBEGTIME3 { get; set; }

        public Int32? SHIPENDTIME1 { get; set; }

        public Int32? SHIPENDTIME2 { get; set; }

        public Int32? SHIPENDTIME3 { get; set; }

        [StringLength(101)]
        public String POSTLABELCODE { get; set; }

        [StringLength(101)]
        public String SENDERLABELCODE { get; set; }

        [StringLength(201)]
        public String TITLE { get; set; }

        /// <summary>
        /// DEFAULTFLG is a nullable short, so a missing value is distinct from zero.
        /// </summary>
        public Int16? DEFAULTFLG { get; set; }

        /// <summary>
        /// CARI_CODE and CARI_UNVAN are plain text columns with no foreign key or navigation
        /// property, so EF does not keep them in step with any other entity.
        /// </summary>
        [StringLength(17)]
        public String CARI_CODE { get; set; }

        [StringLength(201)]
        public String CARI_UNVAN { get; set; }

    }
}
