using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmMcuList : Form
    {

        public FrmMcuList()
        {
        }
    }
}
