using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmRegister : Form
    {

        public FrmRegister()
        {
        }
    }
}
