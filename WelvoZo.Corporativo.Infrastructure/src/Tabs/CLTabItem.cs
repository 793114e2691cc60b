/*
 * Holds one workspace tab's header element, body, title and tooltip, notifying bound views only
 * when HeaderContent or Content is assigned.
 */
using System.ComponentModel;
using System.Windows;

namespace WelvoZo.Corporativo.Infrastructure.Tabs
{
    public class CLTabItem : INotifyPropertyChanged
    {
        public UIElement _headerContent;
        public UIElement HeaderContent
        {
            get { return _headerContent; }
            set
            {
                _headerContent = value;
                // Raising is skipped when nothing has subscribed, yet it happens on every
                // assignment, even an unchanged value.
                if (PropertyChanged != null)
                {
                    PropertyChanged.Invoke(this, new PropertyChangedEventArgs("HeaderContent"));
                }
            }
        }
        /// <summary>
        /// Assigning _content or _headerContent directly changes the value without raising
        /// PropertyChanged.
        /// </summary>
        public UIElement _content { get; set; }
        public UIElement Content
        {
            get { return _content; }
            set
            {
                _content = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged.Invoke(this, new PropertyChangedEventArgs("Content"));
                }
            }
        }

        /// <summary>
        /// Title and Tooltip raise no notification, so later changes do not reach bound views.
        /// </summary>
        public string Title { get; set; }

        public string Tooltip { get; set; }
        #region INotifyPropertyChanged members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }

}
