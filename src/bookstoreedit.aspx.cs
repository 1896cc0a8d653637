/*
 * Edits the stock record named by the query id, which is loaded on every request. A post
 * overwrites its form fields, saves through UpdateBookStore and returns to the index list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FangPage.Template;
using TeachBookManagerModel;
using TeachBookManagerBLL;

namespace TeachBookManager
{
    public class bookstoreedit : SysPage
    {
        protected int id;
        private BookStoreBLL bookstorebll = new BookStoreBLL();
        protected BookStore bookstore = new BookStore();
        protected override void ShowPage()
        {
            id = FPRequest.GetInt("id");
            // Loaded even on a post so the update reuses the stored id and uid, which the form
            // never sets.
            bookstore = bookstorebll.GetBookStoreInfo(id);
            if (this.ispost)
            {
               //表单参数
                bookstore.bookname = FPRequest.GetString("bookname");
                bookstore.sortid = FPRequest.GetInt("sortid");
                bookstore.counts = FPRequest.GetInt("counts");
                // Unparseable date text throws FormatException before the update runs.
                bookstore.datetime = Convert.ToDateTime(FPRequest.GetString("datetime"));
                bookstore.signer = FPRequest.GetString("signer");
                bookstore.sender = FPRequest.GetString("sender");
                bookstore.note = FPRequest.GetString("note");
                bookstore.copyright = FPRequest.GetString("copyright");
                int r = bookstorebll.UpdateBookStore(bookstore);
                // Only a positive result counts as success.
                if (r > 0)
                {
                    Response.Redirect("index.aspx");
                }
                else
                {
                    AddErr("更新失败，请检查输入是否正确");
                    ShowMsg("更新失败", msg);
                }
            }
        }
    }
}
