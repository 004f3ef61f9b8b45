/*
 * Writes log lines with CLog.LogEx into a fresh temporary folder and reads them back, splitting
 * each line on tabs and indexing the fields by CT_COL_NAMES. The constructor creates the folder
 * tree, Dispose deletes it with everything in it, and Lines gathers every .xlog line below it. The
 * remaining tests use CFile copies and renames, its refusal of server paths without a connection,
 * and the xml loader on broken and missing files.
 */
using System;
using System.IO;
using System.Linq;
using Ralvero.Core.Syst;
using Xunit;

namespace Apvd.Tests
{
    // The programs log through CLog into *.xlog files in their AppData folder, which the bug report collects.
    public class LoggingTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so every test instance writes into
        /// its own folder.
        /// </summary>
        private readonly string _base = Path.Combine(Path.GetTempPath(), "apvd-log-" + Guid.NewGuid().ToString("N"));

        public LoggingTests()
        {
            // Created up front so the folder the first test logs into already exists.
            Directory.CreateDirectory(Path.Combine(_base, "Telvonex", "App"));
        }

        public void Dispose()
        {
            // Recursive, so the log files and copied trees go with it.
            Directory.Delete(_base, true);
        }

        private string[] Lines()
        {
            // Searches every subfolder, so a test does not depend on which subfolder or file name
            // LogEx picks.
            return Directory.GetFiles(_base, "*.xlog", SearchOption.AllDirectories).SelectMany(File.ReadAllLines).ToArray();
        }

        [Fact]
        public void LogExWritesOneLineIntoTheAppDataFolder()
        {
            // The folder is built the way the programs build AppDataFolder, with backslashes
            string appData = _base + @"\Telvonex\App";

            Assert.True(CLog.LogEx(appData, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_INFO, "System info", CLog.CT_FUNCTION.CT_111, "someone", "CurrentCulture = English"));

            // Found under the Path.Combine form of the folder, so the backslash path passed above
            // must lead to the same place; Assert.Single also requires exactly one line.
            string line = Assert.Single(Directory.GetFiles(Path.Combine(_base, "Telvonex", "App"), "*.xlog").SelectMany(File.ReadAllLines));
            string[] fields = line.Split('\t');
            // One field per CT_COL_NAMES entry, so Count is also the number of tab-separated
            // fields.
            Assert.Equal((int)CLog.CT_COL_NAMES.Count, fields.Length);
            Assert.Equal("someone", fields[(int)CLog.CT_COL_NAMES.Actor]);
            // An info event is written with the type text "Event".
            Assert.Equal("Event", fields[(int)CLog.CT_COL_NAMES.EvtTypeString]);
            Assert.Equal("System info", fields[(int)CLog.CT_COL_NAMES.EvtCodeString]);
            Assert.Equal("CurrentCulture = English", fields[(int)CLog.CT_COL_NAMES.FreeText]);
        }

        [Fact]
        public void DesktopStartIsLoggedWithItsCodeAndNoText()
        {
            // As the desktop logs its start: six arguments, a numeric code
            Assert.True(CLog.LogEx(_base, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_INFO, CLog.CT_EVT_CODE.CT_OPER_95_HMI_START_SW, CLog.CT_FUNCTION.CT_111, "someone"));

            string[] fields = Assert.Single(Lines()).Split('\t');
            // The code field holds the EC_START_OF_INSTANCE value as decimal text, though
            // CT_OPER_95_HMI_START_SW was passed.
            Assert.Equal(((int)CLog.CT_EVT_CODE.EC_START_OF_INSTANCE).ToString(), fields[(int)CLog.CT_COL_NAMES.EvtCode]);
            // The six-argument form writes an empty free-text field, which still counts toward the
            // field total.
            Assert.Equal("", fields[(int)CLog.CT_COL_NAMES.FreeText]);
        }

