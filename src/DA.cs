/*
 * Extends AbstractDataAttribute with three change flags and a required fc value. It also provides
 * Clone, which DOType uses to duplicate entries.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class DA : AbstractDataAttribute
    {
        public bool Dchg { get; set; }

        public bool Qchg { get; set; }

        public bool Dupd { get; set; }

        public FCEnum FC { get; set; }

        public DA(XmlNode node) : base(node)
        {
            Dchg = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "dchg", false, "false", null));
            Qchg = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "qchg", false, "false", null));
            Dupd = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "dupd", false, "false", null));
            // fc is parsed case-sensitively, unlike bType and valKind in the base class, so a
            // value that differs from an FCEnum member only in case throws.
            FC = (FCEnum)Enum.Parse(typeof(FCEnum), XmlUtils.GetAttribute(node, "fc", true, null, null));
        }

        /// <summary>
        /// Builds a new DA from the same XML node, then overwrites every property with this
        /// instance's current values. Changes made after decoding, such as an FC reassigned by
        /// DOType, therefore carry over. ValList gets its own list, so adding to one list does not
        /// affect the other.
        /// </summary>
        public DA Clone()
        {
            var da = new DA(Node);
            da.Dchg = Dchg;
            da.Qchg = Qchg;
            da.Dupd = Dupd;
            da.FC = FC;
            da.Name = Name;
            da.SAddr = SAddr;
            da.BType = BType;
            da.ValKind = ValKind;
            da.Type = Type;
            da.Count = Count;
            da.ValList = new List<string>();

            foreach (var val in ValList)
            {
                da.ValList.Add(val);
            }

            return da;
        }
    }
}
