/*
 * Lists one stock record's out-records a page at a time, filtered by keyword. A post deletes the
 * comma-separated out-record ids in "del" and then reloads the list.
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
    public class bookout : SysPage
    {
        protected int id;
        private BookOutBLL bookoutbll = new BookOutBLL();
        protected List<BookOutList> bookoutlist = new List<BookOutList>();
        private BookStoreBLL bookstorebll = new BookStoreBLL();
        protected int pagesize = 10;
        protected int pageid;
        protected int total;
        protected int pagecount;
        protected string keyword = "";
        protected BookStore bookstore = new BookStore();

        protected override void ShowPage()
        {
            id = FPRequest.GetInt("id");
            keyword = FPRequest.GetString("keyword");
            pageid = FPRequest.GetInt("pageid", 1);
            // Loaded in both branches; id names the stock record, not an out-record.
            bookstore = bookstorebll.GetBookStoreInfo(id);
            if (this.ispost)
            {
               string del = FPRequest.GetString("del");
               if(!string.IsNullOrEmpty(del))
               {
                   // int.Parse throws on blank or non-numeric pieces, such as one after a trailing
                   // comma.
                   foreach(string i in del.Split(','))
                   {
                       bookoutbll.DeleteBookOut(int.Parse(i));
                   }
               }
               // Only id is kept, so keyword and page reset after a delete.
               Response.Redirect("bookout.aspx?id=" + id.ToString());
            }
            else
            {
                total = bookoutbll.GetBookOutCount(keyword, id);
                // Ceiling division: total 23 with pagesize 10 gives 2, and remainder 3 makes it 3;
                // total 0 gives 0 pages.
                pagecount = total / pagesize;
                if (total % pagesize > 0)
                {
                    pagecount++;
                }
                bookoutlist = bookoutbll.GetBookOutList(pagesize, pageid, keyword, id);
            }
        }
    }
}
