/*
 * Holds a data-contract entity keyed by the pair LOG_NU and VLO_NU, with texts TLO_TX and VLO_TX
 * and an optional linked LOG_LOGRADOURO. The LOG_NU setter keeps key and link consistent by
 * dropping a linked LOG_LOGRADOURO whose own LOG_NU no longer matches. The LOG_LOGRADOURO setter
 * only stores the reference and leaves LOG_NU unchanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [KnownType(typeof (LOG_LOGRADOURO))]
    [Serializable()]
    [DataContract(IsReference = true)]
    public class LOG_VAR_LOG
    {
        private int _lOG_NU;

        [WelvoZo.Util.Attributes.PrimaryKey]
        [DataMember]
        public virtual int LOG_NU
        {
            get
            {
                return _lOG_NU;
            }
            set
            {
                if (_lOG_NU != value)
                {
                    // Example: with a linked LOG_LOGRADOURO whose LOG_NU is 20, assigning 20 keeps
                    // the link and assigning 21 clears it to null.
                    if (this.LOG_LOGRADOURO != null && this.LOG_LOGRADOURO.LOG_NU != value)
                    {
                        this.LOG_LOGRADOURO = null;
                    }
                    _lOG_NU = value;
                }
            }
        }

        [WelvoZo.Util.Attributes.PrimaryKey]
        [DataMember]
        public virtual int VLO_NU { get; set; }

        [DataMember]
        public virtual string TLO_TX { get; set; }

        [DataMember]
        public virtual string VLO_TX { get; set; }

        private Corporativo.POCO.LOG_LOGRADOURO _lOG_LOGRADOURO;
        [DataMember]
        public virtual Corporativo.POCO.LOG_LOGRADOURO LOG_LOGRADOURO
        {
            get
            {
                return _lOG_LOGRADOURO;
            }
            set
            {
                if (!ReferenceEquals(_lOG_LOGRADOURO, value))
                {
                    _lOG_LOGRADOURO = value;
                }
            }
        }
    }
}
