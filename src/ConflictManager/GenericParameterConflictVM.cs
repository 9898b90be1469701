namespace RalbeRex.ConflictManager
{
    /// <summary>
    /// One row of a parameter comparison: the group it belongs to, the parameter's name, and its
    /// value on the local side and on the compared side (empty where that side lacks it).
    /// </summary>
    public class GenericParameterConflictVM
    {
        public string Categories { get; set; }
        public string Parameter { get; set; }
        public string LocalContent { get; set; }
        public string ComparedContent { get; set; }

        public GenericParameterConflictVM()
        {
        }

        public GenericParameterConflictVM(string categories, string parameter, string localContent, string comparedContent)
        {
            Categories = categories;
            Parameter = parameter;
            LocalContent = localContent;
            ComparedContent = comparedContent;
        }
    }
}
