/*
 * A row of the product tree in the product registration screen's import grid: its text, its depth
 * (Level, 1 for a root), its children, and the check and expand state the grid binds two-way.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.ViewModel;

namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class Produto : NotificationObject
    {
        private bool _checked;
        private bool _isExpanded;

        public Produto()
        {
            Filhos = new List<Produto>();
            Level = 1;
        }

        public string Descricao { get; set; }

        public int Level { get; set; }

        public List<Produto> Filhos { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                RaisePropertyChanged("Checked");
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }
    }
}
