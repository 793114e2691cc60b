/*
 * Status (ST_TRAMITE) of a transfer that the transfer screen checks beyond those of
 * POCO.Enums.SituacaoTramite (1 to 5). The stored value of this status is not in the program;
 * 6, the next free code, is assumed.
 */
namespace WelvoZo.Corporativo.Infrastructure.Base.Services.Tramite.Dao.Enum
{
    public enum Tramitestatus : byte
    {
        DivergenciaEmAndamento = 6
    }
}
