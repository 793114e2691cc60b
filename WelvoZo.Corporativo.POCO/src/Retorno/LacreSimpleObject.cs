/*
 * Builds a flat, serializable view of a lacre grouper. It holds the grouper's code, creation date,
 * and creating unit and user. It also holds the number, colour and availability, read from the
 * grouper's active metadata rows chosen by fixed metadata codes.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable, DataContractAttribute(IsReference = true)]
    public class LacreSimpleObject
    {
        [DataMemberAttribute]
        public int Codigo { get; set; }
        [DataMemberAttribute]
        public string NumeroLacre { get; set; }
        [DataMemberAttribute]
        public string CorLacre { get; set; }
        [DataMemberAttribute]
        public DateTime DataCriacao { get; set; }
        [DataMemberAttribute]
        public string UsuarioCriacao { get; set; }
        [DataMemberAttribute]
        public string UnidadeCriacao { get; set; }

        [DataMemberAttribute]
        public string Disponibilidade { get; set; }

        public LacreSimpleObject(TB_AGRUPADOR agrup)
        {
            Codigo = agrup.CO_SEQ_GRUPO;

            // Metadata is read only when the collection exists and holds at least one active row.
            // Otherwise the number, the colour and Disponibilidade all stay null, not
            // "Disponível".
            if (agrup.RL_AGRUPADOR_METADATA != null)
            {
                if (agrup.RL_AGRUPADOR_METADATA.Any(m => m.Ativo))
                {
                    // The first active row with the given code wins; a missing row leaves the
                    // member null.
                    var meta = agrup.RL_AGRUPADOR_METADATA.FirstOrDefault(m => m.Ativo && m.CO_METADATA == 225);
                    if (meta != null)
                    {
                        NumeroLacre = meta.Conteudo.ToString();
                    }

                    var metaCor = agrup.RL_AGRUPADOR_METADATA.FirstOrDefault(m => m.Ativo && m.CO_METADATA == 1537);
                    if (metaCor != null)
                    {
                        CorLacre = metaCor.Conteudo.ToString();
                    }

                    var metaDisp = agrup.RL_AGRUPADOR_METADATA.FirstOrDefault(m => m.Ativo && m.CO_METADATA == 1546);

                    // No availability row means "Disponível". Otherwise DS_CONTEUDO is parsed as a
                    // byte: 1 gives "Disponível" and any other value gives "Indisponível".
                    // Non-numeric text, values above 255 or null throw.
                    if (metaDisp == null)
                        Disponibilidade = "Disponível";
                    else
                        Disponibilidade = byte.Parse(metaDisp.DS_CONTEUDO) == 1 ? "Disponível" : "Indisponível";                
                }
            }

            // The creation date is always copied; the unit and user names are copied only when
            // their views are loaded, and stay null otherwise.
            DataCriacao = agrup.DT_CRIACAO;
            if (agrup.VW_UNIDADE != null)
            {
                UnidadeCriacao = agrup.VW_UNIDADE.DS_NOME_UNIDADE;
            }

            if (agrup.VW_USUARIO_CADASTRO != null)
            {
                UsuarioCriacao = agrup.VW_USUARIO_CADASTRO.DS_NOME;
            }
        }
    }
}
