/*
 * Prepares a hidden form that hands a user's single sign-on details on to a back-office site. The
 * numeric Link query value picks a row from stp_GetSSOConfiguration. That row supplies the
 * query-string key names for the user id, the session id and two application parameters, plus the
 * form method. Hidden fields are renamed to those keys and filled from this page's own query
 * string. The same pairs are also joined into a query string in hidQueryStr.
 */
using System;
using System.Data;
using System.Web;
using FT.GenericBL;
using Microsoft.Practices.EnterpriseLibrary.Data;

public partial class OpenBackOfficeIntermediate : FT.BasePageUI
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string sBackOfficeUrl = Request.QueryString["BackOfficeUrl"];
        hidUrl.Value = sBackOfficeUrl;
        
        string link = String.Empty;

        string[] arrStr1 = null;
        string[] arrStr2 = null;
        string[] arrStr3 = null;
        string userIdKey = null;
        string str11 = null;

        // PAYOUT_REPORT holds a "key=value" pair; only the key part is used later, and only when
        // Link is "3".
        if (ConfigManager.PAYOUT_REPORT.Trim() != "")
            arrStr3 = ConfigManager.PAYOUT_REPORT.Split('=');    

        // Server-side IDs also drive the rendered names, so each hidden field's ID is set to the
        // key that its value is posted or sent under.
        hidLink.ID = "Link";
        // Link must be present and an integer. The same number is passed to the stored procedure
        // to pick the configuration row.
        int link1 = Convert.ToInt32(Request.QueryString["Link"].Trim());
        hidLink.Value = link1.ToString();        
        DataSet ds = new DataSet();        
        try
        {            
            Database genericSpManager = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true);
            ds = genericSpManager.ExecuteDataSet("stp_GetSSOConfiguration",link1);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                userIdKey = ds.Tables[0].Rows[0]["UID"].ToString();
                str11 = ds.Tables[0].Rows[0]["SessionId"].ToString();
                // Param1 and Param2 are split on '='; only element [0], the key name, is used. For
                // example, "CallingApp=X" gives the key "CallingApp".
                arrStr1 = ds.Tables[0].Rows[0]["Param1"].ToString().Split('=');
                arrStr2 = ds.Tables[0].Rows[0]["Param2"].ToString().Split('=');
                hidMethod.Value = ds.Tables[0].Rows[0]["Method"].ToString();
            }
       
            hidUserId.ID = userIdKey.Trim();                                                    
            hidSessionId.ID = str11.Trim();
            hidCallingApp.ID = arrStr1[0].Trim();
            hidTargetApp.ID = arrStr2[0].Trim();
            // A Method column of "1" selects GET; any other value, including an empty one, selects
            // POST.
            if (hidMethod.Value == "1")
            {
                form1.Method = "GET";
                hidMethod.Value = "GET";
            }
            else
            {
                form1.Method = "POST";
                hidMethod.Value = "POST";
            }
            sBackOfficeUrl = HttpUtility.UrlDecode(ds.Tables[0].Rows[0]["SSOLink"].ToString());
            // The configured column values are used as key names here, so the incoming URL has to
            // carry parameters with exactly those names.
            hidUserId.Value = Request.QueryString[userIdKey].Trim();            
            hidSessionId.Value = Request.QueryString[str11].Trim();            
        }
        catch (Exception ex)
        {
            // Any failure in the lookup or in copying values is logged, and the page carries on
            // rendering.
            ErrorLog.WriteLog("SSOLink", "Page_Load", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }       

        // When the user id is "0", neither branch runs and hidQueryStr stays empty.
        if (Request.QueryString["Link"].Trim() !="3" && Request.QueryString[userIdKey].Trim() !="0" )
        {                    
            hidCallingApp.ID = arrStr1[0];
            hidCallingApp.Value = Request.QueryString[arrStr1[0]];
            hidTargetApp.ID = arrStr2[0];
            hidTargetApp.Value = Request.QueryString[arrStr2[0]];
            // With keys "uid" and "sid" and Link 2, this gives
            // "?uid=5&sid=abc&Link=2&CallingApp=…&TargetApp=…&Product=Diet".
            link = "?" + userIdKey + "=" + Request.QueryString[userIdKey].Trim() + "&";
            link += str11 + "=" + Request.QueryString[str11] + "&";
            link += "Link=" + link1 + "&";
                        
            link += arrStr1[0] + "=" + Request.QueryString[arrStr1[0]] + "&";
            link += arrStr2[0] + "=" + Request.QueryString[arrStr2[0]] + "&";
            link += "Product=Diet";       
        }
        // Link 3 adds the payout report parameter as a hidden field and to the query string, just
        // before Product.
        if (Request.QueryString["Link"].Trim() == "3" && Request.QueryString[userIdKey].Trim() !="0")
        {
            hidCallingApp.ID = arrStr1[0];
            hidCallingApp.Value = Request.QueryString[arrStr1[0]];
            hidTargetApp.ID = arrStr2[0];
            hidTargetApp.Value = Request.QueryString[arrStr2[0]];
            hidReport.ID = arrStr3[0];
            hidReport.Value = Request.QueryString[arrStr3[0]];

            link = "?" + userIdKey + "=" + Request.QueryString[userIdKey].Trim() + "&";
            link += str11 + "=" + Request.QueryString[str11] + "&";
            link += "Link=" + link1 + "&";

            link += arrStr1[0] + "=" + Request.QueryString[arrStr1[0]] + "&";
            link += arrStr2[0] + "=" + Request.QueryString[arrStr2[0]] + "&";
            link += arrStr3[0] + "=" + Request.QueryString[arrStr3[0]] + "&";
            link += "Product=Diet";
        }
        hidQueryStr.Value = link;        
        divBackOffice.Style.Add("display", " ");
        divBackOffice.Style.Add("height", "640px");
        divBackOffice.Style.Add("width", "100%");
    }
}
