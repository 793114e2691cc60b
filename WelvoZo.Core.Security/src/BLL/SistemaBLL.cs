using System.Web;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using WelvoZo.Core.Security.ASPNET;
using WelvoZo.Core.Security.Excecao;
using WelvoZo.Core.Security.MenuService;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Core.Security.SistemaService;
using TipoAplicacao = WelvoZo.Core.Security.TOB.Enums.TipoAplicacao;
using WelvoZo.Core.Security.Unity;

namespace WelvoZo.Core.Security.BLL
{
    /// <summary>
    /// Classe de acesso a camada de regra de negócio do módulo de segurança
    /// usando o padrão Singleton (somente uma instância da segurança em execução)
    /// </summary>
    public class SistemaBLL
    {
        /// <summary>
        /// Classe de acesso a informações do sistema após o logon
        /// </summary>
        private static SistemaBLL instance;

        /// <summary>
        /// Código do sistema
        /// </summary>
        private int m_CodSistema;

        /// <summary>
        /// Cahve do sistema no web.config para consultar o respectivo no segurança
        /// </summary>
        private const string CHAVE_SISTEMA = "CLAuthentication.Sistema";

        private TipoAplicacao m_TipoAplicacao;


        private POCO.TB_SISTEMA _sistema;
        private List<POCO.TB_MENU> _menuPai = new List<POCO.TB_MENU>();

        /// <summary>
        /// Objeto de acesso ao search de recursos
        /// </summary>
        private RecursoBLL m_RecursoBLL;

        /// <summary>
        /// Construtor privado, onde somente através da classe SistemaBLL pode ser criada
        /// sua instância.
        /// </summary>
        private SistemaBLL()
        {
            if (instance == null)
            {
                m_CodSistema = 0;

                if (!int.TryParse(ConfigurationManager.AppSettings[CHAVE_SISTEMA], out m_CodSistema))
                {
                    throw new SistemaNaoEncontradoException();
                }

                if (_sistema == null)
                {
                    lock (_lock)
                    {
                        CarregarTipoAplicacao();
                        CarregarSistema(m_CodSistema);
                        CarregarRecurso();
                        CarregarMenuPai(m_CodSistema);
                    }

                }

                instance = this;
            }
        }

        private void CarregarTipoAplicacao()
        {
            if (HttpContext.Current == null)
            {
                object appTipoAplicacao = ConfigurationManager.AppSettings["CLAuthentication.TipoAplicacao"];

                if (appTipoAplicacao != null)
                {
                    if (appTipoAplicacao.Equals("WPF"))
                    {
                        m_TipoAplicacao = TipoAplicacao.WPF;
                    }
                    if (appTipoAplicacao.Equals("WCF"))
                    {
                        m_TipoAplicacao = TipoAplicacao.WCF;
                        return;

                    }
                }
                else
                {
                    m_TipoAplicacao = TipoAplicacao.WINFORM;
                }
            }
            else
            {
                m_TipoAplicacao = TipoAplicacao.ASPNET;
            }
        }

        public TipoAplicacao TipoAplicao
        {
            get
            {
                return m_TipoAplicacao;
            }
        }

        private void CarregarRecurso()
        {
            m_RecursoBLL = new RecursoBLL(this);

        }

        private void CarregarSistema(int coSistema)
        {
            ISistemaService sistemaService = SecurityUnityController.Instance.Resolve<ISistemaService>();
            _sistema = sistemaService.GetSistema(coSistema);
        }

        private void CarregarMenuPai(int coSistema)
        {
            IMenuService menuService = SecurityUnityController.Instance.Resolve<IMenuService>();
            _menuPai = menuService.GetMeuPaiBySistema(coSistema).ToList();
        }


        /// <summary>
        /// Código deste sistema
        /// </summary>
        public decimal CodigoSistema
        {
            get
            {
                return _sistema.CO_SEQ_SISTEMA;
            }
        }
        /// <summary>
        /// Nome do Sistema
        /// </summary>
        public string NomeSistema
        {
            get
            {
                return _sistema.DS_NOME;
            }
        }

        public string Versao
        {
            get
            {
                return _sistema.NU_VERSAO;
            }
        }


        public RecursoBLL RecursoSistemaBLL
        {
            get
            {
                return m_RecursoBLL;
            }
        }

        public List<POCO.TB_MENU> Menus
        {
            get
            {
                return _menuPai;
            }
        }

        /// <summary>
        /// Só é possível obter este objeto após ter efetuado o logon na aplicação.
        /// Neste momento a classe SistemaBLL é iniciada por que ela carrega o código da aplicação
        //da segurança do web.config
        /// </summary>
        public static SistemaBLL Instancia
        {

            get
            {
                if (instance == null)
                {
                    lock (_lock)
                    {
                        if (instance == null)
                        {
                            instance = new SistemaBLL();
                        }
                    }
                }

                return instance;
            }
        }
        private static object _lock = new object();

    }
}
