using System.Collections.Generic;

namespace RalbeRex.Plx
{
    /// <summary>
    ///     A subcategory of a part category and the components in it.
    /// </summary>
    public class CadComponentSubCategories
    {
        public List<PlxComponentViewModel> PlxComponent { get; private set; }
        public string SubCategoryName { get; private set; }

        public CadComponentSubCategories(string subCategoryName, List<PlxComponentViewModel> plxComponent)
        {
            PlxComponent = plxComponent;
            SubCategoryName = subCategoryName;
        }
    }
}
