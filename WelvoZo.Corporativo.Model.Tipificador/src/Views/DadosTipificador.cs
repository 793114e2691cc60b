/*
 * Declares classes whose only members are auto-implemented properties, so they hold values and run
 * no logic of their own. Several share integer keys such as CoImagem and CoDocumento, which lets
 * callers match instances by value. No type holds a reference to another, and nothing checks that
 * the keys agree. Dates are non-nullable DateTime, so an unset date reads as DateTime.MinValue and
 * an unset int reads as 0. The last three classes have empty constructors and no members.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using SysImage = System.Windows.Media.Imaging;

namespace WelvoZo.Corporativo.Model.Tipificador.Views
{
    /// <summary>
    /// Internal and memberless, so it is visible only inside this assembly and carries no data.
    /// </summary>
    internal class ObjTemp
    {

    }
    public class TaImagemCorte
    {
        public int CoImagem { get; set; }
        public int CoDocumento { get; set; }
        public int Nualtura { get; set; }
        public int NuLargura { get; set; }
        public int NuEixo { get; set; }
        /// <summary>
        /// C# names are case-sensitive, so Nueixo and NuEixo are two separate properties, and
        /// setting one leaves the other at 0.
        /// </summary>
        public int Nueixo { get; set; }
    }

    public class RlImagemDocumento
    {
        public int CoImagem { get; set; }
        public int CoDocumento { get; set; }
        public int CopLogTipificador { get; set; }
        public DateTime DtTipificacao { get; set; }
        public int NuOrdem { get; set; }
        public int StAngulo { get; set; }
    }

    public class TbImagem
    {
        public int CoImagem { get; set; }
        public int CoSistema { get; set; }
        /// <summary>
        /// String properties start as null until assigned, unlike the int and DateTime properties
        /// beside them, which start at 0 and DateTime.MinValue.
        /// </summary>
        public string DsStorage { get; set; }
        public string DsCAminhoImagem { get; set; }
        public string DsGuid { get; set; }
        public string DsExtensao { get; set; }
        public int NuQtPaginas { get; set; }

        public int CoUsuarioDigitalizador { get; set; }
        public DateTime DtDigitalizacao { get; set; }

        public int CoUsuarioIndexador { get; set; }
        public DateTime DtIndexacao { get; set; }

        public int StRemovido { get; set; }

        public int CoUsuarioQualidade { get; set; }
        public DateTime DtQualificacao { get; set; }

        public int StTipificador { get; set; }

        public int CoUsuarioClasificacao { get; set; }
        public DateTime DtClassificacao { get; set; }

        public int NuTamanho { get; set; }
    }

    public class TaLogTipificador
    {
		public int CoSeqLogTipificador { get; set; }
		public int CoDocumentoPai { get; set; }
		public int CoUsuario { get; set; }
		public DateTime DtInicial { get; set; }
		public DateTime DtFinal { get; set; }
    }

    public class TbDocumento
    {
        public int CoDocumento { get; set; }
        /// <summary>
        /// Shares its name with TaLogTipificador.CoDocumentoPai, but nothing here links the two, so
        /// any matching is left to the code that fills them.
        /// </summary>
        public int CoDocumentoPai { get; set; }
        public int CoProTipoDoc { get; set; }
        public int StOriginal { get; set; }
        public DateTime DtAutenticacao { get; set; }
        public int StOrigemEntrada { get; set; }
        public int StTipoEntrada { get; set; }
        public DateTime DtCriacao { get; set; }
        public int CoUsuarioCadastro { get; set; }
        public int CoUnidadeCadastro { get; set; }
        public int CoUnidadeOrigem { get; set; }
        public int StPossuiImagem { get; set; }
        public int CoUltimoTramite { get; set; }
        public int StAtivo { get; set; }
    }

    public class TbImagemtexto
    {
        public int CoImagem { get; set; }
        public int CoSeqImagem { get; set; }
        public string DsXML { get; set; }
    }
    public class TbLogConsulta
    {
        /// <summary>
        /// This empty constructor behaves the same as the default constructor C# would supply, and
        /// the same holds for the two below.
        /// </summary>
        public TbLogConsulta()
        {
        }
    }
    public class TbImagemRejeitada
    {
        public TbImagemRejeitada()
        {
        }
    }
    public class RlImagemRejeitadaMetadata
    {
        public RlImagemRejeitadaMetadata()
        {
        }
    }
}
