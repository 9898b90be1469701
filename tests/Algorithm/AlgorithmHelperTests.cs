/*
 * Exercises AlgorithmHelper's static checks. Name validation reports the first rule that fails as
 * a resource key plus format arguments. The tests also cover device-type support and finding an
 * OCV model by id inside a parsed device JSON tree.
 */
using RalbeRex.Algorithm;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.JsonLibrary;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class AlgorithmHelperTests
    {
        [Fact]
        public void IsValidAlgorithmName_ReturnsTheResourceKeyOfTheFirstFailedRule()
        {
            string key;
            object[] args;
            Assert.True(AlgorithmHelper.IsValidAlgorithmName("r0402-a", 'r', out key, out args));

            Assert.False(AlgorithmHelper.IsValidAlgorithmName("c0402", 'r', out key, out args));
            Assert.Equal("dev_name_fail_convert_alert", key);
            // The arguments are the expected type character followed by the name's actual first
            // character.
            Assert.Equal(new object[] { 'r', 'c' }, args);
            Assert.False(AlgorithmHelper.IsValidAlgorithmName("r0402", 'o', out key, out args));
            Assert.Equal("dev_name_ocv_fail_convert_alert", key);
            Assert.False(AlgorithmHelper.IsValidAlgorithmName("r04.02", 'r', out key, out args));
            Assert.Equal("dev_name_contain_alert", key);
            // A 64-character name. The arguments expected here are 63 and the name's length, 64.
            Assert.False(AlgorithmHelper.IsValidAlgorithmName("r" + new string('1', 63), 'r', out key, out args));
            Assert.Equal(new object[] { 63, 64 }, args);

            Assert.True(AlgorithmHelper.IsSupportedDeviceType("Resistor"));
            Assert.False(AlgorithmHelper.IsSupportedDeviceType("zener"));
        }

        [Fact]
        public void RetrieveOCVModelFromJson_FindsTheDeviceById()
        {
            var root = new JsonDeviceModel(eTypeOfDevice.None);
            root.BuildParameter("{\"device\":[{\"id\":\"m1\",\"type\":2,\"v\":1},{\"id\":\"m2\",\"type\":2,\"v\":2}]}");
            JsonDeviceModel found = null;

            Assert.True(AlgorithmHelper.RetrieveOCVModelFromJson(root, "m2", ref found));
            Assert.Equal(2, found.GetValueByKey("v"));
            Assert.False(AlgorithmHelper.RetrieveOCVModelFromJson(root, "m3", ref found));
            // An id of only whitespace does not match either. Found is read only after a true
            // result.
            Assert.False(AlgorithmHelper.RetrieveOCVModelFromJson(root, " ", ref found));
        }
    }
}
