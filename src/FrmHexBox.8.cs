using System;
using CommTools;

namespace DrariLin
{
    public partial class FrmHexBox
    {
        private RetMsg WriteChip(int type) { throw new NotImplementedException(); }
        private RetMsg ReadChip1(int type) { throw new NotImplementedException(); }
        private RetMsg UniReadChip(int type) { throw new NotImplementedException(); }
        private RetMsg CodeReadChip() { throw new NotImplementedException(); }
        private void AdjustMileage() { throw new NotImplementedException(); }
        private bool AlgWebService(bool loop, byte[] inData, int bufLen, out byte[] outData, out int len) { throw new NotImplementedException(); }
        private bool AlgWebService1(int type, uint algNum, byte[] data, int len, out byte[] newData, out int retError, out object[] objArr) { throw new NotImplementedException(); }
    }
}
