/*
 * Represents one IR code file on disk and moves such files between a list and the IR folder under
 * a project root. LoadIRFiles reads every file in that folder. SaveIRFiles writes back only
 * entries whose inLibrary flag is false and then sets the flag, so a second call writes nothing
 * for them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Plate3
{
    public class IRFile
    {
        public string FileName
        {
            get;
            set;
        }

        public string Label
        {
            get;
            set;
        }
        public string Content
        {
            get;
            set;
        }
        public bool inLibrary { get; set; }

        public bool isPronto { get; set; }

        public IRFile()
        {

        }

        public IRFile(string path)
        {
            Content = System.IO.File.ReadAllText(path);
            Label = Path.GetFileNameWithoutExtension(path);
            FileName = Path.GetFileName(path);
            // A file of zero or one characters keeps isPronto false. Otherwise isPronto is true
            // when the text starts with IH.
            if (Content.Length > 1)
            {
                isPronto = Content.StartsWith("IH");
            }
        }

        /// <summary>
        /// For ["0000","006D"] this returns "IH,0,0000,006D", the form the path constructor marks
        /// as Pronto.
        /// </summary>
        public static string MakeProntoContent(string[] hexValues)
        {
            return "IH,0," + string.Join(",", hexValues);
        }
        public static List<IRFile> LoadIRFiles(string rootpath)
        {
            List<IRFile> templist = new List<IRFile>();

            // A missing folder gives an empty list, not an error.
            if (Directory.Exists(Path.Combine(rootpath, globalConfig.IRFolderName)))
            {
                foreach (string file in Directory.GetFiles(Path.Combine(rootpath, globalConfig.IRFolderName)))
                {
                    // GetFiles already returns each file with the folder in front of it.
                    templist.Add(new IRFile(file));
                }
            }
            return templist;
        }

        public static bool SaveIRFiles(ref List<IRFile> IRFiles, string rootpath)
        {
            // Any exception, such as a failed write, returns false. Files written before it stay
            // on disk and stay marked inLibrary.
            try
            {
                if (!Directory.Exists(Path.Combine(rootpath, globalConfig.IRFolderName)))
                {
                    Directory.CreateDirectory(Path.Combine(rootpath, globalConfig.IRFolderName));
                }

                foreach (IRFile irFile in IRFiles)
                {
                    if (!irFile.inLibrary)
                    {
                        File.WriteAllText(Path.Combine(rootpath, globalConfig.IRFolderName, irFile.FileName), irFile.Content);
                        irFile.inLibrary = true;
                    }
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
