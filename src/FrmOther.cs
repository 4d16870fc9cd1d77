using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmOther : Form
    {

        public FrmOther()
        {
        }
    }
}
