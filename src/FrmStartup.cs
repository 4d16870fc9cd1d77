using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmStartup : Form
    {

        public FrmStartup()
        {
        }
    }
}
