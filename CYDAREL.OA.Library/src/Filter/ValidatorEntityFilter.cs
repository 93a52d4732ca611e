/*
 * Before the action runs, checks the posted form against the validation rules named by EntityName.
 * On failure it sets the controller's ShowResult as the result, which makes MVC skip the action.
 */
using System.Web;
using System.Web.Mvc;
using CYDAREL.Basic;
using CYDAREL.OA.Library.Helpers;

namespace CYDAREL.OA.Library.Filter
{
    public class ValidatorEntityFilter : ActionFilterAttribute
    {
        public string EntityName { get; set; }
        public bool IsAjax { get; set; }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var result = ValidatorHelper.ValidatorForm(HttpContext.Current.Request.Form, EntityName);
            if (!result.Successful)
            {
                filterContext.Result = (filterContext.Controller as ControllerBase).ShowResult(result);
            }
            base.OnActionExecuting(filterContext);
        }
    }
}
