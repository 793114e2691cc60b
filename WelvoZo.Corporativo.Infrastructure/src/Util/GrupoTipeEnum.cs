/*
 * Envelope types told apart by the colour code printed on the envelope (Controls'
 * CapturarEnumCorEnvelope). The stored codes of these types are not in the program; they are
 * numbered in the order of their colour codes.
 */
namespace WelvoZo.Corporativo.Infrastructure.Util
{
    public enum GrupoTipeEnum : byte
    {
        BrancaPadraoPequeno = 1,
        BrancaPadraoMedio,
        BrancaPadraoGrande,
        BrancaPadraoA3,
        AmareloPadraoRetorno,
        AzulPadraoExpedicao,
        BrancoFitaAdesivaAprovado,
        BrancoFitaAdesivaPrioritario,
        BrancoFitaAdesivaDocumentosPagos,
        AmareloFitaAdesivaRetorno,
        BrancoFitaAdesivaDocumentoAnalise,
        MarromInterno,
        MarromExclusivo,
        MarromFitaAdesivaExpedicao,
        MarromFitaAdesivaInterno,
        MarromFitaAdesivaExclesivo,
        MarromFitaAdesivaSistematico,
        EnvelopeFitaAdesivaPadrao,
        MarromFitaAdesivaCnab,
        AmareloFitaAdesivaExpedicao,
        BrancoFitaAdesivaPadraoAgffe,
        AmareloFitaAdesivaPadraoAgffe
    }
}
