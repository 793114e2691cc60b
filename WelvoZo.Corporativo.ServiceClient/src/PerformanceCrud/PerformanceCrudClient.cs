/*
 * The client that the Managed Extensibility Framework exports under the IPerformanceService
 * contract: the PerformanceService client, shared by every importer.
 */
#region

using System.ComponentModel.Composition;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.PerformanceService;
using WelvoZo.Util;
using TB_TRAMITE = WelvoZo.Corporativo.POCO.TB_TRAMITE;

#endregion

namespace WelvoZo.Corporativo.ServiceClient.PerformanceCrud
{
    /// <summary>
    /// Shared creation means every importer receives the same single instance.
    /// </summary>
    [Export(typeof (IPerformanceService))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class PerformanceCrudClient : PerformanceServiceClient
    {
    }
}
