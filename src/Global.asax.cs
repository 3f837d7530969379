/*
 * Starts the app by registering MVC areas and Web API routes, then on each request tries an HTTP
 * Basic sign-in against the account table, leaving the request anonymous whenever a step fails.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Web.Http;
using System.Web.Mvc;
using WebApplication2.Models;

namespace WebApplication2
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }

        /// <summary>
        /// HTTP Basic: signs in the caller whose UserName:Password matches an account
        /// </summary>
        protected void Application_AuthenticateRequest()
        {
            string header = Request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic "))
            {
                return;
            }
            string[] pair;
            try
            {
                // Only the first colon splits, so user:pa:ss gives user and pa:ss; text after the
                // six-character prefix that is not valid Base64 throws FormatException and ends
                // the check here.
                pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
            }
            catch (FormatException)
            {
                return;
            }
            // A decoded value with no colon yields a single part, so the caller stays anonymous.
            if (pair.Length == 2 && new systemdbEntities().accounts.Any(e => e.UserName == pair[0] && e.Password == pair[1]))
            {
                Context.User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, pair[0]) }, "Basic"));
            }
        }
    }
}
