/*
 * Describes a data group record made of a few scalar columns plus three relation collections, each
 * exposed as a lazily created list. Nothing here links the scalar values to the collections; the
 * collections are filled by whoever uses the object. IsReference=true and the KnownType attributes
 * let the data contract serializer write the relation objects. It also keeps an object shared
 * between collections as one instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(RL_PTD_GRUPO_DADOS))]
    [KnownType(typeof(RL_GRUPO_DADOS_METADATA))]
    [KnownType(typeof(RL_TG_GRUPO_DADOS))]
    public class TB_GRUPO_DADOS
    {
        //Collections for navigation properties
        private ICollection<RL_PTD_GRUPO_DADOS> _rL_PTD_GRUPO_DADOS;
        private ICollection<RL_GRUPO_DADOS_METADATA> _rL_GRUPO_DADOS_METADATA;
        private ICollection<RL_TG_GRUPO_DADOS> _rL_TG_GRUPO_DADOS;

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_GRUPO_DADOS { get; set; }
        [DataMember]
        public virtual string DS_GRUPO_DADOS { get; set; }
        [DataMember]
        public virtual DateTime DT_CADASTRO { get; set; }
        /// <summary>
        /// Held as decimal rather than int, so fractional values are accepted; no check here limits
        /// it to whole numbers.
        /// </summary>
        [DataMember]
        public virtual decimal CO_USUARIO_CADASTRO { get; set; }
        [DataMember]
        public virtual ICollection<RL_PTD_GRUPO_DADOS> RL_PTD_GRUPO_DADOS
        {
            // The first read of a new instance creates an empty list. So RL_PTD_GRUPO_DADOS.Add(x)
            // works at once, and a second read returns that same list, with x in it.
            get
            {
                if (_rL_PTD_GRUPO_DADOS == null)
                {
                    _rL_PTD_GRUPO_DADOS = new List<RL_PTD_GRUPO_DADOS>();
                }
                return _rL_PTD_GRUPO_DADOS;
            }
            set
            {
                // Assigning a different collection replaces the list object. Items added earlier
                // through the old list are then no longer reachable from this instance.
                if (!ReferenceEquals(_rL_PTD_GRUPO_DADOS, value))
                {
                    _rL_PTD_GRUPO_DADOS = value;
                }
            }
        }

        [DataMember]
        public virtual ICollection<RL_GRUPO_DADOS_METADATA> RL_GRUPO_DADOS_METADATA
        {
            // Same lazy creation as RL_PTD_GRUPO_DADOS: a null field becomes a new empty list on
            // read.
            get
            {
                if (_rL_GRUPO_DADOS_METADATA == null)
                {
                    _rL_GRUPO_DADOS_METADATA = new List<RL_GRUPO_DADOS_METADATA>();
                }
                return _rL_GRUPO_DADOS_METADATA;
            }
            set
            {
                if (!ReferenceEquals(_rL_GRUPO_DADOS_METADATA, value))
                {
                    _rL_GRUPO_DADOS_METADATA = value;
                }
            }
        }

        [DataMember]
        public virtual ICollection<RL_TG_GRUPO_DADOS> RL_TG_GRUPO_DADOS
        {
            // Same lazy creation again, so this getter also never returns null.
            get
            {
                if (_rL_TG_GRUPO_DADOS == null)
                {
                    _rL_TG_GRUPO_DADOS = new List<RL_TG_GRUPO_DADOS>();
                }
                return _rL_TG_GRUPO_DADOS;
            }
            set
            {
                if (!ReferenceEquals(_rL_TG_GRUPO_DADOS, value))
                {
                    _rL_TG_GRUPO_DADOS = value;
                }
            }
        }
    }
}
