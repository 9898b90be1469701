namespace RalbeRex.Application
{
    /// <summary>
    /// Libraries section of config.xml. No setting of it is read or written by the code yet.
    /// </summary>
    public class LibrariesConfig
    {
    }
}
