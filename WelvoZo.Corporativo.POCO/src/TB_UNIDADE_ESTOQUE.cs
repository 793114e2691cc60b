/*
 * Stock record for one unit, keyed by CO_UNIDADE, holding quantities and a VW_UNIDADE view object.
 * The key setter drops VW_UNIDADE when that object's CO_SEQ_UNIDADE no longer matches. Unidade,
 * LotesNecessarios and Solicitacoes are plain members that are not tied to the key or to
 * VW_UNIDADE.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using WelvoZo.Util;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable(), DataContract(IsReference = true),KnownType(typeof(VW_UNIDADE))]
    public class TB_UNIDADE_ESTOQUE
    {
        private short _cO_UNIDADE;
        private VW_UNIDADE _vW_UNIDADE;


        [PrimaryKey, DataMember]
        public virtual short CO_UNIDADE
        {
            get
            {
                return _cO_UNIDADE;
            }
            set
            {
                if (_cO_UNIDADE != value)
                {
                    // Here the primary key itself drives the cleanup. Example: with a VW_UNIDADE
                    // of CO_SEQ_UNIDADE 3 loaded, changing CO_UNIDADE from 3 to 4 sets VW_UNIDADE
                    // to null.
                    if (this.VW_UNIDADE != null && this.VW_UNIDADE.CO_SEQ_UNIDADE != value)
                    {
                        this.VW_UNIDADE = null;
                    }
                    _cO_UNIDADE = value;
                }
            }
        }
        [DataMember]
        public virtual int QT_DISPONIVEL { get; set; }
        [DataMember]
        public virtual short QT_CRITICA { get; set; }
        [DataMember]
        public virtual short QT_MEDIA { get; set; }
        [DataMember]
        public virtual DateTime DT_CALCULO_MEDIA { get; set; }
        
        [DataMember]
        public virtual VW_UNIDADE VW_UNIDADE
        {
            get
            {
                return _vW_UNIDADE;
            }
            set
            {
                if (!ReferenceEquals(_vW_UNIDADE, value))
                {
                    _vW_UNIDADE = value;
                }
            }
        }

        /// <summary>
        /// Separate TB_UNIDADE reference that CO_UNIDADE changes never clear.
        /// </summary>
        [DataMember]
        public TB_UNIDADE Unidade
        {
            get;
            set;
        }

        [DataMember]
        public int LotesNecessarios { get; set; }

        [DataMember]
        public int Solicitacoes { get; set; }
    }
}
