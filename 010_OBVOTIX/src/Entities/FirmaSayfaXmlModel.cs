/*
 * Maps a nested XML document for XmlSerializer: a values root holds repeated form elements, each
 * form carries a uid attribute and repeated v elements, and each v is an id and val attribute
 * pair.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBVOTIX.Entities
{
    [XmlRoot(ElementName = "v")]
    public partial class V
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
        [XmlAttribute(AttributeName = "val")]
        public string Val { get; set; }
    }

    [XmlRoot(ElementName = "form")]
    public partial class Form
    {
        /// <summary>
        /// XmlElement on a list property makes each v child a direct repeated element of form, with
        /// no wrapping element around the list.
        /// </summary>
        [XmlElement(ElementName = "v")]
        public List<V> V { get; set; }
        [XmlAttribute(AttributeName = "uid")]
        public string Uid { get; set; }
    }

    [XmlRoot(ElementName = "values")]
    public partial class Values
    {
        [XmlElement(ElementName = "form")]
        public List<Form> Form { get; set; }
    }
}
