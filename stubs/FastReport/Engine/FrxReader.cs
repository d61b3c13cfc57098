// Stand-in for the FastReport library (not served as a package): internal part of the stand-in.
// Reads a report file (.frx, XML): each element whose name is a report object type becomes that object,
// its attributes set the properties the stand-in has; other elements and attributes are passed over.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Format;
using FastReport.Table;

namespace FastReport.Engine
{
    internal static class FrxReader
    {
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static readonly Dictionary<string, Type> s_Types = typeof(Report).Assembly.GetTypes()
            .Where(t => !t.IsAbstract && typeof(Base).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
            .ToDictionary(t => t.Name);

        public static void Load(Report report, string fileName)
        {
            XDocument document = XDocument.Load(fileName);
            foreach (XElement element in document.Root.Elements())
                Read(report, element);
        }

        private static void Read(Base parent, XElement element)
        {
            string typeName = element.Name.LocalName;
            Base reportObject = null;
            Type type;
            if (typeName == "Dictionary" && parent is Report report)
                reportObject = report.Dictionary;
            else if (typeName != "Report" && s_Types.TryGetValue(typeName, out type))
                reportObject = (Base)Activator.CreateInstance(type);
            else if (typeName.EndsWith("Band", StringComparison.Ordinal))
                reportObject = new BandBase();

            // A table row takes its cells before it joins its table, which would give it empty cells.
            bool attachAfterChildren = reportObject is TableRow;
            if (reportObject != null)
            {
                foreach (XAttribute attribute in element.Attributes())
                    SetProperty(reportObject, attribute.Name.LocalName, attribute.Value);
                if (reportObject.Parent == null && !attachAfterChildren)
                    reportObject.Parent = parent;
            }
            foreach (XElement child in element.Elements())
                Read(reportObject ?? parent, child);
            if (attachAfterChildren)
                reportObject.Parent = parent;
        }

        /// <summary>Sets a property, or a property of a property ("Border.Lines"), from its text.</summary>
        private static void SetProperty(object target, string path, string text)
        {
            try
            {
                string[] parts = path.Split('.');
                for (int i = 0; i < parts.Length - 1 && target != null; i++)
                    target = target.GetType().GetProperty(parts[i], Flags)?.GetValue(target, null);
                if (target == null)
                    return;
                string name = parts[parts.Length - 1];

                if (target is DataBand band && name == "DataSource")
                {
                    band.DataSourceName = text;
                    return;
                }
                PropertyInfo property = target.GetType().GetProperty(name, Flags);
                if (property == null || !property.CanWrite)
                    return;
                object value;
                if (property.PropertyType == typeof(string))
                    value = text;
                else if (property.PropertyType == typeof(FormatBase))
                    value = text == "Number" ? new NumberFormat() : null;
                else
                    value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(text);
                if (value != null)
                    property.SetValue(target, value, null);
            }
            catch (Exception)
            {
                // A value the stand-in cannot read keeps the property's default.
            }
        }
    }
}
