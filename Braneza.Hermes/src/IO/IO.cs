using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace Braneza.Hermes.IO
{
    public static class IO
    {
        /// <summary>
        /// A zip of the package: each key is a folder in the zip (the empty key its root), each
        /// pair a file's name and bytes.
        /// </summary>
        public static MemoryStream CreateZip(Dictionary<string, List<KeyValuePair<string, byte[]>>> package)
        {
            return CreateZip(package, null);
        }

        /// <summary>
        /// As CreateZip(package), with every entry protected by the password.
        /// </summary>
        public static MemoryStream CreateZip(Dictionary<string, List<KeyValuePair<string, byte[]>>> package, string password)
        {
            MemoryStream stream = new MemoryStream();
            using (ZipFile zip = new ZipFile())
            {
                zip.Password = password;
                foreach (KeyValuePair<string, List<KeyValuePair<string, byte[]>>> folder in package)
                {
                    if (folder.Key.Length > 0)
                        zip.AddDirectoryByName(folder.Key);
                    foreach (KeyValuePair<string, byte[]> file in folder.Value)
                        zip.AddEntry(folder.Key.Length > 0 ? folder.Key + "/" + file.Key : file.Key, file.Value);
                }
                zip.Save(stream);
            }
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Copies the folder with its files and subfolders, replacing files of the same name.
        /// </summary>
        public static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(source))
                CopyDirectory(folder, Path.Combine(target, Path.GetFileName(folder)));
        }
    }
}
