/*
 * In-memory model of a parameter table, made of a table of rows that each hold per-column cells
 * with a name, value and formula. The row and table lists are reached through Get/Set methods that
 * pass the list reference itself, so a caller that changes a returned list changes the stored
 * data. Set replaces the reference and does not copy the list.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BriviDex
{
    public class ParameterTableCellData
    {
        public string Name { get; set; } = "";
        public string Value { get; set; } = "";
        public string Formula { get; set; } = "";
        /// <summary>
        /// Stays -1 unless a caller assigns it.
        /// </summary>
        public int Type { get; set; } = -1;
        public bool IgnoreBlank { get; set; } = true;
        public string ListContents { get; set; } = "";
        public string TipTitle { get; set; } = "";
        public string TipText { get; set; } = "";
        public ParameterTableCellData()
        {
        }
        /// <summary>
        /// The parameterless constructor leaves Column at 0, so only this overload sets a column.
        /// </summary>
        public ParameterTableCellData(int col, string name, string value, string formula)
        {
            Column = col;
            Name = name;
            Value = value;
            Formula = formula;
        }

        ~ParameterTableCellData()
        {

        }

        public int Column { get; set; }
    }

    public class ConfigurationRowData
    {
        public string Name { get; set; } = "";
        /// <summary>
        /// GetParameterData returns this same instance, and SetParameterData swaps it, so callers
        /// share the list rather than a copy.
        /// </summary>
        List<ParameterTableCellData> paramList = new List<ParameterTableCellData>();

        public ConfigurationRowData()
        {
        }

        ~ConfigurationRowData()
        {

        }

        public int Row { get; set; }
        public bool IsUserNote { get; set; }

        public List<ParameterTableCellData> GetParameterData()
        {
            return paramList;
        }

        public void SetParameterData(List<ParameterTableCellData> pd)
        {
            paramList = pd;
        }
    }

    public class ConfigurationTableData
    {
        /// <summary>
        /// Handed out and replaced by reference in the same way as a row's parameter list.
        /// </summary>
        List<ConfigurationRowData> rowList = new List<ConfigurationRowData>();

        public List<ConfigurationRowData> GetRowData()
        {
            return rowList;
        }

        public void SetRowData(List<ConfigurationRowData> rd)
        {
            rowList = rd;
        }
    }
}
