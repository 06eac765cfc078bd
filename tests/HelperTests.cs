/*
 * Each test gets a new random temporary folder, deleted recursively afterwards, and runs
 * LocusFile, LocusFolder, LocusZip and RandomIdGenerator on real files. Most asserts pin down
 * which calls return false instead of throwing: a missing source, an existing target, a missing
 * destination or a read-only file.
 */
using NUnit.Framework;
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using WelriRex.Properties;

namespace WelriRex.Tests
{
    // The public helper calls of src/Program.cs and RandomIdGenerator, on files made in a temporary folder.
    [TestFixture]
    public class HelperTests
    {
        string temp;

        [SetUp]
        public void SetUp()
        {
            temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(temp);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// Writes the given number of zero bytes, creating any missing parent folders, and returns
        /// the full path.
        /// </summary>
        string MakeFile(string relative, int bytes = 3)
        {
            string path = Path.Combine(temp, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[bytes]);
            return path;
        }

        [Test]
        public void FileFacts()
        {
            // 1,572,964 bytes: dividing by 1024 gives 1536.1, kept as 1536 kilobytes. The raw
            // bytes give 1.50009 megabytes, so an exact 1.5 holds only if the helper rounds or
            // divides the whole kilobytes.
            string file = MakeFile("report.data.txt", 1536 * 1024 + 100);
            string missing = Path.Combine(temp, "missing.txt");

            Assert.AreEqual(1536, LocusFile.GetFileSizeKb(file));
            Assert.AreEqual(1.5, LocusFile.GetFileSizeMb(file));
            Assert.AreEqual(0, LocusFile.GetFileSizeMb(missing));
            Assert.IsTrue(LocusFile.Exists(file));
            Assert.IsFalse(LocusFile.Exists(missing));
            Assert.AreEqual(temp, LocusFile.Directory(file));
            // Only the last extension is removed from the name.
            Assert.AreEqual("report.data", LocusFile.Name(file));
            Assert.AreEqual("report.data.txt", LocusFile.NameWithExtension(file));
            Assert.AreEqual(".txt", LocusFile.Extension(file));
            Assert.IsTrue(LocusFile.SetCreationTime(file, new DateTime(2001, 2, 3)));
            Assert.IsFalse(LocusFile.SetCreationTime(missing, new DateTime(2001, 2, 3)));
            // An empty path yields a time close to now instead of an exception.
            Assert.That(LocusFile.GetCreationTime(""), Is.EqualTo(DateTime.Now).Within(TimeSpan.FromMinutes(1)));
        }

        [Test]
        public void FileOperations()
        {
            string file = MakeFile("a.txt");
            string dest = Path.Combine(temp, "dest");
            Directory.CreateDirectory(dest);

            Assert.IsTrue(LocusFile.Copy(file, dest));
            Assert.IsTrue(File.Exists(Path.Combine(dest, "a.txt")));
            // The first copy already put a.txt in dest, and Copy refuses to overwrite it.
            Assert.IsFalse(LocusFile.Copy(file, dest), "the target exists");
            Assert.IsFalse(LocusFile.Copy(Path.Combine(temp, "missing.txt"), dest));
            // The destination folder must already exist.
            Assert.IsFalse(LocusFile.Copy(file, Path.Combine(temp, "nowhere")));

            // The source extension is kept, and only the base name changes.
            Assert.IsTrue(LocusFile.CopyAs(file, dest, "report"));
            Assert.IsTrue(File.Exists(Path.Combine(dest, "report.txt")));
            Assert.IsFalse(LocusFile.CopyAs(file, dest, "report"));

            // dest still holds a.txt, so the move is refused until that file is deleted.
            Assert.IsFalse(LocusFile.Move(file, dest), "the target exists");
            Assert.IsTrue(LocusFile.Delete(Path.Combine(dest, "a.txt")));
            Assert.IsFalse(File.Exists(Path.Combine(dest, "a.txt")));
            Assert.IsTrue(LocusFile.Move(file, dest));
            Assert.IsFalse(File.Exists(file));
            Assert.IsTrue(File.Exists(Path.Combine(dest, "a.txt")));
            Assert.IsFalse(LocusFile.Delete(file));

            // A dot name makes the file hidden under Mono as well.
            string readOnly = MakeFile(".readonly.txt");
            File.SetAttributes(readOnly, FileAttributes.ReadOnly | FileAttributes.Hidden);
            Assert.IsFalse(LocusFile.Delete(readOnly), "read-only and hidden");
            Assert.IsTrue(File.Exists(readOnly));
        }

        [Test]
        public void FolderOperations()
        {
            string folder = Path.Combine(temp, "made");
            // A trailing separator is accepted, and creating a folder that exists returns false.
            Assert.IsTrue(LocusFolder.CreateAuto(folder + "\\"));
            Assert.IsFalse(LocusFolder.CreateAuto(folder), "it exists already");
            Assert.IsTrue(LocusFolder.Exists(folder + "/"));
            Assert.IsFalse(LocusFolder.Exists(Path.Combine(temp, "missing")));
            Assert.IsFalse(LocusFolder.Exists(""));

            // Only the folders between the base and the file are made, whether or not the base
            // ends in a separator.
            LocusFolder.CreateSubFolderStructure(folder, folder + @"\a\b\file.txt");
            LocusFolder.CreateSubFolderStructure(folder + @"\", folder + @"\c\file.txt");
            Assert.IsTrue(Directory.Exists(Path.Combine(folder, "a", "b")));
            Assert.IsTrue(Directory.Exists(Path.Combine(folder, "c")));

            MakeFile(Path.Combine("made", "one.txt"));
            MakeFile(Path.Combine("made", "two.log"));
            MakeFile(Path.Combine("made", "a", "three.txt"));
            // Only top-level files match, so three.txt in the subfolder is left out; passing true
            // strips the extension.
            CollectionAssert.AreEqual(new[] { "one.txt" }, LocusFolder.GetFileNames(folder, ".txt", false));
            CollectionAssert.AreEqual(new[] { "one" }, LocusFolder.GetFileNames(folder + "/", ".txt", true));
            // The extension match is case-sensitive, and no match gives null rather than an empty
            // array.
            Assert.IsNull(LocusFolder.GetFileNames(folder, ".TXT", false));
            Assert.IsTrue(LocusFolder.IsItWriteable(folder));
            Assert.IsFalse(LocusFolder.IsItWriteable(Path.Combine(temp, "missing")));

            string copy = Path.Combine(temp, "copy");
            Assert.IsTrue(LocusFolder.Copy(folder, copy));
            Assert.IsTrue(File.Exists(Path.Combine(copy, "a", "three.txt")));
            Assert.IsTrue(Directory.Exists(Path.Combine(copy, "c")));
            MakeFile(Path.Combine("blocked", "c"));
            // The file named c blocks the c folder that Copy needs, so Copy returns false.
            Assert.IsFalse(LocusFolder.Copy(folder, Path.Combine(temp, "blocked")), "a file stands where a folder goes");

            Assert.IsTrue(LocusFolder.DeleteContents(folder, ".log"));
            // Returns false when no file matched.
            Assert.IsFalse(LocusFolder.DeleteContents(folder, ".log"), "nothing left to delete");
            CollectionAssert.AreEqual(new[] { "one.txt" }, LocusFolder.GetFileNames(folder, new string[0], false));
            Assert.IsTrue(File.Exists(Path.Combine(folder, "a", "three.txt")), "subfolders stay");

            Assert.IsTrue(LocusFolder.Delete(folder));
            Assert.IsFalse(Directory.Exists(folder));
            Assert.IsFalse(LocusFolder.Delete(folder));
        }

        [Test]
        public void ZipCreateAndExtract()
        {
            string source = Path.Combine(temp, "source");
            File.WriteAllText(MakeFile(Path.Combine("source", "sub", "a.txt")), "content");
            string zip = Path.Combine(temp, "a.zip");
            string dest = Path.Combine(temp, "dest");
            Directory.CreateDirectory(dest);

            Assert.IsTrue(LocusZip.Create(zip, source));
            Assert.IsFalse(LocusZip.Create(zip, source), "the zip exists");
            Assert.IsTrue(LocusZip.Extract(zip, dest));
            Assert.AreEqual("content", File.ReadAllText(Path.Combine(dest, "sub", "a.txt")));
            // Extract refuses to overwrite existing files.
            Assert.IsFalse(LocusZip.Extract(zip, dest), "the files exist");
            Assert.IsFalse(LocusZip.Extract(Path.Combine(temp, "missing.zip"), dest));
            Assert.IsFalse(LocusZip.Extract(zip, Path.Combine(temp, "nowhere")));
        }

        [Test]
        public void AceInformationFormatsARule()
        {
            FileSystemAccessRule rule = new FileSystemAccessRule(new NTAccount("Everyone"), FileSystemRights.Read, AccessControlType.Allow);
            // Four lines joined with Environment.NewLine; LocusFile and LocusFolder must produce
            // the same text.
            string expected = string.Join(Environment.NewLine, "Account: Everyone", "Type: Allow", "Rights: Read", "Inherited ACE: False");

            Assert.AreEqual(expected, LocusFile.GetAceInformation(rule));
            Assert.AreEqual(expected, LocusFolder.GetAceInformation(rule));
        }

        [Test]
        public void NewIdsAvoidTheTakenOnes()
        {
            // Of the four ids "AA", "AB", "BA" and "BB", only "BB" is free; taken ids are given in lower case.
            RandomIdGenerator generator = new RandomIdGenerator(2, "AB");
            // Twenty draws guard against "BB" turning up by chance. Each must carry the prefix and
            // avoid the taken ids, which only works if the generator matches them without regard
            // to case.
            for (int i = 0; i < 20; i++)
                Assert.AreEqual("X-BB", generator.GetNewID(new[] { "x-aa", "x-ab", "x-ba" }, "X-"));
        }
    }
}
