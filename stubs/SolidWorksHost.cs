// Stand-in for SOLIDWORKS, the CAD system that implements IExcelOnlineObjectInterface and hands it
// to this library. SOLIDWORKS is not rebuilt: this plain class only lets the example and the tests
// run the library. It keeps the tables it is sent and answers from a small English string table.
using System;
using System.Collections.Generic;

namespace BriviDex
{
    public class SolidWorksHost : IExcelOnlineObjectInterface
    {
        static readonly Dictionary<ResourceIDs, string> strings = new Dictionary<ResourceIDs, string>
        {
            { ResourceIDs.MSG_UNIT, "Unit" },
            { ResourceIDs.MSG_UNITS, "Units" },
            { ResourceIDs.IDS_SM_ENV_TABLE_PROCESS, "Process" },
            { ResourceIDs.IDS_SM_ENV_TABLE_KFACTOR, "K-Factor" },
            { ResourceIDs.IDS_SM_ENV_TABLE_GTHICKNESS, "Gauge Thickness" },
            { ResourceIDs.IDS_BEND_TYPE, "Bend Type" },
            { ResourceIDs.MSG_BEND_ALLOWANCE, "Bend Allowance" },
            { ResourceIDs.MSG_BEND_DEDUCTION, "Bend Deduction" },
            { ResourceIDs.MSG_BEND_CALCULATION, "Bend Calculation" },
            { ResourceIDs.MSG_BENDTABLE_KFACTOR_TITLE, "K-Factor Table" },
            { ResourceIDs.MSG_TYPE2, "Type" },
            { ResourceIDs.MSG_TYPE, "Type" },
            { ResourceIDs.MSG_BTL_THICKNESS, "Thickness" },
            { ResourceIDs.MSG_BTL_BEND_RADIUS, "Bend Radius" },
            { ResourceIDs.MSG_BTL_BEND_ANGLE, "Bend Angle" },
            { ResourceIDs.MSG_BENDTABLE_ANGLE_TITLE, "Angle" },
            { ResourceIDs.MSG_BEND_KFACTOR, "K-Factor" },
            { ResourceIDs.MSG_BENDTABLE_KFACTOR_TEXT_TITLE, "K-Factor Value" },
            { ResourceIDs.MSG_BENDTABLE_COMMENT, "Comment" },
            { ResourceIDs.MSG_MATERIAL_THICKNESS, "Material Thickness" },
            { ResourceIDs.MSG_FACERAD, "Radius" },
            { ResourceIDs.MSG_KFACTOR, "K-Factor" },
            { ResourceIDs.MSG_COMMENT2, "Comments" },
            { ResourceIDs.IDS_SHEET_METAL_TIP_ANGLE, "Tip Angle" },
            { ResourceIDs.MSG_EQUATION, "Equation" },
            { ResourceIDs.MSG_USE_TANGENT_LENGTH, "Use Tangent Length" },
            { ResourceIDs.MSG_ANGULAR_RANGE, "Angular Range" },
        };

        public ConfigurationTableData ReceivedConfigurationTable { get; private set; }
        public SheetMetalTable ReceivedSheetMetalTable { get; private set; }

        public bool SendChangedConfigurationTableData(OperationType opType, string onlineExcelFilename, ConfigurationTableData tableData)
        {
            ReceivedConfigurationTable = tableData;
            return true;
        }

        public bool SendSheetMetalTableData(SheetMetalTable tableData)
        {
            ReceivedSheetMetalTable = tableData;
            return true;
        }

        public bool sendOperationResult(ErrorCode errCode)
        {
            Console.WriteLine("Operation result: " + errCode);
            return true;
        }

        public bool sendProgressAndStatusMesageToStatusBarInSW(int progressValue, string progressStatusMessage)
        {
            Console.WriteLine("Progress " + progressValue + ": " + progressStatusMessage);
            return true;
        }

        public bool sendOnlineSpreadSheetState(bool isOpenOrClosed)
        {
            Console.WriteLine("Online spreadsheet open: " + isOpenOrClosed);
            return true;
        }

        public bool sendParameterBeingAdded(string paramName)
        {
            Console.WriteLine("Parameter added: " + paramName);
            return true;
        }

        public string getInstallDirectory() { return ""; }
        public string getModelName() { return "Part1.SLDPRT"; }
        public string getSaveToLocalFileDirectory() { return ""; }
        public string getLocalFileOrLinkedFile() { return ""; }
        public int getCountOfParameters() { return 0; }

        public string getResourceStringFromID(int stringIDIn)
        {
            string text;
            return strings.TryGetValue((ResourceIDs)stringIDIn, out text) ? text : "";
        }
    }
}
