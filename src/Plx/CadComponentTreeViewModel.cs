/*
 * Backs a searchable component tree. Each category is wrapped in a view model, and the search
 * command moves to one matching node per execution. Matches come from a lazy depth-first walk held
 * in a shared enumerator, and changing SearchText drops that enumerator. Each step expands the
 * match's parent and selects the match. When the matches run out, the walk restarts from the first
 * one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace RalbeRex.Plx
{
    public class CadComponentTreeViewModel
    {
        private readonly ReadOnlyCollection<CadComponentCategoriesViewModel>
            _categories;

        private readonly ICommand _searchCommand;

        private string _searchText = string.Empty;
        /// <summary>
        /// Holds the position in the current lazy search; null means no search has started for the
        /// present text.
        /// </summary>
        private IEnumerator<CadComponentTreeViewItemModel> _matchingCategoryEnumerator;

        public CadComponentTreeViewModel(List<CadComponentCategories> categories, List<PlxComponentViewModel> plxComponent)
        {
            _categories = new ReadOnlyCollection<CadComponentCategoriesViewModel>(
                categories
                    .Select(cat => new CadComponentCategoriesViewModel(cat,plxComponent))
                    .ToList());
            _searchCommand = new SearchComponentTreeCommand(this);
        }

        public ReadOnlyCollection<CadComponentCategoriesViewModel> Categories => _categories;

        public ICommand SearchCommand => _searchCommand;

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                if (value == _searchText) return;
                _searchText = value;
                // Dropping the enumerator makes the next PerformSearch rebuild the matches for the
                // new text.
                _matchingCategoryEnumerator = null;
            }
        }

        private void PerformSearch()
        {
            // Moves to the next match and rebuilds a null or exhausted enumerator, so with matches
            // A and B, three searches select A, then B, then A again.
            if (_matchingCategoryEnumerator == null || !_matchingCategoryEnumerator.MoveNext())
                VerifyMatchingItemEnumerator();

            var matchingCategory = _matchingCategoryEnumerator.Current;
            // A rebuilt enumerator with no matches leaves Current null, so nothing is selected.
            if (matchingCategory == null) return;

            if (matchingCategory.Parent != null)
                matchingCategory.Parent.IsExpanded = true;

            matchingCategory.IsSelected = true;
        }

        private void VerifyMatchingItemEnumerator()
        {
            var matches = FindMatches(_searchText, _categories);
            _matchingCategoryEnumerator = matches.GetEnumerator();

            // This first MoveNext leaves Current on the first match for PerformSearch to use.
            if (_matchingCategoryEnumerator.MoveNext()) return;
            MessageBox.Show("No matching names were found.", "Try Again",
                MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private IEnumerable<CadComponentTreeViewItemModel> FindMatches(string searchText,
             ReadOnlyCollection<CadComponentCategoriesViewModel> _categories)
        {
            foreach (var categories in _categories)
            {
                var matches = FindMatches(searchText, categories);
                // This probe runs its own walk of the category, separate from the walk that yields
                // the matches.
                if (!matches.GetEnumerator().MoveNext()) continue;
                foreach (var match in matches)
                    yield return match;
            }
        }

        private IEnumerable<CadComponentTreeViewItemModel> FindMatches(string searchText,
             CadComponentTreeViewItemModel categories)
        {
            // Each node type supplies its own NameContainsText; a node of any other type is not
            // tested, but its children are still walked.
            if (categories is CadComponentCategoriesViewModel)
            {
                var categoryItem =  (CadComponentCategoriesViewModel)categories;
                if (categoryItem.NameContainsText(searchText))
                    yield return categories;
            }
            else if (categories is CadComponentRefDesViewModel)
            {
                var refDesItem =  (CadComponentRefDesViewModel)categories;
                if (refDesItem.NameContainsText(searchText))
                    yield return categories;
            }
            else if (categories is CadComponentSubCategoriesViewModel)
            {
                var subCategoryItem =  (CadComponentSubCategoriesViewModel)categories;
                if (subCategoryItem.NameContainsText(searchText))
                    yield return categories;
            }

            if (categories.Children == null) yield break;

            // Children are searched while the node is expanded. Because the walk is lazy, the
            // collapse below runs only once the enumerator moves past this whole subtree, so nodes
            // above the match being shown stay open.
            if (!categories.IsExpanded)
                categories.IsExpanded = true;

            foreach (var childMatch in categories.Children.SelectMany(child => FindMatches(searchText, child)))
                yield return childMatch;

            categories.IsExpanded = false;
        }

        /// <summary>
        /// Lets the view trigger PerformSearch. It is always executable, so CanExecuteChanged has
        /// empty accessors and keeps no handlers.
        /// </summary>
        private class SearchComponentTreeCommand : ICommand
        {
            private readonly CadComponentTreeViewModel _componentTree;

            public SearchComponentTreeCommand(CadComponentTreeViewModel componentTree)
            {
                _componentTree = componentTree;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged
            {
                add { }
                remove { }
            }

            public void Execute(object parameter)
            {
                _componentTree.PerformSearch();
            }
        }
    }
}
