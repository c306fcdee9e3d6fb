/*
 * Entity for one row with a database-generated integer key, holding a name, address parts given
 * both as names and as codes, contact numbers, tax identifiers, coordinates, three time windows
 * and audit fields, linked through a nullable CLIENTREF.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_SHIPINFO
    {
        /// <summary>
        /// LOGICALREF is set by the database on insert.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Apart from the key, ISPERSCOMP is the only value-type property that is not nullable, so
        /// it reads as 0 rather than null on a new object that never sets it.
        /// </summary>
        public short? ACTIVE { get; set; }
        public string ADDR1 { get; set; }
        public string ADDR2 { get; set; }
        /// <summary>
        /// Creation and change each have a nullable date plus separate short hour, minute and
        /// second values.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short? CAPIBLOCK_CREATEDBY { get; set; }
        public short? CAPIBLOCK_CREATEDHOUR { get; set; }
        public short? CAPIBLOCK_CREATEDMIN { get; set; }
        public short? CAPIBLOCK_CREATEDSEC { get; set; }
        public short? CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public string CITY { get; set; }
        public string CITYCODE { get; set; }
        public string CITYID { get; set; }
        public int? CLIENTREF { get; set; }
        public string CODE { get; set; }
        public string COUNTRY { get; set; }
        public string COUNTRYCODE { get; set; }
        public string CYPHCODE { get; set; }
        public short? DEFAULTFLG { get; set; }
        public string DISTRICT { get; set; }
        public string DISTRICTCODE { get; set; }
        public string EMAILADDR { get; set; }
        public string FAXCODE { get; set; }
        public string FAXNR { get; set; }
        public string INCHANGE { get; set; }
        public int ISPERSCOMP { get; set; }
        /// <summary>
        /// LATITUTE and LONGITUDE are strings, so any numeric use has to parse them first.
        /// </summary>
        public string LATITUTE { get; set; }
        public string LONGITUDE { get; set; }
        public string NAME { get; set; }
        public int? ORGLOGICREF { get; set; }
        public string POSTCODE { get; set; }
        public string POSTLABELCODE { get; set; }
        public short? RECSTATUS { get; set; }
        public string SENDERLABELCODE { get; set; }
        /// <summary>
        /// SHIPBEGTIME1 to 3 pair with SHIPENDTIME1 to 3 by number, giving up to three
        /// begin-and-end windows held as nullable ints.
        /// </summary>
        public int? SHIPBEGTIME1 { get; set; }
        public int? SHIPBEGTIME2 { get; set; }
        public int? SHIPBEGTIME3 { get; set; }
        public int? SHIPENDTIME1 { get; set; }
        public int? SHIPENDTIME2 { get; set; }
        public int? SHIPENDTIME3 { get; set; }
        public short? SITEID { get; set; }
        public string SPECODE { get; set; }
        public string TAXNR { get; set; }
        public string TAXOFFICE { get; set; }
        public string TCKNO { get; set; }
        /// <summary>
        /// Telephone codes and numbers are held in two numbered sets of strings.
        /// </summary>
        public string TELCODES1 { get; set; }
        public string TELCODES2 { get; set; }
        public string TELNRS1 { get; set; }
        public string TELNRS2 { get; set; }
        public short? TEXTINC { get; set; }
        public string TITLE { get; set; }
        public string TOWN { get; set; }
        public string TOWNCODE { get; set; }
        public string TOWNID { get; set; }
        public string TRADINGGRP { get; set; }
        public string VATNR { get; set; }
    }
}
