/*
 * Holds one category node: its name, the component list passed in, and a subcategory list that
 * starts empty and is filled through SubCategories.
 */
using System.Collections.Generic;

namespace RalbeRex.Plx
{
    /// <summary>
    ///     A node containing a part category and its subcategories.
    /// </summary>
    public class CadComponentCategories
    {
        public List<PlxComponentViewModel> PlxComponent { get; private set; }
        public string CategoryName { get; private set; }
        /// <summary>
        /// Callers get the same list instance, so items added to it go straight into this node.
        /// </summary>
        public List<CadComponentSubCategories> SubCategories => _subcategories;

        private readonly List<CadComponentSubCategories> _subcategories = new List<CadComponentSubCategories>();

        public CadComponentCategories(string categoryName, List<PlxComponentViewModel> plxComponent)
        {
            PlxComponent = plxComponent;
            CategoryName = categoryName;
        }
    }
}
