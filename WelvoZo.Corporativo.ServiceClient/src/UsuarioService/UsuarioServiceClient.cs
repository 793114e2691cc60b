using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel.Composition;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Core.Security.POCO.Pesquisa;
using WelvoZo.Util.Paginacao;
using SecurityRL_USUARIO_UNIDADE = WelvoZo.Core.Security.POCO.RL_USUARIO_UNIDADE;
using SecurityTB_USUARIO = WelvoZo.Core.Security.POCO.TB_USUARIO;
using IUsuarioService = WelvoZo.Corporativo.ServiceClient.UsuarioService.IUsuarioService;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.ObjectModel;

namespace WelvoZo.Corporativo.ServiceClient.UsuarioService
{
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="UsuarioRequisicao", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Core.Security.POCO.Pesquisa")]
	[SerializableAttribute()]
	public class UsuarioRequisicao : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<int> CodigoSistemaField;

        [OptionalFieldAttribute()]
        private System.Nullable<int> CodigoUnidadeUsuarioField;
		
		[OptionalFieldAttribute()]
		private string CpfUsuarioField;
		
		[OptionalFieldAttribute()]
		private string EmailUsuarioField;
		
		[OptionalFieldAttribute()]
		private string LoginUsuarioField;
		
		[OptionalFieldAttribute()]
		private string NomeUsuarioField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<byte> SituacaoUsuarioField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<int> CodigoSistema
		{
			get
			{
				return this.CodigoSistemaField;
			}
			set
			{
				if ((this.CodigoSistemaField.Equals(value) != true))
				{
					this.CodigoSistemaField = value;
					this.RaisePropertyChanged("CodigoSistema");
				}
			}
		}

        [DataMemberAttribute()]
        public System.Nullable<int> CodigoUnidadeUsuario
        {
            get
            {
                return this.CodigoUnidadeUsuarioField;
            }
            set
            {
                if ((this.CodigoUnidadeUsuarioField.Equals(value) != true))
                {
                    this.CodigoUnidadeUsuarioField = value;
                    this.RaisePropertyChanged("CodigoUnidadeUsuario");
                }
            }
        }
		
		[DataMemberAttribute()]
		public string CpfUsuario
		{
			get
			{
				return this.CpfUsuarioField;
			}
			set
			{
				if ((object.ReferenceEquals(this.CpfUsuarioField, value) != true))
				{
					this.CpfUsuarioField = value;
					this.RaisePropertyChanged("CpfUsuario");
				}
			}
		}
		
		[DataMemberAttribute()]
		public string EmailUsuario
		{
			get
			{
				return this.EmailUsuarioField;
			}
			set
			{
				if ((object.ReferenceEquals(this.EmailUsuarioField, value) != true))
				{
					this.EmailUsuarioField = value;
					this.RaisePropertyChanged("EmailUsuario");
				}
			}
		}
		
		[DataMemberAttribute()]
		public string LoginUsuario
		{
			get
			{
				return this.LoginUsuarioField;
			}
			set
			{
				if ((object.ReferenceEquals(this.LoginUsuarioField, value) != true))
				{
					this.LoginUsuarioField = value;
					this.RaisePropertyChanged("LoginUsuario");
				}
			}
		}
		
