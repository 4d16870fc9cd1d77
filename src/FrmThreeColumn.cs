using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmThreeColumn : Form
    {

        public FrmThreeColumn()
        {
        }
    }
}
