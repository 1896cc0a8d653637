/*
 * Creates an out-record for the stock record named by the query id. It fills the record from the
 * posted form and the session user, then returns to that record's out-record list.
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
    public class bookoutadd : SysPage
    {
        protected int id;
        protected BookStore bookstore = new BookStore();
        private BookStoreBLL bookstorebll = new BookStoreBLL();
        private BookOutBLL bookoutbll = new BookOutBLL();

        protected override void ShowPage()
        {
            id = FPRequest.GetInt("id");
            bookstore = bookstorebll.GetBookStoreInfo(id);
            if (this.ispost)
            {
                BookOut bookout = new BookOut();
                //表单参数
                bookout.bookid = id;
                bookout.counts = FPRequest.GetInt("counts");
                // Convert.ToDateTime throws FormatException when the posted text is not a
                // parseable date, so that case never reaches the failure branch below.
                bookout.datetime = Convert.ToDateTime(FPRequest.GetString("datetime"));
                bookout.student = FPRequest.GetString("student");
                bookout.stucla = FPRequest.GetString("class");
                bookout.signer = FPRequest.GetString("signer");
                bookout.note = FPRequest.GetString("note");
                // user was set from the session in SysPage.OnInit, so the record is stamped with
                // the signed-in account's id.
                bookout.uid = user.id;
                int r = bookoutbll.AddBookOut(bookout);
                if (r > 0)
                {
                    Response.Redirect("bookout.aspx?id=" + id.ToString());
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
