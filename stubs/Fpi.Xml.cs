// Stand-in for the maker's XML settings framework (Fpi.Xml), which cannot be had: a node keeps its public
// fields (nested nodes and node lists too) and its named properties in xml\<type name>.xml by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Fpi.Timers;

namespace Fpi.Xml
{
    public static class ConstConfig
    {
        /// <summary>The output folder's xml\ with a trailing separator.</summary>
        public static string XmlPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml") + Path.DirectorySeparatorChar;
    }

    public class NodeList : IEnumerable
    {
        internal readonly List<BaseNode> items = new List<BaseNode>();

        public BaseNode this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }
    }

    public class BaseNode
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
        private static readonly Dictionary<string, Type> nodeTypes = new Dictionary<string, Type>();

        /// <summary>The value of a named property, or null when the node has none.</summary>
        public string GetPropertyValue(string name)
        {
            lock (properties)
            {
                string value;
                return properties.TryGetValue(name, out value) ? value : null;
            }
        }

        public void SetProperty(string name, string value)
        {
            lock (properties)
            {
                properties[name] = value;
            }
        }

        protected string XmlFile
        {
            get { return ConstConfig.XmlPath + GetType().Name + ".xml"; }
        }

        /// <summary>Reads xml\&lt;type name&gt;.xml into this node; a missing file leaves the defaults.</summary>
        public void loadXml()
        {
            if (File.Exists(XmlFile))
            {
                Read(this, XDocument.Load(XmlFile).Root);
            }
        }

        /// <summary>Writes this node to xml\&lt;type name&gt;.xml.</summary>
        public void saveXml()
        {
            Directory.CreateDirectory(ConstConfig.XmlPath);
            new XDocument(Write(this, GetType().Name)).Save(XmlFile);
        }

        private static bool IsPlain(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);
        }

        private static IEnumerable<FieldInfo> Fields(BaseNode node)
        {
            return node.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => !f.IsInitOnly && (IsPlain(f.FieldType) || typeof(BaseNode).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(NodeList)));
        }

        private static void Read(BaseNode node, XElement element)
        {
            foreach (FieldInfo field in Fields(node))
            {
                if (IsPlain(field.FieldType))
                {
                    XAttribute attribute = element.Attribute(field.Name);
                    if (attribute != null)
                    {
                        field.SetValue(node, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, attribute.Value)
                            : Convert.ChangeType(attribute.Value, field.FieldType, CultureInfo.InvariantCulture));
                    }
                    continue;
                }
                XElement child = element.Element(field.Name);
                if (child == null)
                {
                    continue;
                }
                if (field.FieldType == typeof(NodeList))
                {
                    NodeList list = new NodeList();
                    foreach (XElement item in child.Elements())
                    {
                        BaseNode itemNode = (BaseNode)Activator.CreateInstance(NodeType(item.Name.LocalName), true);
                        Read(itemNode, item);
                        list.items.Add(itemNode);
                    }
                    field.SetValue(node, list);
                }
                else
                {
                    BaseNode childNode = (BaseNode)Activator.CreateInstance(field.FieldType, true);
                    Read(childNode, child);
                    field.SetValue(node, childNode);
                    Timer timer = childNode as Timer;
                    ITimerAction action = node as ITimerAction;
                    if (timer != null && action != null)
                    {
                        timer.SetTimerAction(action);
                        TimerManager.GetInstance().RegisterTimer(timer);
                        if (timer.autoStart)
                        {
                            timer.Start();
                        }
                    }
                }
            }
            foreach (XElement property in element.Elements("property"))
            {
                node.SetProperty((string)property.Attribute("name"), (string)property.Attribute("value"));
            }
        }

        private static XElement Write(BaseNode node, string name)
        {
            XElement element = new XElement(name);
            foreach (FieldInfo field in Fields(node))
            {
                object value = field.GetValue(node);
                if (value == null)
                {
                    continue;
                }
                if (IsPlain(field.FieldType))
                {
                    element.SetAttributeValue(field.Name, Convert.ToString(value, CultureInfo.InvariantCulture));
                }
                else if (value is NodeList)
                {
                    element.Add(new XElement(field.Name, ((NodeList)value).items.Select(item => Write(item, item.GetType().Name))));
                }
                else
                {
                    element.Add(Write((BaseNode)value, field.Name));
                }
            }
            lock (node.properties)
            {
                foreach (KeyValuePair<string, string> property in node.properties)
                {
                    element.Add(new XElement("property", new XAttribute("name", property.Key), new XAttribute("value", property.Value ?? "")));
                }
            }
            return element;
        }

        /// <summary>The node class an element of a node list names, looked up among the loaded assemblies.</summary>
        private static Type NodeType(string name)
        {
            lock (nodeTypes)
            {
                Type type;
                if (!nodeTypes.TryGetValue(name, out type))
                {
                    type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(LoadableTypes)
                        .First(t => t.Name == name && typeof(BaseNode).IsAssignableFrom(t));
                    nodeTypes[name] = type;
                }
                return type;
            }
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }
    }

    /// <summary>The key/value settings file xml\VarConfig.xml.</summary>
    public class VarConfig : BaseNode
    {
        private static VarConfig instance;

        private static VarConfig Instance
        {
            get
            {
                lock (typeof(VarConfig))
                {
                    if (instance == null)
                    {
                        instance = new VarConfig();
                        instance.loadXml();
                    }
                    return instance;
                }
            }
        }

        /// <summary>The setting's value, or "" when the key is missing.</summary>
        public static string GetValue(string key)
        {
            return Instance.GetPropertyValue(key) ?? "";
        }

        public static void SetValue(string key, string value)
        {
            Instance.SetProperty(key, value);
        }

        public static void Save()
        {
            Instance.saveXml();
        }
    }
}
