using System.Collections;
using System.IO;
using ObvoZo;
using Xunit;

namespace ObvoZo.Tests
{
    public class FileTests
    {
        [Fact]
        public void L41_TextLinesWrittenAreReadBack()
        {
            string fl = Path.Combine(Path.GetTempPath(), "L41_" + Path.GetRandomFileName());
            ArrayList lines = new ArrayList { "一行目", "", "3,4,5" };
            Assert.Equal(0, ClsSystem.PutStringData(fl, lines));
            ClsSystem.AppendData(fl, "追加");
            ArrayList back = ClsSystem.GetStringData(fl);
            Assert.Equal(new object[] { "一行目", "", "3,4,5", "追加" }, back.ToArray());
            File.Delete(fl);
        }
    }
}
