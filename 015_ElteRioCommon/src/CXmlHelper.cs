using System.Xml;

namespace ElteRio.Common
{
    /// <summary>
    /// XML lookups that return null or a caller-given default instead of throwing when a document,
    /// name or match is missing.
    /// </summary>
    public static class CXmlHelper
    {
        public static XmlNode FirstNode(XmlDocument xmlDocument, string _NodeName)
        {
            if (xmlDocument != null && !string.IsNullOrWhiteSpace(_NodeName))
            {
                // GetElementsByTagName matches qualified names exactly and with case, unlike
                // FindRecursive.
                var nodeLst = xmlDocument.GetElementsByTagName(_NodeName);
                if (nodeLst != null && nodeLst.Count >0)
                {
                    return nodeLst[0];
                }
            }

            return null;
        }

        public static string FirstNodeValue(XmlDocument xmlDocument, string _NodeName, string _DefaultValue)
        {
            string _nodeValue = _DefaultValue;
            var _Node = FirstNode(xmlDocument, _NodeName);
            if (_Node!=null)
            {
                _nodeValue = _Node.InnerText;
            }

            return _nodeValue;
        }

        public static XmlNode LastNode(XmlDocument xmlDocument, string _NodeName)
        {
            var _LastNode = (XmlNode)null;
            if (xmlDocument != null && !string.IsNullOrWhiteSpace(_NodeName))
            {
                var nodeLst = xmlDocument.GetElementsByTagName(_NodeName);
                if (nodeLst != null && nodeLst.Count > 0)
                {
                    _LastNode = nodeLst[nodeLst.Count-1];
                }
            }

            return _LastNode;
        }
        public static string LastNodeValue(XmlDocument xmlDocument, string _NodeName, string _DefaultValue)
        {
            var _nodeValue = _DefaultValue;
            var _Node = LastNode(xmlDocument, _NodeName);
            if (_Node != null)
            {
                _nodeValue = _Node.InnerText;
            }
            return _nodeValue;
        }

        /// <summary>
        /// An invalid XPath expression makes SelectNodes throw; only null or blank input is
        /// guarded.
        /// </summary>
        public static XmlNode FirstNodeByXPath(XmlDocument xmlDocument, string _XPath)
        {
            if (xmlDocument != null && !string.IsNullOrWhiteSpace(_XPath))
            {
                var nodeLst = xmlDocument.SelectNodes(_XPath);
                if (nodeLst != null && nodeLst.Count > 0)
                {
                    return nodeLst[0];
                }
            }

            return null;
        }

        public static string FirstNodeValueByXPath(XmlDocument xmlDocument,string _XPath, string _DefaultValue)
        {
            string _nodeValue = _DefaultValue;
            var _Node = FirstNodeByXPath(xmlDocument, _XPath);
            if (_Node != null)
            {
                _nodeValue = _Node.InnerText;
            }

            return _nodeValue;
        }

        public static XmlNode LastNodeByXPath(XmlDocument xmlDocument, string _XPath)
        {
            var _LastNode = (XmlNode)null;
            if (xmlDocument != null && !string.IsNullOrWhiteSpace(_XPath))
            {
                var nodeLst = xmlDocument.SelectNodes(_XPath);
                if (nodeLst != null && nodeLst.Count > 0)
                {
                    _LastNode = nodeLst[nodeLst.Count - 1];
                }
            }

            return _LastNode;
        }
        /// <summary>
        /// This overload returns the text of the last match, not the node, despite sharing the node
        /// method's name.
        /// </summary>
        public static string LastNodeByXPath(XmlDocument xmlDocument, string _XPath, string _DefaultValue)
        {
            var _nodeValue = _DefaultValue;
            var _Node = LastNodeByXPath(xmlDocument, _XPath);
            if (_Node != null)
            {
                _nodeValue = _Node.InnerText;
            }
            return _nodeValue;
        }

        /// <summary>
        /// Breadth-first at one level, then depth-first. The element itself is checked first, then
        /// its direct children, then each child subtree in order. Names are compared
        /// case-insensitively using invariant culture.
        /// </summary>
        public static XmlNode FindRecursive(XmlElement xmlElement, string _NodeName)
        {
            XmlNode _FilteredNode = null;

            if (xmlElement != null && !string.IsNullOrWhiteSpace(_NodeName))
            {
                if (string.Compare(xmlElement.Name, _NodeName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    return xmlElement;
                }

                foreach (XmlNode node in xmlElement.ChildNodes)
                {
                    if (string.Compare(node.Name, _NodeName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        _FilteredNode = node; break;
                    }
                }

                if (_FilteredNode == null)
                {
                    foreach (XmlNode childNode in xmlElement.ChildNodes)
                    {
                        // Non-element children become null through the "as" cast and return null
                        // straight away.
                        _FilteredNode = FindRecursive(childNode as XmlElement, _NodeName);
                        if (_FilteredNode != null)
                        {
                            break;
                        }
                    }
                }
            }

            return _FilteredNode;
        }

        public static bool AttributeExists(XmlAttributeCollection attributes, string attrName)
        {
            bool _Exists = false;
            if (attributes != null && attributes.Count > 0 && !string.IsNullOrWhiteSpace(attrName))
            {
                foreach (XmlAttribute attr in attributes)
                {
                    // Case-insensitive name compare using the current culture, so a prefixed
                    // attribute such as "x:id" does not match "id".
                    if (attr != null
                        && !string.IsNullOrWhiteSpace(attr.Name)
                        && string.Compare(attr.Name, attrName, true) == 0)
                    {
                        _Exists = true; break;
                    }
                }
            }

            return _Exists;
        }

        /// <summary>
        /// Returns the value of the first attribute whose name matches without regard to case, or
        /// defaultValue when none matches.
        /// </summary>
        public static string GetAttributeValue(XmlAttributeCollection attributes, string attrName, string defaultValue = "")
        {
            string _attrValue = defaultValue;

            try
            {
                if (attributes != null && attributes.Count > 0 && !string.IsNullOrWhiteSpace(attrName))
                {
                    foreach (XmlAttribute attr in attributes)
                    {
                        if (attr != null
                            && !string.IsNullOrWhiteSpace(attr.Name)
                            && string.Compare(attr.Name, attrName, true) == 0)
                        {
                            _attrValue = attr.Value;
                            break;
                        }
                    }
                }
            }
            catch
            {
                _attrValue = defaultValue;
            }

            return _attrValue;
        }
    }
}
