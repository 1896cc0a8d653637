/*
 * Clears the session user that SysPage checks, then sends the browser to the login page.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FangPage.Template;
using TeachBookManagerModel;

namespace TeachBookManager
{
    public class logout : BasePage
    {
        protected override void ShowPage()
        {
            Session["users"] = null;
            Response.Redirect("login.aspx");
        }
    }
}
