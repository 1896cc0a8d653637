/*
 * Signs a user in: the posted username and password go to UsersBLL.Login, and a returned Users
 * object is kept in the session for SysPage to find.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FangPage.Template;
using TeachBookManagerBLL;
using TeachBookManagerModel;

namespace TeachBookManager
{
    /// <summary>
    /// Derives from BasePage rather than SysPage, so it is reachable without a session.
    /// </summary>
    public class login : BasePage
    {
        protected override void ShowPage()
        {
            if (this.ispost)
            {
                string username = FPRequest.GetString("username");
                string password = FPRequest.GetString("password");
                UsersBLL bll = new UsersBLL();
                Users u = bll.Login(username, password);
                if (u != null)
                {
                    base.Session["users"] = u;
                    Response.Redirect("index.aspx");
                }
                else
                {
                    AddErr("登录失败，用户名或密码错误！");
                }
            }
        }
    }
}
