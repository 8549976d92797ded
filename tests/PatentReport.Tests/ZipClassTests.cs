using ICSharpCode.SharpZipLib.Zip;
using PatentReport.Utility;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace PatentReport.Tests
{
    public class ZipClassTests
    {
        [Fact]
        public void ZipPath_PacksFilesOfSubfolders()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "data", "sub"));
            File.WriteAllText(Path.Combine(root, "data", "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(root, "data", "sub", "b.txt"), "beta");
            string zip = Path.Combine(root, "out", "package.zip");

            using (ZipClass zc = new ZipClass())
            {
                Assert.True(zc.ZipPath(Path.Combine(root, "data"), zip));
            }

            var entries = new Dictionary<string, string>();
            using (ZipFile zf = new ZipFile(zip))
            {
                foreach (ZipEntry entry in zf)
                {
                    if (!entry.IsFile) continue;
                    using (StreamReader reader = new StreamReader(zf.GetInputStream(entry)))
                        entries[entry.Name.Replace('\\', '/')] = reader.ReadToEnd();
                }
            }
            Assert.Equal(2, entries.Count);
            Assert.Equal("alpha", entries["a.txt"]);
            Assert.Equal("beta", entries["sub/b.txt"]);
        }
    }
}
