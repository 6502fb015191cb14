/*
 * Thin static wrappers over System.IO for checking, creating and deleting directories and files,
 * counting the files in a directory, and writing, copying and reading whole files as bytes. The
 * create and delete helpers first check whether the target exists, so repeating a call does
 * nothing. saveFile and copyFile take the parent directory to be everything before the last '/' in
 * the target path and create it before writing. Write and copy failures are caught, logged through
 * Debugger with the exception's stack trace, and reported as false; LoadFile catches nothing.
 */
using UnityEngine;
using System.IO;

namespace Game.Brivotra
{
    public class FileTools
    {
        /// <summary>
        /// 判断文件夹是否存在
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool isDirectoryExists(string path)
        {
            // Returns false for a path that names a file rather than a directory, so the directory
            // helpers below treat such paths as absent.
            return Directory.Exists(path);
        }

        /// <summary>
        /// 删除目录
        /// </summary>
        /// <param name="path"></param>
        /// <param name="recursive"></param>
        /// <returns></returns>
        public static void deleteDirectory(string path, bool recursive = false)
        {
            // The existence check makes deleting a missing directory a no-op; with recursive left
            // false, a directory that still has contents makes Directory.Delete throw IOException,
            // and that exception reaches the caller.
            if (isDirectoryExists(path))
            {
                Directory.Delete(path, recursive);
            }
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static void createDirectory(string path)
        {
            // An existing directory returns early, so calling this twice is harmless.
            if (isDirectoryExists(path))
            {
                return;
            }
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// 文件是否存在
        /// </summary>
        /// <returns></returns>
        public static bool isFileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static void deleteFile(string path)
        {
            // Deleting a missing file is silently skipped.
            if (isFileExists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// 取得目录下文件的数量
        /// </summary>
        /// <param name="path"></param>
        public static int GetDirectoryFilesNum(string path)
        {
            // A missing directory counts as zero files, not as an error.
            if (!isDirectoryExists(path))
            {
                return 0;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(path);
            // GetFiles() with no arguments lists only files directly in this directory; files in
            // subdirectories are not counted.
            return dirInfo.GetFiles().Length;
        }

        /// <summary>
        /// 将数据写入磁盘
        /// </summary>
        /// <param name="path"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool saveFile(string path, byte[] data)
        {
            // The path must contain '/', since the directory part is cut at its last one;
            // "Cache/a/b.bin" gives "Cache/a". Backslash-only paths do not meet this.
            string dirPath = path.Substring(0, path.LastIndexOf('/'));
            //创建文件目录
            createDirectory(dirPath);

            try
            {
                // FileMode.Create truncates an existing file, so the file ends up holding exactly
                // data and nothing of its earlier contents.
                FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write);
                file.Write(data, 0, data.Length);
                file.Flush();
                file.Close();
            }
            catch (System.Exception e)
            {
                // The stack trace is logged rather than the message, and the failure reaches the
                // caller only as false.
                Debugger.LogError(string.Format("Write File [ {0} ] Failed, error msg: [ {1} ]", path, e.StackTrace));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 文件拷贝
        /// </summary>
        /// <param name="fromPath"></param>
        /// <param name="toPath"></param>
        /// <returns></returns>
        public static bool copyFile(string fromPath, string toPath)
        {
            // A missing source is logged as a plain message, not an error, and returns before any
            // destination directory is created.
            if (!isFileExists(fromPath))
            {
                Debugger.Log(string.Format("Copy File [ {0} ] Not Exists", fromPath));
                return false;
            }

            // Same '/' rule as saveFile: the destination's parent directory comes from the text
            // before its last '/'.
            string dirPath = toPath.Substring(0, toPath.LastIndexOf('/'));
            //创建文件目录
            createDirectory(dirPath);

            try
            {
                FileStream rFile = new FileStream(fromPath, FileMode.Open, FileAccess.Read);
                // The destination is truncated or created, so an existing file at toPath is
                // replaced.
                FileStream wFile = new FileStream(toPath, FileMode.Create, FileAccess.Write);

                byte[] data = new byte[4096];
                int readLen = 0;

                // Copies in 4096-byte chunks until Read returns 0; only readLen bytes are written
                // each pass, so a shorter final chunk does not carry over stale buffer bytes.
                while ((readLen = rFile.Read(data, 0, data.Length)) > 0)
                {
                    wFile.Write(data, 0, readLen);
                }
                
                wFile.Flush();
                wFile.Close();
                rFile.Close();
            }
            catch (System.Exception e)
            {
                Debugger.LogError(string.Format("Copy File [ {0} ] to [ {1} ] Failed, error msg: [ {2} ]", fromPath, toPath, e.StackTrace));

                return false;
            }

            return true;
        }

        /// <summary>
        /// 以字节方式载入文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static byte[] LoadFile(string filePath)
        {
            // A missing file returns null instead of throwing; callers must check for null.
            if(!isFileExists(filePath))
            {
                return null;
            }

            FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            // The buffer is sized to the whole file, so a zero-length file yields an empty array.
            byte[] buffer = new byte[file.Length];
            file.Read(buffer, 0, buffer.Length);
            file.Close();

            return buffer;
        }
    }
}
