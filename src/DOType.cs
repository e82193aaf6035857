/*
 * Decodes a DOType, then makes its DA list symmetric between SE and SG. Each DA with one of these
 * FC values gets a cloned partner carrying the other value when no DA of the same name already has
 * it. The work runs in the constructor, so DAList already holds the added entries when
 * construction finishes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SCLLib
{
    public class DOType : IDNaming
    {
        public string CDC { get; set; }

        public string IedType { get; set; }

        public List<SDO> SDOList { get; set; }

        public List<DA> DAList { get; set; }

        public DOType(XmlNode node) : base(node)
        {
            IedType = XmlUtils.GetAttribute(node, "iedType", false, string.Empty, null);
            CDC = XmlUtils.GetAttribute(node, "cdc", true, null, null);

            SDOList = XmlUtils.GetChildrenWithTag<SDO>(node, "SDO", "0", "unbounded");
            DAList = XmlUtils.GetChildrenWithTag<DA>(node, "DA", "0", "unbounded");

            ProcessSettingGroup();
        }

        private void ProcessSettingGroup()
        {
            // Iterates a snapshot, because inserting into DAList inside a foreach over it would
            // throw InvalidOperationException. Entries inserted here are never visited themselves.
            var daListTmp = DAList.ToList();

            foreach (var da in daListTmp)
            {
                if (da.FC == FCEnum.SE && !Find(da.Name, FCEnum.SG))
                {
                    var daSg = da.Clone();
                    daSg.FC = FCEnum.SG;
                    // IndexOf finds the original by reference, since DA does not override Equals,
                    // so each clone lands directly after its source. For example, [a SE, b SG]
                    // becomes [a SE, a SG, b SG] after the first loop and [a SE, a SG, b SG, b SE]
                    // after the second.
                    DAList.Insert(DAList.IndexOf(da) + 1, daSg);
                }
            }

            foreach (var da in daListTmp)
            {
                if (da.FC == FCEnum.SG && !Find(da.Name, FCEnum.SE))
                {
                    var daSe = da.Clone();
                    daSe.FC = FCEnum.SE;
                    DAList.Insert(DAList.IndexOf(da) + 1, daSe);
                }
            }
        }

        /// <summary>
        /// Searches the live DAList, so partners inserted earlier in ProcessSettingGroup count;
        /// both name and FC must match.
        /// </summary>
        private bool Find(string name, FCEnum fc)
        {
            foreach (var da in DAList)
            {
                if (da.Name == name && da.FC == fc)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
