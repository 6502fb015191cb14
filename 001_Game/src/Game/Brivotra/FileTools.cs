/*
 * Static System.IO helpers used by the head-picture cache code and exposed to Lua. They differ in
 * error handling: deleteFile swallows exceptions, saveFile and copyFile return false, and the rest
 * let exceptions reach the caller.
 */
namespace Game.Brivotra
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;

    public class FileTools
    {
        /// <summary>
        /// Does nothing when the folder already exists, so repeated calls change nothing.
        /// </summary>
        public static void createDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Empties path but keeps the folder itself. Files go first, then each subfolder is removed
        /// recursively when deleteSubDir is true. A missing path does nothing, and a delete
        /// failure, such as a file in use, throws.
        /// </summary>
        public static void deleteDirectory(string path, bool deleteSubDir)
        {
            if (Directory.Exists(path))
            {
                string[] files = Directory.GetFiles(path);
                for (int i = 0; i < files.Length; i++)
                {
                    files[i] = files[i].Replace(@"\", "/");
                    File.Delete(files[i]);
                }
                if (deleteSubDir)
                {
                    string[] directories = Directory.GetDirectories(path);
                    for (int j = 0; j < directories.Length; j++)
                    {
                        directories[j] = directories[j].Replace(@"\", "/");
                        Directory.Delete(directories[j], true);
                    }
                }
            }
        }

        public static void deleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Counts files directly in path whose names match ReleaseData, digits, any one character,
        /// then data. A match containing backup.data or not_archived.data is skipped while the
        /// count is zero and counted after that, so the order matters. For example,
        /// [ReleaseData2.data.backup.data, ReleaseData1.data] gives 1, and the reverse order gives
        /// 2. A missing folder throws.
        /// </summary>
        public static int GetDirectoryFilesNum(string path)
        {
            DirectoryInfo info = new DirectoryInfo(path);
            Regex regex = new Regex(@"ReleaseData\d+.data");
            int num = 0;
            foreach (FileInfo info2 in info.GetFiles())
            {
                if (regex.IsMatch(info2.Name))
                {
                    bool flag;
                    if (!info2.Name.Contains("backup.data") && !info2.Name.Contains("not_archived.data"))
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = num == 0;
                    }
                    if (!flag)
                    {
                        num++;
                    }
                }
            }
            return num;
        }

        public static bool isDirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static bool isFileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// Returns null for a missing file; read errors on an existing file still throw.
        /// </summary>
        public static byte[] LoadFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// Creates or truncates the file. Any failure, including null bytes, returns false.
        /// </summary>
        public static bool saveFile(string path, byte[] bytes)
        {
            try
            {
                FileInfo info = new FileInfo(path);
                using (FileStream stream = info.Create())
                {
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies in 1024-byte chunks and overwrites the destination. Any exception, such as a
        /// missing source, returns false.
        /// </summary>
        public static bool copyFile(string sourcePath, string destPath)
        {
            try
            {
                FileInfo info = new FileInfo(sourcePath);
                byte[] buffer = new byte[0x400];
                int count = 0;
                using (FileStream stream = info.OpenRead())
                {
                    using (FileStream stream2 = File.Create(destPath))
                    {
                        int num2 = stream.Read(buffer, 0, 0x400);
                        while (num2 > 0)
                        {
                            count += num2;
                            stream2.Write(buffer, 0, num2);
                            num2 = stream.Read(buffer, 0, 0x400);
                        }
                        stream2.Close();
                    }
                    stream.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
