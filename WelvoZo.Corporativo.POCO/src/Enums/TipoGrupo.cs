namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes; using System;

    /// <summary>
    /// Enumerador do tipo de grupo
    /// </summary>
    public enum TipoGrupo
   {
        /// <summary>
        /// Tipo Vazio.
        /// </summary>
        [StringValue("Vazio")]
        VAZIO = 0,

        /// <summary>
        /// Tipo Pacote.
        /// </summary>
        [StringValue("Pacote")]
        PACOTE = 1,

        /// <summary>
        /// Tipo Caixa.
        /// </summary>
        [StringValue("Caixa")]
        CAIXA = 2,

        /// <summary>
        /// Tipo Documento.
        /// </summary>
        [StringValue("Documento")]
        DOCUMENTO = 3,

        /// <summary>
        /// Tipo CD.
        /// </summary>
        [StringValue("CD")]
        CD = 4,

        /// <summary>
        /// Tipo Microfilme.
        /// </summary>
        [StringValue("Microfilme")]
        MICROFILME = 5,

        /// <summary>
        /// Tipo Envelope/Malote.
        /// </summary>
        [StringValue("Envelope")]
        MALOTE = 6,

        /// <summary>
        /// Tipo Lacre.
        /// </summary>
        [StringValue("Lacre")]
        LACRE = 7,

        /// <summary>
        /// Tipo Caixa Administrativa.
        /// Card 8488
        /// </summary>
        [StringValue("Caixa Administrativa")]
        CAIXAADMINISTRATIVA = 8,

        /// <summary>
        /// Tipo Pallet
        /// </summary>
        [StringValue("Pallet")]
        PALLET = 9,

        /// <summary>
        /// Tipo Modulo
        /// </summary>
        [StringValue("Modulo")]
        MODULO = 10,

        /// <summary>
        /// Tipo Estante
        /// </summary>
        [StringValue("Estante")]
        ESTANTE = 11,

        /// <summary>
        /// Tipo Prateleira
        /// </summary>
        [StringValue("Prateleira")]
        PRATELEIRA = 12,

        /// <summary>
        /// Tipo Pasta
        /// </summary>
        [StringValue("Pasta")]
        PASTA = 13,

        /// <summary>
        /// Tipo Armario
        /// </summary>
        [StringValue("Armario")]
        ARMARIO = 14,

        /// <summary>
        /// Tipo Gaveta
        /// </summary>
        [StringValue("Gaveta")]
        GAVETA = 15,

        /// <summary>
        /// Tipo Fileira
        /// </summary>
        [StringValue("Fileira")]
        FILEIRA = 16,

        /// <summary>
        /// Tipo Lacre Bag
        /// </summary>
        [StringValue("Lacre Bag")]
        LACREBAG = 19,

        // Spellings used by the acceptance screen (008 Aceite), which casts TA_TIPO_GRUPO codes.
        Todos = VAZIO,
        [StringValue("Pacote")]
        Pacote = PACOTE,
        [StringValue("Caixa")]
        Caixa = CAIXA,
        [StringValue("Documento")]
        Documento = DOCUMENTO,
        [StringValue("Envelope")]
        Malote = MALOTE,
        [StringValue("Lacre")]
        Lacre = LACRE,
        [StringValue("Lacre Bag")]
        LacreMalote = LACREBAG,

        // Group types of the acceptance filter whose codes are not in the program: the next
        // free values are assumed.
        [StringValue("Processo")]
        Processo = 20,
        [StringValue("Volume")]
        Volume = 21,
        [StringValue("Provimento")]
        Provimento = 22,
        [StringValue("Provimento Exclusão")]
        ProvimentoExclusao = 23,
        [StringValue("Protocolo")]
        Protocolo = 24,
        [StringValue("Expurgo")]
        Expurgo = 25,
        [StringValue("Exportação")]
        Exportacao = 26,
        [StringValue("Dossiê")]
        Dossie = 27,
        [StringValue("Exame Médico")]
        ExameMedico = 28,
        [StringValue("Lote de Movimentação")]
        LOTE_MOVIMENTACAO = 29,

        // Spellings used by the dispatch screen (008 DespachoMalote) for the prefixes of the
        // scanned code (DC, PC, CX, CA, MF, PA, CD, PL, LC, LB; any other is an envelope).
        [StringValue("Documento")]
        GRUPO_DOCUMENTO = DOCUMENTO,
        [StringValue("Pacote")]
        GRUPO_PACOTE = PACOTE,
        [StringValue("Caixa")]
        GRUPO_CAIXA = CAIXA,
        [StringValue("Caixa Administrativa")]
        GRUPO_CAIXA_ARQUIVO = CAIXAADMINISTRATIVA,
        [StringValue("Microfilme")]
        GRUPO_MICROFILME = MICROFILME,
        [StringValue("Pasta")]
        GRUPO_PASTA = PASTA,
        [StringValue("CD")]
        GRUPO_CAIXA_DIGITALIZACAO = CD,
        [StringValue("Pallet")]
        GRUPO_PALLET = PALLET,
        [StringValue("Lacre")]
        GRUPO_LACRE = LACRE,
        [StringValue("Lacre Bag")]
        GRUPO_LACRE_BAG = LACREBAG,
        [StringValue("Envelope")]
        GRUPO_ENVELOPE_INTRAGRUPO = MALOTE,

        // Spelling of the shell's quick search (013 ShellViewModel) for a grouping of documents,
        // opened on its documents' tab (guess: the document group type).
        [StringValue("Documento")]
        DOCUMENTOCORP = DOCUMENTO,

        // Spellings of the group editor (009 InformacoesViewModel): the media of a microfilm is
        // taken to be the CD type and the microfilmed drawer, row and image folder the drawer,
        // row and folder types, with the same texts; the last four codes are not in the program
        // and take the next free values.
        [StringValue("CD")]
        Midia = CD,
        [StringValue("Lacre Bag")]
        MaloteBag = LACREBAG,
        [StringValue("Lacre Bag")]
        BAG = LACREBAG,
        [StringValue("Gaveta")]
        GAV_MICROFILMADA = GAVETA,
        [StringValue("Fileira")]
        FILEIRA_MICROFILMADO = FILEIRA,
        [StringValue("Pasta")]
        PASTA_IMAGEM_FORMULARIO = PASTA,
        [StringValue("Local Rua Importação")]
        LOCAL_RUA_IMPORTACAO = 30,
        [StringValue("Histórico Caixa Transferência")]
        HISTORICO_CAIXA_TRANSFERENCIA = 31,
        [StringValue("Histórico Caixa Volante")]
        HISTORICO_CAIXA_VOLANTE = 32,
        [StringValue("Histórico Caixa Arquivo")]
        HISTORICO_CAIXA_ARQUIVO = 33
    }
}
