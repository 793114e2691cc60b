/*
 * Message icon kinds: four real values from one to four, plus aliases that share those values.
 * Because each alias equals its target, ToString or Enum.GetName on a value may return any name
 * that shares it, not necessarily the one written.
 */
namespace WelvoZo.Corporativo.Controls.Enums
{
    public enum TipoInformacao
    {
        QUESTAO = 1,
        ERRO = 2,
        SUCESSO = 3,
        AVISO = 4,

        // Other spellings the screens use; each takes the value of the icon it means.
        Pergunta = QUESTAO,
        Question = QUESTAO,
        Duvida = QUESTAO,
        Erro = ERRO,
        Error = ERRO,
        ErroSistema = ERRO,
        Sucesso = SUCESSO,
        Success = SUCESSO,
        OK = SUCESSO,
        Saida = SUCESSO,
        Aviso = AVISO,
        ALERTA = AVISO,
        Alerta = AVISO,
        Atencao = AVISO,
        Warning = AVISO,
        Advertencia = AVISO,
        Exclamation = AVISO,
        Exclamacao = AVISO,
        Permissao = AVISO,
        Vazio = AVISO,
        Informacao = AVISO,
        InformaCao = AVISO,
        Information = AVISO,
        Informativo = AVISO,
        Notificacao = AVISO,
        MessageBox = AVISO
    }
}
