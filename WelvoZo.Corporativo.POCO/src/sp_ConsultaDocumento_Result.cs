/*
 * Holds one document record as a data contract of settable properties. Its members are those of
 * sp_ConsultaDocumento_PAR_Result minus the entry, dispatch and exit fields. Here ST_ATIVO and
 * NU_IMAGENS are nullable, so moving values into that type needs a choice for null. Each member is
 * serialized by name, so renaming a property changes the wire format seen by whatever reads it.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;


namespace WelvoZo.Corporativo.POCO
{
    [Serializable()]
    [DataContract(IsReference=true)]
    public class sp_ConsultaDocumento_Result {
        
        /// <summary>
        /// The explicit parameterless constructor does nothing. DataContractSerializer creates
        /// instances without running constructors, so setup placed here would not run on
        /// deserialized objects.
        /// </summary>
        public sp_ConsultaDocumento_Result() {
        }
        
        [DataMember()]
        public string NO_PRODUTO { get; set; }
        
        [DataMember()]
        public string DS_TIPO_DOCUMENTO { get; set; }
        
        [DataMember()]
        public long CO_SEQ_DOCUMENTO { get; set; }
        
        [DataMember()]
        public Nullable<long> CO_DOCUMENTO_PAI { get; set; }
        
        [DataMember()]
        public int CO_PROTIPODOC { get; set; }
        
        [DataMember()]
        public Nullable<short> CO_METADATA { get; set; }
        
        [DataMember()]
        public System.DateTime DT_CRIACAO { get; set; }
        
        [DataMember()]
        public decimal CO_USUARIO_CADASTRO { get; set; }
        
        [DataMember()]
        public short CO_UNIDADE_CADASTRO { get; set; }
        
        [DataMember()]
        public Nullable<short> CO_UNIDADE_ORIGEM { get; set; }
        
        [DataMember()]
        public string TX_CONTEUDO { get; set; }
        
        [DataMember()]
        public bool ST_ORIGINAL { get; set; }
        
        [DataMember()]
        public Nullable<System.DateTime> DT_AUTENTICACAO { get; set; }
        
        [DataMember()]
        public bool ST_POSSUI_IMAGEM { get; set; }
        
        [DataMember()]
        public string ST_ORIGEM_ENTRADA { get; set; }
        
        [DataMember()]
        public string ST_TIPO_ENTRADA { get; set; }
        
        /// <summary>
        /// Nullable here but bool in sp_ConsultaDocumento_PAR_Result; copying across with
        /// GetValueOrDefault() turns null into false.
        /// </summary>
        [DataMember()]
        public Nullable<bool> ST_ATIVO { get; set; }
        
        [DataMember()]
        public Nullable<long> CO_ULTIMO_TRAMITE { get; set; }
        
        [DataMember()]
        public string DS_DESCRICAO_FINAL { get; set; }
        
        /// <summary>
        /// The three flags here are bool?, while sp_ConsultaMetadado_Result declares them as plain
        /// bool, so a null has no direct equivalent there.
        /// </summary>
        [DataMember()]
        public Nullable<bool> PERMISSAOACESSO { get; set; }
        
        [DataMember()]
        public Nullable<bool> POSSUIFILHOS { get; set; }
        
        [DataMember()]
        public Nullable<bool> POSSUIARQUIVO { get; set; }
        
        /// <summary>
        /// Nullable int, so a missing count stays null instead of reading as 0; the PAR variant
        /// declares the same member as int.
        /// </summary>
        [DataMember()]
        public Nullable<int> NU_IMAGENS { get; set; }
    }
    
}
