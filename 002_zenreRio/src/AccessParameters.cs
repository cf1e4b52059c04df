#region

using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;

#endregion

namespace zenreRio
{
    // the Office 365 sign-in: "MFA" signs in through MSAL (device code) for an EWS token, any other login type is basic
    public class AccessParameters
    {
        static readonly string[] EwsScopes = { "https://outlook.office365.com/EWS.AccessAsUser.All" };
        IPublicClientApplication _msalClient;

        public string _login_type { get; set; }
        public string currentmailbox { get; set; }
        public ExchangeService exservices { get; set; }
        public AuthenticationResult authResult { get; set; }
        public DateTimeOffset session_expire_time { get; set; }
        public string enterprise_client_id { get; set; }
        public string enterprise_tenant_id { get; set; }
        public string Tenant_type { get; set; }
        public bool _delete_action { get; set; }

        // the sign-in service; the setting MSAL_AUTHORITY points it elsewhere (e.g. a test at 127.0.0.1)
        IPublicClientApplication MsalClient(AccessParameters p)
        {
            if (_msalClient == null)
            {
                string authority = Environment.GetEnvironmentVariable("MSAL_AUTHORITY");
                if (string.IsNullOrEmpty(authority))
                    authority = "https://login.microsoftonline.com/";
                _msalClient = PublicClientApplicationBuilder.Create(p.enterprise_client_id)
                    .WithAuthority(authority.TrimEnd('/') + "/" + p.enterprise_tenant_id, false).Build();
            }
            return _msalClient;
        }

        public async Task<AuthenticationResult> GetAccessToken(AccessParameters p)
        {
            p.authResult = await MsalClient(p).AcquireTokenWithDeviceCode(EwsScopes, code =>
            {
                MessageBox.Show(code.Message, "Office 365 Sign In");
                return System.Threading.Tasks.Task.FromResult(0);
            }).ExecuteAsync().ConfigureAwait(false);
            p.session_expire_time = p.authResult.ExpiresOn;
            return p.authResult;
        }

        public async Task<AuthenticationResult> RefreshAccessToken(AuthenticationResult prev, AccessParameters p)
        {
            IAccount account = (prev ?? p.authResult)?.Account ?? (await MsalClient(p).GetAccountsAsync().ConfigureAwait(false)).FirstOrDefault();
            p.authResult = await MsalClient(p).AcquireTokenSilent(EwsScopes, account).WithForceRefresh(true).ExecuteAsync().ConfigureAwait(false);
            p.session_expire_time = p.authResult.ExpiresOn;
            return p.authResult;
        }
    }
}
