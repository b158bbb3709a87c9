/*
 * Checks the library's helpers with xUnit: Excel column and range naming, how cell text is classed
 * as a SOLIDWORKS equation, an Excel formula or a user-notes header, how numbers and text are read
 * from Graph JSON tokens and from cell text, how the write-back bodies serialize, and which kind a
 * SheetMetalTable reports. The sheet-metal test uses the SolidWorksHost stub because the
 * calculation keyword comes from the host's string table.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BriviDex.Tests
{
    public class ExcelAddressingTests
    {
        [Fact]
        public void ColumnNamesCarryAndRangesJoinThem()
        {
            // Columns are numbered from 1 with no zero digit: 26 is Z, 27 carries to AA, 702
            // (26*26+26) is ZZ and 703 carries again to AAA.
            Assert.Equal("A", ConfigureParamInfo.GetExcelColumnName(1));
            Assert.Equal("Z", ConfigureParamInfo.GetExcelColumnName(26));
            Assert.Equal("AA", ConfigureParamInfo.GetExcelColumnName(27));
            Assert.Equal("ZZ", ConfigureParamInfo.GetExcelColumnName(702));
            Assert.Equal("AAA", ConfigureParamInfo.GetExcelColumnName(703));
            // Arguments are start column, start row, end column, end row; column 28 is AB.
            Assert.Equal("B4:AB6", ConfigureParamInfo.GetExcelRange(2, 4, 28, 6));
        }
    }

    public class CellClassificationTests
    {
        [Fact]
        public void EquationsFormulasAndNotesAreTold()
        {
            string swEquation = "=\"D1@Sketch1\"*2";
            // An equal sign followed by a quoted name counts as a SOLIDWORKS equation, and the
            // next assertion shows the same text is then not an Excel formula.
            Assert.True(ConfigureParamInfo.IsSWEquation(swEquation));
            Assert.True(ConfigureParamInfo.IsSWEquation("'$PRP:\"Weight\""));
            Assert.False(ConfigureParamInfo.IsSWEquation("D1@Sketch1"));
            Assert.False(ConfigureParamInfo.IsExcelFormula(swEquation));
            Assert.True(ConfigureParamInfo.IsExcelFormula("=B2*2"));
            Assert.False(ConfigureParamInfo.IsExcelFormula("25"));
            // The user-notes header matches regardless of case but must be the whole name, so a
            // trailing digit fails.
            Assert.True(ConfigureParamInfo.IsUserNotes("$user_Notes"));
            Assert.False(ConfigureParamInfo.IsUserNotes("$USER_NOTES2"));
        }

        [Fact]
        public void EmptyValueIsNeitherEquationNorFormula()
        {
            // Empty and null text give false rather than an exception.
            Assert.False(ConfigureParamInfo.IsSWEquation(""));
            Assert.False(ConfigureParamInfo.IsExcelFormula(null));
        }
    }

    public class GraphJsonTests
    {
        [Fact]
        public void TokenValueIsReadByKey()
        {
            JToken range = JObject.Parse("{\"address\":\"Sheet1!A1:C3\"}");
            Assert.Equal("Sheet1!A1:C3", Utils.GetJTokenValue(range, "address"));
            // A missing key and a null token both give an empty string, not null.
            Assert.Equal("", Utils.GetJTokenValue(range, "values"));
            Assert.Equal("", Utils.GetJTokenValue(null, "address"));
        }

        [Fact]
        public void DoubleAtIndexFallsBackToDefault()
        {
            JToken[] row = JArray.Parse("[\"90\", 0.4, 2]").ToArray();
            // A JSON integer reads as a double; the string "90", index 3 past the end and index -1
            // all fall back to the given default.
            Assert.Equal(0.4, Utils.ConvertJTokenToDoubleAtIndex(row, 1));
            Assert.Equal(2.0, Utils.ConvertJTokenToDoubleAtIndex(row, 2));
            Assert.Equal(-1.0, Utils.ConvertJTokenToDoubleAtIndex(row, 0, -1.0));
            Assert.Equal(-1.0, Utils.ConvertJTokenToDoubleAtIndex(row, 3, -1.0));
            Assert.Equal(-1.0, Utils.ConvertJTokenToDoubleAtIndex(row, -1, -1.0));
        }

        [Fact]
        public void DoubleArrayStartsAtIndexAndSkipsText()
        {
            JToken row = JArray.Parse("[1, \"90\", 0.4, \"n/a\", 0.6]");
            // Reading starts at index 1, so the leading 1 is not taken, and the text tokens "90"
            // and "n/a" are dropped rather than kept as defaults.
            Assert.Equal(new List<double> { 0.4, 0.6 }, Utils.ConvertJTokenToDoubleArray(row, 1));
        }
    }

    public class CellTextNumberTests
    {
        [Fact]
        public void StringTakesDecimalCommaOrGivesDefault()
        {
            // A decimal comma is accepted; text that is not a number, and null, give the default.
            Assert.Equal(2.5, Utils.ConvertStringToDouble("2,5"));
            Assert.Equal(7.0, Utils.ConvertStringToDouble("thick", 7.0));
            Assert.Equal(7.0, Utils.ConvertStringToDouble(null, 7.0));
        }

        [Fact]
        public void SemicolonListBecomesDoubles()
        {
            // Each semicolon part is converted on its own, and a part that fails keeps its place
            // as the default instead of being dropped.
            Assert.Equal(new List<double> { 0.5, 1.0, -1.0 }, Utils.ConvertStringToDoubleArray("0,5;1;x", -1.0));
        }
    }

    public class GraphRequestBodyTests
    {
        [Fact]
        public void BodiesSerializeAsGraphExpects()
        {
            var values = new ParameterInfoRequest { values = new[] { new[] { "Default", "25" } } };
            var formulas = new ParameterFormulaRequest { formulas = new[] { new[] { "=B2*2" } } };
            // The single property serializes under its declared lower-case name, and the jagged
            // array becomes nested JSON arrays.
            Assert.Equal("{\"values\":[[\"Default\",\"25\"]]}", JsonConvert.SerializeObject(values));
            Assert.Equal("{\"formulas\":[[\"=B2*2\"]]}", JsonConvert.SerializeObject(formulas));
        }
    }

    public class SheetMetalTableTests
    {
        [Fact]
        public void CalculationTableIsKnownByHostKeyword()
        {
            var table = new SheetMetalTable { BendType = "bend CALCULATION:" };
            // Before InitKeyWords no keyword is known, so even matching text is not a calculation
            // table; afterwards the match ignores case and a trailing colon.
            Assert.False(table.IsCalculationTable);
            table.InitKeyWords(new SolidWorksHost());
            Assert.True(table.IsCalculationTable);
            table.BendType = "Bend Calculation";
            Assert.True(table.IsCalculationTable);
            table.BendType = "Bend Allowance";
            Assert.False(table.IsCalculationTable);
        }

        [Fact]
        public void KFactorKindsFollowBendTableType()
        {
            var table = new SheetMetalTable();
            // A new table is neither K-factor kind, and setting BendTableType to either value
            // makes only that one true.
            Assert.False(table.IsKFactorTable || table.IsKFactorBaseTable);
            table.BendTableType = (int)SheetMetalTable.BendTableType_e.KFACTOR_TABLE;
            Assert.True(table.IsKFactorTable);
            Assert.False(table.IsKFactorBaseTable);
            table.BendTableType = (int)SheetMetalTable.BendTableType_e.KFACTOR_BASE_TABLE;
            Assert.True(table.IsKFactorBaseTable);
            Assert.False(table.IsKFactorTable);
        }
    }
}
