/*
 * Request bodies that each carry a jagged grid of cell values or formulas.
 */
namespace BriviDex
{
    public class ParameterInfoRequest
    {
        public string[][] values { get; set; }
    }

    public class ParameterFormulaRequest
    {
        public string[][] formulas { get; set; }
    }
}
