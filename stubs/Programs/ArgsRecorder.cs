using System;
using System.IO;
using System.Reflection;

namespace Stubs
{
    /// <summary>
    /// Stand-in for the programs that DrariLin starts: UpdateSoft.exe (the software updater,
    /// started by Flows.CheckUpdate and Flows.DeviceCheck) and DeviceUpdate.exe (the device
    /// updater, started by Tools.DeviceUpdate). It appends the arguments it got as one line to
    /// "&lt;program name&gt;.args.txt" in the working directory and exits.
    /// </summary>
    public static class ArgsRecorder
    {
        public static int Main(string[] args)
        {
            string name = Assembly.GetExecutingAssembly().GetName().Name;
            File.AppendAllText(name + ".args.txt", string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
