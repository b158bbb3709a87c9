/*
 * Runs the library end to end against the SolidWorksHost stub. It splits a Graph-style worksheet
 * range into configuration rows and parameter cells, builds the values and formulas bodies for
 * writing them back, and hands the table to the host. It then builds a one-gauge bend table from
 * text and JSON numbers and sends that too, printing each result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BriviDex.Example
{
    class Program
    {
        static void Main()
        {
            var host = new SolidWorksHost();

            // 1. A design table, as Graph returns a worksheet's range
            JToken range = JObject.Parse("{\"address\":\"Sheet1!A1:C3\",\"values\":[[\"\",\"D1@Sketch1\",\"$USER_NOTES\"]," +
                "[\"Default\",\"25\",\"first\"],[\"Long\",\"=\\\"D1@Sketch1\\\"*2\",\"=B2*2\"]]}");
            Console.WriteLine("Range read: " + Utils.GetJTokenValue(range, "address"));
            // Row 0 of values is the header: its cells from column 1 on are parameter names, and
            // column 0 of every later row is the configuration name.
            JToken[] sheet = range["values"].ToArray();
            var rows = new List<ConfigurationRowData>();
            for (int r = 1; r < sheet.Length; r++)
            {
                // Row and column numbers are 1-based sheet positions, so array row r=1 is sheet
                // row 2 and c=1 is column 2 (B).
                var row = new ConfigurationRowData { Name = sheet[r][0].ToString(), Row = r + 1 };
                for (int c = 1; c < sheet[r].Count(); c++)
                {
                    string name = sheet[0][c].ToString(), text = sheet[r][c].ToString();
                    bool formula = ConfigureParamInfo.IsExcelFormula(text);
                    // A cell judged an Excel formula keeps its text only as Formula, with an empty
                    // Value: here C3 "=B2*2" is one, while B3, a SOLIDWORKS equation, stays a
                    // value.
                    row.GetParameterData().Add(new ParameterTableCellData(c + 1, name, formula ? "" : text, formula ? text : ""));
                    Console.WriteLine("{0} / {1}: {2} (SW equation {3}, Excel formula {4}, user notes {5})", row.Name, name, text,
                        ConfigureParamInfo.IsSWEquation(text), formula, ConfigureParamInfo.IsUserNotes(name));
                }
                rows.Add(row);
            }
            var table = new ConfigurationTableData();
            table.SetRowData(rows);

            // Two parameters after the name column end at column 3, and two rows under the header
            // end at row 3, so the range printed is A2:C3.
            int lastColumn = rows[0].GetParameterData().Count + 1;
            Console.WriteLine("Write back to: " + ConfigureParamInfo.GetExcelRange(1, 2, lastColumn, rows.Count + 1));
            Func<Func<ParameterTableCellData, string>, string[][]> body = pick => rows.Select(row => new[] { row.Name }
                .Concat(row.GetParameterData().Select(pick)).ToArray()).ToArray();
            var values = new ParameterInfoRequest { values = body(cell => cell.Value) };
            // The values body leaves formula cells blank, and the formulas body puts them back, so
            // row Long ends in "" in one and in =B2*2 in the other.
            var formulas = new ParameterFormulaRequest { formulas = body(cell => cell.Formula != "" ? cell.Formula : cell.Value) };
            Console.WriteLine("Values body: " + JsonConvert.SerializeObject(values));
            Console.WriteLine("Formulas body: " + JsonConvert.SerializeObject(formulas));
            host.SendChangedConfigurationTableData(OperationType.Edit, "Part1.xlsx", table);
            Console.WriteLine("Rows received by the host: " + host.ReceivedConfigurationTable.GetRowData().Count);

            // 2. A sheet-metal bend table with one gauge
            var bendTable = new SheetMetalTable { TableType = TableType.BendTable, BendType = "Bend Calculation:" };
            // Must run before IsCalculationTable is read, which recognizes the bend type only once
            // the host's keywords are loaded.
            bendTable.InitKeyWords(host);
            var gauge = new GaugeData { GaugeNo = "Gauge 12", Thickness = Utils.ConvertStringToDouble("2,5"),
                RadiusArray = Utils.ConvertStringToDoubleArray("0,5;1;1,5") };
            // Reading starts at index 1, so the leading "90" is not taken and the added row holds
            // 0.4 and 0.6.
            gauge.AddData(Utils.ConvertJTokenToDoubleArray(JArray.Parse("[\"90\", 0.4, 0.6]"), 1));
            bendTable.AddGaugeData(gauge);
            Console.WriteLine("Calculation table: " + bendTable.IsCalculationTable);
            Console.WriteLine("{0}: thickness {1}, radii {2}, row {3}", gauge.GaugeNo, gauge.Thickness,
                string.Join(" ", gauge.RadiusArray), string.Join(" ", gauge.TableData[0]));
            host.SendSheetMetalTableData(bendTable);
            Console.WriteLine("Gauges received by the host: " + host.ReceivedSheetMetalTable.GaugeDataList.Count);
        }
    }
}
