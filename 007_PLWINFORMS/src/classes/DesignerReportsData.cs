/*
 * Gives a second report model the same typed-binding layout as the invoice one. A
 * DolumOperasyonuDesingerModelCollection holds ReportDataDolum roots. Each root has a
 * DolumBelgeBaslik header of dates, a DolumCollection whose items are described as
 * ZEN_VW_001_01_TUP_YASAM_DONGUSU rows, and a DolumAltBilgi footer. Binding clients ask the root
 * collection, or DolumCollection directly, for the properties of whatever member they navigate
 * into.
 */
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System;
using System.Collections;
using System.ComponentModel;

namespace PL_WINFORMS.classes
{
    public class DolumOperasyonuDesingerModelCollection : ArrayList, ITypedList
    {
        /// <summary>
        /// The last accessor's type picks the property set. A path ending in Kalemler yields
        /// DolumCollection and so ZEN_VW_001_01_TUP_YASAM_DONGUSU columns, which must stay in step
        /// with DolumCollection's own answer.
        /// </summary>
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {

            // With no accessors, or a member type not matched below, the root's own members are
            // described.
            if (listAccessors != null && listAccessors.Length > 0)
            {
                PropertyDescriptor _property = listAccessors[listAccessors.Length - 1];
                if (_property.PropertyType.Equals(typeof(DolumCollection)))
                    return TypeDescriptor.GetProperties(typeof(ZEN_VW_001_01_TUP_YASAM_DONGUSU));
                else if (_property.PropertyType.Equals(typeof(DolumBelgeBaslik)))
                    return TypeDescriptor.GetProperties(typeof(DolumBelgeBaslik));
                else if (_property.PropertyType.Equals(typeof(DolumAltBilgi)))
                    return TypeDescriptor.GetProperties(typeof(DolumAltBilgi));
                else
                   return TypeDescriptor.GetProperties(typeof(ReportDataDolum));

            }
            else
            {
                return TypeDescriptor.GetProperties(typeof(ReportDataDolum));
            }
        }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "ReportDataDolum";
        }
    }
    public class ReportDataDolum
    {
        public ReportDataDolum()
        {
            // All three members start non-null, so navigating from a new root never reaches a null
            // member.
            this.BelgeBaslik = new DolumBelgeBaslik();
            this.Kalemler = new DolumCollection();
            this.AltBilgi = new DolumAltBilgi();
        }

        public DolumBelgeBaslik BelgeBaslik { get; set; }
        public DolumCollection Kalemler { get; set; }
        public DolumAltBilgi AltBilgi { get; set; }

    }
    public class DolumCollection : ArrayList, ITypedList
    {
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(ZEN_VW_001_01_TUP_YASAM_DONGUSU));
        }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "Kalemler";
        }

    }
    public class DolumBelgeBaslik
    {
        /// <summary>
        /// Each date defaults to the local time, read separately at construction, so the three
        /// values may differ by a few ticks.
        /// </summary>
        public DateTime Tarih { get; set; } = DateTime.Now;
        public DateTime BaslangicTarih { get; set; } = DateTime.Now;
        public DateTime BitisTarih { get; set; } = DateTime.Now;
    }
    public class DolumAltBilgi
    {
        public string DolumYapan { get; set; }

    }
}
