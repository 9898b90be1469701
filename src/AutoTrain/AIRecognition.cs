/*
 * Plain data holder with thirteen string properties, such as RefDes, PartNo, PinCount and Pitch,
 * for one component's recognition details. Even numeric-looking values are kept as text, and none
 * are validated.
 */
namespace RalbeRex.AutoTrain
{
    public class AIRecognition
    {
        public string RefDes { get; set; }
        public string PartNo { get; set; }
        public string VayoType { get; set; }
        public string AIType { get; set; }
        public string FilteredType { get; set; }
        public string V510Type { get; set; }
        public string SubPackage { get; set; }
        public string PinCount { get; set; }
        public string Pitch { get; set; }
        public string EnabledAI { get; set; }
        public string SkipAI { get; set; }
        public string AIRefDes { get; set; }
        public string Status { get; set; }
    }
}
