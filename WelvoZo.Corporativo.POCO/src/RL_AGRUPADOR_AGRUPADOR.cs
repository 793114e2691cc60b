/*
 * Links two TB_AGRUPADOR groups as parent and child under the key CO_SEQ_GRUPO_GRUPO, recording an
 * entry date and user and an optional removal date and user. Each of the two number setters keeps
 * its number in step with its navigation property: assigning a new CO_GRUPO_PAI or CO_GRUPO_FILHO
 * drops a linked group whose CO_SEQ_GRUPO differs. The navigation setters only store the
 * reference, so assigning a group leaves the matching number as it was.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// KnownType lets the data-contract serializer accept the TB_AGRUPADOR instances held in both
    /// navigation properties, and IsReference keeps a group shared by several links as one object.
    /// </summary>
    [KnownType(typeof (TB_AGRUPADOR))]
    [Serializable()]
    [DataContract(IsReference = true)]
    public class RL_AGRUPADOR_AGRUPADOR
    {
        [WelvoZo.Util.Attributes.PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_GRUPO_GRUPO { get; set; }

        private int _cO_GRUPO_PAI;
        [DataMember]
        public virtual int CO_GRUPO_PAI
        {
            get
            {
                return _cO_GRUPO_PAI;
            }
            set
            {
                if (_cO_GRUPO_PAI != value)
                {
                    // Example: with TB_AGRUPADOR_PAI linked at CO_SEQ_GRUPO 10, assigning
                    // CO_GRUPO_PAI 10 keeps it, while assigning 12 sets it to null.
                    if (this.TB_AGRUPADOR_PAI != null && this.TB_AGRUPADOR_PAI.CO_SEQ_GRUPO != value)
                    {
                        this.TB_AGRUPADOR_PAI = null;
                    }
                    _cO_GRUPO_PAI = value;
                }
            }
        }

        private int _cO_GRUPO_FILHO;
        [DataMember]
        public virtual int CO_GRUPO_FILHO
        {
            get
            {
                return _cO_GRUPO_FILHO;
            }
            set
            {
                if (_cO_GRUPO_FILHO != value)
                {
                    if (this.TB_AGRUPADOR_FILHO != null && this.TB_AGRUPADOR_FILHO.CO_SEQ_GRUPO != value)
                    {
                        this.TB_AGRUPADOR_FILHO = null;
                    }
                    _cO_GRUPO_FILHO = value;
                }
            }
        }

        /// <summary>
        /// DT_REMOCAO and CO_USUARIO_REMOCAO are nullable, unlike DT_ENTRADA, so a link can exist
        /// with no removal recorded.
        /// </summary>
        [DataMember]
        public virtual Nullable<System.DateTime> DT_REMOCAO { get; set; }

        [DataMember]
        public virtual System.DateTime DT_ENTRADA { get; set; }

        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO_ENTRADA { get; set; }

        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO_REMOCAO { get; set; }

        private Corporativo.POCO.TB_AGRUPADOR _tB_AGRUPADOR_PAI;
        [DataMember]
        public virtual Corporativo.POCO.TB_AGRUPADOR TB_AGRUPADOR_PAI
        {
            get
            {
                return _tB_AGRUPADOR_PAI;
            }
            set
            {
                if (!ReferenceEquals(_tB_AGRUPADOR_PAI, value))
                {
                    _tB_AGRUPADOR_PAI = value;
                }
            }
        }

        private Corporativo.POCO.TB_AGRUPADOR _tB_AGRUPADOR_FILHO;
        [DataMember]
        public virtual Corporativo.POCO.TB_AGRUPADOR TB_AGRUPADOR_FILHO
        {
            get
            {
                return _tB_AGRUPADOR_FILHO;
            }
            set
            {
                if (!ReferenceEquals(_tB_AGRUPADOR_FILHO, value))
                {
                    _tB_AGRUPADOR_FILHO = value;
                }
            }
        }
    }
}
