/*
 * Holds fixed product, version, add-in and GUID strings as compile-time constants, plus one static
 * method. The method rebuilds a key string from a byte array. The class cannot be instantiated,
 * and every member is used through the type name.
 */
using System;

class SwVersion
{
    // SolidWorks version strings
    public const string SwCompany = "Tellenix Systèmes SolidWorks Corporation";
    public const string SWCopyright = "© 2026 Tellenix Systèmes SolidWorks Corporation";
    public const string SOLIDWORKS_VERSION_TITLE = "SOLIDWORKS 2026";
    public const string SWTrademark = "";
    public const string SWCulture = "";

    /// <summary>
    /// File and app versions are separate literals, so a version bump means editing each one,
    /// including the add-in names and the numeric major version below.
    /// </summary>
    public const string SWAppVersion = "34.2.1.0002";
    public const string SWFileVersion = "34.2.1.0002";
    public const string IM_SUITEVERSION_STRING = "20260-40201-1100";
    public const string SolidWorksMajorVersion = "34";

    /// Add-ins under AddInsStartup = 1 and corresponding keys in Dll Process
    public const string SwSocial_Addin = "SwSocial.SwAddin.34";
    public const string SwSocial_Description = "SOLIDWORKS Social 2026";
    public const string SwSocial_Title = "SOLIDWORKS Social 2026";
    public const string SwForum_Addin = "SldForum.SwAddin.34";
    public const string SwForum_Description = "SOLIDWORKS Forum 2026";
    public const string SwForum_Title = "SOLIDWORKS Forum 2026";
    public const string SldAura_Addin = "SldAura.SwAddin.34";
    public const string SldAura_Description = "AURA";
    public const string SldAura_Title = "AURA";

    /// Add-ins under AddInsStartup = 0 and corresponding keys in Dll Process
    public const string SwXps_Addin = "SwXPS.SwAddin.34";
    public const string SwXps_Title = "SOLIDWORKS XPS Driver 2026";

    /// The following are used to register SOLIDWORKS .NET add-ins
    public const string SLDXps_GUID = "b5ad3cd9-179d-4054-82fe-d51e4cafa09a";
    ///  Addin Guids
    public const string SLDSocial_GUID = "5b710a52-0cd2-4297-af4d-cca3baaba714";
    public const string SLDForum_GUID = "a78bb042-884a-4582-9466-c2f3ad30ec1f";
    public const string PartReviewer_GUID = "c85bdf5b-a1e0-4ed3-b6c4-258b7a0369c1";
    public const string OuterDispProxy_GUID = "e03e12ff-7fe8-4b29-8de6-f6207a87eece";
    ///  Not loading by default, so maintained here
    public const string SwFeedback_SendFeedback_GUID = "3098659b-ae4a-408f-9d6a-f35c874f01cc";
    public const string MacroBuilder_GUID = "f82bb37a-0db8-45dc-b110-aefc4663671b";
    public const string CWLite_GUID = "1cb18690-f671-4d18-8070-8c80dda06daa";
    public const string SW3DSearch_GUID = "fbdaba19-fabf-4bb4-ba38-df1de158762e";
    ///  New add-in
    public const string SWEntitlementCLR_GUID = "de6cec5a-5041-4766-aeec-95eb8fc5b9fc";
    public const string SLDAura_GUID = "21525031-51cf-4874-bd18-64a36ec88eea";
    public const string SLDAuraShared_GUID = "2882abde-0609-4c2c-8979-af6de35b5312";

    /// Circuit Works GUIDs
    public const string CircuitWorks_Main_GUID = "55538dde-a626-43e7-a1f6-ca686dbddd51";          //CWSW_C
    public const string CircuitWorks_ICwSwAddin_GUID = "4cc0b835-99db-4e58-aa9f-f2d4857a7c91";    //CircuitWorksSWAddinCS
    public const string CircuitWorks_Tree_GUID = "5d68b2a1-1dce-40ce-bc87-3fb95bb094e1";          //CWTlTree
    /// CircuitWorks Lite
    public const string CircuitWorksLite_ClassId = "1cb18690-f671-4d18-8070-8c80dda06daa";
    public const string CircuitWorksLite_InterfaceId = "95cd4b04-1b16-4dda-9ed5-fd42a4f34325";
    public const string CircuitWorksLite_EventsId = "94ed7a0b-b90b-450d-b921-10872466eeb7";

    /// SWINSPEX Version properties
    public const string SWINS_FileVersion = "2026.2.1.0002";
    public const string SWINS_AppVersion = "2026.2.1.0002";
    public const string SWINS_Copyright = "© 1995-2026, InspectionXpert Corporation.  All rights reserved.";
    public const string SWINS_Trademark = "InspectionXpert is a trademark of InspectionXpert Corporation";

    /// SWE Version properties
    public const string SWE_FileVersion = "2026.2.1.0002";
    public const string SWE_AppVersion = "2026.2.1.0002";
    public const string SWE_ProductName = "SOLIDWORKS Electrical";
    public const string ESX_ProductName = "SOLIDWORKS Electrical Schematic";
    public const string SWE_VersionTitle = "SOLIDWORKS Electrical 2026";
    public const string ESX_VersionTitle = "SOLIDWORKS Electrical Schematic 2026";

    /// <summary>
    /// The private constructor prevents instances.
    /// </summary>
    private SwVersion() { }

    public const int SolidWorksMajorVersionNumber = 34;
    public const string SolidWorksVersion = "2026";


    /// <summary>
    /// Decodes the array in place. Each byte is XORed with its index plus 1 and kept as the low 8
    /// bits. Only the bytes at even indexes are turned into characters.
    /// </summary>
    public static string SwDocumentManagerLicenseKey()
    {
        // encoded license key bytes
        var bad = new byte[] { };
        // The loop counter is a long, so the XOR below is done on long values before the cast back
        // to byte.
        long length = (long)bad.Length;
        string str = string.Empty;
        for (long index = 0; index < length; ++index)
        {
            // Addition binds tighter than XOR, so this computes bad[index] ^ (index + 1), not
            // (bad[index] ^ index) + 1.
            var decoded = (byte)(bad[index] ^ index + 1);
            bad[index] = decoded;
            // A character is added only on odd indexes, using the byte decoded one step earlier.
            // The odd-index bytes are decoded but never added, and a final byte at an even index
            // with no partner is dropped.
            if ((index & 1) == 1)
                str += Convert.ToChar(bad[index - 1]);
        }
        return str;
    }
}
