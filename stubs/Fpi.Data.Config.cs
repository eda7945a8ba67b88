// Stand-in for the maker's data-node framework (Fpi.Data.Config), which cannot be had: the measured
// variables live in groups of nodes in xml\DataManager.xml; Save() writes their values and properties back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Fpi.Xml;

namespace Fpi.Data.Config
{
    public enum eVarType
    {
        Value,
        Float,
        Bool
    }

    public class VarNode : BaseNode
    {
        public string id;
        public string name;
        public eVarType VarType = eVarType.Value;
        internal DataGroup group;

        /// <summary>group id and node id, as in sys.140.</summary>
        public string FullId
        {
            get { return group == null ? id : group.id + "." + id; }
        }
    }

    public class ValueNode : VarNode
    {
        public string molwt;
        public double value;

        public ValueNode()
        {
            VarType = eVarType.Float;
        }

        public double GetValue()
        {
            return value;
        }

        public void SetValue(double value)
        {
            this.value = value;
        }
    }

    public class StateNode : VarNode
    {
        public bool value;

        public StateNode()
        {
            VarType = eVarType.Bool;
        }

        public bool GetValue()
        {
            return value;
        }
    }

    public class DataGroup : BaseNode
    {
        public string id;
        public string name;
        public NodeList varNodes;
    }

    public class DataManager : BaseNode, IEnumerable
    {
        private static DataManager instance;
        public NodeList dataGroups = new NodeList();

        public static DataManager GetInstance()
        {
            lock (typeof(DataManager))
            {
                if (instance == null)
                {
                    instance = new DataManager();
                    instance.loadXml();
                    foreach (DataGroup group in instance.dataGroups)
                    {
                        foreach (VarNode node in group.varNodes ?? new NodeList())
                        {
                            node.group = group;
                        }
                    }
                    GpsWeather.Start(instance);
                }
                return instance;
            }
        }

        /// <summary>The node with this id or FullId, or null.</summary>
        public VarNode FindVarNode(string id)
        {
            return this.Cast<VarNode>().FirstOrDefault(node => node.id == id || node.FullId == id);
        }

        public void Save()
        {
            saveXml();
        }

        /// <summary>Every node of every group.</summary>
        public IEnumerator GetEnumerator()
        {
            return dataGroups.Cast<DataGroup>().Where(group => group.varNodes != null)
                .SelectMany(group => group.varNodes.Cast<VarNode>()).ToList().GetEnumerator();
        }
    }

    /// <summary>The variables of DataManager, from which the database takes the Float ones as columns.</summary>
    public class VarNodeTemplate
    {
        private static readonly VarNodeTemplate instance = new VarNodeTemplate();
        public NodeList varNodes = new NodeList();

        public static VarNodeTemplate GetInstance()
        {
            lock (instance)
            {
                instance.varNodes.items.Clear();
                instance.varNodes.items.AddRange(DataManager.GetInstance().Cast<VarNode>());
            }
            return instance;
        }
    }

    public class UnitManager
    {
        private static readonly UnitManager instance = new UnitManager();

        public static UnitManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Converts between ppb, ppm, ug/m^3 and mg/m^3: ppm = ppb / 1000, ug/m^3 = ppb × molwt / 22.4,
        /// mg/m^3 = ug/m^3 / 1000.
        /// </summary>
        public double TransUnitValue(ValueNode node, double value, string fromUnit, string toUnit)
        {
            return FromPpb(node, ToPpb(node, value, fromUnit), toUnit);
        }

        private static double Molwt(ValueNode node)
        {
            return double.Parse(node.molwt, CultureInfo.InvariantCulture);
        }

        private static double ToPpb(ValueNode node, double value, string unit)
        {
            if (unit == "ppm")
            {
                return value * 1000d;
            }
            if (unit.Contains("ug"))
            {
                return value * 22.4 / Molwt(node);
            }
            if (unit.Contains("mg"))
            {
                return value * 1000d * 22.4 / Molwt(node);
            }
            return value;
        }

        private static double FromPpb(ValueNode node, double value, string unit)
        {
            if (unit == "ppm")
            {
                return value / 1000d;
            }
            if (unit.Contains("ug"))
            {
                return value * Molwt(node) / 22.4;
            }
            if (unit.Contains("mg"))
            {
                return value * Molwt(node) / 22.4 / 1000d;
            }
            return value;
        }
    }
}
