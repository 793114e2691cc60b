/*
 * A generic WPF view base that resolves its view model of type T from the service locator and
 * keeps it as the DataContext. A Guid dependency property is passed to the view model when it
 * changes, and it is copied by reflection onto the content of a tabbed view model's tabs.
 * Tab-definition calls are forwarded to the view model when it implements ITabDefinition. After
 * the view loads, it walks its content and attaches data grid mouse-up and text box key-up
 * handlers. These handlers save the current cell or the selected text under
 * "ValorAreaTransferencia" in Application.Current.Properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using System.Windows;
using System.ComponentModel;
using System.Threading;
using System.Windows.Markup;
using System.Windows.Input;
using System.Windows.Controls;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Tabs;
using System.Reflection;
using WelvoZo.Core.Security.WPF;

namespace WelvoZo.Corporativo.Infrastructure.Base
{
    public class CLViewBase<T> : CLViewBase, ITabDefinition where T : CLViewModelBase
    {
        public bool CtrlPressed { get; set; }

        /// <summary>
        /// The CLR setter also calls SetGuidOnTabs. A binding or a direct SetValue call skips that
        /// setter, so it reaches only the view model, through OnGuidChanged.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return (Guid)GetValue(GuidProperty);
            }
            set
            {
                SetValue(GuidProperty, value);
                SetGuidOnTabs();
            }
        }

        public T ViewModel
        {
            get
            {
                // Reading ViewModel while DataContext is null resolves a new T and assigns it, so
                // this getter can change DataContext. Any DataContext that is not a T reads as
                // null.
                if (DataContext == null)
                {
                    DataContext = ServiceLocator.Current.GetInstance(typeof(T));
                }

                return DataContext as T;
            }

            set
            {
                DataContext = value;
            }
        }

        public string ValorAreaTransferencia { get; set; }

        /// <summary>
        /// The default is Guid.Empty, and the callback runs only when the value actually changes.
        /// </summary>
        public static readonly DependencyProperty GuidProperty =
            DependencyProperty.Register("Guid", typeof(Guid), typeof(CLViewBase<T>), new PropertyMetadata(OnGuidChanged));

        public CLViewBase()
        {
            // In the designer nothing is resolved or hooked, so the view renders without a
            // configured service locator.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // WPF bindings otherwise format dates and numbers as en-US; this makes them use
                // the thread's current culture.
                this.Language = XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                this.Loaded += CLViewBase_Loaded;

                this.ViewModel = (T)ServiceLocator.Current.GetInstance(typeof(T));
            }
        }

        /// <summary>
        /// Any tab content with a public property named Guid receives this view's Guid through
        /// reflection, whatever its type. Tabs with null content or without such a property are
        /// skipped.
        /// </summary>
        public void SetGuidOnTabs()
        {
            if (ViewModel is CLTabbedViewModelBase)
            {
                foreach (var tab in (ViewModel as CLTabbedViewModelBase).Tabs)
                {
                    if (tab.Content != null)
                    {
                        var prop = tab.Content.GetType().GetProperty("Guid");
                        if (prop != null)
                        {
                            prop.SetValue(tab.Content, Guid, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The view model's setter ignores Guid.Empty, so clearing this property leaves the view
        /// model's previous Guid in place.
        /// </summary>
        private static void OnGuidChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as CLViewBase<T>).ViewModel.Guid = (Guid)e.NewValue;
        }

        #region ITabDefinition Members

        /// <summary>
        /// A null parameter is dropped. The call does nothing unless the view model implements
        /// ITabDefinition.
        /// </summary>
        public virtual void DefineTab(object parameter)
        {
            if (parameter != null && this.ViewModel is ITabDefinition)
            {
                ((ITabDefinition)this.ViewModel).DefineTab(parameter);
            }
        }

        /// <summary>
        /// A null or empty dictionary is dropped in the same way.
        /// </summary>
        public virtual void DefineTab(IDictionary<string, object> parameters)
        {
            if (parameters != null && parameters.Count() > 0 && this.ViewModel is ITabDefinition)
            {
                ((ITabDefinition)this.ViewModel).DefineTab(parameters);
            }
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Loaded can fire again when the view re-enters the tree, which is why AssociaMouseUp
        /// detaches each handler before attaching it.
        /// </summary>
        private void CLViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            AssociaMouseUp(((UserControl)sender).Content);
        }

        /// <summary>
        /// The recursion follows only ContentControl.Content and Panel.Children. Elements inside
        /// other containers, such as a Border's Child, are not reached.
        /// </summary>
        private void AssociaMouseUp(Object controle)
        {
            if (controle is C1DataGrid)
            {
                ((C1DataGrid)controle).MouseUp -= CopiarAreaTransferencia;
                ((C1DataGrid)controle).MouseUp += CopiarAreaTransferencia;
            }
            else if (controle is ContentControl)
            {
                ContentControl contentControl = (ContentControl)controle;
                AssociaMouseUp(contentControl.Content);
            }
            else if (controle is Panel)
            {
                foreach (UIElement uiElement in ((Panel)controle).Children)
                {
                    AssociaMouseUp(uiElement);
                }
            }

            if (controle is TextBox)
            {
                ((TextBox)controle).KeyUp -= CopiarAreaTransferenciaTexto;
                ((TextBox)controle).KeyUp += CopiarAreaTransferenciaTexto;
            }
        }

        /// <summary>
        /// The cell text is stored in the application-wide property bag, so every view reads and
        /// overwrites the same value.
        /// </summary>
        public void CopiarAreaTransferencia(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (sender is C1DataGrid)
            {
                C1.WPF.DataGrid.DataGridCell cll = ((C1DataGrid)sender).CurrentCell;

                if (cll != null)
                {
                    // Template cells are read only when their presenter holds a Label. Other
                    // template content leaves the stored value unchanged.
                    if (cll.Column is C1.WPF.DataGrid.DataGridTemplateColumn)
                    {
                        if (cll.Presenter != null && cll.Presenter.Content is System.Windows.Controls.Label)
                        {
                            if ((cll.Presenter.Content as Label).Content != null)
                            {
                                Application.Current.Properties["ValorAreaTransferencia"] = (cll.Presenter.Content as System.Windows.Controls.Label).Content.ToString();
                            }
                            else
                            {
                                Application.Current.Properties["ValorAreaTransferencia"] = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        Application.Current.Properties["ValorAreaTransferencia"] = cll.Text.ToString();
                    }
                }
            }

            // This makes sure the key holds a string after any mouse-up. For example, a first
            // click on a template cell without a Label leaves the key unset, and this line then
            // stores "".
            if (Application.Current.Properties["ValorAreaTransferencia"] == null)
            {
                Application.Current.Properties["ValorAreaTransferencia"] = "";
            }
        }

        public void CopiarAreaTransferenciaTexto(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Modifiers are read at key-up, so Control must still be held when C is released.
            // SelectedText is empty when nothing is selected.
            if (e.Key == Key.C && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                Application.Current.Properties["ValorAreaTransferencia"] = ((TextBox)sender).SelectedText;
            }
        }

        /// <summary>
        /// Walks the same containers as AssociaMouseUp and detaches both handlers. Detaching a
        /// handler that was never attached has no effect.
        /// </summary>
        public void RemoveMouseUp(object controle)
        {
            if (controle is C1DataGrid)
            {
                ((C1DataGrid)controle).MouseUp -= CopiarAreaTransferencia;
            }
            else if (controle is ContentControl)
            {
                ContentControl contentControl = (ContentControl)controle;
                RemoveMouseUp(contentControl.Content);
            }
            else if (controle is Panel)
            {
                foreach (UIElement uiElement in ((Panel)controle).Children)
                {
                    RemoveMouseUp(uiElement);
                }
            }

            if (controle is TextBox)
            {
                ((TextBox)controle).KeyUp -= CopiarAreaTransferenciaTexto;
            }
        }

        #endregion
    }
}
