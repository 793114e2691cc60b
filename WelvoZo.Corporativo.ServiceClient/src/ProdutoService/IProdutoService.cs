namespace WelvoZo.Corporativo.ServiceClient.ProdutoService
{
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProdutoService.IProdutoService")]
    public interface IProdutoService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/LoadById", ReplyAction="http://tempuri.org/IProdutoService/LoadByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/LoadByIdCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/LoadByIdCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/LoadByIdCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/LoadByIdCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_PRODUTO LoadById(long idEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/LoadProductDocumentTypeById", ReplyAction="http://tempuri.org/IProdutoService/LoadProductDocumentTypeByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/LoadProductDocumentTypeByIdCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/LoadProductDocumentTypeByIdCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/LoadProductDocumentTypeByIdCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/LoadProductDocumentTypeByIdCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO LoadProductDocumentTypeById(int idEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterPTDGroupData", ReplyAction="http://tempuri.org/IProdutoService/FilterPTDGroupDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterPTDGroupDataCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterPTDGroupDataCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterPTDGroupDataCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterPTDGroupDataCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS> FilterPTDGroupData(WelvoZo.Corporativo.POCO.Pesquisa.PTDGrupoDados filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/LoadPTDGroupData", ReplyAction="http://tempuri.org/IProdutoService/LoadPTDGroupDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/LoadPTDGroupDataCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/LoadPTDGroupDataCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/LoadPTDGroupDataCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/LoadPTDGroupDataCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS LoadPTDGroupData(WelvoZo.Corporativo.POCO.Pesquisa.PTDGrupoDados filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/LoadProductDocumentType", ReplyAction="http://tempuri.org/IProdutoService/LoadProductDocumentTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/LoadProductDocumentTypeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/LoadProductDocumentTypeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/LoadProductDocumentTypeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/LoadProductDocumentTypeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO LoadProductDocumentType(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/BuscarProdutoTipoDocMetadata", ReplyAction="http://tempuri.org/IProdutoService/BuscarProdutoTipoDocMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/BuscarProdutoTipoDocMetadataCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/BuscarProdutoTipoDocMetadataCLValidationDetailFau" +
            "lt", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/BuscarProdutoTipoDocMetadataCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/BuscarProdutoTipoDocMetadataCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA> BuscarProdutoTipoDocMetadata(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/EmpresaUnidade", ReplyAction="http://tempuri.org/IProdutoService/EmpresaUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/EmpresaUnidadeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/EmpresaUnidadeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/EmpresaUnidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/EmpresaUnidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_EMPRESA> EmpresaUnidade(short unidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadata", ReplyAction="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataCLBusinessDetailF" +
            "ault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataCLValidationD" +
            "etailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataCLLegacyDetailF" +
            "ault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA> FilterProdutoTipoDocumentoMetadata(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumentoMetadata filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataUsuario", ReplyAction="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataUsuarioResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataUsuarioCLBusines" +
            "sDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataUsuarioCLVali" +
            "dationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataUsuarioCLErrorD" +
            "etailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterProdutoTipoDocumentoMetadataUsuarioCLLegacy" +
            "DetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA_USUARIO> FilterProdutoTipoDocumentoMetadataUsuario(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumentoMetadataUsuario filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SaveProdutoTipoDocumentoMetadataUsuario", ReplyAction="http://tempuri.org/IProdutoService/SaveProdutoTipoDocumentoMetadataUsuarioResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SaveProdutoTipoDocumentoMetadataUsuarioCLBusinessDe" +
            "tailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SaveProdutoTipoDocumentoMetadataUsuarioCLValidat" +
            "ionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SaveProdutoTipoDocumentoMetadataUsuarioCLErrorDetai" +
            "lFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SaveProdutoTipoDocumentoMetadataUsuarioCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveProdutoTipoDocumentoMetadataUsuario(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA_USUARIO> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/DeleteProdutoTipoDocumentoMetadataUsuario", ReplyAction="http://tempuri.org/IProdutoService/DeleteProdutoTipoDocumentoMetadataUsuarioResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/DeleteProdutoTipoDocumentoMetadataUsuarioCLBusines" +
            "sDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/DeleteProdutoTipoDocumentoMetadataUsuarioCLVali" +
            "dationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/DeleteProdutoTipoDocumentoMetadataUsuarioCLErrorD" +
            "etailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/DeleteProdutoTipoDocumentoMetadataUsuarioCLLegacy" +
            "DetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void DeleteProdutoTipoDocumentoMetadataUsuario(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA_USUARIO> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterProductDocumentType", ReplyAction="http://tempuri.org/IProdutoService/FilterProductDocumentTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterProductDocumentTypeCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterProductDocumentTypeCLValidationDetailFau" +
            "lt", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterProductDocumentTypeCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterProductDocumentTypeCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO> FilterProductDocumentType(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/Load", ReplyAction="http://tempuri.org/IProdutoService/LoadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/LoadCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/LoadCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/LoadCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/LoadCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_PRODUTO Load(WelvoZo.Corporativo.POCO.Pesquisa.Produto filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SavePermission", ReplyAction="http://tempuri.org/IProdutoService/SavePermissionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SavePermissionCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SavePermissionCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SavePermissionCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SavePermissionCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void SavePermission(WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO permissaoProduto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SaveUnitPermissions", ReplyAction="http://tempuri.org/IProdutoService/SaveUnitPermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SaveUnitPermissionsCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SaveUnitPermissionsCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SaveUnitPermissionsCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SaveUnitPermissionsCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveUnitPermissions(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> permissions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/DeletePermission", ReplyAction="http://tempuri.org/IProdutoService/DeletePermissionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/DeletePermissionCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/DeletePermissionCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/DeletePermissionCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/DeletePermissionCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void DeletePermission(int codPermissaoProduto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/Filter", ReplyAction="http://tempuri.org/IProdutoService/FilterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Produto filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterPaged", ReplyAction="http://tempuri.org/IProdutoService/FilterPagedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterPagedCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterPagedCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterPagedCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterPagedCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterPaged(WelvoZo.Corporativo.POCO.Pesquisa.Produto filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterNovo", ReplyAction="http://tempuri.org/IProdutoService/FilterNovoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterNovoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterNovoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterNovoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterNovoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterNovo(WelvoZo.Corporativo.POCO.Pesquisa.Produto filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterWithAccess", ReplyAction="http://tempuri.org/IProdutoService/FilterWithAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithAccess(WelvoZo.Corporativo.POCO.Pesquisa.Usuario filterEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipo", ReplyAction="http://tempuri.org/IProdutoService/FilterWithAccessByTipoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithAccessByTipo(WelvoZo.Corporativo.POCO.Pesquisa.Usuario filterEntity, WelvoZo.Corporativo.POCO.Enums.TipoConsultaPermissaoProduto tipoConsulta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterProductClient", ReplyAction="http://tempuri.org/IProdutoService/FilterProductClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterProductClientCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterProductClientCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterProductClientCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterProductClientCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE> FilterProductClient(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoCliente filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterWithAccessByUnidade", ReplyAction="http://tempuri.org/IProdutoService/FilterWithAccessByUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByUnidadeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByUnidadeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByUnidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByUnidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithAccessByUnidade(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipoAndUnidade", ReplyAction="http://tempuri.org/IProdutoService/FilterWithAccessByTipoAndUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipoAndUnidadeCLBusinessDetailFau" +
            "lt", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipoAndUnidadeCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipoAndUnidadeCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterWithAccessByTipoAndUnidadeCLLegacyDetailFaul" +
            "t", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithAccessByTipoAndUnidade(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity, WelvoZo.Corporativo.POCO.Enums.TipoConsultaPermissaoProduto tipoConsulta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterWithoutAccess", ReplyAction="http://tempuri.org/IProdutoService/FilterWithoutAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterWithoutAccessCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterWithoutAccessCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterWithoutAccessCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterWithoutAccessCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithoutAccess(WelvoZo.Corporativo.POCO.Pesquisa.Usuario filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterWithoutAccessByUnidade", ReplyAction="http://tempuri.org/IProdutoService/FilterWithoutAccessByUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterWithoutAccessByUnidadeCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterWithoutAccessByUnidadeCLValidationDetailFau" +
            "lt", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterWithoutAccessByUnidadeCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterWithoutAccessByUnidadeCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FilterWithoutAccessByUnidade(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterPermissionsPaged", ReplyAction="http://tempuri.org/IProdutoService/FilterPermissionsPagedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsPagedCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsPagedCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsPagedCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsPagedCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> FilterPermissionsPaged(WelvoZo.Corporativo.POCO.Pesquisa.PermissaoProduto permProdFilter, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterPermissions", ReplyAction="http://tempuri.org/IProdutoService/FilterPermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> FilterPermissions(WelvoZo.Corporativo.POCO.Pesquisa.PermissaoProduto permProdFilter, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccess", ReplyAction="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessCLValidationDetailFau" +
            "lt", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> FilterPermissionsWithAccess(WelvoZo.Corporativo.POCO.Pesquisa.Usuario filterEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessByUnidade", ReplyAction="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessByUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessByUnidadeCLBusinessDe" +
            "tailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessByUnidadeCLValidat" +
            "ionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessByUnidadeCLErrorDetai" +
            "lFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterPermissionsWithAccessByUnidadeCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO> FilterPermissionsWithAccessByUnidade(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/ListProductTypes", ReplyAction="http://tempuri.org/IProdutoService/ListProductTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/ListProductTypesCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/ListProductTypesCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/ListProductTypesCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/ListProductTypesCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_PRODUTO> ListProductTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/ListarProdutos", ReplyAction="http://tempuri.org/IProdutoService/ListarProdutosResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/ListarProdutosCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/ListarProdutosCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/ListarProdutosCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/ListarProdutosCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> ListarProdutos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FiltrarProdutosPaginacao", ReplyAction="http://tempuri.org/IProdutoService/FiltrarProdutosPaginacaoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FiltrarProdutosPaginacaoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FiltrarProdutosPaginacaoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FiltrarProdutosPaginacaoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FiltrarProdutosPaginacaoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FiltrarProdutosPaginacao(out int qtdeTotal, string nome, System.Nullable<bool> seAtivo, System.Nullable<short> coUnidade, System.Nullable<short> coEmpresa, WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO tipoDocumentos, int qtdePorPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FiltrarProdutos", ReplyAction="http://tempuri.org/IProdutoService/FiltrarProdutosResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FiltrarProdutosCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FiltrarProdutosCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FiltrarProdutosCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FiltrarProdutosCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO> FiltrarProdutos(string nome, System.Nullable<bool> seAtivo, System.Nullable<short> coUnidade = null, System.Nullable<short> coEmpresa = null, WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO tipoDocumentos = null);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SalvarProduto", ReplyAction="http://tempuri.org/IProdutoService/SalvarProdutoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SalvarProdutoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SalvarProdutoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SalvarProdutoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SalvarProdutoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        short SalvarProduto(WelvoZo.Corporativo.POCO.TB_PRODUTO produto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/CapturarProduto", ReplyAction="http://tempuri.org/IProdutoService/CapturarProdutoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/CapturarProdutoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/CapturarProdutoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/CapturarProdutoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/CapturarProdutoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_PRODUTO CapturarProduto(short coProduto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/CapturarRlPRodutoTipoDoc", ReplyAction="http://tempuri.org/IProdutoService/CapturarRlPRodutoTipoDocResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/CapturarRlPRodutoTipoDocCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/CapturarRlPRodutoTipoDocCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/CapturarRlPRodutoTipoDocCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/CapturarRlPRodutoTipoDocCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO CapturarRlPRodutoTipoDoc(long coRlProdutoTipoDoc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SaveDocTypeInProduct", ReplyAction="http://tempuri.org/IProdutoService/SaveDocTypeInProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SaveDocTypeInProductCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SaveDocTypeInProductCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SaveDocTypeInProductCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SaveDocTypeInProductCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        int SaveDocTypeInProduct(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO rlToSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SaveMetadatainDocType", ReplyAction="http://tempuri.org/IProdutoService/SaveMetadatainDocTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SaveMetadatainDocTypeCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SaveMetadatainDocTypeCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SaveMetadatainDocTypeCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SaveMetadatainDocTypeCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SaveMetadatainDocType(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA> rlsToSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SavePTDGroupData", ReplyAction="http://tempuri.org/IProdutoService/SavePTDGroupDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SavePTDGroupDataCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SavePTDGroupDataCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SavePTDGroupDataCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SavePTDGroupDataCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SavePTDGroupData(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS> rlPTD);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SalvarTipoDocumento", ReplyAction="http://tempuri.org/IProdutoService/SalvarTipoDocumentoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SalvarTipoDocumentoCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SalvarTipoDocumentoCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SalvarTipoDocumentoCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SalvarTipoDocumentoCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        short SalvarTipoDocumento(WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO tipoDoc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/CapturarTipoDocumento", ReplyAction="http://tempuri.org/IProdutoService/CapturarTipoDocumentoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/CapturarTipoDocumentoCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/CapturarTipoDocumentoCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/CapturarTipoDocumentoCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/CapturarTipoDocumentoCLLegacyDetailFaul" +
            "t", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO CapturarTipoDocumento(short cod);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentos", ReplyAction="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosCLValidationDetailFa" +
            "ult", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO> FiltrarTiposDocumentos(string descricao = null, System.Nullable<byte> coCategoria = null, System.Nullable<bool> seGenerico = null, System.Nullable<bool> seAtivo = null);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosPaginacao", ReplyAction="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosPaginacaoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosPaginacaoCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosPaginacaoCLValidationDetai" +
            "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosPaginacaoCLErrorDetailFau" +
            "lt", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FiltrarTiposDocumentosPaginacaoCLLegacyDetailFau" +
            "lt", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO> FiltrarTiposDocumentosPaginacao(out int qtdeTotal, string descricao, System.Nullable<byte> coCategoria, System.Nullable<bool> seGenerico, System.Nullable<bool> seAtivo, int qtdePorPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/ListarTiposDocumentosEmprestimo", ReplyAction="http://tempuri.org/IProdutoService/ListarTiposDocumentosEmprestimoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/ListarTiposDocumentosEmprestimoCLBusinessDetail" +
            "Fault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/ListarTiposDocumentosEmprestimoCLValidationDetai" +
            "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/ListarTiposDocumentosEmprestimoCLErrorDetailFau" +
            "lt", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/ListarTiposDocumentosEmprestimoCLLegacyDetailFau" +
            "lt", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO> ListarTiposDocumentosEmprestimo(short coFantasia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/ListarRegras", ReplyAction="http://tempuri.org/IProdutoService/ListarRegrasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/ListarRegrasCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/ListarRegrasCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/ListarRegrasCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/ListarRegrasCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_REGRA_VALID> ListarRegras();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SalvarRegra", ReplyAction="http://tempuri.org/IProdutoService/SalvarRegraResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SalvarRegraCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SalvarRegraCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SalvarRegraCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SalvarRegraCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SalvarRegra(WelvoZo.Corporativo.POCO.TA_REGRA_VALID regra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/CapturarRegrar", ReplyAction="http://tempuri.org/IProdutoService/CapturarRegrarResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/CapturarRegrarCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/CapturarRegrarCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/CapturarRegrarCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/CapturarRegrarCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TA_REGRA_VALID CapturarRegrar(short coRegra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FiltrarMetadataPaginacao", ReplyAction="http://tempuri.org/IProdutoService/FiltrarMetadataPaginacaoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FiltrarMetadataPaginacaoCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FiltrarMetadataPaginacaoCLValidationDetailFau" +
            "lt", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FiltrarMetadataPaginacaoCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FiltrarMetadataPaginacaoCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> FiltrarMetadataPaginacao(out int qtdeTotal, string descricao, System.Nullable<int> tamanho, string campoTbPessoa, int qtdePorPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FiltrarMetadata", ReplyAction="http://tempuri.org/IProdutoService/FiltrarMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FiltrarMetadataCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FiltrarMetadataCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FiltrarMetadataCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FiltrarMetadataCLLegacyDetailFaul" +
            "t", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> FiltrarMetadata(string descricao, System.Nullable<int> tamanho, string campoTbPessoa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterMetadataTypePaged", ReplyAction="http://tempuri.org/IProdutoService/FilterMetadataTypePagedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterMetadataTypePagedCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterMetadataTypePagedCLValidationDetailFa" +
            "ult", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterMetadataTypePagedCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterMetadataTypePagedCLLegacyDetailFau" +
            "lt", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Util.Paginacao.PaginacaoControl))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<short>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.PTDGrupoDados))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Metadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Usuario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Unidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Empresa))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Produto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoProduto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumentoMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumentoMetadataUsuario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoCliente))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.PermissaoProduto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDadosMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDadosAgrupador))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoUnidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoConsultaPermissaoProduto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoPermissaoProduto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoGrupo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_CONTATOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_CONTATO_FONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_CONTATO_FONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TELEFONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ENDERECO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_UFS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PROPOSTA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PROPOSTA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA_USUARIO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA_USUARIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_USUARIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_VALIDACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_REGRA_VALID))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CATEG_DOC))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_INTEGRACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_INTEGRACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_INTEGRACAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PESSOA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_NOME_FANTASIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_REGRA_VALID>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ENDERECO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TELEFONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_PRODUTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CATEG_DOC>))]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> FilterMetadataTypePaged(WelvoZo.Corporativo.POCO.Pesquisa.Metadata tipoMetadata, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterDataGroupPaged", ReplyAction="http://tempuri.org/IProdutoService/FilterDataGroupPagedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupPagedCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupPagedCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupPagedCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupPagedCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS> FilterDataGroupPaged(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados grupoDados, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterDataGroups", ReplyAction="http://tempuri.org/IProdutoService/FilterDataGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupsCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupsCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupsCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupsCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS> FilterDataGroups(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados filterEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterDataGroup", ReplyAction="http://tempuri.org/IProdutoService/FilterDataGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS FilterDataGroup(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados filterEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterDataGroupMetadata", ReplyAction="http://tempuri.org/IProdutoService/FilterDataGroupMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupMetadataCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupMetadataCLValidationDetailFau" +
            "lt", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupMetadataCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupMetadataCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA> FilterDataGroupMetadata(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDadosMetadata filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FilterDataGroupAgrupador", ReplyAction="http://tempuri.org/IProdutoService/FilterDataGroupAgrupadorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupAgrupadorCLBusinessDe" +
            "tailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupAgrupadorCLValidat" +
            "ionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupAgrupadorCLErrorDetai" +
            "lFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FilterDataGroupAgrupadorCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> FilterDataGroupAgrupador(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDadosAgrupador filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/RemoveDataGroup", ReplyAction="http://tempuri.org/IProdutoService/RemoveDataGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/RemoveDataGroupCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/RemoveDataGroupCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/RemoveDataGroupCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/RemoveDataGroupCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RemoveDataGroup(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA> entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/RemoveDataGroupAgrupador", ReplyAction="http://tempuri.org/IProdutoService/RemoveDataGroupAgrupadorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/RemoveDataGroupAgrupadorCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/RemoveDataGroupAgrupadorCLValidationDetailFau" +
            "lt", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/RemoveDataGroupAgrupadorCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/RemoveDataGroupAgrupadorCLLegacyDetailFaul" +
            "t", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RemoveDataGroupAgrupador(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SalvarMetadata", ReplyAction="http://tempuri.org/IProdutoService/SalvarMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SalvarMetadataCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SalvarMetadataCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SalvarMetadataCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SalvarMetadataCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void SalvarMetadata(WelvoZo.Corporativo.POCO.TA_TIPO_METADATA tipoMetadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/CapturarMetadata", ReplyAction="http://tempuri.org/IProdutoService/CapturarMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/CapturarMetadataCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/CapturarMetadataCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/CapturarMetadataCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/CapturarMetadataCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TA_TIPO_METADATA CapturarMetadata(short coMetadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/CapturarMetas", ReplyAction="http://tempuri.org/IProdutoService/CapturarMetasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/CapturarMetasCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/CapturarMetasCLValidationDetailFau" +
            "lt", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/CapturarMetasCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/CapturarMetasCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> CapturarMetas(System.Collections.ObjectModel.ObservableCollection<short> codigos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/ListarMetadatasEmprestimoPorTipoDocumento", ReplyAction="http://tempuri.org/IProdutoService/ListarMetadatasEmprestimoPorTipoDocumentoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/ListarMetadatasEmprestimoPorTipoDocumentoCLBu" +
            "sinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/ListarMetadatasEmprestimoPorTipoDocumentoCLVa" +
            "lidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/ListarMetadatasEmprestimoPorTipoDocumentoCLEr" +
            "rorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/ListarMetadatasEmprestimoPorTipoDocumentoCLLe" +
            "gacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> ListarMetadatasEmprestimoPorTipoDocumento(short coTipoDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SaveDataGroup", ReplyAction="http://tempuri.org/IProdutoService/SaveDataGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupCLValidationDetailFault" +
            "", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS SaveDataGroup(WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS grupoDados);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SaveDataGroupMetas", ReplyAction="http://tempuri.org/IProdutoService/SaveDataGroupMetasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupMetasCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupMetasCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupMetasCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupMetasCLLegacyDetailFaul" +
            "t", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA> SaveDataGroupMetas(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA> GrupoDadosMeta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/SaveDataGroupAgrupador", ReplyAction="http://tempuri.org/IProdutoService/SaveDataGroupAgrupadorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupAgrupadorCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupAgrupadorCLValidatio" +
            "nDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupAgrupadorCLErrorDetail" +
            "Fault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/SaveDataGroupAgrupadorCLLegacyDetail" +
            "Fault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> SaveDataGroupAgrupador(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS> GrupoDadosAgrupador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/ListarCategoriasDocumento", ReplyAction="http://tempuri.org/IProdutoService/ListarCategoriasDocumentoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/ListarCategoriasDocumentoCLBusine" +
            "ssDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/ListarCategoriasDocumentoCLValida" +
            "tionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/ListarCategoriasDocumentoCLErrorDet" +
            "ailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/ListarCategoriasDocumentoCLLegac" +
            "yDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CATEG_DOC> ListarCategoriasDocumento();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/FiltrarRlsProdTipoDoc", ReplyAction="http://tempuri.org/IProdutoService/FiltrarRlsProdTipoDocResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/FiltrarRlsProdTipoDocCLBusinessDet" +
            "ailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/FiltrarRlsProdTipoDocCLValid" +
            "ationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/FiltrarRlsProdTipoDocCLError" +
            "DetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/FiltrarRlsProdTipoDocCLLegacy" +
            "DetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO> FiltrarRlsProdTipoDoc(int coProduto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/ListarProTipoDocMetadatas", ReplyAction="http://tempuri.org/IProdutoService/ListarProTipoDocMetadatasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/ListarProTipoDocMetadatasCLBusin" +
            "essDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/ListarProTipoDocMetadatasCLVali" +
            "dationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/ListarProTipoDocMetadatasCLErrorD" +
            "etailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/ListarProTipoDocMetadatasCLLegacy" +
            "DetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA> ListarProTipoDocMetadatas(int coProTipoDoc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProdutoService/UsuarioPossuiPermissaoProdutoTipoDocumento", ReplyAction="http://tempuri.org/IProdutoService/UsuarioPossuiPermissaoProdutoTipoDocumentoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IProdutoService/UsuarioPossuiPermissaoProdutoTipoDocumen" +
            "toCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IProdutoService/UsuarioPossuiPermissaoProdutoTipoDocumen" +
            "toCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IProdutoService/UsuarioPossuiPermissaoProdutoTipoDocumen" +
            "toCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IProdutoService/UsuarioPossuiPermissaoProdutoTipoDocumen" +
            "toCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        bool UsuarioPossuiPermissaoProdutoTipoDocumento(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuarioFilter, WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento produtoTipoDocumentoFilter);
    }
}
