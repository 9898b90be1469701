/*
 * Builds a tree for a bound tree view of CAD components: categories at the root with no parent,
 * subcategories under them and components as leaves named by refdes. Each item calls LoadChildren
 * only on the first read of Children and keeps the result, so a tree is built only as far as it is
 * opened. A null result leaves Children null, which marks a leaf. IsExpanded and IsSelected raise
 * PropertyChanged only when their value really changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace RalbeRex.Plx
{
    /// <summary>
    /// Base of the CAD component tree's items. Children are built the first time they are asked
    /// for; a leaf has none (null).
    /// </summary>
    public abstract class CadComponentTreeViewItemModel : INotifyPropertyChanged
    {
        private ObservableCollection<CadComponentTreeViewItemModel> _children;
        /// <summary>
        /// Marks that LoadChildren has already run, so a leaf's null result is kept rather than
        /// asked for again on every read.
        /// </summary>
        private bool _childrenLoaded;
        private bool _isExpanded;
        private bool _isSelected;

        protected CadComponentTreeViewItemModel(CadComponentTreeViewItemModel parent, string name)
        {
            Parent = parent;
            Name = name ?? string.Empty;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CadComponentTreeViewItemModel Parent { get; private set; }

        public string Name { get; private set; }

        public ObservableCollection<CadComponentTreeViewItemModel> Children
        {
            get
            {
                if (!_childrenLoaded)
                {
                    // Set before loading, so LoadChildren runs at most once for an item.
                    _childrenLoaded = true;
                    IEnumerable<CadComponentTreeViewItemModel> children = LoadChildren();
                    if (children != null)
                    {
                        _children = new ObservableCollection<CadComponentTreeViewItemModel>(children);
                    }
                }
                return _children;
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                // An equal value returns here, so setting a property to its current value raises
                // no event.
                if (value == _isExpanded) return;
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value == _isSelected) return;
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public bool NameContainsText(string text)
        {
            // Null or empty text never matches; otherwise a case-insensitive substring test, e.g.
            // "r1" matches "R12" but "" matches nothing.
            return !string.IsNullOrEmpty(text) && Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The item's children; null for a leaf.
        /// </summary>
        protected abstract IEnumerable<CadComponentTreeViewItemModel> LoadChildren();

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected IEnumerable<CadComponentTreeViewItemModel> RefDesChildren(List<PlxComponentViewModel> components)
        {
            // A null list gives an empty sequence, so a category or subcategory without components
            // becomes an empty branch, not a leaf. Each leaf takes this item as its parent.
            return (components ?? new List<PlxComponentViewModel>()).Select(c => (CadComponentTreeViewItemModel)new CadComponentRefDesViewModel(c, this));
        }
    }

    /// <summary>
    /// A part category: its subcategories, or its components when it has none.
    /// </summary>
    public class CadComponentCategoriesViewModel : CadComponentTreeViewItemModel
    {
        private readonly CadComponentCategories _category;
        private readonly List<PlxComponentViewModel> _components;

        /// <param name="plxComponent">the category's components when the category holds none of its own</param>
        public CadComponentCategoriesViewModel(CadComponentCategories category, List<PlxComponentViewModel> plxComponent)
            : base(null, category.CategoryName)
        {
            _category = category;
            // The category's own list wins; the list passed in is used only when the category's
            // list is null.
            _components = category.PlxComponent ?? plxComponent;
        }

        protected override IEnumerable<CadComponentTreeViewItemModel> LoadChildren()
        {
            // Once a category has any subcategory, its components are not listed at this level;
            // each subcategory item lists its own instead.
            if (_category.SubCategories.Count > 0)
            {
                return _category.SubCategories.Select(s => (CadComponentTreeViewItemModel)new CadComponentSubCategoriesViewModel(s, this));
            }
            return RefDesChildren(_components);
        }
    }

    public class CadComponentSubCategoriesViewModel : CadComponentTreeViewItemModel
    {
        private readonly CadComponentSubCategories _subCategory;

        public CadComponentSubCategoriesViewModel(CadComponentSubCategories subCategory, CadComponentCategoriesViewModel parent)
            : base(parent, subCategory.SubCategoryName)
        {
            _subCategory = subCategory;
        }

        protected override IEnumerable<CadComponentTreeViewItemModel> LoadChildren()
        {
            // A subcategory whose component list is null still gets an empty collection here.
            return RefDesChildren(_subCategory.PlxComponent);
        }
    }

    /// <summary>
    /// A component (leaf), named by its raw refdes.
    /// </summary>
    public class CadComponentRefDesViewModel : CadComponentTreeViewItemModel
    {
        public CadComponentRefDesViewModel(PlxComponentViewModel component, CadComponentTreeViewItemModel parent)
            : base(parent, component.ReferenceDesignatorRaw)
        {
        }

        protected override IEnumerable<CadComponentTreeViewItemModel> LoadChildren()
        {
            // Null, not an empty sequence, so Children stays null and the item counts as a leaf.
            return null;
        }
    }
}
