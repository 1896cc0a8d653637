/*
 * Stores, edits, deletes and pages the BookStore rows through DbHelper, searching by a substring
 * of the book name.
 */
using System.Collections.Generic;
using System.Linq;
using TeachBookManagerModel;

namespace TeachBookManagerBLL
{
    public class BookStoreBLL
    {
        public BookStore GetBookStoreInfo(int id)
        {
            return DbHelper.Query<BookStore>("select * from BookStore where id=@p0", id).FirstOrDefault();
        }

        public int AddBookStore(BookStore b)
        {
            return DbHelper.Execute("insert into BookStore(bookname,sortid,counts,datetime,signer,sender,note,copyright,uid) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
                b.bookname, b.sortid, b.counts, b.datetime, b.signer, b.sender, b.note, b.copyright, b.uid);
        }

        public int UpdateBookStore(BookStore b)
        {
            // uid is not in the set list, so an edit keeps the user who first recorded the book.
            return DbHelper.Execute("update BookStore set bookname=@p0,sortid=@p1,counts=@p2,datetime=@p3,signer=@p4,sender=@p5,note=@p6,copyright=@p7 where id=@p8",
                b.bookname, b.sortid, b.counts, b.datetime, b.signer, b.sender, b.note, b.copyright, b.id);
        }

        public int DeleteBookStore(int id)
        {
            return DbHelper.Execute("delete from BookStore where id=@p0", id);
        }

        public int GetBookStoreCount(string keyword)
        {
            // instr gives 0 where the keyword is absent and null where bookname is null, so those
            // rows are not counted, and GetBookStoreList drops them with the same filter.
            return DbHelper.Count("select count(*) from BookStore where instr(bookname,@p0)>0", keyword);
        }

        public List<BookStore> GetBookStoreList(int pagesize, int pageid, string keyword)
        {
            // pagesize 10 and pageid 2 give offset 10, the 11th to 20th rows by descending id.
            return DbHelper.Query<BookStore>("select * from BookStore where instr(bookname,@p0)>0 order by id desc limit @p1 offset @p2",
                keyword, pagesize, (pageid - 1) * pagesize);
        }
    }
}
