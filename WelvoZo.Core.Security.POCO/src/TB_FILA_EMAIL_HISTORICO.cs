/*
 * Plain serializable copy of the e-mail queue fields with no attachment collection and no fixup
 * logic. Assigning properties only stores values.
 */
using System;
using System.Runtime.Serialization;
namespace WelvoZo.Core.Security.POCO
{
    [DataContract(IsReference=true)]
    public class TB_FILA_EMAIL_HISTORICO
    {
        #region Primitive Properties
    
        /// <summary>
        /// An ordinary property here. No attachment or other object reads it, so changing it
        /// affects nothing else.
        /// </summary>
        [DataMember]
        public virtual decimal CO_SEQ_FILA_EMAIL
        {
            get;
            set;
        }

        [DataMember]
        public virtual System.DateTime DT_ENTRADA_FILA
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<System.DateTime> DT_ENVIO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_DE
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_PARA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_COPIA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_ASSUNTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_MENSAGEM
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_ERRO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> NU_TENTATIVAS
        {
            get;
            set;
        }

        [DataMember]
        public virtual bool ST_ENVIO
        {
            get;
            set;
        }

        #endregion
    }
}
