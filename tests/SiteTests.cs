/*
 * Logs in through an HTTP client whose cookie container keeps the session across requests, then
 * adds, edits, searches, pages and deletes books and their outgoing entries through the site's
 * forms. Each test finds the ids it needs by searching for the names it just posted and reading
 * the delete checkboxes on the result page.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace TeachBookManager.Tests
{
    // Drives the site that test.sh serves, as a browser would. All the tests share its database.
    public class SiteTests
    {
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8091/")
        };
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own eight-character tag
        /// and its names do not meet rows left by other tests.
        /// </summary>
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The book form after bookname, so AddBook only has to put the name in front.
        /// </summary>
        private const string Book = "&sortid=1&counts=5&datetime=2026-12-01&signer=s&sender=t&note=n&copyright=c";

        private async Task<HttpResponseMessage> Post(string url, string form)
        {
            return await client.PostAsync(url, new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded"));
        }

        private Task<string> Get(string url)
        {
            return client.GetStringAsync(url);
        }

        private Task LogIn()
        {
            return Post("login.aspx", "username=admin&password=admin");
        }

        private static int Id(string html, string text)
        {
            // Takes the first delete checkbox with the text later on the same line, since . does
            // not cross a newline; with no match the group is empty and int.Parse throws, failing
            // the test.
            return int.Parse(Regex.Match(html, "name=\"del\" value=\"(\\d+)\".*" + text).Groups[1].Value);
        }

        private static int Rows(string html)
        {
            // Each listed row carries one del checkbox, so this counts the rows on the page.
            return Regex.Matches(html, "name=\"del\"").Count;
        }

        private async Task<int> AddBook(string name)
        {
            await Post("bookstoreadd.aspx", "bookname=" + name + Book);
            return Id(await Get("index.aspx?keyword=" + name), name);
        }

        private async Task<int> AddBookOut(int book, string student)
        {
            await Post("bookoutadd.aspx?id=" + book, "counts=2&datetime=2026-12-02&student=" + student + "&class=c1&signer=s&note=n");
            return Id(await Get("bookout.aspx?id=" + book + "&keyword=" + student), student);
        }

        [Fact]
        public async Task LoginGoesOnToIndexOrSaysWhy()
        {
            Assert.Contains("登录失败，用户名或密码错误！", await (await Post("login.aspx", "username=admin&password=wrong")).Content.ReadAsStringAsync());
            // HttpClient follows the redirect, so RequestMessage holds the last request and its
            // path shows where the login led.
            Assert.EndsWith("/index.aspx", (await Post("login.aspx", "username=admin&password=admin")).RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public async Task LogoutSendsEveryScreenToLogin()
        {
            await LogIn();
            Assert.Contains("name=\"password\"", await Get("logout.aspx"));
            // After logout the session no longer counts, so a form page shows the login form as
            // well.
            Assert.Contains("name=\"password\"", await Get("bookstoreadd.aspx"));
        }

        [Fact]
        public async Task PagesWithoutContentOpenBehindLogin()
        {
            await LogIn();
            foreach (string page in new[] { "personnel", "personneladd", "reportweek", "reportyear" })
            {
                Assert.Contains("logout.aspx", await Get(page + ".aspx"));
            }
        }

        [Fact]
        public async Task BooksAreAddedEditedAndFound()
        {
            await LogIn();
            int first = await AddBook("a" + key);
            await AddBook("b" + key);
            await Post("bookstoreedit.aspx?id=" + first, "bookname=c" + key + Book);
            Assert.Equal(first, Id(await Get("index.aspx?keyword=c" + key), key));
            // The search for the new c-name gives back the first id, so the edit kept the row; the
            // b-name still finds only the second book.
            Assert.Equal(1, Rows(await Get("index.aspx?keyword=b" + key)));
        }

        [Fact]
        public async Task BooksArePagedByTen()
        {
            await LogIn();
            for (int i = 0; i < 11; i++)
            {
                await Post("bookstoreadd.aspx", "bookname=" + key + Book);
            }
            string first = await Get("index.aspx?keyword=" + key);
            Assert.Equal(10, Rows(first));
            Assert.Contains("pageid=2&amp;keyword=" + key, first);
            // Eleven rows under one name: page one holds ten and page two the one left, so the
            // page count is 11 / 10 rounded up, 2.
            Assert.Equal(1, Rows(await Get("index.aspx?pageid=2&keyword=" + key)));
            Assert.Contains("id=\"total\">11<", first);
            Assert.Contains("id=\"pagecount\">2<", first);
        }

        [Fact]
        public async Task DeletingBooksDeletesTheirBookOuts()
        {
            await LogIn();
            int first = await AddBook("d" + key), second = await AddBook("e" + key);
            int bookout = await AddBookOut(first, "f" + key);
            await Post("index.aspx", "del=" + first + "&del=" + second);
            Assert.Equal(0, Rows(await Get("index.aspx?keyword=" + key)));
            // Both del values go in one post, so both books go, and the entry of the first book
            // can no longer be opened.
            Assert.Contains("出库单已被删除或者不存在", await Get("bookoutedit.aspx?bookid=" + first + "&id=" + bookout));
        }

        [Fact]
        public async Task BookOutsAreAddedEditedFoundAndDeleted()
        {
            await LogIn();
            int book = await AddBook("g" + key), other = await AddBook("h" + key);
            int first = await AddBookOut(book, "i" + key);
            int second = await AddBookOut(book, "j" + key);
            Assert.Equal(2, Rows(await Get("bookout.aspx?id=" + book)));
            // The other book shows none of these entries, so the list is filtered by book.
            Assert.Equal(0, Rows(await Get("bookout.aspx?id=" + other)));
            await Post("bookoutedit.aspx?bookid=" + book + "&id=" + first, "counts=4&datetime=2026-12-03&student=k" + key + "&class=c2&signer=s&note=n");
            Assert.Equal(first, Id(await Get("bookout.aspx?id=" + book + "&keyword=k" + key), key));
            await Post("bookout.aspx?id=" + book, "del=" + first + "&del=" + second);
            Assert.Equal(0, Rows(await Get("bookout.aspx?id=" + book)));
        }
    }
}
