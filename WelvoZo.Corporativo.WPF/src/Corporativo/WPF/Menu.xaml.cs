/*
 * Builds a two-level toolbar menu from the view model's ItemMenu tree and turns button clicks into
 * tab-open requests. On the first Loaded, each top-level item with children becomes a tab whose
 * panel holds a button for each leaf child and a Large-size group of buttons for each child that
 * has children of its own; levels below those grandchildren are not rendered. Each button carries
 * its Link in Tag, and its click hands that link, a "section -> title" header and the tooltip to
 * MenuModel.MenuClick. Mouse handlers show and collapse the tab panels, and the Rendered flag
 * keeps the tree from being built twice.
 */
#pragma warning disable 419
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using C1.WPF;
using C1.WPF.Toolbar;
using WelvoZo.Corporativo.WPF;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Diagnostics.CodeAnalysis;

namespace WelvoZo.Corporativo.WPF {
	[PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared), ViewExport(RegionName = "MenuRegion")]
	public partial class Menu : CLViewBase<MenuModel>
    {
        private List<TreeViewItem> _listToClose = new List<TreeViewItem>();
        /// <summary>
        /// Format for image URIs: {0} is replaced by ItemMenu.Imagem, so an image named "x.png" is
        /// loaded from the Resources folder of the WelvoZo.Corporativo.Infrastructure assembly.
        /// </summary>
        public const string URIRESOURCES = "pack://application:,,,/WelvoZo.Corporativo.Infrastructure;component/Resources/{0}";

        /// <summary>
        /// Set to true once Menu_Loaded has added a tab, so later Loaded events, which WPF raises
        /// again when the view is reattached, return early instead of adding the tabs a second
        /// time. If no item produced a tab, it stays false and the next Loaded tries again.
        /// </summary>
        public bool Rendered { get; set; }
        private List<C1ToolbarPanel> panelsMenu = new List<C1ToolbarPanel>();

        public List<C1ToolbarPanel> PanelsMenu {
            get { return this.panelsMenu; }
            set { panelsMenu = value; }
        }

        /// <summary>
        /// Creates one toolbar button for a leaf item. Link goes into Tag for button_Click to read
        /// back, and the title and tooltip come from the item. Both image sizes use the same
        /// resource when Imagem is set. The item's own children are not looked at.
        /// </summary>
        public C1ToolbarButton GerarBotao(MenuModel.ItemMenu menu)
        {
            C1ToolbarButton button = new C1ToolbarButton()
            {
                LabelTitle = menu.Titulo,
                Cursor = Cursors.Hand,
                ToolTip = menu.Dica,
                Foreground = Brushes.Black,
                Background = Brushes.SlateGray,
                Tag = menu.Link,
                FontSize = 11
            };

            if(!string.IsNullOrEmpty(menu.Imagem)) {
                button.SmallImageSource = new BitmapImage(new Uri(string.Format(URIRESOURCES, menu.Imagem)));
                button.LargeImageSource = new BitmapImage(new Uri(string.Format(URIRESOURCES, menu.Imagem)));
            }
            button.Click += new RoutedEventHandler(button_Click);
            return button;
        }

        /// <summary>
        /// Works out the section label from where the button sits. It first treats the button as a
        /// direct child of a group and uses the group header, then as a child of the panel inside a
        /// tab and uses the tab header. When both casts fail, the label stays empty, giving a
        /// header such as " -&gt; Title". Any other error, including a null Tag or ToolTip, is
        /// shown in a message box and not thrown.
        /// </summary>
        void button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                C1ToolbarButton btn = (C1ToolbarButton)sender;
                var sistema = string.Empty;
                try
                {
                    sistema = ((C1ToolbarGroup)btn.Parent).Header.ToString();
                }
                catch
                {
                    try
                    {
                        sistema = ((C1TabItem)((FrameworkElement)btn.Parent).Parent).Header.ToString();
                    }
                    catch
                    { 
                    }
                   
                }
                
                base.ViewModel.MenuClick(
                    btn.Tag.ToString(),
                    string.Format("{0} -> {1}", sistema, btn.LabelTitle),
                    btn.ToolTip.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erros", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        public Menu()
        {
            InitializeComponent();
			this.Loaded += new RoutedEventHandler(Menu_Loaded); 
		}

		void Menu_Loaded(object sender, RoutedEventArgs e)
		{
			if (this.Rendered) return;

			try
			{
				foreach (MenuModel.ItemMenu item in base.ViewModel.Menu)
				{

					// A tab is made for every top-level item, but it is added to the toolbar only
					// when the item has at least one child.
					C1ToolbarTabItem tabItem =  new C1ToolbarTabItem()
					{
						Header = item.Titulo,
						ToolTip = item.Dica,
						Foreground = Brushes.White,
						SelectedBackground = Brushes.SteelBlue,
                        Cursor = Cursors.Hand
					};

					tabItem.MouseEnter += new MouseEventHandler(Tab_MouseEnter);

					if (item.Filhos != null)
						if (item.Filhos.Count > 0)
						{
							 C1ToolbarPanel panel = new C1ToolbarPanel();

							// Every panel created while the toolbar already holds a tab starts
							// collapsed, so at most the first tab's panel is open when the menu
							// appears.
							if(tbrMenu.ToolbarItems.Count > 0)
								panel.Visibility = Visibility.Collapsed;

							foreach (MenuModel.ItemMenu itemFilho in item.Filhos)
							{
								if (itemFilho.Filhos.Count == 0)
								{
									panel.Children.Add(GerarBotao(itemFilho));
								}
								else
								{
									C1ToolbarGroup groupItem = new C1ToolbarGroup()
									{
										Header = itemFilho.Titulo,
										ToolTip = itemFilho.Dica,
										Foreground = Brushes.Black,
										Background = Brushes.SlateGray,
										Cursor = Cursors.Arrow,
										GroupSizeDefinitions = new System.Collections.ObjectModel.Collection<C1.WPF.Toolbar.C1ToolbarGroupSizeDefinition>(),
									};

									// The group gets one size definition holding a single Large
									// entry for its buttons.
									System.Collections.ObjectModel.Collection<C1.WPF.Toolbar.C1ToolbarControlSize> controlsSizes = new System.Collections.ObjectModel.Collection<C1.WPF.Toolbar.C1ToolbarControlSize>();
									controlsSizes.Add(C1ToolbarControlSize.Large);

									groupItem.GroupSizeDefinitions.Add(new C1.WPF.Toolbar.C1ToolbarGroupSizeDefinition()
									{
										ControlSizes = controlsSizes
									});

									foreach (MenuModel.ItemMenu itemNeto in itemFilho.Filhos)
									{
										groupItem.Items.Add(GerarBotao(itemNeto));
									}
									panel.Children.Add(groupItem);
								}
							}
							tabItem.Content = panel;
                            tbrMenu.ToolbarItems.Add(tabItem);
						    Rendered = true;
                            
						}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Erros", MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}

		}

        private void tbrMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            // Each toolbar item is cast to a tab whose content is a panel, which holds for the
            // tabs Menu_Loaded adds. Leaving the toolbar collapses all panels at once.
            foreach (C1ToolbarTabItem item in tbrMenu.ToolbarItems)
            {
                ((C1ToolbarPanel)item.Content).Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Hovering a tab only shows its panel; panels of other tabs stay as they are until the
        /// mouse leaves the toolbar.
        /// </summary>
        private void Tab_MouseEnter(object sender, MouseEventArgs e)
        {
            ((C1ToolbarPanel)(((C1ToolbarTabItem)sender).Content)).Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Clicking a tab toggles its panel between shown and collapsed.
        /// </summary>
        private void Tab_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            C1ToolbarPanel panel = (C1ToolbarPanel)((C1ToolbarTabItem)sender).Content;
            if (panel.Visibility == Visibility.Collapsed)
            {
                panel.Visibility = Visibility.Visible;
            }
            else
            {
                panel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Keeps the panel visible exactly while the mouse is over its tab.
        /// </summary>
        private void Tab_IsMouseOverChanged(object sender, C1.WPF.PropertyChangedEventArgs<bool> e)
        {
            C1ToolbarPanel panel = (C1ToolbarPanel)((C1ToolbarTabItem)sender).Content;
            if (e.NewValue)
                panel.Visibility = Visibility.Visible;
            else
                panel.Visibility = Visibility.Collapsed;
        
        }
	}
}
