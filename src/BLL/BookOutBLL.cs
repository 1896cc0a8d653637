/*
 * Reads, stores, edits and deletes the outgoing entries of the BookOut table through DbHelper,
 * each list tied to one book by bookid. The count and the page query share the bookid and
 * student-substring filter, so the count matches the rows the pages can show.
 */
using System.Collections.Generic;
using System.Linq;
using TeachBookManagerModel;

namespace TeachBookManagerBLL
{
    public class BookOutBLL
    {
        public BookOut GetBookOutInfo(int id)
        {
            return DbHelper.Query<BookOut>("select * from BookOut where id=@p0", id).FirstOrDefault();
        }

        public int AddBookOut(BookOut b)
        {
            return DbHelper.Execute("insert into BookOut(bookid,counts,datetime,student,stucla,signer,note,uid) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                b.bookid, b.counts, b.datetime, b.student, b.stucla, b.signer, b.note, b.uid);
        }

        /// <summary>
        /// bookid and uid are not in the set list, so an edit keeps the entry on its book and its
        /// recorder.
        /// </summary>
        public int UpdateBookOut(BookOut b)
        {
            return DbHelper.Execute("update BookOut set counts=@p0,datetime=@p1,student=@p2,stucla=@p3,signer=@p4,note=@p5 where id=@p6",
                b.counts, b.datetime, b.student, b.stucla, b.signer, b.note, b.id);
        }

        public int DeleteBookOut(int id)
        {
            return DbHelper.Execute("delete from BookOut where id=@p0", id);
        }

        /// <summary>
        /// Removes every entry of one book and returns how many went, zero when it had none.
        /// </summary>
        public int DeleteBookOutBy(int bookid)
        {
            return DbHelper.Execute("delete from BookOut where bookid=@p0", bookid);
        }

        public int GetBookOutCount(string keyword, int bookid)
        {
            return DbHelper.Count("select count(*) from BookOut where bookid=@p0 and instr(student,@p1)>0", bookid, keyword);
        }

        public List<BookOutList> GetBookOutList(int pagesize, int pageid, string keyword, int bookid)
        {
            // Newest first by id, and pageid counts from 1: pagesize 10 with pageid 3 skips 20
            // rows. The left join keeps entries whose uid has no Users row, with username left
            // null.
            return DbHelper.Query<BookOutList>("select o.*, u.username from BookOut o left join Users u on u.id=o.uid where o.bookid=@p0 and instr(o.student,@p1)>0 order by o.id desc limit @p2 offset @p3",
                bookid, keyword, pagesize, (pageid - 1) * pagesize);
        }
    }
}
