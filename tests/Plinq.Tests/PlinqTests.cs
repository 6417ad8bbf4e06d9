/*
 * These tests drive the sample program's form and its query class against a throwaway folder tree
 * under the temp directory. Each test instance creates root/bin/Debug, holding a copy of the
 * program's assembly named Plinq.exe, and root/Data, then makes bin/Debug the working directory.
 * WriteList writes the XML file list that the code under test reads. Tests swap Console.In and
 * Console.Out to script answers and capture printed results, and Dispose restores both streams and
 * the working directory, then deletes the tree. Parallel test runs are disabled because every test
 * changes process-wide state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Plinq.Tests
{
    public class PlinqTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance gives each test its own root, so leftovers from one test
        /// never reach another.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "plinq-" + Guid.NewGuid().ToString("N"));
        private readonly string startFolder;
        private readonly string listPath;
        /// <summary>
        /// These are captured when the instance is built, before the constructor or any test
        /// changes them, so Dispose can put them back.
        /// </summary>
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly TextReader oldIn = Console.In;
        private readonly TextWriter oldOut = Console.Out;

        // The program's layout: Plinq.exe in bin/Debug, its file list in ../../Data.
        public PlinqTests()
        {
            startFolder = Path.Combine(root, "bin", "Debug");
            Directory.CreateDirectory(startFolder);
            Directory.CreateDirectory(Path.Combine(root, "Data"));
            listPath = Path.Combine(root, "Data", "FilesList.xml");
            // The assembly that contains SampleForm is copied into the layout under the name
            // Plinq.exe.
            File.Copy(typeof(SampleForm).Assembly.Location, Path.Combine(startFolder, "Plinq.exe"));
            Environment.CurrentDirectory = startFolder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
            Console.SetIn(oldIn);
            Console.SetOut(oldOut);
            // The delete is recursive, so it also removes the list file and any folders a test
            // created under root.
            Directory.Delete(root, true);
        }

        /// <summary>
        /// A fixed local timestamp lets parsed dates be compared exactly with the values that were
        /// written.
        /// </summary>
        private static readonly DateTime written = new DateTime(2008, 6, 12, 18, 2, 31, DateTimeKind.Local);

        /// <summary>
        /// Writes one File element per length, and its index i sets both the name and the creation
        /// date: WriteList(5, 2000) gives file0.txt with length 5 and file1.txt with length 2000,
        /// created one day before written.
        /// </summary>
        private void WriteList(params long[] lengths)
        {
            new XDocument(new XElement("Files", lengths.Select((length, i) => new XElement("File",
                new XAttribute("Location", @"C:\Docs"), new XAttribute("Name", @"C:\Docs\file" + i + ".txt"),
                new XAttribute("LastWriteTime", written), new XAttribute("CreationTime", written.AddDays(-i)),
                new XAttribute("Length", length))))).Save(listPath);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Passing true searches nested controls too, and Single throws if the name matches no
            // control or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ChoosingPlinqRewritesTheDatasourceLineAndLinqPutsItBack()
        {
            WriteList(10);
            using (SampleForm form = new SampleForm())
            {
                ComboBox linqType = Find<ComboBox>(form, "ddnLinqType");
                RichTextBox query = Find<RichTextBox>(form, "txtQuery");
                Panel processing = Find<Panel>(form, "panel1");
                form.Show();
                // The lines after the first are kept so the test can check that switching modes
                // changes only the datasource line.
                string[] rest = query.Lines.Skip(1).ToArray();
                Assert.Equal("LINQ", linqType.Text);
                Assert.Equal("from p in lstFiles // please dont change the datasource", query.Lines[0]);
                Assert.False(processing.Visible);

                // Index 1 appends AsParallel() to the source and shows the processing panel, and
                // index 0 reverses both.
                linqType.SelectedIndex = 1;
                Assert.Equal("from p in lstFiles.AsParallel() // please dont change the datasource", query.Lines[0]);
                Assert.Equal(rest, query.Lines.Skip(1).ToArray());
                Assert.True(processing.Visible);

                linqType.SelectedIndex = 0;
                Assert.Equal("from p in lstFiles // please dont change the datasource", query.Lines[0]);
                Assert.Equal(rest, query.Lines.Skip(1).ToArray());
            }
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 0)]
        [InlineData(1, 1)]
        [InlineData(1, 2)]
        public void EvalPrintsEachSelectedItemAndReturnsTheTime(int linqType, int processing)
        {
            // With the filter Length > 30, the items 2000, 40 and 3000 pass and 5 is dropped.
            WriteList(5, 2000, 40, 3000);
            using (SampleForm form = new SampleForm())
            {
                RichTextBox query = Find<RichTextBox>(form, "txtQuery");
                Find<ComboBox>(form, "ddnLinqType").SelectedIndex = linqType;
                Find<ComboBox>(form, "ddnProcessing").SelectedIndex = processing;
                // The datasource line is kept as it is, and the rest of the query is replaced.
                query.Lines = new[] { query.Lines[0], "where p.Length > 30", "select p.Length;" };
                StringWriter output = new StringWriter();
                Console.SetOut(output);

                object time = form.Eval(query.Text);

                string[] printed = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // The output is sorted numerically because parallel modes may print the items in
                // any order.
                Assert.Equal(new[] { "40", "2000", "3000" }, printed.OrderBy(long.Parse).ToArray());
                Assert.True(double.Parse((string)time) >= 0);
                Assert.StartsWith("Query execution time is", Find<Label>(form, "lblOutPutProcessingTime").Text);
            }
        }

        [Fact]
        public void InitializeListParsesTheListFile()
        {
            WriteList(5, 2000);
            SampleQuery sample = new SampleQuery();
            sample.InitializeList();

            FileInformation file = sample.fileList.Single(f => f.Length == 2000);
            Assert.Equal(@"C:\Docs\file1.txt", file.FileName);
            Assert.Equal(@"C:\Docs", file.FileLocation);
            Assert.Equal(written, file.LastWriteTime);
            Assert.Equal(written.AddDays(-1), file.CreationTime);
            Assert.Equal(2, sample.fileList.Count);
        }

        [Fact]
        public void WithNoListYesScansTheDriveFolderAndWritesTheList()
        {
            string drive = Path.Combine(startFolder, @"C:\");
            Directory.CreateDirectory(Path.Combine(drive, "sub"));
            File.WriteAllText(Path.Combine(drive, "a.txt"), "hello");
            File.WriteAllText(Path.Combine(drive, "sub", "b.txt"), new string('x', 3000));
            // This scripts a yes to the question asked when no list file exists.
            Console.SetIn(new StringReader("y\n"));
            SampleQuery sample = new SampleQuery();
            sample.InitializeList();

            Assert.True(File.Exists(listPath));
            // Each file is reduced to name:length and sorted, so the order of the scan doesn't
            // matter.
            Assert.Equal(new[] { "a.txt:5", "b.txt:3000" },
                sample.fileList.Select(f => Path.GetFileName(f.FileName) + ":" + f.Length).OrderBy(s => s).ToArray());
        }

        [Fact]
        public void WithNoListNoLeavesTheListEmptyAndWritesNothing()
        {
            // The scripted answer is N, so no scan runs and no list file is written.
            Console.SetIn(new StringReader("N\n"));
            SampleQuery sample = new SampleQuery();
            sample.InitializeList();

            Assert.Empty(sample.fileList);
            Assert.False(File.Exists(listPath));
        }
    }
}
