/*
 * Describes an invoice report's object shape to data-binding clients that query ITypedList instead
 * of inspecting list items. A FaturaDesingerModelCollection holds ReportData roots. Each root
 * carries a SiparisView header, a FaturaUrunCollection of line items and a FaturaAltToplamlar
 * totals block, all created in the ReportData constructor. When a client navigates into one of
 * those members, the root collection maps the member's type to the property set to show.
 * FaturaUrunCollection reports the same line-item shape when bound on its own.
 */
using MELVEREX.Entities.Objects;
using System;
using System.Collections;
using System.ComponentModel;

namespace PL_WINFORMS.classes
{
    public class FaturaDesingerModelCollection : ArrayList, ITypedList
    {
        /// <summary>
        /// Only the last accessor matters. For a path ending in FaturaUruns its type is
        /// FaturaUrunCollection, so SiparisDetayView columns come back, and this item type must
        /// match the one FaturaUrunCollection reports.
        /// </summary>
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {

            // Null or empty accessors mean the root list itself, so ReportData members are listed;
            // any member type not matched below falls back to the same.
            if (listAccessors != null && listAccessors.Length > 0)
            {
                PropertyDescriptor _property = listAccessors[listAccessors.Length - 1];
                if (_property.PropertyType.Equals(typeof(FaturaUrunCollection)))
                    return TypeDescriptor.GetProperties(typeof(SiparisDetayView));
                else if (_property.PropertyType.Equals(typeof(SiparisView)))
                    return TypeDescriptor.GetProperties(typeof(SiparisView));
                else if (_property.PropertyType.Equals(typeof(FaturaAltToplamlar)))
                    return TypeDescriptor.GetProperties(typeof(FaturaAltToplamlar));
                else
                   return TypeDescriptor.GetProperties(typeof(ReportData));

            }
            else
            {
                return TypeDescriptor.GetProperties(typeof(ReportData));
            }
        }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            // Returns the same name whatever the accessors are.
            return "ReportData";
        }
    }
    public class ReportData
    {
        /// <summary>
        /// Creating all three members here means a fresh ReportData never exposes a null header,
        /// item list or totals block.
        /// </summary>
        public ReportData()
        {
            this.FaturaBilgi = new SiparisView();
            this.FaturaUruns = new FaturaUrunCollection();
            this.FaturaAltToplamlar = new FaturaAltToplamlar();
        }

        public SiparisView FaturaBilgi { get; set; }
        public FaturaUrunCollection FaturaUruns { get; set; }
        public FaturaAltToplamlar FaturaAltToplamlar { get; set; }

    }
    public class FaturaAltToplamlar
    {
        /// <summary>
        /// Nullable, so any total can be left unset instead of reading as zero.
        /// </summary>
        public decimal? Toplam { get; set; }
        public decimal? AraToplam { get; set; }
        public decimal? GenelToplam { get; set; }
        public decimal? KdvToplam { get; set; }
        public decimal? ToplamIskonto { get; set; }
        public decimal? KdvToplam0 { get; set; }
        public decimal? KdvToplam1 { get; set; }
        public decimal? KdvToplam8 { get; set; }
        public decimal? KdvToplam18 { get; set; }
        public decimal? KdvMatrah1 { get; set; }
        public decimal? KdvMatrah8 { get; set; }
        public decimal? KdvMatrah18 { get; set; }
        public string GenelToplamYazi { get; set; }

    }
    public class FaturaUrunCollection : ArrayList, ITypedList
    {
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(SiparisDetayView));
        }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "FaturaUruns";
        }
        
    }
}
