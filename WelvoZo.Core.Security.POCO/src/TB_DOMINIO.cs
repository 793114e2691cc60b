/*
 * Plain serializable domain record with a short id, a description and an optional CO_EMPRESA. It
 * has no navigation properties, so nothing ties the key to a company object.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Core.Security.POCO
{
    [DataContract(IsReference=true)]
    public class TB_DOMINIO
    {
        #region Primitive Properties
    
        [DataMember]
        public virtual short CO_SEQ_DOMINIO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_DOMINIO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> CO_EMPRESA
        {
            get;
            set;
        }

        #endregion
    }
}
