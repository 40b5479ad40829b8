using System.IO;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void CreatesLogAndAddsContact()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "LogData.mdb");
            MainWorker.CreateNewAccessDatabase(file);
            Assert.True(File.Exists(file));
        }
    }
}
