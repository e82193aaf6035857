/*
 * Helpers that the Decoder subclasses use to read and check an XmlNode's attributes and child
 * elements. GetAttribute returns an attribute's text after required and fixed-value checks.
 * GetChildWithTag finds the first direct child with a given name, and GetChildrenWithTag collects
 * all such children and checks their count against minOccurs and maxOccurs. The generic overloads
 * build each matched node into a Decoder subclass by reflection, through its one-XmlNode
 * constructor, which is how parsing recurses down the tree. ParseBool turns attribute text into a
 * bool.
 */
using System.Collections.Generic;
using System.Xml;
using static System.Boolean;

namespace SCLLib
{
    public static class XmlUtils
    {
        /// <summary>
        /// 获取属性值
        /// </summary>
        public static string GetAttribute(this XmlNode node, string attributeName, bool required, string defaultValue = null, string fix = null)
        {
            // Attributes is null for nodes that cannot carry attributes, such as text nodes; the
            // attribute then counts as absent.
            var attrs = node.Attributes;
            string ret = null;
            if (attrs != null)
            {
                for (int i = 0; i < attrs.Count; i++)
                {
                    var attr = attrs.Item(i);
                    // Names are compared ordinally against the qualified name, so a prefixed
                    // x:name does not match name; the first match wins.
                    if (attr != null && attr.Name.Equals(attributeName))
                    {
                        ret = attr.Value;
                        break;
                    }
                }
            }

            // The required check runs before any default is applied, so defaultValue never covers
            // a missing required attribute.
            if (required && ret == null)
            {
                throw new SCLFormatException($"no {attributeName} attribute: <{node.Name}>");
            }

            // With fix set, an absent attribute takes fix, equal text passes and other text
            // throws; defaultValue then applies only when both the attribute and fix are null.
            if (fix != null)
            {
                if (ret == null)
                {
                    ret = fix;
                }
                else if (fix != ret)
                {
                    throw new SCLFormatException($"{attributeName} must be {fix}: <{node.Name}>");
                }
            }

            return ret ?? defaultValue;
        }

        public static XmlNode GetChildWithTag(this XmlNode node, string nodeTag, bool @required = false)
        {
            XmlNode ret = null;

            var children = node.ChildNodes;
            for (int i = 0; i < children.Count; i++)
            {
                var child = children.Item(i);
                // Only the first matching direct child is taken; later duplicates are ignored and
                // grandchildren are never searched.
                if (child != null && child.Name.Equals(nodeTag))
                {
                    ret = child;
                    break;
                }
            }

            if (required && ret == null)
            {
                throw new SCLFormatException($"no {nodeTag} element: <{node.Name}>");
            }

            return ret;
        }

        public static T GetChildWithTag<T>(this XmlNode node, string nodeTag, bool @required) where T : Decoder
        {

            XmlNode ret = null;
            var children = node.ChildNodes;
            for (int i = 0; i < children.Count; i++)
            {
                var child = children.Item(i);
                if (child != null && child.Name.Equals(nodeTag))
                {
                    ret = child;
                    break;
                }
            }

            if (required && ret == null)
            {
                throw new SCLFormatException($"no {nodeTag} element: <{node.Name}>");
            }

            if (ret == null)
            {
                return null;
            }

            // T needs a public constructor that takes one XmlNode, otherwise this throws
            // MissingMethodException at run time; exceptions from that constructor arrive wrapped
            // in TargetInvocationException.
            return (T)System.Activator.CreateInstance(typeof(T), ret);
        }

        public static List<XmlNode> GetChildrenWithTag(this XmlNode node, string nodeTag, string minOccurs = "1", string maxOccurs = "1")
        {
            List<XmlNode> ret = new List<XmlNode>();
            var children = node.ChildNodes;
            for (int i = 0; i < children.Count; i++)
            {
                var child = children.Item(i);
                if (child != null && child.Name.Equals(nodeTag))
                {
                    ret.Add(child);
                }
            }

            // The limits are strings so that "unbounded" can be passed; other non-numeric text
            // makes int.Parse throw. Example: minOccurs "1", maxOccurs "1" with two matches passes
            // this check and fails the next.
            if (ret.Count < int.Parse(minOccurs))
            {
                throw new SCLFormatException(node, $"{nodeTag} element count should be [{minOccurs},{maxOccurs}]: <{node.Name}>");
            }

            if (!"unbounded".Equals(maxOccurs) && ret.Count > int.Parse(maxOccurs))
            {
                throw new SCLFormatException(node, $"{nodeTag} element count should be [{minOccurs},{maxOccurs}]: <{node.Name}>");
            }

            return ret;
        }

        public static List<T> GetChildrenWithTag<T>(this XmlNode node, string nodeTag,string minOccurs = "1",string maxOccurs = "1") where T : Decoder
        {
            List<XmlNode> list = new List<XmlNode>();
            var children = node.ChildNodes;
            for (int i = 0; i < children.Count; i++)
            {
                var child = children.Item(i);
                if (child != null && child.Name.Equals(nodeTag))
                {
                    list.Add(child);
                }
            }

            if (list.Count < int.Parse(minOccurs))
            {
                throw new SCLFormatException(node, $"{nodeTag} element count should be [{minOccurs},{maxOccurs}]: <{node.Name}>");
            }

            if (!"unbounded".Equals(maxOccurs) && list.Count > int.Parse(maxOccurs))
            {
                throw new SCLFormatException(node, $"{nodeTag} element count should be [{minOccurs},{maxOccurs}]: <{node.Name}>");
            }

            List<T> ret = new List<T>();
            if (list.Count > 0)
            {
                foreach (var childNode in list)
                {
                    // Children are built in document order, and a failure in any child's
                    // constructor ends the whole call, wrapped in TargetInvocationException.
                    ret.Add((T)System.Activator.CreateInstance(typeof(T), childNode));
                }
            }

            return ret;
        }

        public static bool ParseBool(string value)
        {
            // Null, empty or whitespace-only text reads as false.
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            // bool.TryParse accepts true or false in any case, ignoring surrounding whitespace.
            // Otherwise integer text is true unless it is 0, so "1" and "-2" give true, while "0"
            // and "yes" give false.
            return TryParse(value, out bool ret) ? ret : int.TryParse(value, out int num) && num != 0;
        }
    }
}
