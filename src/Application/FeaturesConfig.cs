/*
 * Holds on/off switches for optional application features. A new instance enables only
 * EnableVisitAll and leaves the other four off until they are set.
 */
namespace RalbeRex.Application
{
    public class FeaturesConfig
    {
        public bool EnableVisitAll { get; set; }
        public bool EnableLargeComponent { get; set; }
        public bool EnableVOne { get; set; }
        public bool EnableProgramLibrary { get; set; }
        public bool EnableVLibrary { get; set; }

        public FeaturesConfig()
        {
            EnableVisitAll = true;
            EnableLargeComponent = false;
            EnableVOne = false;
            EnableProgramLibrary = false;
            EnableVLibrary = false;
        }
    }
}
