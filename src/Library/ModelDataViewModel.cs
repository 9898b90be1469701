namespace RalbeRex.Library
{
    /// <summary>
    /// One file of an OCV model: model_content is the file's path.
    /// </summary>
    public class ModelDataViewModel
    {
        public string model_content { get; set; }
    }
}
