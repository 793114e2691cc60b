/*
 * Checks the shared POCO helpers and computed properties by feeding known inputs and comparing
 * exact outputs. Covered are check digits and CPF/CNPJ validation and formatting, mask stripping,
 * address joining, and the generator that expands a data group's metadata into one set of fields
 * per saved repetition. Further tests cover attribute-driven IDataErrorInfo messages, document and
 * container numbers, a pattern rebuilt after DataContract deserialization, enum codes and labels,
 * and page counts. The tests share no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.BLL.DAL;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Common;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Retorno;
using WelvoZo.Corporativo.POCO.Util;
using WelvoZo.Util.Enums;
using WelvoZo.Util.Extensions;
using WelvoZo.Util.Paginacao;
using Xunit;

namespace WelvoZo.Corporativo.POCO.Tests
{
    public class PocoTests
    {
        [Fact]
        public void CheckDigitsAndDocumentNumbers()
        {
            Assert.Equal(6, PocoUtil.CapturarDigito(123));
            Assert.Equal(0, PocoUtil.CapturarDigito(6));          // 120 % 11 = 10, written as 0
            // Assert.Throws matches the exact type, so the guard for a 17-digit number must throw
            // a plain Exception, not a subclass.
            Assert.Throws<Exception>(() => PocoUtil.CapturarDigito(12345678901234567));

            Assert.True(UtilPoco.ValidarDigito("1236"));
            Assert.False(UtilPoco.ValidarDigito("1235"));
            Assert.False(UtilPoco.ValidarDigito("12a6"));
            Assert.False(UtilPoco.ValidarDigito("12,36"));

            // Eleven digits are checked as a CPF and fourteen as a CNPJ; a run of equal digits is
            // rejected, and a leading sign makes the input fail.
            Assert.True(UtilPoco.VerificarDigitoCPFCNPJ("52998224725"));
            Assert.False(UtilPoco.VerificarDigitoCPFCNPJ("52998224724"));
            Assert.False(UtilPoco.VerificarDigitoCPFCNPJ("11111111111"));
            Assert.False(UtilPoco.VerificarDigitoCPFCNPJ("+5299822472"));
            Assert.True(UtilPoco.VerificarDigitoCPFCNPJ("11222333000181"));
            Assert.False(UtilPoco.VerificarDigitoCPFCNPJ("11222333000182"));
            // ValidaCnpj accepts the punctuated form but rejects a 13-digit string and a leading
            // sign.
            Assert.True(UtilPoco.ValidaCnpj("11.222.333/0001-81"));
            Assert.False(UtilPoco.ValidaCnpj("11222333000182"));
            Assert.False(UtilPoco.ValidaCnpj("1122233300018"));
            Assert.False(UtilPoco.ValidaCnpj("+1222333000181"));

            Assert.Equal("11.222.333/0001-81", UtilPoco.FormatCNPJ("11222333000181"));
            // The leading zero survives formatting, and null yields an empty string rather than an
            // exception.
            Assert.Equal("012.345.678-90", UtilPoco.FormatCPF("01234567890"));
            Assert.Equal(string.Empty, UtilPoco.FormatCPF(null));
        }

        [Fact]
        public void MasksAreStripped()
        {
            // Without a mask, spaces, parentheses, dots, dashes and slashes are all removed.
            Assert.Equal("123456", UtilPoco.Limpar(" (12)3.45-6/ "));
            // With mask "99.99", the dot and the trailing underscore go but the dash stays; a null
            // mask returns the text unchanged.
            Assert.Equal("1234-56", UtilPoco.Limpar("12.34-56_", "99.99"));
            Assert.Equal("12.34", UtilPoco.Limpar("12.34", null));
            Assert.Equal("123456", "12.345-6_".RemoveMask());
            Assert.Null(((string)null).RemoveMask());
        }

        [Fact]
        public void AddressKeepsOnlyTheListedParts()
        {
            // Street, number, district and city are joined by ", ", skipping null or empty parts;
            // a null street yields an empty string whatever the other parts hold.
            Assert.Equal("R. A, 10, Centro, X", EnderecoFormat.MontarEnderecoCompleto("R. A", "10", "Centro", "X"));
            Assert.Equal("R. A, Centro, X", EnderecoFormat.MontarEnderecoCompleto("R. A", null, "Centro", "X"));
            Assert.Equal("R. A, 10, X", EnderecoFormat.MontarEnderecoCompleto("R. A", "10", "", "X"));
            Assert.Equal("R. A, 10, Centro", EnderecoFormat.MontarEnderecoCompleto("R. A", "10", "Centro", null));
            Assert.Equal("R. A, X", EnderecoFormat.MontarEnderecoCompleto("R. A", "", null, "X"));
            Assert.Equal("R. A, 10", EnderecoFormat.MontarEnderecoCompleto("R. A", "10", null, null));
            Assert.Equal("R. A", EnderecoFormat.MontarEnderecoCompleto("R. A", null, "", null));
            Assert.Equal(string.Empty, EnderecoFormat.MontarEnderecoCompleto(null, "10", "Centro", "X"));
        }

        private static RL_GRUPO_DADOS_METADATA Campo(short codigo, string descricao, bool principal, bool contratado)
        {
            // The code is used both as the field's CO_METADATA and as its type key, so saved rows
            // with the same CO_METADATA match this field.
            return new RL_GRUPO_DADOS_METADATA
            {
                CO_METADATA = codigo,
                ST_PRINCIPAL = principal,
                ST_CONTRATADO = contratado,
                ST_OBRIGATORIO = true,
                TA_TIPO_METADATA = new TA_TIPO_METADATA { CO_SEQ_METADATA = codigo, DS_DESCRICAO_FINAL = descricao }
            };
        }

        [Fact]
        public void MetadataFieldsAreBuiltPerSavedRepetition()
        {
            var grupo = new TB_GRUPO_DADOS();
            // Field 1 is the principal one, 4 is not contracted and so never produced, and 2 and 3
            // are ordinary fields.
            grupo.RL_GRUPO_DADOS_METADATA = new List<RL_GRUPO_DADOS_METADATA>
            {
                Campo(2, "Zeta", false, true), Campo(1, "Nome", true, true),
                Campo(3, "Alfa", false, true), Campo(4, "Beta", false, false)
            };
            var ptd = new RL_PTD_GRUPO_DADOS { CO_SEQ_PTD_GRUPO_DADOS = 10, ST_CONTRATADO = true, ST_OBRIGATORIO = true, TB_GRUPO_DADOS = grupo };
            // Rows 7 and 12 are two saved principal values, each starting a repetition; row 8 is
            // an active child of 7, while row 9 is an inactive child of 12.
            var salvos = new List<RL_DOCUMENTO_METADATA>
            {
                new RL_DOCUMENTO_METADATA { CO_SEQ_DOCUMENTO_METADATA = 12, CO_METADATA = 1, ST_ATIVO = true, CO_PTD_GRUPO_DADOS = 10, TX_CONTEUDO = "Bia" },
                new RL_DOCUMENTO_METADATA { CO_SEQ_DOCUMENTO_METADATA = 7, CO_METADATA = 1, ST_ATIVO = true, CO_PTD_GRUPO_DADOS = 10, TX_CONTEUDO = "Ana" },
                new RL_DOCUMENTO_METADATA { CO_SEQ_DOCUMENTO_METADATA = 8, CO_METADATA = 3, ST_ATIVO = true, CO_PTD_GRUPO_DADOS = 10, CO_DOCUMENTO_METADATA_PAI = 7, TX_CONTEUDO = "x" },
                new RL_DOCUMENTO_METADATA { CO_SEQ_DOCUMENTO_METADATA = 9, CO_METADATA = 3, ST_ATIVO = false, CO_PTD_GRUPO_DADOS = 10, CO_DOCUMENTO_METADATA_PAI = 12, TX_CONTEUDO = "y" }
            };

            // The second lambda marks field 2 read-only, and the third supplies document key 55 to
            // every generated field.
            var gerador = new RLMetaGenerator<RL_DOCUMENTO_METADATA, RL_PTD_GRUPO_DADOS>(m => null, m => m.CodigoMetadata == 2, () => 55L);
            List<RL_DOCUMENTO_METADATA> campos = gerador.CriarMetadatasGrupo(new[] { ptd }, salvos);

            // Two repetitions come out, row 7's first, each as the principal field followed by
            // Alfa (3) then Zeta (2); Beta (4) is absent.
            Assert.Equal(new short[] { 1, 3, 2, 1, 3, 2 }, campos.Select(c => c.CodigoMetadata));
            // Saved keys are reused where an active row matches; inactive row 9 is ignored, so its
            // slot gets key 0 and no content.
            Assert.Equal(new long[] { 7, 8, 0, 12, 0, 0 }, campos.Select(c => c.ChavePrimaria));
            Assert.Equal(new[] { "Ana", "x", null, "Bia", null, null }, campos.Select(c => (string)c.Conteudo));
            // Every non-principal field points at its repetition's principal key, and Pai and
            // Filhos link the same objects.
            Assert.Equal(new long?[] { null, 7, 7, null, 12, 12 }, campos.Select(c => c.CodigoPai));
            Assert.Same(campos[0], campos[1].Pai);
            Assert.Equal(2, campos[0].Filhos.Count);
            Assert.True(campos[2].IsReadOnly && !campos[1].IsReadOnly);
            Assert.All(campos, c => Assert.Equal(55L, c.CO_DOCUMENTO));
            Assert.Equal((short)40, campos[0].ITipoMetadata.Tamanho);
            Assert.False(campos[0].IsMasked);

            ptd.ST_CONTRATADO = false;
            // Once the group link is not contracted, no fields are generated at all.
            Assert.Empty(gerador.CriarMetadatasGrupo(new[] { ptd }, salvos));
        }

        [Fact]
        public void AttributeValidationFeedsDataErrorInfo()
        {
            // Media is -1 yet never reported, while Minimo at 0 is accepted and at -1 or
            // int.MaxValue is rejected.
            var linha = new DtoUnidadeEstoqueCritico { Minimo = 5, Media = -1 };
            Assert.Equal(string.Empty, linha.Error);
            Assert.Equal(string.Empty, linha["Minimo"]);

            linha.Minimo = -1;
            Assert.Equal("Valor inválido.", linha["Minimo"]);
            Assert.Equal(string.Empty, linha["Media"]);
            // Error gathers every property message, each followed by a newline.
            Assert.Equal("Valor inválido." + Environment.NewLine, linha.Error);

            linha.Minimo = 0;
            Assert.Equal(string.Empty, linha["Minimo"]);
            linha.Minimo = int.MaxValue;
            Assert.Equal("Valor inválido.", linha["Minimo"]);
        }

        [Fact]
        public void DocumentMetadataChecksDigitRulesAndRequiredness()
        {
            var cpf = new RL_DOCUMENTO_METADATA
            {
                TA_TIPO_METADATA = new TA_TIPO_METADATA { DS_DESCRICAO = "CPF", ST_VALIDAR_DIGITO = true, TP_CAMPO = 1 },
                Obrigatorio = true,
                TX_CONTEUDO = "52998224725"
            };
            Assert.Equal(string.Empty, cpf["TX_CONTEUDO"]);
            cpf.TX_CONTEUDO = "52998224724";
            // Messages accumulate in order, digit error first then the required-field error, each
            // ending in " \n".
            Assert.Equal("Dígito verificador inválido. \n", cpf["TX_CONTEUDO"]);
            cpf.TX_CONTEUDO = null;
            Assert.Equal("Dígito verificador inválido. \nCampo obrigatório. \n", cpf["TX_CONTEUDO"]);
            cpf.Obrigatorio = false;
            // Once the field is optional, empty content raises neither message.
            Assert.Equal(string.Empty, cpf["TX_CONTEUDO"]);
            // A CPF typed with its mask is checked as a CPF, by its digits.
            cpf.TX_CONTEUDO = "529.982.247-25";
            Assert.Equal(string.Empty, cpf["TX_CONTEUDO"]);
            cpf.TX_CONTEUDO = "529.982.247-2";
            Assert.Equal("Dígito verificador inválido. \n", cpf["TX_CONTEUDO"]);
            // Stripping with the CPF mask leaves content that is still accepted.
            cpf.TX_CONTEUDO = UtilPoco.Limpar("529.982.247-25", "999.999.999-99");
            Assert.Equal(string.Empty, cpf["TX_CONTEUDO"]);

            // The rule's description appears inside the message, and the masked "12345-678"
            // satisfies the eight-digit pattern, so the check does not see the dash.
            var cep = new RL_DOCUMENTO_METADATA { TA_TIPO_METADATA = new TA_TIPO_METADATA { DS_DESCRICAO = "CEP", DS_MASCARA = "99999-999", TP_CAMPO = 1 } };
            cep.TA_TIPO_METADATA.TA_REGRA_VALID.Add(new TA_REGRA_VALID { DS_DESCRICAO = "8 dígitos", TX_REGULAR_EXP = @"^\d{8}$" });
            cep.TX_CONTEUDO = "12345-678";
            Assert.Equal(string.Empty, cep["TX_CONTEUDO"]);
            cep.TX_CONTEUDO = "1234-567";
            Assert.Equal("A regra de validação 8 dígitos não esta válida. \n", cep["TX_CONTEUDO"]);
        }

        [Fact]
        public void FormattedNumbers()
        {
            // Document numbers are "DC", the code padded to nine digits, a dash and the check
            // digit from CapturarDigito.
            Assert.Equal("DC000001234-" + PocoUtil.CapturarDigito(1234), new TB_DOCUMENTOS { CO_SEQ_DOCUMENTO = 1234 }.NUMERO_FORMATADO);
            // 214748365 with its digit 0 is past the int range; the second digit is taken over it.
            Assert.Equal("DC214748365-01", new FiltraDocsProcTOB { CoDocumento = 214748365 }.NUMERO_FORMATADO);
            // A loan row at location "2" reads as its DC number from the first read on; elsewhere as the plain number.
            var emprestimo = new ConsultaDocumentoEmprestimo_Result { CO_SEQ_DOCUMENTO = 1234, ST_LOCALIZACAO = "2" };
            Assert.Equal("DC000001234-" + PocoUtil.CapturarDigito(1234), emprestimo.NUMERO_FORMATADO);
            Assert.Equal("DC000001234-" + PocoUtil.CapturarDigito(1234), emprestimo.NUMERO_FORMATADO);
            Assert.Equal("1234", new ConsultaDocumentoEmprestimo_Result { CO_SEQ_DOCUMENTO = 1234, ST_LOCALIZACAO = "1" }.NUMERO_FORMATADO);

            Assert.Equal("CX000000123-6", new TB_AGRUPADOR { CO_SEQ_GRUPO = 123, CO_TIPO_GRUPO = (byte)TipoGrupo.CAIXA }.NUMERO_FORMATADO);
            Assert.Equal("PC000000123-6", new TB_AGRUPADOR { CO_SEQ_GRUPO = 123, CO_TIPO_GRUPO = (byte)TipoGrupo.PACOTE }.NUMERO_FORMATADO);
            // The dispatch screen reads "CA" back as an administrative box.
            Assert.Equal("CA000000123-6", new TB_AGRUPADOR { CO_SEQ_GRUPO = 123, CO_TIPO_GRUPO = (byte)TipoGrupo.CAIXAADMINISTRATIVA }.NUMERO_FORMATADO);
            // A module has no formatted number, and a seal reads "LACRE" until a metadata row
            // supplies its unpadded number after "LC".
            Assert.Null(new TB_AGRUPADOR { CO_SEQ_GRUPO = 123, CO_TIPO_GRUPO = (byte)TipoGrupo.MODULO }.NUMERO_FORMATADO);
            var lacre = new TB_AGRUPADOR { CO_SEQ_GRUPO = 123, CO_TIPO_GRUPO = (byte)TipoGrupo.LACRE };
            Assert.Equal("LACRE", lacre.NUMERO_FORMATADO);
            lacre.RL_AGRUPADOR_METADATA.Add(new RL_AGRUPADOR_METADATA { NU_CONTEUDO = 998877 });
            Assert.Equal("LC998877", lacre.NUMERO_FORMATADO);

            var malote = new TB_MALOTES { NU_TIPO_MALOTE = 1, NU_MALOTE = 12345, ST_SITUACAO = "E" };
            // The expected text is "EV", the type padded to two digits, then the seal number; type
            // 1 and situation "E" map to the shown labels.
            Assert.Equal("EV0112345", malote.NUMERO_FORMATADO);
            Assert.Equal("Caixa Econômica", malote.DS_TIPO_MALOTE);
            Assert.Equal("Enviado", malote.DS_SITUACAO_MALOTE);
        }

        [Fact]
        public void GroupNodeWithEmptyPrincipalMetadataHasNoDescription()
        {
            var grupo = new TB_AGRUPADOR();
            grupo.VW_GRUPO_DADOS_METADATA.Add(new VW_GRUPO_DADOS_METADATA { ST_ATIVO = true, ST_RELACIONAMENTO = true, ST_PRINCIPAL = true });
            // A principal metadata row with no content yields a null description rather than an
            // empty one.
            Assert.Null(new Hierarquia { RL_AGRUPADOR_AGRUPADOR = new RL_AGRUPADOR_AGRUPADOR { TB_AGRUPADOR_FILHO = grupo } }.DescricaoMetadata);
        }

        [Fact]
        public void RulesPatternIsBuiltAfterDeserialization()
        {
            var tipo = new TA_TIPO_METADATA();
            tipo.TA_REGRA_VALID.Add(new TA_REGRA_VALID { TX_REGULAR_EXP = @"^\d+$" });
            tipo.TA_REGRA_VALID.Add(new TA_REGRA_VALID { TX_REGULAR_EXP = "^[A-Z]+$" });
            var serializador = new DataContractSerializer(typeof(TA_TIPO_METADATA));
            var fluxo = new MemoryStream();
            serializador.WriteObject(fluxo, tipo);
            fluxo.Position = 0;
            // The deserialized copy carries the rules' patterns joined by "|" in insertion order,
            // a value that must come from the rules after ReadObject.
            Assert.Equal(@"^\d+$|^[A-Z]+$", ((TA_TIPO_METADATA)serializador.ReadObject(fluxo)).REGRAS_CONCATENADAS);
        }

        [Fact]
        public void UnitNameFollowsUnitType()
        {
            // Types 7, 8 and 16 show the registry name and type 3 shows the unit name, the same
            // for the view and the table.
            foreach (byte tipo in new byte[] { 7, 8, 16, 3 })
            {
                string esperado = tipo == 3 ? "Unidade" : "Registro";
                Assert.Equal(esperado, new VW_UNIDADE { CO_TIPO_UNIDADE = tipo, DS_NOME_REGISTRO = "Registro", DS_NOME_UNIDADE = "Unidade" }.DS_NOME_FINAL);
                Assert.Equal(esperado, new TB_UNIDADE { CO_TIPO_UNIDADE = tipo, DS_NOME_REGISTRO = "Registro", DS_NOME_UNIDADE = "Unidade" }.DS_NOME_FINAL);
            }
        }

        [Fact]
        public void EnumCodesAndLabels()
        {
            Assert.Equal("E", SituacaoMalote.ENVIADO.ToStringValue());
            // The same member maps to its string code "E" and back from byte 3; an undefined
            // member has no string value.
            Assert.Equal(SituacaoMalote.ENVIADO, ((byte)3).ToEnum<SituacaoMalote>());
            Assert.Null(((TipoMalote)9).ToStringValue());

            Dictionary<byte, string> tipos = EnumHelper<TipoMalote>.ToDictionary();
            // ToDictionary keys each member by its byte value with its label, and only the two
            // defined TipoMalote members appear.
            Assert.Equal(new Dictionary<byte, string> { { 1, "Caixa Econômica" }, { 2, "Extra Caixa" } }, tipos);
            Assert.Equal("Agência", EnumHelper<TipoUnidade>.ToDictionary()[8]);
        }

        [Fact]
        public void PageCountIsDerivedFromTotals()
        {
            // Pages round up, so 51 at 25 per page gives 3 and 50 gives 2; zero records, or no
            // page size set, gives 0 rather than a division error.
            Assert.Equal(3, new PaginacaoControl { RegistrosPorPagina = 25, TotalRegistros = 51 }.TotalPaginas);
            Assert.Equal(2, new PaginacaoControl { RegistrosPorPagina = 25, TotalRegistros = 50 }.TotalPaginas);
            Assert.Equal(0, new PaginacaoControl { RegistrosPorPagina = 25, TotalRegistros = 0 }.TotalPaginas);
            Assert.Equal(0, new PaginacaoControl { TotalRegistros = 10 }.TotalPaginas);
        }
    }
}
