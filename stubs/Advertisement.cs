// Stand-in for AdvControl.Advertisement, the advertisement panel of an outside library that
// frmContainer adds (hidden). Ad services are not rebuilt: this is a plain, empty control.
// The other namespaces of that library that using lines name, and that nothing fills, are
// declared empty here so those lines resolve.
using System.Windows.Forms;

namespace AdvControl
{
    public class Advertisement : UserControl
    {
    }
}

namespace AdvControl.Controls.Calendars.Thumb { }
namespace ManageDialog { }
namespace Common { }
