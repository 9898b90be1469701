using System.Collections.Generic;
using RalbeRex.Application.Enum;
using RalbeRex.Resources;
using RalbeRex.Utilities;
using Xunit;

namespace RalbeRex.Tests.Resources
{
    // ResourceManager's lookups go through static fields.
    [Collection("ResourceManager")]
    public class ResourceManagerTests
    {
        [Fact]
        public void TextIsFoundByKey_AKeyWithoutTextFallsBackToTheKey()
        {
            Assert.Equal("Barcode Filename extension too long <{0}>", ResourceManager.GetResouceNameByKey("1510"));
            Assert.Equal("Angle 1", ResourceManager.GetResouceNameByKey("plane.angle_1"));
            Assert.Equal("plane.angle_1", ResourceManager.GetResouceNameByKey("plane.angle_1", true));
            Assert.Equal("coil2Length", ResourceManager.GetResouceNameByKey("coil2Length"));
            Assert.Equal("2.5", ResourceManager.GetResouceNameByKey("2.5"));
            Assert.Equal(new[] { "Anded", "no_such_key" }, ResourceManager.GetResourceNamesByKeys(new List<string> { "anded", "no_such_key" }));
            Assert.Equal("Angle 1 / Angle 2", ResourceManager.GetResouceMessageByKey("angle_1~~ / ~~angle_2"));
            Assert.Equal("Angle 2", TranslationSource.Instance["angle_2"]);
        }

        [Fact]
        public void ChineseTextsAreEmbeddedToo_KeysWithoutTextAreLeftOut()
        {
            Assert.Equal("最高阈值检查", RalbeRex.Resources.Languages.SChinese.m_maxThresholdChecking);
            Assert.Equal("辅助功能+质心校正", RalbeRex.Resources.Languages.SChinese.Follow_locator_Centroid);
            Assert.Null(RalbeRex.Resources.Languages.SEnglish.coil2Length);
        }

        [Fact]
        public void EnumMembersShowTheTextOfTheirDescriptionKey()
        {
            Assert.Equal("Angle 1", EnumManager.GetDescription(EnumAlgorithm.ImagePlane.A1, true));
            Assert.Equal("angle_1", EnumManager.GetDescription(EnumAlgorithm.ImagePlane.A1));
            Assert.Equal("Angle 2", EnumManager.GetDescription(typeof(EnumAlgorithm.ImagePlane), 1));
            Assert.Equal(new List<string> { "Angle 1", "Angle 2", "Angle 3", "Angle 4" },
                         EnumManager.GetEnumsDescription(typeof(EnumAlgorithm.ImagePlane)).GetRange(0, 4));
            Assert.Equal("Angle 1", EnumManager.GetEnumsMember<EnumAlgorithm.ImagePlane>()[0]);
            Assert.Equal(EnumAlgorithm.ImagePlane.A2, EnumManager.GetValueFromDescription<EnumAlgorithm.ImagePlane>("ANGLE_2"));
            Assert.Equal(EnumManager.NULLSEARCH, EnumManager.GetValueFromDescription(typeof(EnumAlgorithm.ImagePlane), "Angle 9"));
        }
        [Fact]
        public void ShownTextLeadsBackToItsKey_UnknownTextToNone()
        {
            Assert.Equal("angle_1", ResourceManager.GetKeyByResource("Angle 1"));
            Assert.Equal("angle_1", ResourceManager.GetKeyByResource("ANGLE 1", false));
            Assert.Equal(string.Empty, ResourceManager.GetKeyByResource("Angle 99"));
        }
    }
}
