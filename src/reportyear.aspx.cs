/*
 * ShowPage is empty, so rendering relies on the template and SysPage's sign-in gate alone.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FangPage.Template;
using TeachBookManagerModel;

namespace TeachBookManager
{
    public class reportyear : SysPage
    {
        protected override void ShowPage()
        {
            
        }
    }
}
