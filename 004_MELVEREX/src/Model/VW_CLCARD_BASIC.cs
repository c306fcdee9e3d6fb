/*
 * Minimal entity of LOGICALREF and CODE. As a single int key without a DatabaseGenerated setting,
 * LOGICALREF is treated by EF as generated by the database on insert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_CLCARD_BASIC
    {
        [Key]
        public Int32 LOGICALREF { get; set; }

        [StringLength(17)]
        public String CODE { get; set; }
    }
}
