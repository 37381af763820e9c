/*
 * Exercises CModelHandler against the modelinfo.lmx catalogue in the test output folder: loading
 * and its failures, model lookups, Phoenix and Bandit naming, and error codes for unknown input.
 * The parsed catalogue lives in a private static field shared by all handlers, so each test clears
 * it first through Unload, directly or via Handler, and the assembly-wide CollectionBehavior
 * attribute stops tests from running in parallel on that field.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using custom_exception;
using modelhandler;
using Xunit;

public class CModelHandlerTests
{
    /// <summary>
    /// BaseDirectory normally ends with a separator; trimming it gives the same form that
    /// Path.GetDirectoryName returns in Program.
    /// </summary>
    private static readonly string InstallPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

    private static CModelHandler Handler(CModelHandler.ProductTypeEnum productType = CModelHandler.ProductTypeEnum.NONE) {
        Unload();
        return new CModelHandler(InstallPath, productType);
    }

    private static void Unload() {
        // Sets the static catalogue cache to null through reflection, so the next constructor
        // reads and decodes the file again.
        typeof(CModelHandler).GetField("mxmldcoMHXmlDoc", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    private static void AssertCode(uint errorCode, Action action) {
        // The code is formatted in decimal, so 0x430 is matched as the prefix "1072\t".
        Assert.StartsWith(errorCode + "\t", Assert.Throws<CCustomException>(action).Message);
    }

    [Fact]
    public void FolderWithoutCatalogueGives0x430AndIsNotKept() {
        Unload();
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        // The folder is empty, so loading fails with 0x430; the next assert shows the failure
        // cached nothing and a later handler still loads the real catalogue.
        AssertCode(0x430, () => new CModelHandler(folder));
        Assert.True(new CModelHandler(InstallPath).IsValidModelNumber("P100"));
    }

    [Fact]
    public void CatalogueThatIsNotBase64Gives0x479AndIsNotKept() {
        Unload();
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        // Text that isn't base64 makes decoding fail, which is reported as 0x479.
        File.WriteAllText(Path.Combine(folder, "modelinfo.lmx"), "not base64!");
        AssertCode(0x479, () => new CModelHandler(folder));
        Assert.True(new CModelHandler(InstallPath).IsValidModelNumber("P100"));
    }

    [Fact]
    public void LoadsTheShippedCatalogue() {
        Unload();
        Assert.True(new CModelHandler(InstallPath).IsValidModelNumber("P100"));
        // The uuid constructor sets ProductType; this uuid must resolve to PHOENIX.
        Assert.Equal(CModelHandler.ProductTypeEnum.PHOENIX, new CModelHandler(InstallPath, "06CE7B7163C0456A845A6E13421F0AE4").ProductType);
    }

    [Fact]
    public void GetProductTypeMapsAUuid() {
        Assert.Equal(CModelHandler.ProductTypeEnum.MALTA, Handler().GetProductType("9F6C2442C375421981A8987115FC9ADE"));
    }

    [Fact]
    public void ValidateModelGivesTheModelDetails() {
        string modelType, freqType, powerLevel, repeaterType, portableType, subModel;
        Assert.True(Handler().ValidateModel("P200", out modelType, out freqType, out powerLevel, out repeaterType, out portableType, out subModel));
        Assert.Equal(new[] { "Neo", "UHF", "4W", "", "Slim", "LITE" }, new[] { modelType, freqType, powerLevel, repeaterType, portableType, subModel });
    }

    [Fact]
    public void ValidateModelWithPhoenixFlagPrefixesTheModelType() {
        string modelType, freqType, powerLevel;
        // The exact flag "PHOENIX" prefixes the model type even on a NONE handler, and here the
        // frequency reads 800/900, unlike the VHF a PHOENIX handler reports in PhoenixRules.
        Handler().ValidateModel("P100", out modelType, out freqType, out powerLevel, "PHOENIX");
        Assert.Equal(new[] { "PHOENIX_Neo", "800/900", "5W" }, new[] { modelType, freqType, powerLevel });
    }

    [Fact]
    public void RadioClassOfModelNumberModelTypeAndSubtypeName() {
        CModelHandler handler = Handler();
        string radioType = string.Empty, fromModelType, fromSubtypeName;
        handler.GetRadioType("M400", ref radioType);
        handler.GetRadioClass("Neo", out fromModelType);
        // GetRadioClass takes a plain model type or a PHOENIX_-prefixed subtype name, and maps
        // both to PORTABLE here.
        handler.GetRadioClass("PHOENIX_NeoSlim", out fromSubtypeName);
        Assert.Equal(new[] { "MOBILE", "PORTABLE", "PORTABLE" }, new[] { radioType, fromModelType, fromSubtypeName });
    }

    [Fact]
    public void GetProductNameReadsTheRegion() {
        string productName = string.Empty;
        Handler().GetProductName("P100", "EU", ref productName);
        Assert.Equal("Neo P100 EU", productName);
    }

    [Fact]
    public void GetRepeaterTypeReadsTheAttribute() {
        Assert.Equal("Bandit", Handler().GetRepeaterType("R600"));
    }

    [Fact]
    public void TunerSubModelAndSubFreqType() {
        CModelHandler handler = Handler();
        Assert.Equal("T2", handler.GetTunerSubModel("M400"));
        Assert.Equal("VHF_LOW", handler.GetTunerSubFreqType("M400"));
        Assert.Equal("", handler.GetTunerSubModel("P100"));
        Assert.Equal("", handler.GetTunerSubFreqType("P100"));
    }

    [Fact]
    public void GetCFSFeatureListsTheFeaturesOrNone() {
        CModelHandler handler = Handler();
        XmlNodeList features, none;
        handler.GetCFSFeature("P100", out features);
        handler.GetCFSFeature("M400", out none);
        // Features come back in catalogue order; a model without any gives an empty list rather
        // than null, so the loop in Program needs no check.
        Assert.Equal(new[] { "SCAN", "ENCRYPTION" }, features.Cast<XmlNode>().Select(feature => feature.InnerText));
        Assert.Empty(none);
    }

    [Fact]
    public void CatalogueChecks() {
        CModelHandler handler = Handler();
        Assert.True(handler.IsValidModelType("Dash"));
        Assert.False(handler.IsValidModelType("Nope"));
        Assert.True(handler.IsValidModelNumber(" L300 "));
        Assert.True(handler.IsDisplayModel("L300"));
    }

    [Fact]
    public void IsDisplayModelUpperCasesAndRefusesRepeaters() {
        CModelHandler handler = Handler();
        // Lower-case input is found as well, and the repeater R500 is not a display model.
        Assert.True(handler.IsDisplayModel("p100"));
        Assert.False(handler.IsDisplayModel("R500"));
    }

    [Fact]
    public void DefaultsForSubModelPortableTypeAndCypherRepeater() {
        CModelHandler handler = Handler();
        CModelHandler.ModelInfoStruct portable = handler.GetModelInfo("P100");
        Assert.Equal(new[] { "STD", "Neo" }, new[] { portable.SubModelType, portable.PortableType });
        // R500 gets the default repeater type Cypher, and GetModelInfo and GetRepeaterType agree
        // on it; P100 gets the defaults STD and Neo.
        Assert.Equal("Cypher", handler.GetModelInfo("R500").RepeaterType);
        Assert.Equal("Cypher", handler.GetRepeaterType("R500"));
    }

    [Fact]
    public void PhoenixModelTypeComesFromTheSubtypeOrStandard() {
        CModelHandler handler = Handler(CModelHandler.ProductTypeEnum.PHOENIX);
        // With a PHOENIX handler the model type is PHOENIX_ plus the subtype when the model has
        // one (P200 gives NeoSlim), else the standard type (P100 gives Neo).
        Assert.Equal("PHOENIX_Neo", handler.GetModelInfo("P100").ModelType);
        Assert.Equal("PHOENIX_NeoSlim", handler.GetModelInfo("P200").ModelType);
    }

    [Fact]
    public void PhoenixRules() {
        CModelHandler phoenix = Handler(CModelHandler.ProductTypeEnum.PHOENIX);
        string modelType, freqType, powerLevel, radioType = string.Empty;
        phoenix.ValidateModel("P100", out modelType, out freqType, out powerLevel, "PHOENIX");
        Assert.Equal(new[] { "PHOENIX_Neo", "VHF" }, new[] { modelType, freqType });
        phoenix.GetRadioType("P100", ref radioType);
        Assert.Equal("PHOENIX_PORTABLE", radioType);
        // The flag is case-sensitive: "Phoenix" leaves the model type unprefixed.
        Handler().ValidateModel("P100", out modelType, out freqType, out powerLevel, "Phoenix");
        Assert.Equal(new[] { "Neo", "VHF" }, new[] { modelType, freqType });
    }

    [Fact]
    public void BanditRepeaterOverridesThePhoenixFlag() {
        string modelType, freqType, powerLevel;
        // A Bandit repeater gets a Bandit_ prefix on its Cypher type instead of PHOENIX_, even
        // when the flag is given.
        Handler().ValidateModel("R600", out modelType, out freqType, out powerLevel, "PHOENIX");
        Assert.Equal(new[] { "Bandit_Cypher", "UHF" }, new[] { modelType, freqType });
    }

    [Fact]
    public void ErrorCodesForUnknownModelUuidAndRegion() {
        CModelHandler handler = Handler();
        string productName = string.Empty;
        AssertCode(0x402, () => handler.GetModelInfo("X1"));
        // The uuid match is case-sensitive: the lower-case form of a known uuid is refused with
        // 0x401.
        AssertCode(0x401, () => new CModelHandler(InstallPath, "06ce7b7163c0456a845a6e13421f0ae4"));
        AssertCode(0x423, () => handler.GetProductName("M400", "EU", ref productName));
        // The same unknown model gives 0x402 from GetModelInfo but 0x4B9 from GetRepeaterType.
        AssertCode(0x4B9, () => handler.GetRepeaterType("X1"));
    }

    [Fact]
    public void GetRadioClassTakesAClassName() {
        string radioClass;
        // A radio class name is accepted as input and returned unchanged.
        Handler().GetRadioClass("MOBILE", out radioClass);
        Assert.Equal("MOBILE", radioClass);
    }
}
