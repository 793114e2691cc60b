using System.CodeDom.Compiler;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using PesquisaMalote = WelvoZo.Corporativo.POCO.Pesquisa.Malote;
using PesquisaAgrupador = WelvoZo.Corporativo.POCO.Pesquisa.Agrupador;
using IValidationService = WelvoZo.Corporativo.ServiceClient.ValidationService.IValidationService;
using System.Diagnostics;
using System.ServiceModel;
using WelvoZo.Corporativo.POCO.Pesquisa;

namespace WelvoZo.Corporativo.ServiceClient.ValidationService
{
	[Export(typeof(IValidationService))]
    [PartCreationPolicy(CreationPolicy.Shared)]
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class ValidationServiceClient : ClientBase<IValidationService>, IValidationService
	{
		
		public ValidationServiceClient()
		{
		}
		
		public ValidationServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName)
		{
		}
		
		public ValidationServiceClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}
		
		public ValidationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}
		
		public ValidationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}
		
		public void ValidateAgrupadorInAgrupador(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador)
		{
			base.Channel.ValidateAgrupadorInAgrupador(agrupador);
		}
		
		public void ValidateAgrupadorInAgrupadorById(int codGrupo)
		{
			base.Channel.ValidateAgrupadorInAgrupadorById(codGrupo);
		}
		
		public void ValidateAgrupadorInEnvelope(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador)
		{
			base.Channel.ValidateAgrupadorInEnvelope(agrupador);
		}
		
		public void ValidateAgrupadorInEnvelopeById(int codGrupo)
		{
			base.Channel.ValidateAgrupadorInEnvelopeById(codGrupo);
		}
		
		public WelvoZo.Corporativo.POCO.TB_DOCUMENTOS ValidateDocumentExistence(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, string[] includes)
		{
			return base.Channel.ValidateDocumentExistence(filterEntity, includes);
		}
		
		public WelvoZo.Corporativo.POCO.TB_DOCUMENTOS ValidateDocumentExistenceById(int codDocument)
		{
			return base.Channel.ValidateDocumentExistenceById(codDocument);
		}
		
		public WelvoZo.Corporativo.POCO.TB_AGRUPADOR ValidateGroupExistence(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador filterEntity, string[] includes)
		{
			return base.Channel.ValidateGroupExistence(filterEntity, includes);
		}
		
		public WelvoZo.Corporativo.POCO.TB_AGRUPADOR ValidateGroupExistenceById(int codGrupo)
		{
			return base.Channel.ValidateGroupExistenceById(codGrupo);
		}
		
		public WelvoZo.Corporativo.POCO.TB_MALOTES ValidateEnvelopeExistence(WelvoZo.Corporativo.POCO.Pesquisa.Malote filterEntity, string[] includes)
		{
			return base.Channel.ValidateEnvelopeExistence(filterEntity, includes);
		}
		
		public WelvoZo.Corporativo.POCO.TB_MALOTES ValidateEnvelopeExistenceById(int codMalote)
		{
			return base.Channel.ValidateEnvelopeExistenceById(codMalote);
		}
		
		public void ValidatePendencyByTramite(WelvoZo.Corporativo.POCO.TB_TRAMITE tbTramite)
		{
			base.Channel.ValidatePendencyByTramite(tbTramite);
		}
		
		public void ValidatePendency(long codigo, WelvoZo.Corporativo.POCO.Enums.TipoGrupo tipoGrupo)
		{
			base.Channel.ValidatePendency(codigo, tipoGrupo);
		}
	}
}
