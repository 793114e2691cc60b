/*
 * Notifier view whose constructor receives its view model and stores it as DataContext, which the
 * private ViewModel property reads back with a type check.
 */
using System.ComponentModel.Composition;

namespace WelvoZo.Corporativo.Controls.Controls
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class TaskbarNotifier
    {
        #region [ Constructor ]

        public TaskbarNotifier(TaskbarNotifierViewModel model)
        {
            InitializeComponent();
            ViewModel = model;
        }

        #endregion

        #region [ Properties ]

        [Import]
        private TaskbarNotifierViewModel ViewModel
        {
            get { return DataContext as TaskbarNotifierViewModel; }
            set { DataContext = value; }
        }

        #endregion
    }
}
