namespace RalbeRex.Application
{
    /// <summary>
    /// One entry of VOneChartsList.xml. No setting of it is read or written by the code yet.
    /// </summary>
    public class VOneChartsConfig
    {
    }
}
