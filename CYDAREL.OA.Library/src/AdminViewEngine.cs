/*
 * Sets up two view engines, one for WebForms pages and one for Razor, that look for views and
 * master pages only under ~/Admin/Views. In the search paths {0} is the view or master name and
 * {1} is the controller name, following the MVC convention.
 */
using System.Web.Mvc;
namespace CYDAREL.OA.Library
{
    public class AdminViewEngine : WebFormViewEngine
    {
        public AdminViewEngine()
        {
            // If the named master is not found in Shared, the search falls back to admin.Master.
            MasterLocationFormats = new[]
                                        {
                                            "~/Admin/Views/Shared/{0}.Master",
                                            "~/Admin/Views/Shared/admin.Master",
                                        };

            ViewLocationFormats = new[]
                                      {
                                          "~/Admin/Views/{1}/{0}.aspx",
                                          "~/Admin/Views/{1}/{0}.ascx",
                                          "~/Admin/Views/Shared/{0}.aspx",
                                          "~/Admin/Views/Shared/{0}.ascx",
                                      };

            // Partial views are searched for in the same places as full views.
            PartialViewLocationFormats = ViewLocationFormats;
        }
    }

    public class AdminViewEngineRazor : RazorViewEngine
    {
        public AdminViewEngineRazor()
        {
            // This is the Razor counterpart of the WebForms engine, with admin.cshtml as the
            // fallback layout.
            MasterLocationFormats = new[]
                                        {
                                            "~/Admin/Views/Shared/{0}.cshtml",
                                            "~/Admin/Views/Shared/admin.cshtml",
                                        };

            ViewLocationFormats = new[]
                                      {
                                          "~/Admin/Views/{1}/{0}.cshtml",
                                          "~/Admin/Views/{1}/{0}.cshtml",
                                          "~/Admin/Views/Shared/{0}.cshtml",
                                          "~/Admin/Views/Shared/{0}.cshtml",
                                      };

            PartialViewLocationFormats = ViewLocationFormats;
        }
    }
}
