/*
 * Builds the FileInformation list that the form queries. InitializeList reads it from an XML file
 * two directories above the working directory. When the file is absent, it asks on the console
 * whether to create it. CreateXMLFile then walks drive C through SearchDirectory, which recurses
 * over folders in parallel and adds one File element per file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Plinq
{
    public class SampleQuery
    {
        public List<FileInformation> fileList = new List<FileInformation>();

        public void InitializeList()
        {

            // Loads only once, so a later call with a non-empty list does nothing.
            if (fileList == null || fileList.Count == 0)
            {
                string DataFilesPath = Path.GetFullPath(@"../../Data/");
                string FilePath = Path.GetFullPath(Path.Combine(DataFilesPath, "FilesList.xml"));
                if (!File.Exists(FilePath))
                {
                    Console.WriteLine("Data file doesnot exist. Press Y if you want to create. N will exit.");
                    string strAnswer = Console.ReadLine();
                    // "y" or "Y" creates the file, and any other answer returns with the list
                    // empty.
                    if (strAnswer.ToUpper() == "Y")
                        CreateXMLFile();
                    else
                        return;
                }
                // Each File element needs all five attributes in parseable form. Without
                // AsOrdered, the list order can differ from the document order.
                fileList = XDocument.Load(FilePath).Root.Elements("File").AsParallel().
                Select(
        e =>  new FileInformation()
        {
            FileName = e.Attribute("Name").Value,
            FileLocation = e.Attribute("Location").Value,
            CreationTime = DateTime.Parse(e.Attribute("CreationTime").Value),
            LastWriteTime = DateTime.Parse(e.Attribute("LastWriteTime").Value),
            Length = long.Parse(e.Attribute("Length").Value)
        }).ToList();

            }
        }
        private void CreateXMLFile()
        {
            string[] arrDrives = { @"C:\" };
            XDocument docFiles = new XDocument();
            XElement xElement = new XElement("Files");
            SearchDirectory(arrDrives, xElement);
            docFiles.Add(xElement);
            docFiles.Save(Path.GetFullPath(@"../../Data/FilesList.xml"));
        }
        private void SearchDirectory(string[] arrDirectories, XElement xElement)
        {
            // Each directory's files are added first, and then its subdirectories are searched by
            // a nested Parallel.ForEach.
            Parallel.ForEach(arrDirectories, strDirectory =>
            {
                try
                {
                    // These are exact string matches, so only these two paths, with this spelling,
                    // are skipped together with their subtrees.
                    if (strDirectory == @"C:\Windows" || strDirectory == @"C:\Program Files")
                        return;
                    Debug.WriteLine(strDirectory);
                    string[] arrFiles = System.IO.Directory.GetFiles(strDirectory);

                    foreach (string strFile in arrFiles)
                    {
                        FileInfo fileInfo = new System.IO.FileInfo(strFile);
                        XElement xElementFile = new XElement("File", new XAttribute("Location", strDirectory), new XAttribute("Name", strFile), new XAttribute("LastWriteTime", fileInfo.LastWriteTime), new XAttribute("CreationTime", fileInfo.CreationTime), new XAttribute("Length", fileInfo.Length));
                        // Parallel iterations share one XElement, so each addition is serialized
                        // under a lock on it.
                        lock (xElement)
                        {
                            xElement.Add(xElementFile);
                        }
                    }
                    string[] dirFolders = System.IO.Directory.GetDirectories(strDirectory);

                    this.SearchDirectory(dirFolders, xElement);
                }
                catch { }
            });
        }



        public void ExecuteSimpleWhere()
        {


        }
        public void ExecuteComplexWhere()
        {

        }

        public void ExecuteAllGroup()
        {

        }

        /// <summary>
        /// The members follow the same order as ddnProcessing's items, which are indexes 0 to 2.
        /// </summary>
        private enum OutputProcessor
        {
            PipeLine, StopnGet, Inverted
        }
    }
}
