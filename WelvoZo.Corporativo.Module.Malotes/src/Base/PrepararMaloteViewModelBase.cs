using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Module.Malotes.Base
{
    /// <summary>
    /// Base dos view models da preparação de envelope. A lista de itens do envelope
    /// (MaloteItens) pertence ao view model da tela; as abas abertas por ele com AddTab
    /// leem e alteram a mesma lista, e todas recebem MaloteItensChanged a cada alteração.
    /// </summary>
    public class PrepararMaloteViewModelBase : CLTabbedViewModelBase
    {
        private ObservableCollection<TB_MALOTE_ITENS> _maloteItens;
        private readonly List<PrepararMaloteViewModelBase> _abas = new List<PrepararMaloteViewModelBase>();

        public event EventHandler MaloteItensChanged;

        public PrepararMaloteViewModelBase()
        {
            MaloteItens = new ObservableCollection<TB_MALOTE_ITENS>();
            TabAdded += (sender, e) =>
            {
                var aba = e.ViewModel as PrepararMaloteViewModelBase;
                if (aba != null)
                {
                    _abas.Add(aba);
                    aba.OnMaloteItensChanged();
                }
            };
        }

        /// <summary>
        /// View model da tela que abriu este como aba; nulo no view model da própria tela.
        /// </summary>
        private PrepararMaloteViewModelBase Principal
        {
            get { return ParentViewModel as PrepararMaloteViewModelBase; }
        }

        public ObservableCollection<TB_MALOTE_ITENS> MaloteItens
        {
            get { return Principal != null ? Principal.MaloteItens : _maloteItens; }
            set
            {
                if (Principal != null)
                {
                    Principal.MaloteItens = value;
                    return;
                }
                if (_maloteItens != null)
                {
                    _maloteItens.CollectionChanged -= MaloteItens_CollectionChanged;
                }
                _maloteItens = value ?? new ObservableCollection<TB_MALOTE_ITENS>();
                _maloteItens.CollectionChanged += MaloteItens_CollectionChanged;
                NotificarMaloteItens();
            }
        }

        public void AdicionarMaloteItem(TB_MALOTE_ITENS item)
        {
            MaloteItens.Add(item);
        }

        public void RemoverMaloteItem(TB_MALOTE_ITENS item)
        {
            MaloteItens.Remove(item);
        }

        private void MaloteItens_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotificarMaloteItens();
        }

        private void NotificarMaloteItens()
        {
            OnMaloteItensChanged();
            foreach (var aba in _abas)
            {
                aba.OnMaloteItensChanged();
            }
        }

        private void OnMaloteItensChanged()
        {
            RaisePropertyChanged(() => MaloteItens);
            if (MaloteItensChanged != null)
            {
                MaloteItensChanged(this, EventArgs.Empty);
            }
        }
    }
}
