/*
 * Declares the result codes, the operation kinds and a callback interface whose bool-returning
 * members pass table data, progress text, operation results and spreadsheet state outward, and
 * whose other members read in paths, the model name, a parameter count and resource strings by
 * numeric ID.
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace BriviDex
{
    public enum ErrorCode
    {
        Ok,
        Failed,
        SigninCanceled,
	FailedAuthentication,
	NotBusinessAccount,
	CannotConnectToExcelOnline,
	FailedCreateOneDriveSession
    };

    /// <summary>
    /// The first six members take the implicit values 0 to 5, while the table operations are pinned
    /// at 10 to 15, so the values 6 to 9 belong to no member.
    /// </summary>
    public enum OperationType
    {
        None,
        AutoCreate,
        CreateBlank,
        CreateFromFile,
        Edit,
        SaveTable,
        BendTable_NewFromFile = 10,
        BendTable_NewFromFileSilent = 11,
        BendTable_EditOpen = 12,
        GaugeTable_EditOpen = 13,
        GaugeTable_EditSilent = 14,
        GaugeTable_LoadFromFeature = 15,
    }

    public interface IExcelOnlineObjectInterface
    {
        bool SendChangedConfigurationTableData(OperationType opType, string onlineExcelFilename, ConfigurationTableData tableData);
        bool sendOperationResult(ErrorCode errCode);
        bool sendProgressAndStatusMesageToStatusBarInSW(int progressValue, string progressStatusMessage);
        bool sendOnlineSpreadSheetState(bool isOpenOrClosed);
        bool sendParameterBeingAdded(string paramName);

        string getInstallDirectory();
        string getModelName();
        string getSaveToLocalFileDirectory();
        string getLocalFileOrLinkedFile();
        int getCountOfParameters();
        string getResourceStringFromID(int stringIDIn);

        bool SendSheetMetalTableData(SheetMetalTable tableData);
    }

} // end of namespace BriviDex
