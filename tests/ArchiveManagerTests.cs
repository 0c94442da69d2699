/*
 * Tests ArchiveManager on a zip in a new folder: a file from disk and a byte array under a folder
 * name are added, listed, read back and extracted. Failing calls return false or null instead of
 * throwing, and each failure is added to Exceptions.
 */
namespace Selronex.Toolkit.Tests
{
    using System.IO;
    using System.Text;
    using Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder;
    using Xunit;

    public class ArchiveManagerTests
    {
        [Fact]
        public void AddsListsAndExtractsFiles()
        {
            string folder = TestProgram.NewFolder();
            string source = Path.Combine(folder, "db.bak");
            File.WriteAllText(source, "backup");
            var archive = new ArchiveManager(Path.Combine(folder, "package.zip"));

            Assert.True(archive.AddFiles(new[] { source }));
            Assert.True(archive.AddFile(Encoding.ASCII.GetBytes("<exml/>"), "D1.xml", "Exml"));

            // An entry added from disk is listed by its bare name, and one added with a folder is
            // listed as "folder/name".
            Assert.Equal(new[] { "db.bak", "Exml/D1.xml" }, archive.GetFileList());
            Assert.Equal("<exml/>", Encoding.ASCII.GetString(archive.GetFile("D1.xml", "Exml")));
            Assert.True(archive.ExtractFileTo("D1.xml", Path.Combine(folder, "out"), "Exml"));
            Assert.Equal("<exml/>", File.ReadAllText(Path.Combine(folder, "out", "D1.xml")));
            Assert.False(archive.HasExceptions);
        }

        [Fact]
        public void MissingFileAndExistingTargetFailIntoExceptions()
        {
            string folder = TestProgram.NewFolder();
            var archive = new ArchiveManager(Path.Combine(folder, "package.zip"));
            Assert.True(archive.AddFile(new byte[] { 1 }, "a.bin", null));

            Assert.False(archive.AddFiles(new[] { Path.Combine(folder, "missing.bak") }));
            Assert.Null(archive.GetFile("missing.bin"));
            File.WriteAllText(Path.Combine(folder, "a.bin"), "already here");
            // a.bin now exists in the archive's folder. The test expects the extract to fail and
            // leave that file as it was.
            Assert.False(archive.ExtractFileTo("a.bin"));

            Assert.True(archive.HasExceptions);
            // The three failures counted here are the missing source, the missing entry and the
            // existing target.
            Assert.Equal(3, archive.Exceptions.Count);
            Assert.Equal("already here", File.ReadAllText(Path.Combine(folder, "a.bin")));
        }
    }
}
