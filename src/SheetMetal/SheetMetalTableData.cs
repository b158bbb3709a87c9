/*
 * Holds the contents of a sheet metal bend or gauge table: header values as text, a numeric bend
 * table type, per-gauge angle, radius and row lists, and equation triples. Keyword texts are
 * loaded by resource ID through InitKeyWords and then used to recognise header text
 * case-insensitively, with or without a trailing colon. Classifying a bend type returns the
 * matching keyword and also sets BendTableType. IsCalculationTable compares text and so depends on
 * InitKeyWords, while the two K-factor checks read only the stored BendTableType number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriviDex
{
    public enum TableType
    {
        BendTable,
        GaugeTable
    }

    /// <summary>
    /// Stores one gauge's number, thickness, angle and radius lists, plus numeric rows added one
    /// list per row.
    /// </summary>
    public class GaugeData
    {
        public string GaugeNo { get; set; } = "";
        public List<double> AngleArray { get; set; } = new List<double>();
        public List<double> RadiusArray { get; set; } = new List<double>();
        public List<List<double>> TableData { get; } = new List<List<double>>();

        public GaugeData()
        {
            
        }
        ~GaugeData()
        {
            
        }
        public double Thickness { get; set; }

        public void AddData(List<double> d)
        {
            // The caller's list is stored by reference, so later changes to it show up in
            // TableData.
            TableData.Add(d);
        }
    }
    public class SheetMetalTable
    {
        /// <summary>
        /// BendTableType holds these values as plain ints, so the checks below cast the enum before
        /// comparing.
        /// </summary>
        public enum BendTableType_e { UNKNOWN = -1, ALLOWANCE_TABLE=0, DEDUCTION_TABLE=1, KFACTOR_TABLE=2, BENDCALCULATION_TABLE=3, KFACTOR_BASE_TABLE=4};

        public SheetMetalTable()
        {
            // Only the scalar defaults are set here; keyWords stays empty until InitKeyWords is
            // called.
            InitData();
        }
        ~SheetMetalTable()
        {
            
        }
        public TableType TableType { get; set; }
        public string FileFullName { get; set; } = "";
        public string StorageFileFullName { get; set; } = "";
        public string ProcessName { get; set; } = "";
        public int BendTableType { get; set; } = (int)BendTableType_e.UNKNOWN;
        public bool Is2009Format { get; set; }
        public string BendType { get; set; } = "";
        public string BendRadius { get; set; } = "";
        public string BendAngle { get; set; } = "";
        public string Comments { get; set; } = "";
        public string KFactor { get; set; } = "";
        public double KFactorDouble { get; set; } = 0.0;
        public string MaterialThickness { get; set; } = "";
        public string Unit { get; set; } = "";
        public List<GaugeData> GaugeDataList { get;  } = new List<GaugeData>();
        public List<Tuple<string, string, string>> EquationData { get; set; } = new List<Tuple<string, string, string>>();
        /// <summary>
        /// Maps each resource ID to its text as returned by the interface; an ID not present makes
        /// IsKeyWord return false and KeyWord return "".
        /// </summary>
        private Dictionary<ResourceIDs, string> keyWords = new Dictionary<ResourceIDs, string>();

        public int TableVersion { get; set; } = 0;

        /// <summary>
        /// Compares the untrimmed BendType text against the calculation keyword, so it is false
        /// before InitKeyWords and does not read BendTableType.
        /// </summary>
        public bool IsCalculationTable { get { return IsKeyWord(BendType, ResourceIDs.MSG_BEND_CALCULATION); } }
        public bool IsKFactorBaseTable { get { return (BendTableType == (int)BendTableType_e.KFACTOR_BASE_TABLE); } }
        public bool IsKFactorTable { get { return (BendTableType == (int)BendTableType_e.KFACTOR_TABLE); } }

        public void AddGaugeData(GaugeData gd)
        {
            GaugeDataList.Add(gd);
        }
        public void AddEquationData(Tuple<string, string, string> d)
        {
            EquationData.Add(d);
        }

        /// <summary>
        /// The trimmed text is tested against the allowance, deduction, K-factor and calculation
        /// keywords in that order; the first match sets BendTableType to 0, 1, 2 or 3 and returns
        /// the keyword text, so for a deduction keyword D the input "  D:  " trims to "D:", returns
        /// D and sets 1. No match returns "" and sets UNKNOWN (-1); KFACTOR_BASE_TABLE is never set
        /// here.
        /// </summary>
        private string ConvertToValidBendType(string bendTypeToCheck)
        {
            string validType = "";
            string bendTypeTrimmed = bendTypeToCheck.Trim();

            if (IsKeyWord(bendTypeTrimmed, ResourceIDs.MSG_BEND_ALLOWANCE))
            {
                validType = KeyWord(ResourceIDs.MSG_BEND_ALLOWANCE);
                BendTableType = (int)BendTableType_e.ALLOWANCE_TABLE;
            }
            else if (IsKeyWord(bendTypeTrimmed, ResourceIDs.MSG_BEND_DEDUCTION))
            {
                validType = KeyWord(ResourceIDs.MSG_BEND_DEDUCTION);
                BendTableType = (int)BendTableType_e.DEDUCTION_TABLE;
            }
            else if (IsKeyWord(bendTypeTrimmed, ResourceIDs.MSG_BEND_KFACTOR))
            {
                validType = KeyWord(ResourceIDs.MSG_BEND_KFACTOR);
                BendTableType = (int)BendTableType_e.KFACTOR_TABLE;
            }
            else if (IsKeyWord(bendTypeTrimmed, ResourceIDs.MSG_BEND_CALCULATION))
            {
                validType = KeyWord(ResourceIDs.MSG_BEND_CALCULATION);
                BendTableType = (int)BendTableType_e.BENDCALCULATION_TABLE;
            }
            else
            {
                BendTableType = (int)BendTableType_e.UNKNOWN;
            }

            return validType;
        }

        public void InitKeyWords(IExcelOnlineObjectInterface objInterface)
        {
            // A null interface returns early and leaves any keywords loaded earlier unchanged.
            if (objInterface == null)
            {
                return;
            }

            // The 27 IDs are first registered with empty placeholders so the loop below knows
            // which IDs to fetch.
            keyWords.Clear();
            keyWords[ResourceIDs.MSG_UNIT] = "";
            keyWords[ResourceIDs.MSG_UNITS] = "";
            keyWords[ResourceIDs.IDS_SM_ENV_TABLE_PROCESS] = "";
            keyWords[ResourceIDs.IDS_SM_ENV_TABLE_KFACTOR] = "";
            keyWords[ResourceIDs.IDS_SM_ENV_TABLE_GTHICKNESS] = "";
            keyWords[ResourceIDs.IDS_BEND_TYPE] = "";
            keyWords[ResourceIDs.MSG_BEND_ALLOWANCE] = "";
            keyWords[ResourceIDs.MSG_BEND_DEDUCTION] = "";
            keyWords[ResourceIDs.MSG_BEND_CALCULATION] = "";
            keyWords[ResourceIDs.MSG_BENDTABLE_KFACTOR_TITLE] = "";
            keyWords[ResourceIDs.MSG_TYPE2] = "";
            keyWords[ResourceIDs.MSG_TYPE] = "";
            keyWords[ResourceIDs.MSG_BTL_THICKNESS] = "";
            keyWords[ResourceIDs.MSG_BTL_BEND_RADIUS] = "";
            keyWords[ResourceIDs.MSG_BTL_BEND_ANGLE] = "";
            keyWords[ResourceIDs.MSG_BENDTABLE_ANGLE_TITLE] = "";
            keyWords[ResourceIDs.MSG_BEND_KFACTOR] = "";
            keyWords[ResourceIDs.MSG_BENDTABLE_KFACTOR_TEXT_TITLE] = "";
            keyWords[ResourceIDs.MSG_BENDTABLE_COMMENT] = "";
            keyWords[ResourceIDs.MSG_MATERIAL_THICKNESS] = "";
            keyWords[ResourceIDs.MSG_FACERAD] = "";
            keyWords[ResourceIDs.MSG_KFACTOR] = "";
            keyWords[ResourceIDs.MSG_COMMENT2] = "";
            keyWords[ResourceIDs.IDS_SHEET_METAL_TIP_ANGLE] = "";
            keyWords[ResourceIDs.MSG_EQUATION] = "";
            keyWords[ResourceIDs.MSG_USE_TANGENT_LENGTH] = "";
            keyWords[ResourceIDs.MSG_ANGULAR_RANGE] = "";

            // Each registered ID is passed as its int value to getResourceStringFromID and the
            // result replaces the placeholder; assigning to an existing key adds nothing, so the
            // count stays at 27.
            for (int i = 0; i < keyWords.Keys.Count; i++)
            {
                ResourceIDs key = keyWords.ElementAt(i).Key;
                keyWords[key] = objInterface.getResourceStringFromID((int)key);
            }
        }

        private bool IsKeyWord(string test, ResourceIDs key)
        {
            // A missing ID makes the indexer throw, which the empty catch turns into a false
            // result.
            try
            {
                // Matches either the exact keyword or the keyword followed by a colon, ignoring
                // case under the current culture, so for keyword X both "x" and "X:" match but "X
                // :" does not.
                if (0 == String.Compare(test, keyWords[key], StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }

                string abbrev = keyWords[key] + ":";
                return (0 == String.Compare(test, abbrev, StringComparison.CurrentCultureIgnoreCase));
            }
            catch { }
            return false;
        }
        private string KeyWord(ResourceIDs key)
        {
            try
            {
                return keyWords[key];
            }
            catch { }
            return "";
        }
        private bool HasAngleTitle { get; set; }

        private void InitData()
        {
            // Resets only the scalar header fields; file names, TableType, the gauge and equation
            // lists and keyWords keep their values.
            Is2009Format = false;
            KFactorDouble = 0.0;
            ProcessName = "";
            TableVersion = 0;

            BendTableType = (int)BendTableType_e.UNKNOWN;
            BendType = "";
            BendRadius = "";
            BendAngle = "";
            Comments = "";
            KFactor = "";
            MaterialThickness = "";
            Unit = "";
        }
    }
}
