/*
 * Serves the help pages: one action lists every API description known to the global Web API
 * explorer, and the other finds a single description by its friendly id and shows it.
 */
using System.Linq;
using System.Web.Http;
using System.Web.Mvc;

namespace WebApplication2.Areas.HelpPage.Controllers
{
    /// <summary>
    /// The controller that will handle requests for the help page.
    /// </summary>
    public class HelpController : Controller
    {
        public ActionResult Index()
        {
            return View(GlobalConfiguration.Configuration.Services.GetApiExplorer().ApiDescriptions);
        }

        public ActionResult Api(string apiId)
        {
            // The first description whose friendly id equals apiId wins; an id that no description
            // has gives a 404.
            var apiDescription = GlobalConfiguration.Configuration.Services.GetApiExplorer().ApiDescriptions.FirstOrDefault(api => api.GetFriendlyId() == apiId);
            if (apiDescription == null)
            {
                return HttpNotFound();
            }
            return View(apiDescription);
        }
    }
}
