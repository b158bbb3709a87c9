/*
 * Carries a token string and two boolean flags as settable properties, with no logic or validation
 * applied here.
 */
using Microsoft.Graph;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace BriviDex
{
    public class SheetData
    {
        public string AccessToken { get; set; }
        public bool IsSuccess { get; set; }
        public bool IsOneDriveExcelFileChanged { get; set; }
    }
}
