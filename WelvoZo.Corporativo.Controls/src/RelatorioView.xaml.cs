/*
 * Hosts a WPF view that MEF exports into the "RelatorioRegion" region, with a new instance for
 * each import, bound through its base class to RelatorioViewModel. It declares two dependency
 * properties, SubscribeEvent and Guid. It also has two size properties that shrink the control by
 * 100 units from the outer size they are given.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using WelvoZo.Corporativo.Infrastructure.Events;
using Microsoft.Practices.Prism.Events;

namespace WelvoZo.Corporativo.Controls
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "RelatorioRegion")]
    public partial class RelatorioView : CLViewBase<RelatorioViewModel>
    {
        #region Fields

        #endregion

        #region Properties

        /// <summary>
        /// Boolean dependency property that defaults to false and has no change callback.
        /// </summary>
        public static readonly DependencyProperty SubscribeEventProperty =
            DependencyProperty.Register("SubscribeEvent", typeof(bool), typeof(RelatorioView), new PropertyMetadata(false));

        /// <summary>
        /// String dependency property; WPF calls OnGuidPropertyChanged each time its value changes.
        /// </summary>
        public static readonly DependencyProperty GuidProperty = DependencyProperty.Register("Guid", typeof(string), typeof(RelatorioView),
            new FrameworkPropertyMetadata(OnGuidPropertyChanged));

        /// <summary>
        /// The setter applies only values above 100 and stores them minus 100, so setting 600 gives
        /// Height 500 and setting 80 leaves Height unchanged. The getter returns the resulting
        /// Height, not the value that was assigned.
        /// </summary>
        public double HeigthAll
        {
            get { return this.Height; }
            set
            {
                if (value > 100)
                {
                    this.Height = value - 100;
                    // Forces an immediate layout pass so the new height takes effect before the
                    // setter returns.
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Same rule as HeigthAll: setting 400 gives Width 300, and values of 100 or less are
        /// ignored.
        /// </summary>
        public double WidthAll
        {
            get { return this.Width; }
            set
            {
                if (value > 100)
                {
                    this.Width = value - 100;
                }
            }
        }
        #endregion

        #region Constructors

        public RelatorioView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private static void OnGuidPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        private static void OnSubscribeEventPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        private void Relatorio_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #endregion

    }
}
