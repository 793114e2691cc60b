/*
 * Pairs a checklist entry with the collection of RL_SINISTRO_CHECKLIST links that refer to it,
 * serialized with object identity preserved.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
	[KnownType(typeof (RL_SINISTRO_CHECKLIST))]
	[Serializable] [DataContract(IsReference = true)]
	public class TB_SINISTRO_CHECKLIST
	{
		private ICollection<RL_SINISTRO_CHECKLIST> _rL_SINISTRO_CHECKLIST;

        [PrimaryKey]
        [DataMember]public virtual int CO_SEQ_CHECKLIST { get; set; }

        [DataMember]public virtual string DS_DESCRICAO { get; set; }

        [DataMember]public virtual bool? ST_SITUACAO { get; set; }

        [DataMember]
		public virtual ICollection<RL_SINISTRO_CHECKLIST> RL_SINISTRO_CHECKLIST
		{
			// The list is created empty on first read, so callers never see null, even after the
			// setter was given null or the serializer left the field unset.
			get	{
			    if (_rL_SINISTRO_CHECKLIST==null)
			    {
			        _rL_SINISTRO_CHECKLIST = new List<RL_SINISTRO_CHECKLIST>();
			    }
			    return _rL_SINISTRO_CHECKLIST;
			}
			set
			{
				if (!ReferenceEquals(_rL_SINISTRO_CHECKLIST, value))
				{
					_rL_SINISTRO_CHECKLIST = value;
				}
			}
		}

	}
}
