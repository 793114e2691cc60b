/*
 * Maps a TB_PRODUTO_HCP record as a flat serializable object with a key, codes, descriptions,
 * DT_INSERCAO and BT_ATUAL. It has no navigation properties and no KnownType entries.
 * CO_PRODUTO_PROVER is therefore just a nullable number, and nothing here loads or checks another
 * object by it.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO {
    [Serializable]
    [DataContract(IsReference = true)]
    public class TB_PRODUTO_HCP {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_PRODUTO_HCP
        {
            get;
            set;
        }

        [DataMember]
        public virtual int? CO_PRODUTO_PROVER
        {
            get;
            set;
        }

        [DataMember]
        public virtual string CO_PRODUTO_HCP
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_PRODUTO_HCP
        {
            get;
            set;
        }

        [DataMember]
        public virtual string SIGLA_BU
        {
            get;
            set;
        }

        [DataMember]
        public virtual string RAMO
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime DT_INSERCAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual bool BT_ATUAL
        {
            get;
            set;
        }

        #endregion
    }
}
