/*
 * Edits one out-record: it loads the record by the query id and shows an error if it is gone. On a
 * post it overwrites the form fields, saves, and returns to the list for the query's bookid.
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
    public class bookoutedit : SysPage
    {
        protected int id;
        protected int bookid;
        private BookStoreBLL bookstorebll = new BookStoreBLL();
        private BookOutBLL bookoutbll = new BookOutBLL();
        protected BookStore bookstore = new BookStore();
        protected BookOut bookoutinfo = new BookOut();
        protected override void ShowPage()
        {
            id = FPRequest.GetInt("id");
            // The query's bookid is used only for the redirect; the displayed stock record comes
            // from the loaded out-record's own bookid.
            bookid = FPRequest.GetInt("bookid");
                bookoutinfo = bookoutbll.GetBookOutInfo(id);
                if(bookoutinfo == null)
                {
                    AddErr("出库单已被删除或者不存在");
                    ShowMsg("错误", msg);
                }
                else
                {
                    bookstore = bookstorebll.GetBookStoreInfo(bookoutinfo.bookid);
                    if (this.ispost)
                    {
                        //表单参数
                        bookoutinfo.counts = FPRequest.GetInt("counts");
                        // Only form fields are replaced, so id, bookid and uid keep their stored
                        // values when UpdateBookOut runs; an unparseable date throws
                        // FormatException here.
                        bookoutinfo.datetime = Convert.ToDateTime(FPRequest.GetString("datetime"));
                        bookoutinfo.student = FPRequest.GetString("student");
                        bookoutinfo.stucla = FPRequest.GetString("class");
                        bookoutinfo.signer = FPRequest.GetString("signer");
                        bookoutinfo.note = FPRequest.GetString("note");
                        // A result of 0 or less is treated as failure and reports the message
                        // instead of redirecting.
                        int r = bookoutbll.UpdateBookOut(bookoutinfo);
                        if (r > 0)
                        {
                            Response.Redirect("bookout.aspx?id=" + bookid);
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
}