        [Fact]
        public void LongFreeTextIsCutTo255Characters()
        {
            // 300 characters: 250 'a' then 50 'b'. A cut at 255 keeps all the a's and the first
            // five b's, so the cut point can be checked exactly.
            string text = new string('a', 250) + new string('b', 50);

            Assert.True(CLog.LogEx(_base, "Module", CLog.CT_EVT_TYPE.ERROR, "Load settings", CLog.CT_FUNCTION.CT_111, "someone", text));

            Assert.Equal(text.Substring(0, 255), Assert.Single(Lines()).Split('\t')[(int)CLog.CT_COL_NAMES.FreeText]);
        }

        [Fact]
        public void LogReturnsFalseInsteadOfThrowingOnNullText()
        {
            // This form takes no folder; a null text gives false instead of an exception.
            Assert.False(CLog.Log("Module", CLog.CT_EVT_TYPE.ERROR, "Code", CLog.CT_FUNCTION.F_NONE, "someone", null));
        }

        // The file and XML helpers of the same library.
        [Fact]
        public void CopyFolderCopiesSubfoldersIntoTheDestinationAtEveryDepth()
        {
            string source = Path.Combine(_base, "source");
            // Three levels: top.txt at the root, one.txt in a, two.txt in a\b.
            Directory.CreateDirectory(Path.Combine(source, "a", "b"));
            File.WriteAllText(Path.Combine(source, "top.txt"), "top");
            File.WriteAllText(Path.Combine(source, "a", "one.txt"), "one");
            File.WriteAllText(Path.Combine(source, "a", "b", "two.txt"), "two");

            Assert.True(new CFile().CopyFolder(source, Path.Combine(_base, "copy"), true));

            Assert.Equal("top", File.ReadAllText(Path.Combine(_base, "copy", "top.txt")));
            Assert.Equal("one", File.ReadAllText(Path.Combine(_base, "copy", "a", "one.txt")));
            Assert.Equal("two", File.ReadAllText(Path.Combine(_base, "copy", "a", "b", "two.txt")));
            // one.txt exists only under copy\a, so files are not flattened into the destination
            // root.
            Assert.False(File.Exists(Path.Combine(_base, "copy", "one.txt")));
        }

        [Fact]
        public void FileOperationsReportFalseWhenTheServerIsNotConnected()
        {
            // No Login, so Connect to the \\server path fails without a network call and nothing is done
            CFile file = new CFile { Login = "" };
            // A UNC server path, the kind CFile must connect to before acting.
            string path = @"\\srv\data\a.txt";

            // Every operation returns false, each on its own attempt to connect.
            Assert.False(file.DeleteFile(path));
            Assert.False(file.RenameFile(path, "b.txt"));
            Assert.False(file.CopyFile(path, @"\\srv\data\b.txt"));
            Assert.False(file.MoveFile(path, @"\\srv\data\b.txt"));
            Assert.False(file.CreateFolder(@"\\srv\data\new"));
            Assert.False(file.DeleteFolder(@"\\srv\data\old", true));
            Assert.False(file.MoveFolder(@"\\srv\data\old", @"\\srv\data\new"));
            Assert.False(file.CopyFolder(@"\\srv\data\old", @"\\srv\data\new", true));
        }

        [Fact]
        public void RenameFileKeepsAFolderNamedLikeTheFile()
        {
            // Only the trailing file name is taken off to find the folder the new name goes into
            string folder = Path.Combine(_base, "a.txt");
            // The path folder\a.txt names "a.txt" twice. Taking off only the last segment gives
            // folder, so b.txt lands beside the old file; cutting every "a.txt" would not.
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");

            Assert.True(new CFile().RenameFile(Path.Combine(folder, "a.txt"), "b.txt"));

            Assert.Equal("a", File.ReadAllText(Path.Combine(folder, "b.txt")));
        }

        [Fact]
        public void XmlFileThatCannotBeParsedIsNotTakenForAnEmptyOne()
        {
            string file = Path.Combine(_base, "config.xml");
            // The Camera element is never closed, so the text is not well-formed XML.
            File.WriteAllText(file, "<Config><Camera Id=\"1\"></Config>");

            // A broken file throws, while the missing file below gives an empty root, so the two
            // cases stay apart.
            Assert.ThrowsAny<System.Xml.XmlException>(() => new xml(file));
            Assert.Equal("<Config></Config>", new xml(Path.Combine(_base, "missing.xml")).ToString());
        }
    }
}
