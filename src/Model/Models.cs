/*
 * Plain rows for the Users, BookStore and BookOut tables, filled by DbHelper.Query, which matches
 * each column to the property of the same name. BookOut rows are listed per book by bookid, and
 * uid joins to Users.id in GetBookOutList.
 */
using System;

namespace TeachBookManagerModel
{
    public class Users
    {
        public int id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }

    public class BookStore
    {
        public int id { get; set; }
        public string bookname { get; set; }
        public int sortid { get; set; }
        public int counts { get; set; }
        public DateTime datetime { get; set; }
        public string signer { get; set; }
        public string sender { get; set; }
        public string note { get; set; }
        public string copyright { get; set; }
        public int uid { get; set; }
    }

    public class BookOut
    {
        public int id { get; set; }
        public int bookid { get; set; }
        public int counts { get; set; }
        public DateTime datetime { get; set; }
        public string student { get; set; }
        public string stucla { get; set; }
        public string signer { get; set; }
        public string note { get; set; }
        public int uid { get; set; }
    }

    public class BookOutList : BookOut
    {
        /// <summary>
        /// Filled from the Users join in GetBookOutList; stays null when no user matches.
        /// </summary>
        public string username { get; set; }
    }
}
