using System;
using System.IO;
using System.Reflection;
using custom_exception;
using modelhandler;
using Xunit;

public class CModelHandlerTests
{
    private static void Unload() {
        typeof(CModelHandler).GetField("mxmldcoMHXmlDoc", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    private static void AssertCode(uint errorCode, Action action) {
        Assert.StartsWith(errorCode + "\t", Assert.Throws<CCustomException>(action).Message);
    }

    [Fact]
    public void FolderWithoutCatalogueGives0x430() {
        Unload();
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        AssertCode(0x430, () => new CModelHandler(folder));
    }

    [Fact]
    public void CatalogueThatIsNotBase64Gives0x479() {
        Unload();
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "modelinfo.lmx"), "not base64!");
        AssertCode(0x479, () => new CModelHandler(folder));
    }
}
