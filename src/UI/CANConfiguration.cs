/*
 * FillDataByObject builds a new CANConfiguration from a network and a parameter list, and
 * FillObjects writes such a grid back into the nodes. Both take their row order from
 * SortedParameters. So row r means the same parameter in both, as long as the parameter list has
 * not changed in between. Neither method reads or changes the instance it is called on. Column 0
 * holds the label, and node columns start at 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MRC;

namespace XmlNetworkInfo
{
    /// <summary>
    /// Typed DataSet behind the configuration preview. Table Nodes has the column "Parameters",
    /// one row per parameter labelled "number - name" in parameter number order, and one column
    /// "Node n" per node holding that parameter's four index values as "a,b,c,d".
    /// </summary>
    public class CANConfiguration : DataSet
    {
        private NodesDataTable _nodes = new NodesDataTable();

        public CANConfiguration()
        {
            DataSetName = "CANConfiguration";
            Tables.Add(_nodes);
        }

        public NodesDataTable Nodes
        {
            get { return _nodes; }
        }

        public CANConfiguration FillDataByObject(CANNetwork can, ParameterList paramList)
        {
            CANConfiguration config = new CANConfiguration();
            List<ParameterInfo> parameters = SortedParameters(paramList);
            // Node columns are added in the order the network enumerates its nodes.
            foreach (CANNode node in can)
                config.Nodes.Columns.Add("Node " + node.Number);
            foreach (ParameterInfo param in parameters)
            {
                DataRow row = config.Nodes.NewRow();
                // Parameter 12 named Speed gives the label "12 - Speed".
                row[0] = param.Number + " - " + param.Name;
                for (int col = 1; col < config.Nodes.Columns.Count; col++)
                    row[col] = can[col - 1].Parameter[(byte)param.Number].ValueString;
                config.Nodes.Rows.Add(row);
            }
            return config;
        }

        public CANNetwork FillObjects(CANConfiguration config, CANNetwork can, ParameterList paramList)
        {
            List<ParameterInfo> parameters = SortedParameters(paramList);
            for (int col = 1; col < config.Nodes.Columns.Count; col++)
            {
                // Here the node is looked up by the number in the column name: "Node
                // 7".Substring(5) gives 7, read as can[7u].
                CANNode node = can[Convert.ToUInt32(config.Nodes.Columns[col].ColumnName.Substring(5))];
                for (int row = 0; row < parameters.Count; row++)
                    node.Parameter[(byte)parameters[row].Number].ValueString = config.Nodes[row][col].ToString();
            }
            return can;
        }

        private static List<ParameterInfo> SortedParameters(ParameterList paramList)
        {
            List<ParameterInfo> parameters = new List<ParameterInfo>();
            foreach (ParameterInfo param in paramList)
                parameters.Add(param);
            // Parameters are sorted by Number in ascending order, so numbers 3, 1, 2 become rows
            // 1, 2, 3.
            parameters.Sort((a, b) => a.Number.CompareTo(b.Number));
            return parameters;
        }

        public class NodesDataTable : DataTable
        {
            public NodesDataTable()
            {
                TableName = "Nodes";
                // Because this column is created first, it is index 0, and the node columns that
                // follow start at 1.
                Columns.Add("Parameters");
            }

            /// <summary>
            /// This indexer lets FillObjects read cells as Nodes[row][col].
            /// </summary>
            public DataRow this[int index]
            {
                get { return Rows[index]; }
            }
        }
    }
}
