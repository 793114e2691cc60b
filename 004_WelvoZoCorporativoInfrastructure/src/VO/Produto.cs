/*
 * A row of the product tree in the product registration screen's import grid: its text, its depth
 * (Level, 1 for a root), its children, and the check and expand state the grid binds two-way.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class Produto : INotifyPropertyChanged
    {
        private bool _checked;
        private bool _isExpanded;

        public Produto()
        {
            Filhos = new List<Produto>();
            Level = 1;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Descricao { get; set; }

        public int Level { get; set; }

        public List<Produto> Filhos { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                OnPropertyChanged("Checked");
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
