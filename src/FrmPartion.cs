using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmPartion : Form
    {
        public uint EP;
        public uint DF;
        public FrmPartion()
        {
        }
    }
}
