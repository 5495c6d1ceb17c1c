using System.Web;
using System.Web.Mvc;

namespace DRARORIA.Controllers
{
    // Lets an action run only in a session that logged in on the admin's form (adminn/login); others get 401.
    public class AdminOnlyAttribute : AuthorizeAttribute
    {
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            return httpContext.Session["admin"] != null;
        }
    }
}
