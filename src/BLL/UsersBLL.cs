/*
 * Gives the Users row whose username and password both match, or null when none does.
 */
using System.Linq;
using TeachBookManagerModel;

namespace TeachBookManagerBLL
{
    public class UsersBLL
    {
        public Users Login(string username, string password)
        {
            return DbHelper.Query<Users>("select * from Users where username=@p0 and password=@p1", username, password).FirstOrDefault();
        }
    }
}
