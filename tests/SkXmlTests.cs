/*
 * Checks SkXml round trips. Element text written by a slash-separated path must be read back, a
 * second write to the same path replaces the first, and a new SkXml instance reads the same file.
 * A missing element or missing parent gives null.
 */
using System.IO;
using CalneRia;
using Xunit;

public class SkXmlTests
{
    [Fact]
    public void WritesAndReadsElementTextByPath()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, "settings.xml");
        SkXml xml = new SkXml();

        Assert.True(xml.CreateXml(file, "Settings"));
        xml.SetElementText(file, "窗体/标题", "旧");
        xml.SetElementText(file, "窗体/宽度", "640");
        xml.SetElementText(file, "窗体/标题", "新");

        Assert.Equal("新", xml.GetElementText(file, "窗体/标题"));
        Assert.Equal("640", new SkXml().GetElementText(file, "窗体/宽度"));
        Assert.Null(xml.GetElementText(file, "窗体/高度"));
        Assert.Null(xml.GetElementText(file, "没有/标题"));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void CreateXmlInMissingFolderReturnsFalse()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "settings.xml");
        // CreateXml reports failure by returning false, rather than throwing, when the folder does
        // not exist.
        Assert.False(new SkXml().CreateXml(file, "Settings"));
    }
}
