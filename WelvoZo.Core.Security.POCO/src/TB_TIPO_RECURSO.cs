using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable 100

namespace WelvoZo.Core.Security.POCO
{
    /// <summary>
    /// Classe que representa a tabela TB_TIPO_RECURSO contida no Banco de Dados de Segurança
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_RECURSO))]
    public class TB_TIPO_RECURSO
    {
        /// <summary>
        /// Key of the resource type. It is not synchronized with the resources in TB_RECURSO by
        /// this class.
        /// </summary>
        private int _cO_SEQ_TIPO_RECURSO;
        private string _dS_TIPO_RECURSO;
        private string _dS_ASSEMBLY_TYPE;
        private ICollection<TB_RECURSO> _tB_RECURSO;
    
        /// <summary>
        /// Campo CO_SEQ_TIPO_RECURSO que representa a chave da tabela no Banco de Dados.
        /// </summary>
        [DataMember()]
        public virtual int CO_SEQ_TIPO_RECURSO
        {
            get { return _cO_SEQ_TIPO_RECURSO; }
            set { _cO_SEQ_TIPO_RECURSO = value; }
        }

        /// <summary>
        /// Campo DS_TIPO_RECURSO que representa a descrição do Tipo do Recurso. Ex: Formulário, Relatório e Classe.
        /// </summary>
        [DataMember()]
        public virtual string DS_TIPO_RECURSO
        {
            get { return _dS_TIPO_RECURSO; }
            set { _dS_TIPO_RECURSO = value; }
        }

        /// <summary>
        /// Campo DS_ASSEMBLY_TYPE que representa o comando executável (string)
        /// </summary>
        /// <remarks>
        /// Exemplo:
        /// - Formulário : WelvoZo.Geral.WinForm.frmLogin
        /// Estrutura que toda chamada a formulário deve conter : Inicia em 'WelvoZo.[Módulo].WinForm.[Nome do Form]'
        /// 
        /// - Relatório : 
        /// Estrutura que toda chamada á relatório deve conter : Inicia em 'WelvoZo.[Módulo].Report.[URL Fisica]'
        /// 
        /// - Classe :
        /// Estrutura que toda chamada á classe deve conter : Inicia em 'WelvoZo.[Módulo].Api.[Nome da Classe]'
        /// </remarks>
        [DataMember()]
        public virtual string DS_ASSEMBLY_TYPE
        {
            get { return _dS_ASSEMBLY_TYPE; }
            set { _dS_ASSEMBLY_TYPE = value; }
        }

        /// <summary>
        /// Campo TB_RECURSO que representa a relação de instâncias a esta tabela.
        /// </summary>
        [DataMember()]
        public virtual ICollection<TB_RECURSO> TB_RECURSO
        {
            get
            {
                // Lazy creation with the handler ensures resources added through a new type point
                // back to it without extra setup.
                if (_tB_RECURSO == null)
                {
                    var newCollection = new FixupCollection<TB_RECURSO>();
                    newCollection.CollectionChanged += FixupTB_RECURSO;
                    _tB_RECURSO = newCollection;
                }
                return _tB_RECURSO;
            }
            set
            {
                // Swaps the handler between collections. Only a FixupCollection keeps
                // TB_TIPO_RECURSO of its items in step.
                if (!ReferenceEquals(_tB_RECURSO, value))
                {
                    var previousValue = _tB_RECURSO as FixupCollection<TB_RECURSO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_RECURSO;
                    }
                    _tB_RECURSO = value;
                    var newValue = value as FixupCollection<TB_RECURSO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_RECURSO;
                    }
                }
            }
        }

        /// <summary>
        /// New items get this type as TB_TIPO_RECURSO. Removed items lose it only if it is still
        /// this type, so resources moved to another type keep the new one.
        /// </summary>
        private void FixupTB_RECURSO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_RECURSO item in e.NewItems)
                {
                    item.TB_TIPO_RECURSO = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (TB_RECURSO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_TIPO_RECURSO, this))
                    {
                        item.TB_TIPO_RECURSO = null;
                    }
                }
            }
        }
    }
}
