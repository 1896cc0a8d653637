// Stand-in for the maker's page framework FangPage.Template, which is not to be had:
// only the members that the pages call.
using System;
using System.Web;
using System.Web.UI;

namespace FangPage.Template
{
    public class BasePage : Page
    {
        protected bool ispost;
        protected string msg = "";

        protected override void OnInit(EventArgs e)
        {
            ispost = Request.HttpMethod == "POST";
            ShowPage();
            base.OnInit(e);
        }

        protected virtual void ShowPage()
        {
        }

        protected void AddErr(string err)
        {
            msg += err + "<br />";
        }

        protected void ShowMsg(string title, string msg)
        {
            Response.Write("<html><head><meta charset=\"utf-8\" /><title>" + title + "</title></head><body><h1>" + title + "</h1><p>" + msg + "</p></body></html>");
            Response.End();
        }
    }

    public static class FPRequest
    {
        public static string GetString(string name)
        {
            HttpRequest request = HttpContext.Current.Request;
            return request.QueryString[name] ?? request.Form[name] ?? "";
        }

        public static int GetInt(string name, int defaultvalue = 0)
        {
            int value;
            return int.TryParse(GetString(name), out value) ? value : defaultvalue;
        }
    }
}
