using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmInit : Form
    {

        public FrmInit()
        {
        }
    }
}
