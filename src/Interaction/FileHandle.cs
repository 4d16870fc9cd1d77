/*
 * Handles reading and writing of data files through the standard file dialogs. Whether a file is
 * treated as .DF is decided only by IsDF, from the path's extension in any letter case. OpenFile
 * uses it to strip the trailing check block, and SaveFile uses it to add one.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DrariLin.Interaction
{
    /// <summary>
    /// 数据文件的打开与保存。.DF 文件是数据加上 Tools.EncryptSaveData 生成的 16 字节校验块。
    /// </summary>
    public static class FileHandle
    {
        /// <summary>
        /// 自动保存读出数据的目录
        /// </summary>
        public const string SaveDir = "ReadData";

        /// <summary>
        /// 读取整个文件，读不到时返回 null
        /// </summary>
        public static byte[] ReadFileData(string path)
        {
            // Only IOException, which includes missing files and directories, is turned into null;
            // other exceptions, such as access being denied, reach the caller.
            try
            {
                return File.ReadAllBytes(path);
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// 选择并读取文件，取消时返回 null；.DF 文件去掉末尾的校验块
        /// </summary>
        public static byte[] OpenFile(out string filePath, string filter)
        {
            // The out parameter is assigned before the dialog opens, so a cancelled dialog leaves
            // it empty rather than unassigned.
            filePath = "";
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                filePath = dialog.FileName;
            }
            // A read failure also returns null, but filePath is then non-empty, which tells it
            // apart from a cancel.
            byte[] data = ReadFileData(filePath);
            // A .DF file shorter than 16 bytes is returned whole; a 100-byte .DF file yields 84
            // bytes.
            if (data != null && IsDF(filePath) && data.Length >= 16)
                Array.Resize(ref data, data.Length - 16);
            return data;
        }

        /// <summary>
        /// auto 为 true 时把数据以 .DF 存入 ReadData 目录；否则由用户选择文件名，取消时返回 false
        /// </summary>
        public static bool SaveFile(IWin32Window owner, bool auto, string devId, uint chipType, byte[] data, string fileName)
        {
            if (data == null)
                return false;
            string path;
            if (auto)
            {
                // This does nothing if the directory already exists. The relative path resolves
                // against the current working directory.
                Directory.CreateDirectory(SaveDir);
                path = Path.Combine(SaveDir, fileName + ".DF");
            }
            else
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "File(*.bin)|*.bin|File(*.DF)|*.DF";
                    dialog.FileName = fileName;
                    if (dialog.ShowDialog(owner) != DialogResult.OK)
                        return false;
                    path = dialog.FileName;
                }
            }
            // In dialog mode, the extension the user chose decides whether the check block is
            // added. An existing file is overwritten.
            File.WriteAllBytes(path, IsDF(path) ? Tools.EncryptSaveData(data, devId, chipType) : data);
            return true;
        }

        private static bool IsDF(string path)
        {
            return Path.GetExtension(path).Equals(".DF", StringComparison.OrdinalIgnoreCase);
        }
    }
}
