/*
 * Builds the permission-filtered menu tree that the Menu view renders, and publishes tab-open
 * requests. The constructor copies the current system's parent resources, then walks
 * Autorizacao.SistemaAtual.Menus in NU_ORDEM order. For each top-level entry it recursively adds,
 * through AdicionarMenus and HavePermission, the children the current user may see. Top-level
 * entries left with no children are then removed. MenuClick wraps a view name, header and tooltip
 * in TabEventArgs and publishes them as AdicionarTabEvent, and OnAbastecerUnidade uses the same
 * path when an AbastecerUnidadeEvent arrives.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using WelvoZo.Corporativo.Infrastructure;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Core.Security.POCO;
using System.Linq;
using WelvoZo.Core.Security.TOB;
using System.Security.Principal;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Core.Security;
using WelvoZo.Util;

namespace WelvoZo.Corporativo.WPF {
    [Export(typeof(MenuModel)), PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class MenuModel : CLViewModelBase {

        
        #region Properties

        /// <summary>
        /// Node of the menu tree. Link holds the form name of the linked resource and is null when
        /// the entry has none. Imagem is the image file name the view resolves, and Filhos holds
        /// the children in NU_ORDEM order. Filhos is always set to a list by the constructor and by
        /// AdicionarMenus.
        /// </summary>
        public class ItemMenu : NotificationObject
        {
            public string Titulo { get; set; }
            public string Link { get; set; }
            public string Dica { get; set; }
            public string Imagem { get; set; }
            public int Ordem { get; set; }
            public List<ItemMenu> Filhos { get; set; }
        } 

        private ObservableCollection<ItemMenu> menu;
        public ObservableCollection<ItemMenu> Menu
        {
            get { return this.menu; }
            // Raises PropertyChanged so that replacing the whole collection reaches bindings; the
            // ObservableCollection itself reports items added or removed later.
            set { this.menu = value; base.RaisePropertyChanged(() => this.Menu); }
        }

        private readonly IEventAggregator eventAggregator;
        private readonly IRegionManager regionManager;
        List<TB_MENU> _listMenus = Autorizacao.SistemaAtual.Menus;
        /// <summary>
        /// Created empty, with capacity for the parent resources, and filled in the constructor
        /// body, which runs after this initializer; HavePermission searches only this copy.
        /// </summary>
        IList<Recurso> _recursosSistema = new List<Recurso>(Autorizacao.SistemaAtual.RecursoSistemaBLL.ListRecursoPai.Count);

        #endregion

        [ImportingConstructor]
        public MenuModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            this.Menu = new ObservableCollection<ItemMenu>();
            eventAggregator.GetEvent<AbastecerUnidadeEvent>().Subscribe(OnAbastecerUnidade);
            foreach (var rec in Autorizacao.SistemaAtual.RecursoSistemaBLL.ListRecursoPai)
            {
                this._recursosSistema.Add(rec);
            }
            // Top-level entries are not checked against permissions; they are kept only if at
            // least one child survives the filtering below.
            foreach (TB_MENU item in Autorizacao.SistemaAtual.Menus.OrderBy(n => n.NU_ORDEM).ToList())
            {
                ItemMenu itemMenu = new ItemMenu();
                itemMenu.Ordem = item.NU_ORDEM;
                if (item.TB_RECURSO != null)
                {
                    itemMenu.Link = item.TB_RECURSO.DS_FORM;
                }
                itemMenu.Titulo = item.DS_NOME;
                itemMenu.Dica = item.DS_DICA;
                itemMenu.Imagem = item.DS_URL_IMAGEM;
                itemMenu.Filhos = new List<ItemMenu>();
                
                // Children are sorted by NU_ORDEM before the walk, so Filhos keeps that order and
                // the view shows them in it.
                var menusFilhos = item.TB_MENU1.OrderBy(n => n.NU_ORDEM).GetEnumerator();
                AdicionarMenus(menusFilhos, itemMenu);
                Menu.Add(itemMenu);
            }
          
            // Empty entries are collected first and removed afterwards, because removing from Menu
            // while enumerating it would make the foreach throw an InvalidOperationException.
            var menuVazio = new ObservableCollection<ItemMenu>();
            foreach (var item in Menu)
            {
                if (item.Filhos.Count == 0)
                    menuVazio.Add(item);
            }

            foreach (var item in menuVazio)
            {
                menu.Remove(item);
            }

            RegistrarCommands();

            
        }

        /// <summary>
        /// Consumes the enumerator, adding each child the user may see to menuPai.Filhos after
        /// first recursing into that child's own children. A null or zero CO_RECURSO means the
        /// entry has no resource: it skips the permission check but needs a kept descendant. An
        /// entry with resource 12 is added, even with no children, only when HavePermission(12) is
        /// true. A refused entry drops its whole subtree.
        /// </summary>
        void AdicionarMenus(IEnumerator<TB_MENU> menus, ItemMenu menuPai)
        {
            while (menus.MoveNext())
            {
                decimal recu = 0;
                if (menus.Current.CO_RECURSO != null)
                    recu = (decimal)menus.Current.CO_RECURSO;
                bool continuar = false;
                if (recu == 0 || recu == menus.Current.CO_RECURSO)
                {
                    continuar = true;
                }
                if (continuar)
                {
                    if (recu == 0 || HavePermission(recu))
                    {
                        ItemMenu itemMenu = new ItemMenu();
                        if (menus.Current.TB_RECURSO != null)
                        {
                            itemMenu.Link = menus.Current.TB_RECURSO.DS_FORM;
                        }
                        itemMenu.Ordem = menus.Current.NU_ORDEM;
                        itemMenu.Titulo = menus.Current.DS_NOME;
                        itemMenu.Dica = menus.Current.DS_DICA;
                        itemMenu.Imagem = menus.Current.DS_URL_IMAGEM;
                        itemMenu.Filhos = new List<ItemMenu>();

                        var menusFilhos = menus.Current.TB_MENU1.OrderBy(n => n.NU_ORDEM).GetEnumerator();
                        
                        AdicionarMenus(menusFilhos, itemMenu);
                        // A menu without a resource of its own is added only when a permitted item,
                        // at any depth, was added below it.
                        if (recu != 0 || itemMenu.Filhos.Count > 0)
                            menuPai.Filhos.Add(itemMenu);
                    }
                }
            }
        }

        /// <summary>
        /// Linear search over the parent resources and their child resources for an ID equal to
        /// coRecurso. It returns true at the first match whose roles include the current user, and
        /// false when no match grants access. A match that does not grant access does not stop the
        /// search. Child IDs are parsed with decimal.Parse, so a non-numeric ID throws a
        /// FormatException that propagates out of the constructor.
        /// </summary>
        private bool HavePermission(decimal coRecurso)
        {
            for (int i = 0; i < _recursosSistema.Count; i++)
            {
                if (_recursosSistema[i].ID == coRecurso)
                {
                    if (Autorizacao.IsInAnyRole(UsuarioWPF.GetUser(), _recursosSistema[i].RolesList))
                        return true;
                }
                for (int j = 0; j < _recursosSistema[i].RecursosFilhos.Count; j++)
                {
                    if (decimal.Parse(_recursosSistema[i].RecursosFilhos[j].ID) == coRecurso)
                    {
                        if (Autorizacao.IsInAnyRole(UsuarioWPF.GetUser(), _recursosSistema[i].RecursosFilhos[j].Roles))
                            return true;
                    }
                }
            }
            return false;
        }

        void AddItens(ItemMenu lista, ICollection<TB_MENU> itens)
        {
            
        }

        void RegistrarCommands()
        {
         
        }

        /// <summary>
        /// viewName is the Link stored in a button's Tag; the three values go unchanged into the
        /// published TabEventArgs.
        /// </summary>
        public void MenuClick(string viewName, string header, string tooltip)
        {
            var tabEvent = new TabEventArgs()
            {
                Header = header,
                ViewName = viewName,
                ToolTip = tooltip
            };

            eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabEvent);
        }


        /// <summary>
        /// Ignores the unit code and opens the DistribuicaoView tab through the same MenuClick path
        /// a menu button uses.
        /// </summary>
        void OnAbastecerUnidade(short coUnidade)
        {
            this.MenuClick("WelvoZo.Corporativo.Modules.Malotes.Views.DistribuicaoView.DistribuicaoView", "Distribuição de Malotes", "Distribuição de Malotes");
        }
    }
}
