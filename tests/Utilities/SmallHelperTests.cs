/*
 * Checks small helpers: a JSON object built from key/value pairs in their given order, a second
 * count turned into a timeout, a modulo that stays non-negative, and clamping to a range.
 */
using System;
using System.Collections.Generic;
using RalbeRex.Utilities;
using Xunit;

namespace RalbeRex.Tests.Utilities
{
    public class SmallHelperTests
    {
        [Fact]
        public void RequestObjectsAndTimeoutsAreBuilt()
        {
            var json = WebRequestManager.CreateNewJsonObject(new List<KeyValuePair<string, object>> {
                new KeyValuePair<string, object>("uuid", "u-1"), new KeyValuePair<string, object>("is_default", true) });
            Assert.Equal("{\"uuid\":\"u-1\",\"is_default\":true}", json.ToString(Newtonsoft.Json.Formatting.None));
            // 3 gives 15 seconds, and 0 falls back to the long default timeout.
            Assert.Equal(TimeSpan.FromSeconds(15), WebRequestManager.CustomizeTimeSpan(3));
            Assert.Equal(WebRequestManager.Default_Timeout_Long, WebRequestManager.CustomizeTimeSpan(0));
        }

        [Fact]
        public void ModuloNeverNegative_BoundsClamp()
        {
            // -90 gives 270 here, where C#'s % operator would give -90.
            Assert.Equal(270, MathUtility.mod(-90, 360));
            Assert.Equal(10, ImageReader.Bounds(12, 0, 10));
            Assert.Equal(0, ImageReader.Bounds(-3, 0, 10));
        }
    }
}
