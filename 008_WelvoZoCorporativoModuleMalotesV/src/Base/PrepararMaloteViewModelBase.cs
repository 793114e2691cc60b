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
        private PrepararMaloteViewModelBase _principal;
        private readonly List<PrepararMaloteViewModelBase> _abas = new List<PrepararMaloteViewModelBase>();
        private bool _exibeJanelaCadastroDocumento;

        public event EventHandler MaloteItensChanged;

        public PrepararMaloteViewModelBase()
        {
            MaloteItens = new ObservableCollection<TB_MALOTE_ITENS>();
            TabAdded += (sender, e) =>
            {
                var aba = e.ViewModel as PrepararMaloteViewModelBase;
                if (aba != null)
                {
                    aba._principal = this;
                    _abas.Add(aba);
                    aba.OnMaloteItensChanged();
                }
            };
        }

        public ObservableCollection<TB_MALOTE_ITENS> MaloteItens
        {
            get { return _principal != null ? _principal.MaloteItens : _maloteItens; }
            set
            {
                if (_principal != null)
                {
                    _principal.MaloteItens = value;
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

        public bool ExibeJanelaCadastroDocumento
        {
            get { return _exibeJanelaCadastroDocumento; }
            set
            {
                _exibeJanelaCadastroDocumento = value;
                RaisePropertyChanged(() => ExibeJanelaCadastroDocumento);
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
