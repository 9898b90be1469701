namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// A rotation request for one target component.
   /// </summary>
   public class EvRotationEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="targetComp">Target Component</param>
        /// <param name="designator">DesignatorCode</param>
        /// <param name="rotateAngle">RotateAngle</param>
        /// <param name="inverse">Inverse</param>
        public EvRotationEventArg(string targetComp, int designator, int rotateAngle, int inverse)
        {
            TargetComp = targetComp;
            // The designator parameter is stored as DesignatorCode.
            DesignatorCode = designator;
            RotateAngle = rotateAngle;
            // Inverse is an int flag rather than a bool, as received.
            Inverse = inverse;
        }

        /// <summary>
        /// Gets or Sets the TargetComp
        /// </summary>
        public string TargetComp { get; set; }
        /// <summary>
        /// Gets or Sets the DesignatorCode
        /// </summary>
        public int DesignatorCode { get; set; }
        /// <summary>
        /// Gets or Sets the RotateAngle
        /// </summary>
        public int RotateAngle { get; set; }
        /// <summary>
        /// Gets or Sets the Inverse
        /// </summary>
        public int Inverse { get; set; }
    }
}
