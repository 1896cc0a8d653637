/*
 * Gates pages behind a signed-in user kept in the session, and exposes that user and a page title
 * to subclasses.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FangPage.Template;
using TeachBookManagerModel;

namespace TeachBookManager
{
    public class SysPage : BasePage
    {
        protected override void OnInit(EventArgs e)
        {
            if (Session["users"] == null)
            {
                // Redirect ends the response, so base.OnInit and the subclass's ShowPage never
                // run.
                Response.Redirect("login.aspx");
            }
            else
            {
                user = Session["users"] as Users;
                base.OnInit(e);
            }
        }

        protected Users user = new Users();
        protected string pagetitle = "方配教材管理系统";
    }
}
