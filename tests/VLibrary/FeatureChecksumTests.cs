/*
 * Checks that checksums follow file content. Two files with the same text get equal checksums
 * despite different names. A feature's checksum changes once one of its files changes and the
 * feature is refreshed.
 */
using System.Collections.ObjectModel;
using System.IO;
using RalbeRex.Application.Enum;
using RalbeRex.VLibrary;
using Xunit;

namespace RalbeRex.Tests.VLibrary
{
    public class FeatureChecksumTests
    {
        [Fact]
        public void FeatureChecksumFollowsTheContentOfItsFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "a.plx"), b = Path.Combine(dir, "b.plx");
            File.WriteAllText(a, "d R1 10 20");
            File.WriteAllText(b, "d R1 10 20");

            var fileA = new FeatureFileViewModel(a, true);
            Assert.Equal(fileA.checksum, new FeatureFileViewModel(b, true).checksum);

            var library = new FeatureLibrary(new FeatureViewModel(ProgramFeatureMode.Program, new ObservableCollection<FeatureFileViewModel> { fileA }));
            string before = library.feature_model.checksum;
            File.WriteAllText(a, "d R1 10 21");
            // A new view model rereads the changed file's checksum. RefreshFeature then recomputes
            // the feature checksum from the collection.
            library.feature_model.file_collection[0] = new FeatureFileViewModel(a, true);
            library.RefreshFeature();

            Assert.NotEqual(before, library.feature_model.checksum);
            // A feature built from b, which still holds the old text, gives the old checksum, so
            // the feature checksum depends on content, not path.
            Assert.Equal(before, new FeatureViewModel(ProgramFeatureMode.Program, new ObservableCollection<FeatureFileViewModel> { new FeatureFileViewModel(b, true) }).checksum);
        }
    }
}
