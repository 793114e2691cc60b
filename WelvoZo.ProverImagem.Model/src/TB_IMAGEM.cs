/*
 * Contract with only the capturing user's code.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model
{
    /// <summary>
    /// Stored image.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public partial class TB_IMAGEM
    {
        /// <summary>
        /// Decimal, so copying to long codes needs a cast.
        /// </summary>
        [DataMember]
        public virtual decimal CO_USUARIO_DIGITALIZADOR { get; set; }
    }
}
