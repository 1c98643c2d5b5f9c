// Stand-in for Polenter's SharpSerializer, which NuGet does not serve: it writes an object's
// public properties as XML to a file and reads them back into a new object of the type written.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Polenter.Serialization
{
    public class SharpSerializer
    {
        public void Serialize(object data, string path)
        {
            XElement root = new XElement("Object", new XAttribute("Type", data.GetType().AssemblyQualifiedName));
            // Each public property is written as one text value, or as Key and Value items for a
            // dictionary, so a list or a nested object ends up as its ToString text, unlike
            // SharpSerializer, which writes such members out in full.
            foreach (PropertyInfo property in data.GetType().GetProperties())
            {
                object value = property.GetValue(data);
                if (value is IDictionary dictionary)
                {
                    root.Add(new XElement(property.Name, dictionary.Keys.Cast<object>().Select(key =>
                        new XElement("Item", new XAttribute("Key", Text(key)), new XAttribute("Value", Text(dictionary[key]))))));
                }
                else if (value != null)
                {
                    root.Add(new XElement(property.Name, Text(value)));
                }
            }
            root.Save(path);
        }

        public object Deserialize(string path)
        {
            XElement root = XElement.Load(path);
            Type type = Type.GetType((string)root.Attribute("Type"), true);
            object data = Activator.CreateInstance(type);
            foreach (XElement element in root.Elements())
            {
                PropertyInfo property = type.GetProperty(element.Name.LocalName);
                if (typeof(IDictionary).IsAssignableFrom(property.PropertyType))
                {
                    Type[] types = property.PropertyType.GetGenericArguments();
                    IDictionary dictionary = (IDictionary)Activator.CreateInstance(property.PropertyType);
                    foreach (XElement item in element.Elements("Item"))
                    {
                        dictionary.Add(Value((string)item.Attribute("Key"), types[0]), Value((string)item.Attribute("Value"), types[1]));
                    }
                    property.SetValue(data, dictionary);
                }
                else
                {
                    property.SetValue(data, Value(element.Value, property.PropertyType));
                }
            }
            return data;
        }

        private static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object Value(string text, Type type)
        {
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
