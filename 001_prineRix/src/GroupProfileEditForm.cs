// placeholder, being written
using System.Collections.Generic;
using System.Windows.Forms;
namespace prineRix
{
    public class GroupProfileEditForm : Form
    {
        public bool isCopy;
        public GroupProfileEditForm(ref GroupInformation n, ref GroupInformation o, ref List<GroupInformation> l, MessageList m, StudyHistory s) { }
    }
}
