/*
 * Repeats the typed-binding pattern for a third report model. MalTeslimFisiDesingerModelCollection
 * holds ReportDataMtm roots, each with a SiparisView header, an MtmCollection of
 * MalTeslimFisiKalemler items and a MalTeslimFisiAltBilgiler footer. The root collection answers
 * for whichever member a client navigates into, and MtmCollection gives the item shape when bound
 * on its own.
 */
using MELVEREX.Entities.Objects;
using static MELVEREX.Entities.Objects.MalTeslimFisi;
using System;
using System.Collections;
using System.ComponentModel;

namespace PL_WINFORMS.classes
{
    public class MalTeslimFisiDesingerModelCollection : ArrayList, ITypedList
    {
        /// <summary>
        /// Keyed on the last accessor's type. MtmCollection maps to its item type and the header
        /// and footer map to themselves. Anything else, including no accessors at all, maps to
        /// ReportDataMtm.
        /// </summary>
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {

            if (listAccessors != null && listAccessors.Length > 0)
            {
                PropertyDescriptor _property = listAccessors[listAccessors.Length - 1];
                if (_property.PropertyType.Equals(typeof(MtmCollection)))
                    return TypeDescriptor.GetProperties(typeof(MalTeslimFisiKalemler));
                else if (_property.PropertyType.Equals(typeof(SiparisView)))
                    return TypeDescriptor.GetProperties(typeof(SiparisView));
                else if (_property.PropertyType.Equals(typeof(MalTeslimFisiAltBilgiler)))
                    return TypeDescriptor.GetProperties(typeof(MalTeslimFisiAltBilgiler));
                else
                    return TypeDescriptor.GetProperties(typeof(ReportDataMtm));

            }
            else
            {
                return TypeDescriptor.GetProperties(typeof(ReportDataMtm));
            }
        }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "ReportDataMtm";
        }
    }
    public class ReportDataMtm
    {
        /// <summary>
        /// The header reuses SiparisView from the invoice model, so both reports bind the same
        /// header fields.
        /// </summary>
        public ReportDataMtm()
        {
            this.BelgeBaslik = new SiparisView();
            this.Kalemler = new MtmCollection();
            this.AltBilgi = new MalTeslimFisiAltBilgiler();
        }

        public SiparisView BelgeBaslik { get; set; }
        public MtmCollection Kalemler { get; set; }
        public MalTeslimFisiAltBilgiler AltBilgi { get; set; }

    }
    public class MtmCollection : ArrayList, ITypedList
    {
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(MalTeslimFisiKalemler));
        }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "Kalemler";
        }

    }
    

}
