using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmTaskProgressBar : Form
    {
        public int TaskType;
        public string AdapterFile;
        public FrmTaskProgressBar()
        {
        }
    }
}
