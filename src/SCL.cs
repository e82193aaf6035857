/*
 * Parses the root element: version and revision attributes, a required Header, an optional
 * Communication and DataTypeTemplates, and zero or more IED children, each built by the matching
 * Decoder subclass. The four lookup methods resolve an id to its type definition by a linear scan
 * of the matching list in DataTypeTemplates. They return the first entry whose Id equals the
 * argument and throw SCLFormatException when none does.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class SCL : Decoder
    {
        public string Version { get; set; }
        public string Revision { get; set; }
        public Header Header { get; set; }
        public Communication Communication { get; set; }
        public List<IED> IEDList { get; set; }
        public DataTypeTemplates DataTypeTemplates { get; set; }

        public SCL(XmlNode node) : base(node)
        {
            Version = XmlUtils.GetAttribute(node, "version", required: false);
            Revision = XmlUtils.GetAttribute(node, "revision", required: false);
            Header = XmlUtils.GetChildWithTag<Header>(node, "Header", @required: true);
            Communication = XmlUtils.GetChildWithTag<Communication>(node, "Communication", @required: false);
            IEDList = XmlUtils.GetChildrenWithTag<IED>(node, "IED", minOccurs: "0", maxOccurs: "unbounded");
            DataTypeTemplates = XmlUtils.GetChildWithTag<DataTypeTemplates>(node, "DataTypeTemplates", @required: false);
        }

        /// <summary>
        /// Requires DataTypeTemplates to have been present; when that element was missing the
        /// property is null, and reading its list throws NullReferenceException before any match is
        /// tried.
        /// </summary>
        public LNodeType GetLNodeType(string id)
        {
            foreach (LNodeType o in DataTypeTemplates.LNodeTypeList)
            {
                if (o.Id == id)
                    return o;
            }
            // The exception is built without a node, so its ToString adds no XML context, only the
            // id.
            throw new SCLFormatException("not found LNodeType " + id);
        }

        public DOType GetDOType(string id)
        {
            foreach (DOType o in DataTypeTemplates.DOTypeList)
            {
                if (o.Id == id)
                    return o;
            }
            throw new SCLFormatException("not found DOType " + id);
        }

        public DAType GetDAType(string id)
        {
            foreach (DAType o in DataTypeTemplates.DATypeList)
            {
                if (o.Id == id)
                    return o;
            }
            throw new SCLFormatException("not found DAType " + id);
        }

        public EnumType GetEnumType(string id)
        {
            foreach (EnumType o in DataTypeTemplates.EnumTypeList)
            {
                if (o.Id == id)
                    return o;
            }
            throw new SCLFormatException("not found EnumType: " + id);
        }
    }
}
