using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmMessage : Form
    {
        public string message;
        public string messageNo;
        public FrmMessage()
        {
        }
    }
}
