/*
 * Builds PNG index files for the ..\ResourcesWin\image tree. Each folder that holds files gets a
 * text file in ..\ResourcesWin\image, named after the folder, listing its own PNGs as
 * forward-slash paths relative to ResourcesWin; each listed line is echoed to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BridaTec
{
    class Program
    {
        private static void ProcessDirectory(string dir)
        {
            string[] files = Directory.GetFiles(dir);
            string[] dirs = Directory.GetDirectories(dir);
            // Subfolders are written before their parent, so output runs deepest-first.
            foreach (string s in dirs)
                ProcessDirectory(s);
            List<string> fileList = new List<string>();
            // A folder with no direct files writes nothing; one holding only non-PNG files writes
            // an empty list.
            if (files.Length > 0)
            {
                foreach (string filePath in files)
                {
                    String extensionPath = Path.GetExtension(filePath);

                    string entry = filePath.Replace("..\\ResourcesWin\\", "").Replace("..\\ResourcesWin", "").Replace("\\","/");

                    // Case-sensitive, so .PNG is skipped.
                    if (extensionPath.Equals(".png"))
                    {
                        fileList.Add(entry);
                    }
                }
                string folderName = Path.GetFileNameWithoutExtension(dir);
                string newPath = folderName + ".txt";
                File.WriteAllLines(Path.Combine("..\\ResourcesWin\\image", newPath), fileList);
                foreach (string l in fileList)
                {
                    Console.WriteLine(newPath + " : " + l);//每行的内容
                }
                Console.WriteLine("\n");
            }
        }
        static void Main(string[] args)
        {
            Console.WriteLine("ResourcesWin");
            string dir = "..\\ResourcesWin\\image";
            ProcessDirectory(dir);
        }
    }
}
