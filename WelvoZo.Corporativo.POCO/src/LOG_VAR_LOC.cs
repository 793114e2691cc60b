/*
 * Holds a data-contract entity keyed by the pair LOC_NU and VAL_NU, with a text VAL_TX and an
 * optional linked LOG_LOCALIDADE. The LOC_NU setter keeps key and link consistent by dropping a
 * linked LOG_LOCALIDADE whose own LOC_NU no longer matches. The LOG_LOCALIDADE setter only stores
 * the reference and leaves LOC_NU unchanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [KnownType(typeof (LOG_LOCALIDADE))]
    [Serializable()]
    [DataContract(IsReference = true)]
    public class LOG_VAR_LOC
    {
        private int _lOC_NU;

        [WelvoZo.Util.Attributes.PrimaryKey]
        [DataMember]
        public virtual int LOC_NU
        {
            get
            {
                return _lOC_NU;
            }
            set
            {
                if (_lOC_NU != value)
                {
                    // Example: with a linked LOG_LOCALIDADE whose LOC_NU is 5, assigning 5 keeps
                    // the link and assigning 7 clears it.
                    if (this.LOG_LOCALIDADE != null && this.LOG_LOCALIDADE.LOC_NU != value)
                    {
                        this.LOG_LOCALIDADE = null;
                    }
                    _lOC_NU = value;
                }
            }
        }

        [WelvoZo.Util.Attributes.PrimaryKey]
        [DataMember]
        public virtual int VAL_NU { get; set; }

        [DataMember]
        public virtual string VAL_TX { get; set; }

        private Corporativo.POCO.LOG_LOCALIDADE _lOG_LOCALIDADE;
        [DataMember]
        public virtual Corporativo.POCO.LOG_LOCALIDADE LOG_LOCALIDADE
        {
            get
            {
                return _lOG_LOCALIDADE;
            }
            set
            {
                if (!ReferenceEquals(_lOG_LOCALIDADE, value))
                {
                    _lOG_LOCALIDADE = value;
                }
            }
        }
    }
}
