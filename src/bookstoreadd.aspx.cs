/*
 * Adds a new stock record from the posted form, stamps it with the signed-in user's id, and
 * returns to the index list on success.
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
    public class bookstoreadd : SysPage
    {
        protected override void ShowPage()
        {
            // A plain GET does nothing here, so only the template renders.
            if (this.ispost)
            {
                BookStore bookstore = new BookStore();
                //表单参数
                bookstore.bookname = FPRequest.GetString("bookname");
                bookstore.sortid = FPRequest.GetInt("sortid");
                bookstore.counts = FPRequest.GetInt("counts");
                // An unparseable date throws FormatException rather than reaching the failure
                // branch.
                bookstore.datetime = Convert.ToDateTime(FPRequest.GetString("datetime"));
                bookstore.signer = FPRequest.GetString("signer");
                bookstore.sender = FPRequest.GetString("sender");
                bookstore.note = FPRequest.GetString("note");
                bookstore.copyright = FPRequest.GetString("copyright");
                bookstore.uid = user.id;
                BookStoreBLL bll = new BookStoreBLL();
                int r = bll.AddBookStore(bookstore);
                // AddBookStore must return a positive value for success; 0 or less reports the
                // error message instead of redirecting.
                if (r > 0)
                {
                    Response.Redirect("index.aspx");
                }
                else
                {
                    AddErr("添加失败，请检查输入是否正确");
                    ShowMsg("添加失败", msg);
                }
            }
        }
    }
}
