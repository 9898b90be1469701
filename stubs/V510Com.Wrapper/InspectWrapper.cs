// Stand-in for the inspection part of the machine's inspection engine, reached over COM through
// V510ComWrapper.Inspect(). The stand-in runs no inspection, so it holds no result.
namespace V510Com.Wrapper
{
    public class InspectWrapper
    {
        /// <summary>
        /// The JSON list of the component's algorithm results from the editor's last inspection;
        /// empty when none ran.
        /// </summary>
        public string GetEditorInspectionResult(string refDes)
        {
            return string.Empty;
        }
    }
}
