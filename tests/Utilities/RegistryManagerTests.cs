/*
 * Checks that values written under a fresh registry path read back with their types, that a
 * missing value gives the caller's default and has that default stored, and that a value of the
 * wrong kind is replaced by the default. The collection attribute groups the class with others
 * that touch process-wide state, so xUnit does not run them in parallel.
 */
using System;
using Microsoft.Win32;
using RalbeRex.Utilities;
using Xunit;

namespace RalbeRex.Tests.Utilities
{
    [Collection("process-wide state")]
    public class RegistryManagerTests
    {
        /// <summary>
        /// Each call gives a new key path ending in a separator, so a test never sees values left
        /// by earlier runs.
        /// </summary>
        private static string NewPath()
        {
            return @"SOFTWARE\RalbeRexTests\" + Guid.NewGuid().ToString("N") + @"\";
        }

        [Fact]
        public void ValuesWrittenAreReadBack_MissingOnesGetTheDefaultWrittenBack()
        {
            string path = NewPath();
            RegistryManager.WriteValue(path, "Speed", 42);
            // The read below expects the embedded null character to end the string, so only the
            // text before it comes back.
            RegistryManager.WriteValue(path, "Name", "lane1\0junk");

            int speed; string name;
            Assert.True(RegistryManager.ReadValue(path, "Speed", out speed));
            Assert.Equal(42, speed);
            Assert.True(RegistryManager.ReadValue(path, "Name", out name));
            Assert.Equal("lane1", name);

            int retries;
            // The overload with a default returns false for an absent value and hands back 3. The
            // plain read that follows returns true with 3, which shows the default was written.
            Assert.False(RegistryManager.ReadValue(path, "Retries", 3, out retries));
            Assert.Equal(3, retries);
            Assert.True(RegistryManager.ReadValue(path, "Retries", out retries));
            Assert.Equal(3, retries);
        }

        [Fact]
        public void BoolStoredAsNumberIsReplacedByTheDefault_AndKindIsReported()
        {
            string path = NewPath();
            RegistryManager.WriteValue(path, "Enabled", 1, RegistryValueKind.DWord);

            bool enabled;
            // A DWord 1 is not accepted as a bool. The read returns false and gives the default
            // true, and the kind then reads as String, so the default was stored as text.
            Assert.False(RegistryManager.ReadValue(path, "Enabled", true, out enabled));
            Assert.True(enabled);
            RegistryValueKind kind;
            Assert.True(RegistryManager.QueryValueType(path, "Enabled", out kind));
            Assert.Equal(RegistryValueKind.String, kind);
            Assert.False(RegistryManager.QueryValueType(path, "Missing", out kind));
        }
    }
}
