/*
 * Main page: pages through stock records filtered by keyword. A post deletes each stock record
 * whose id appears comma-separated in "del", then reloads.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FangPage.Template;
using TeachBookManagerModel;
using TeachBookManagerBLL;

namespace TeachBookManager
{
    public class index : SysPage
    {
        private BookStoreBLL bookstorebll = new BookStoreBLL();
        private BookOutBLL bookoutbll = new BookOutBLL();
        protected List<BookStore> bookstorelist = new List<BookStore>();
        protected int pagesize = 10;
        protected int pageid;
        protected int total;
        protected int pagecount;
        protected string keyword = "";

        protected override void ShowPage()
        {
            keyword = FPRequest.GetString("keyword");
            pageid = FPRequest.GetInt("pageid", 1);
            if (this.ispost)
            {
               string del = FPRequest.GetString("del");
               if(!string.IsNullOrEmpty(del))
               {
                   foreach(string i in del.Split(','))
                   {
                       // Each id goes to DeleteBookOutBy and then to DeleteBookStore; int.Parse
                       // throws on a blank or non-numeric piece, and ids handled before it stay
                       // deleted.
                       bookoutbll.DeleteBookOutBy(int.Parse(i));
                       bookstorebll.DeleteBookStore(int.Parse(i));
                   }
               }
                
               // The redirect turns the post into a GET and drops keyword and page.
               Response.Redirect("index.aspx");
            }
            else
            {
                total = bookstorebll.GetBookStoreCount(keyword);
                // Ceiling division, e.g. total 41 with pagesize 10: 4 full pages plus remainder 1
                // gives 5.
                pagecount = total / pagesize;
                if (total % pagesize > 0)
                {
                    pagecount++;
                }
                bookstorelist = bookstorebll.GetBookStoreList(pagesize, pageid, keyword);
            }
        }
    }
}
