/*
 * Exception for malformed input that can keep the offending XmlNode. When a node was given,
 * ToString appends the node's name and its full outer XML, in brackets, after the standard
 * exception text.
 */
using System;
using System.Xml;

namespace SCLLib
{
    public class SCLFormatException : Exception
    {
        private readonly XmlNode _node;

        public SCLFormatException(string message) : base(message)
        {
        }

        public SCLFormatException(XmlNode node, string message) : base(message)
        {
            _node = node;
        }

        public override string ToString()
        {
            string msg = base.ToString();
            if (_node != null)
            {
                msg += $"[{_node.Name}:{_node.OuterXml}]";
            }

            return msg;
        }
    }
}
