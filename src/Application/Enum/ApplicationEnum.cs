using System.ComponentModel;

namespace RalbeRex.Application.Enum
{
    public class ApplicationEnum
    {
        /// <summary>
        /// Actions on an OCV model; the Description is the word written to the OCV log.
        /// </summary>
        public enum EOCVaction
        {
            [Description("Create")]
            OnCreateOCVModel,

            [Description("Erase")]
            OnEraseOCVModel
        }
    }
}
