/*
 * Keeps an observable list of tab items and the selected index for a tabbed screen. Each new tab
 * gets a header panel built from its title and tooltip. The generic AddTab also creates the child
 * view, links its view model back through ParentViewModel, copies this Guid to it and raises
 * TabAdded with the view and its view model. Lookups by content type or title return the first
 * matching tab, and a tab is selected only by setting TabSelectedIndex.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Tabs;

namespace WelvoZo.Corporativo.Infrastructure.Base
{
    /// <summary>
    /// Abstração de um ViewModel com comportamento básico de manipulação
    /// de TabItems. Inclui a propriedade Tabs (TabItem) do tipo ObservableCollection
    /// e suas operações básicas ADD, REMOVE, SET, GET
    /// </summary>
    public class CLTabbedViewModelBase : CLViewModelBase
    {
        private ObservableCollection<CLTabItem> _tabs = new ObservableCollection<CLTabItem>();
        private int _tabSelectedIndex;

        public event EventHandler<TabAddedEventArgs> TabAdded;

        /// <summary>
        /// Set only by AddTab&lt;T,R&gt; of another instance, to the view model that opened this
        /// one's tab, and null for a view model created any other way.
        /// </summary>
        protected CLTabbedViewModelBase ParentViewModel { get; private set; }

        public ObservableCollection<CLTabItem> Tabs
        {
            get { return _tabs; }
            set
            {
                _tabs = value;
                RaisePropertyChanged(() => Tabs);
            }
        }

        public int TabSelectedIndex
        {
            get { return _tabSelectedIndex; }
            set
            {
                // Change notification is raised on every assignment, even when the index does not
                // change.
                _tabSelectedIndex = value;
                RaisePropertyChanged(() => TabSelectedIndex);
            }
        }

        private void SetGuidOnTabs()
        {
            foreach (var tab in Tabs)
            {
                UIElement uiElement = tab.Content;
                PropertyInfo propertyInfo = uiElement.GetType().GetProperty("Guid");
                if (propertyInfo != null)
                {
                    propertyInfo.SetValue(uiElement, Guid, null);
                }
            }
        }

        /// <summary>
        /// This overload adds a tab with a header but no content and raises TabAdded with empty
        /// event args, so handlers cannot rely on View or ViewModel being set.
        /// </summary>
        protected void AddTab(string titulo, string toolTip)
        {
            CLTabItem cltab = CreateAddTab(titulo, toolTip);
            RaisePropertyChanged(() => Tabs);
            if (TabAdded != null) TabAdded(cltab, new TabAddedEventArgs());
        }

        public void AddTab<T, R>(string titulo, string toolTip) where T : CLTabbedViewBase<R>, new()
            where R : CLTabbedViewModelBase
        {
            AddTab<T, R>(null, titulo, toolTip);
        }

        public void AddTab<T, R>(object parentView, string titulo, string toolTip) where T : CLTabbedViewBase<R>, new()
            where R : CLTabbedViewModelBase
        {
            CLTabItem cltab = CreateAddTab(titulo, toolTip);

            var tab = new T();

            if (parentView != null)
            {
                tab.ParentView = parentView;
            }

            // Linking the child view model here lets its GetParentTabContent search this
            // instance's tabs.
            tab.ViewModel.ParentViewModel = this;
            tab.Guid = Guid;

            cltab.Content = tab;
            RaisePropertyChanged(() => Tabs);

            if (TabAdded != null) TabAdded(cltab, new TabAddedEventArgs {View = tab, ViewModel = tab.ViewModel});
        }

        private CLTabItem CreateAddTab(string titulo, string toolTip)
        {
            var cltab = new CLTabItem();
            cltab.HeaderContent = CreatePanelHeader(titulo, toolTip);
            cltab.Title = titulo;
            cltab.Tooltip = toolTip;
            Tabs.Add(cltab);
            return cltab;
        }

        public void RemoveTab(string titulo)
        {
            // Only the first tab with that exact title is removed; when none matches,
            // FirstOrDefault gives null and Remove leaves the list unchanged.
            Tabs.Remove(Tabs.FirstOrDefault(a => a.Title == titulo));
            RaisePropertyChanged(() => Tabs);
        }

        public void SetActiveTab(Type tipo)
        {
            // Matches the exact runtime type, so a subclass of tipo is not selected, unlike the is
            // checks in GetTab and GetTabContent.
            CLTabItem tabSelecionado = Tabs.FirstOrDefault(n => n.Content != null && n.Content.GetType() == tipo);
            if (tabSelecionado != null)
            {
                TabSelectedIndex = Tabs.IndexOf(tabSelecionado);
            }
        }

        public void SetActiveTab(string tipo)
        {
            // Goes on only if a loaded assembly whose name contains WELVOZO declares a type with
            // this full name, ignoring case; for example
            // "welvozo.corporativo.infrastructure.base.cltabbedviewmodelbase" matches this class.
            var assembly = AppDomain.CurrentDomain.GetAssemblies().Where(n => n.FullName.ToUpper().Contains("WELVOZO"))
                .Where(n => n.GetTypes().Any(t => t.FullName.ToUpper().Equals(tipo.ToUpper()))).FirstOrDefault();
            if (assembly != null)
            {
                // The tab itself is then found by the full type name of its content, also ignoring
                // case.
                CLTabItem tabSelecionado = Tabs.FirstOrDefault(n => n.Content != null && n.Content.GetType().FullName.ToUpper().Equals(tipo.ToUpper()));
                if (tabSelecionado != null)
                {
                    TabSelectedIndex = Tabs.IndexOf(tabSelecionado);
                }
            }
        }

        /// <summary>
        /// Returns null rather than -1 when no tab holds content of type T or of a subtype of T.
        /// </summary>
        protected int? GetTabIndex<T>() where T : UIElement
        {
            CLTabItem tabSelecionado = Tabs.FirstOrDefault(n => n.Content is T);
            if (tabSelecionado != null)
            {
                return Tabs.IndexOf(tabSelecionado);
            }

            return null;
        }

        protected CLTabItem GetTab<T>() where T : UIElement
        {
            return Tabs.FirstOrDefault(n => n.Content is T);
        }

        protected void RenameTab<T>(string titulo, String toolTip) where T : UIElement
        {
            CLTabItem tab = GetTab<T>();
            if (tab != null)
            {
                // Only the header panel is rebuilt, so Title and Tooltip keep their old values and
                // RemoveTab still finds the tab by its original title.
                tab.HeaderContent = CreatePanelHeader(titulo, toolTip);
                RaisePropertyChanged(() => Tabs);
            }
        }

        protected StackPanel CreatePanelHeader(string titulo, string toolTip)
        {
            var container = new StackPanel {Orientation = Orientation.Horizontal};
            var txtTitulo = new TextBlock {Text = titulo, Margin = new Thickness(0, 2, 0, 0), ToolTip = toolTip};
            container.Children.Add(txtTitulo);
            return container;
        }

        public T GetTabContent<T>() where T : UIElement
        {
            CLTabItem tab = Tabs.FirstOrDefault(n => n.Content is T);
            if (tab != null)
            {
                return (T) tab.Content;
            }
            return null;
        }

        public T GetParentTabContent<T>() where T : UIElement
        {
            // Searches ParentViewModel's tabs, so it needs this view model to have been opened
            // through AddTab<T,R>.
            CLTabItem tab = ParentViewModel.Tabs.FirstOrDefault(n => n.Content is T);
            if (tab != null)
            {
                return (T) tab.Content;
            }
            return null;
        }
    }
}
