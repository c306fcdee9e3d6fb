/*
 * Loads the stock line rows of one invoice from the ZEN_VW_001_01_STLINE view and pairs each row
 * with its discount lines, which are read from the row's INDIRIM_SATIRLARI XML text. A null XML
 * value gives an empty discount list. Any failure while loading or deserialising returns an empty
 * result for the whole invoice rather than a partial one.
 */
using System.Collections.Generic;

namespace OBREVIK.View.VELVETRA
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using MELVEREX;
    using MELVEREX.Model;
    using System.Collections.Generic;
    using System.Linq;


    public class BLL_ZEN_VIEW_STLINE : BllBaseAbstract<ZEN_VW_001_01_STLINE>
    {
        public List<ENT_ZEN_STOK_HAREKET> StokHareketleriFaturaBazli(int faturaID)
        {
            try
            {
                List<ENT_ZEN_STOK_HAREKET> sonuc = new List<ENT_ZEN_STOK_HAREKET>();
                var liste = new BLL_ZEN_VIEW_STLINE().GetAll(a => a.INVOICEREF == faturaID).ToList();


                foreach (ZEN_VW_001_01_STLINE item in liste)
                {
                    IndirimSatirlariNesne indirimNesne = new IndirimSatirlariNesne()
                    {
                        INDIRIM_SATIRLARI = new List<ENT_ZEN_INDIRIM_SATIRLARI>()
                    };

                    if (item.INDIRIM_SATIRLARI != null)
                    {
                        // The expected shape is a <root> element holding repeated
                        // <INDIRIM_SATIRLARI> elements, each with a <DISCPER> decimal, so two such
                        // elements give a two-item list in input order.
                        indirimNesne = DeserializeXml<IndirimSatirlariNesne>(item.INDIRIM_SATIRLARI);
                    }
                    ENT_ZEN_STOK_HAREKET ent = new ENT_ZEN_STOK_HAREKET();
                    ent.HAREKET = item;
                    ent.INDIRIM_NESNE = indirimNesne;
                    sonuc.Add(ent);
                }

                return sonuc;


            }
            catch (Exception)
            {
                return new List<ENT_ZEN_STOK_HAREKET>();
            }
        }


        /// <summary>
        /// A new XmlSerializer is built on every call. The input must not be null, because
        /// StringReader rejects a null string, and the caller checks for that first.
        /// </summary>
        public T DeserializeXml<T>(string input) where T : class
        {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(T));

            using (StringReader sr = new StringReader(input))
            {
                return (T)ser.Deserialize(sr);
            }
        }
    }

    public class ENT_ZEN_STOK_HAREKET
    {
        public ZEN_VW_001_01_STLINE HAREKET { get; set; }
        public IndirimSatirlariNesne INDIRIM_NESNE
        {
            get; set;
        }
    }

    [XmlRoot(ElementName = "INDIRIM_SATIRLARI")]
    public class ENT_ZEN_INDIRIM_SATIRLARI
    {
        [XmlElement(ElementName = "DISCPER")]
        public decimal DISCPER { get; set; }
    }

    [XmlRoot(ElementName = "root")]
    public class IndirimSatirlariNesne
    {
        /// <summary>
        /// XmlElement on the list makes its items appear as repeated sibling elements directly
        /// under root, with no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "INDIRIM_SATIRLARI")]
        public List<ENT_ZEN_INDIRIM_SATIRLARI> INDIRIM_SATIRLARI { get; set; }
    }
}