		[DataMemberAttribute()]
		public string NomeUsuario
		{
			get
			{
				return this.NomeUsuarioField;
			}
			set
			{
				if ((object.ReferenceEquals(this.NomeUsuarioField, value) != true))
				{
					this.NomeUsuarioField = value;
					this.RaisePropertyChanged("NomeUsuario");
				}
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<byte> SituacaoUsuario
		{
			get
			{
				return this.SituacaoUsuarioField;
			}
			set
			{
				if ((this.SituacaoUsuarioField.Equals(value) != true))
				{
					this.SituacaoUsuarioField = value;
					this.RaisePropertyChanged("SituacaoUsuario");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="sp_UsuariosProtocolo_Result", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Core.Security.DAL.Model")]
	[SerializableAttribute()]
	public class sp_UsuariosProtocolo_Result : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		
		[NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<int> CEFField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<int> QuadaZoField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<int> CorretorasField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<int> EscritórioAdvocaciaField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<int> FilialField;
		
		[OptionalFieldAttribute()]
		private System.Nullable<int> ReguladorasField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<int> CEF
		{
			get
			{
				return this.CEFField;
			}
			set
			{
				if ((this.CEFField.Equals(value) != true))
				{
					this.CEFField = value;
					this.RaisePropertyChanged("CEF");
				}
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<int> QuadaZo
		{
			get
			{
				return this.QuadaZoField;
			}
			set
			{
				if ((this.QuadaZoField.Equals(value) != true))
				{
					this.QuadaZoField = value;
					this.RaisePropertyChanged("QuadaZo");
				}
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<int> Corretoras
		{
			get
			{
				return this.CorretorasField;
			}
			set
			{
				if ((this.CorretorasField.Equals(value) != true))
				{
					this.CorretorasField = value;
					this.RaisePropertyChanged("Corretoras");
				}
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<int> EscritórioAdvocacia
		{
			get
			{
				return this.EscritórioAdvocaciaField;
			}
			set
			{
				if ((this.EscritórioAdvocaciaField.Equals(value) != true))
				{
					this.EscritórioAdvocaciaField = value;
					this.RaisePropertyChanged("EscritórioAdvocacia");
				}
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<int> Filial
		{
			get
			{
				return this.FilialField;
			}
			set
			{
				if ((this.FilialField.Equals(value) != true))
				{
					this.FilialField = value;
					this.RaisePropertyChanged("Filial");
				}
			}
		}
		
		[DataMemberAttribute()]
		public System.Nullable<int> Reguladoras
		{
			get
			{
				return this.ReguladorasField;
			}
			set
			{
				if ((this.ReguladorasField.Equals(value) != true))
				{
					this.ReguladorasField = value;
					this.RaisePropertyChanged("Reguladoras");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.UsuarioService.IUsuarioService))]
    [PartCreationPolicy(CreationPolicy.Shared)]
	public class UsuarioServiceClient : ClientBase<IUsuarioService>, IUsuarioService
	{
		
		public UsuarioServiceClient()
		{
		}
		
		public UsuarioServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName)
		{
		}
		
		public UsuarioServiceClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}
		
		public UsuarioServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}
		
		public UsuarioServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}
		
		public WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuario(string login)
		{
			return base.Channel.CapturarUsuario(login);
		}
		
		public WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuarioId(decimal id)
		{
			return base.Channel.CapturarUsuarioId(id);
		}
		
		public WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuarioAD(string activeDirectory, string login)
		{
            return base.Channel.CapturarUsuarioAD(activeDirectory, login);
		}

		public WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuarioEmail(string email)
		{
            return base.Channel.CapturarUsuarioEmail(email);
		}

        public WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuarioCPF(string cpf)
		{
            return base.Channel.CapturarUsuarioCPF(cpf);
		}
		
        public WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO CapturarUsuarioAntigoId(decimal idUsuario)
		{
            return base.Channel.CapturarUsuarioAntigoId(idUsuario);
		}

        public WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO CapturarUsuarioAntigo(string login)
		{
            return base.Channel.CapturarUsuarioAntigo(login);
		}

        public WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO ValidarUsuarioAntigo(string login, string senhaCriptografada)
		{
            return base.Channel.ValidarUsuarioAntigo(login, senhaCriptografada);
		}

        public WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO CapturarUsuarioAntigoCPF(string cpf)
		{
            return base.Channel.CapturarUsuarioAntigoCPF(cpf);
		}

        public WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO CapturarUsuarioAntigoMatricula(int matricula)
		{
            return base.Channel.CapturarUsuarioAntigoMatricula(matricula);
		}
		
        public bool TrocarSenhaPar(decimal coUsuario, string hashNovo, Nullable<short> novaSituacao)
		{
            return base.Channel.TrocarSenhaPar(coUsuario, hashNovo, novaSituacao);
		}
		
		public bool AlterarSenha(decimal coUsuario, string senhaAntiga, string senhaNova)
		{
            return base.Channel.AlterarSenha(coUsuario, senhaAntiga, senhaNova);
		}
		
		public bool LembrarSenha(decimal coUsuario)
		{
            return base.Channel.LembrarSenha(coUsuario);
		}
		
		public string TratarEmailAsteriscos(string email)
		{
            return base.Channel.TratarEmailAsteriscos(email);
		}
		
		public System.Collections.Generic.Dictionary<decimal, string> GetNomesUsuarios(System.Collections.ObjectModel.ObservableCollection<decimal> codigos)
		{
            return base.Channel.GetNomesUsuarios(codigos);
		}
		
		public System.Collections.ObjectModel.ObservableCollection<int> GetUnidadesByUsuario(decimal idUsuario)
		{
            return base.Channel.GetUnidadesByUsuario(idUsuario);
		}
		
		public int AdicionarUsuarioUnidade(WelvoZo.Core.Security.POCO.RL_USUARIO_UNIDADE rlUserUnit)
		{
            return base.Channel.AdicionarUsuarioUnidade(rlUserUnit);
		}
		
		public int RemoverUsuarioUnidade(WelvoZo.Core.Security.POCO.RL_USUARIO_UNIDADE rlUsuarioUnidade)
		{
            return base.Channel.RemoverUsuarioUnidade(rlUsuarioUnidade);
		}
		
		public void RemoverAllUnidadeByUsuario(decimal idUsuario)
		{
            base.Channel.RemoverAllUnidadeByUsuario(idUsuario);
		}
		
		public decimal Salvar(WelvoZo.Core.Security.POCO.TB_USUARIO usuarioFiltro)
		{
            return base.Channel.Salvar(usuarioFiltro);
		}
		
		public decimal SalvarNovo(WelvoZo.Core.Security.POCO.TB_USUARIO usuarioFiltro)
		{
            return base.Channel.SalvarNovo(usuarioFiltro);
		}
		
		public void InserirLogAcaoLogin(WelvoZo.Core.Security.POCO.TB_LOG_ACAO logAcao)
		{
			base.Channel.InserirLogAcaoLogin(logAcao);
		}
		
		public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_SITUACAO_USUARIO> ListarSituacao()
		{
			return base.Channel.ListarSituacao();
		}
		
		public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_USUARIO> FiltrarUsuario(out int qtdeTotal, WelvoZo.Core.Security.POCO.TB_USUARIO filtraPesquisa, int qtdeporPg, int indice)
		{
			return base.Channel.FiltrarUsuario(out qtdeTotal, filtraPesquisa, qtdeporPg, indice);
		}
		
		public System.Collections.ObjectModel.ObservableCollection<SecurityTB_USUARIO> FiltrarPorUsuario(WelvoZo.Corporativo.ServiceClient.UsuarioService.UsuarioRequisicao usuario,  ref PaginacaoControl paginacaoControl)
		{
			return base.Channel.FiltrarPorUsuario(usuario, ref paginacaoControl);
		}
		
		public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_USUARIO> FiltrarUsuarios(WelvoZo.Core.Security.POCO.TB_USUARIO filtroUsuario)
		{
			return base.Channel.FiltrarUsuarios(filtroUsuario);
		}
        
		public int InserirUsuarioPortalMe(decimal coUsuario, decimal coUsuarioCadastro)
		{
			return base.Channel.InserirUsuarioPortalMe(coUsuario, coUsuarioCadastro);
		}
		
		public System.Collections.ObjectModel.ObservableCollection<SecurityTB_USUARIO> GetAllUserBySistema(int coSistema, short TpSituacao, Nullable<System.DateTime> DtInicio, Nullable<System.DateTime> DtFim, string DsEmail, string DsNome, string DsCpf, string DsLogin, int CoEmpresa, Nullable<int> CoUnidade, int Referencia,  ref PaginacaoControl paginacaoControl)
		{
            return base.Channel.GetAllUserBySistema(coSistema, TpSituacao, DtInicio, DtFim, DsEmail, DsNome, DsCpf, DsLogin, CoEmpresa, CoUnidade, Referencia, ref paginacaoControl);
		}

		public void AtualizarSituacaoCadastroUsuario(decimal coUsuario, short tpSituacao)
		{
            base.Channel.AtualizarSituacaoCadastroUsuario(coUsuario, tpSituacao);
		}
		
		public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_USUARIO> GetAllUserBySistemaTemp(int coSistema)
		{
            return base.Channel.GetAllUserBySistemaTemp(coSistema);
		}
		
		public void EnviarEmail(string mensagem, string assunto, string RemetenteEmail, string EmailsApontamentos)
		{
			base.Channel.EnviarEmail(mensagem, assunto, RemetenteEmail, EmailsApontamentos);
		}
		
		public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_USUARIO> GetAllUserByPerfil(int coPerfil)
		{
			return base.Channel.GetAllUserByPerfil(coPerfil);
		}
		
		public WelvoZo.Core.Security.POCO.TB_USUARIO AuthenticationByToken(string token)
		{
			return base.Channel.AuthenticationByToken(token);
		}

		public WelvoZo.Core.Security.POCO.TB_USUARIO AuthenticationByLoginToken(string token)
		{
			return base.Channel.AuthenticationByLoginToken(token);
		}

		public WelvoZo.Core.Security.POCO.TB_USUARIO AuthenticationByRFIDLoginToken(int coSeqUser)
		{
			return base.Channel.AuthenticationByRFIDLoginToken(coSeqUser);
		}

		public System.Collections.ObjectModel.ObservableCollection<SecurityTB_USUARIO> GetUsuariosChefeByPerfil(decimal coPerfil)
		{
			return base.Channel.GetUsuariosChefeByPerfil(coPerfil);
		}
		
		public WelvoZo.Core.Security.POCO.TB_USUARIO GetUsuarioByMatricula(string nuMatricula)
		{
			return base.Channel.GetUsuarioByMatricula(nuMatricula);
		}
		
		public bool ValidaSessaoUsuario(decimal coUsuario, string dsIp, int coSistema)
		{
			return base.Channel.ValidaSessaoUsuario(coUsuario, dsIp, coSistema);
		}
		
		public decimal UpdateLastLogAcaoUsuario(decimal coUsuario, string dsIp, int coSistema)
		{
			return base.Channel.UpdateLastLogAcaoUsuario(coUsuario, dsIp, coSistema);
		}
		
		public WelvoZo.Corporativo.ServiceClient.UsuarioService.sp_UsuariosProtocolo_Result GetQuantidadeAcessoUsuariosProtocolo(Nullable<System.DateTime> dtInicio, Nullable<System.DateTime> dtFim)
		{
			return base.Channel.GetQuantidadeAcessoUsuariosProtocolo(dtInicio, dtFim);
		}
        
		public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_LOG_ACAO> FiltrarLogAcao(WelvoZo.Core.Security.POCO.Pesquisa.LogAções filterEntity)
		{
			return base.Channel.FiltrarLogAcao(filterEntity);
		}
		
        public bool VerificarUsuarioDominio(decimal CodigoUsuario)
		{
            return base.Channel.VerificarUsuarioDominio(CodigoUsuario);
		}
		
        public bool VerificarAcesso45DiasDominio(decimal CodigoUsuario)
		{
            return base.Channel.VerificarAcesso45DiasDominio(CodigoUsuario);
		}
	}
}
