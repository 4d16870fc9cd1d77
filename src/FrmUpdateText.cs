using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmUpdateText : Form
    {

        public FrmUpdateText(string tipContent)
        {
        }
    }
}
