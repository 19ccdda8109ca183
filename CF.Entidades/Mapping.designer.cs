#pragma warning disable 1591

namespace CF.Entidades
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ControleFinanceiro")]
	public partial class ContextoFinanceiroDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		#endregion
		
    public ContextoFinanceiroDataContext() : 
				base(global::CF.Entidades.Properties.Settings.Default.ControleFinanceiroConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public ContextoFinanceiroDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ContextoFinanceiroDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ContextoFinanceiroDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ContextoFinanceiroDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<Livro> Livros
		{
			get
			{
				return this.GetTable<Livro>();
			}
		}
		
		public System.Data.Linq.Table<Movimento> Movimentos
		{
			get
			{
				return this.GetTable<Movimento>();
			}
		}
		
		public System.Data.Linq.Table<Movimentacao> Movimentacaos
		{
			get
			{
				return this.GetTable<Movimentacao>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Livro")]
	public partial class Livro : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private byte _MesRef;
		
		private short _AnoRef;
		
		private string _emailUsuario;
		
		private EntitySet<Movimentacao> _Movimentacaos;

        private decimal _TotalMovimentacao;

		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnIdChanging(System.Guid value);
		partial void OnIdChanged();
		partial void OnMesRefChanging(byte value);
		partial void OnMesRefChanged();
		partial void OnAnoRefChanging(short value);
		partial void OnAnoRefChanged();
		partial void OnemailUsuarioChanging(string value);
		partial void OnemailUsuarioChanged();
		#endregion
		
		public Livro()
		{
			this._Movimentacaos = new EntitySet<Movimentacao>(new Action<Movimentacao>(this.attach_Movimentacaos), new Action<Movimentacao>(this.detach_Movimentacaos));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MesRef", DbType="TinyInt NOT NULL")]
		public byte MesRef
		{
			get
			{
				return this._MesRef;
			}
			set
			{
				if ((this._MesRef != value))
				{
					this.OnMesRefChanging(value);
					this.SendPropertyChanging();
					this._MesRef = value;
					this.SendPropertyChanged("MesRef");
					this.OnMesRefChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnoRef", DbType="SmallInt NOT NULL")]
		public short AnoRef
		{
			get
			{
				return this._AnoRef;
			}
			set
			{
				if ((this._AnoRef != value))
				{
					this.OnAnoRefChanging(value);
					this.SendPropertyChanging();
					this._AnoRef = value;
					this.SendPropertyChanged("AnoRef");
					this.OnAnoRefChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_emailUsuario", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
		public string emailUsuario
		{
			get
			{
				return this._emailUsuario;
			}
			set
			{
				if ((this._emailUsuario != value))
				{
					this.OnemailUsuarioChanging(value);
					this.SendPropertyChanging();
					this._emailUsuario = value;
					this.SendPropertyChanged("emailUsuario");
					this.OnemailUsuarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Livro_Movimentacao", Storage="_Movimentacaos", ThisKey="Id", OtherKey="LivroId")]
		public EntitySet<Movimentacao> Movimentacaos
		{
			get
			{
				return this._Movimentacaos;
			}
			set
			{
				this._Movimentacaos.Assign(value);
			}
		}



        public decimal TotalMovimentacao
        {
            get { return _TotalMovimentacao; }
            set { _TotalMovimentacao = value; }
        }

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Movimentacaos(Movimentacao entity)
		{
			this.SendPropertyChanging();
			entity.Livro = this;
		}
		
		private void detach_Movimentacaos(Movimentacao entity)
		{
			this.SendPropertyChanging();
			entity.Livro = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Movimento")]
	public partial class Movimento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _Nome;
		
		private EntitySet<Movimentacao> _Movimentacaos;

        #region Extensibility Method Definitions
        partial void OnLoaded();
        partial void OnValidate(System.Data.Linq.ChangeAction action);
        partial void OnCreated();
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        partial void OnNomeChanging(string value);
        partial void OnNomeChanged();
        #endregion
		
		public Movimento()
		{
			this._Movimentacaos = new EntitySet<Movimentacao>(new Action<Movimentacao>(this.attach_Movimentacaos), new Action<Movimentacao>(this.detach_Movimentacaos));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Descricao", Storage="_Nome", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				if ((this._Nome != value))
				{
					this.OnNomeChanging(value);
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
					this.OnNomeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movimento_Movimentacao", Storage="_Movimentacaos", ThisKey="Id", OtherKey="MovimentoId")]
		public EntitySet<Movimentacao> Movimentacaos
		{
			get
			{
				return this._Movimentacaos;
			}
			set
			{
				this._Movimentacaos.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Movimentacaos(Movimentacao entity)
		{
			this.SendPropertyChanging();
			entity.Movimento = this;
		}
		
		private void detach_Movimentacaos(Movimentacao entity)
		{
			this.SendPropertyChanging();
			entity.Movimento = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Movimentacao")]
	public partial class Movimentacao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _LivroId;
		
		private int _MovimentoId;
		
		private string _DetalheMovimento;
		
		private System.DateTime _DataPrevisao;
		
		private System.DateTime _DataEfetiva;
		
		private byte _Status;
		
		private byte _TipoMovimento;
		
		private decimal _ValorPrevisao;
		
		private decimal _ValorEfetivo;
		
		private EntityRef<Livro> _Livro;
		
		private EntityRef<Movimento> _Movimento;

        #region Extensibility Method Definitions
        partial void OnLoaded();
        partial void OnValidate(System.Data.Linq.ChangeAction action);
        partial void OnCreated();
        partial void OnIdChanging(System.Guid value);
        partial void OnIdChanged();
        partial void OnLivroIdChanging(System.Guid value);
        partial void OnLivroIdChanged();
        partial void OnMovimentoIdChanging(int value);
        partial void OnMovimentoIdChanged();
        partial void OnDetalheMovimentoChanging(string value);
        partial void OnDetalheMovimentoChanged();
        partial void OnDataPrevisaoChanging(System.DateTime value);
        partial void OnDataPrevisaoChanged();
        partial void OnDataEfetivaChanging(System.DateTime value);
        partial void OnDataEfetivaChanged();
        partial void OnStatusChanging(byte value);
        partial void OnStatusChanged();
        partial void OnTipoMovimentoChanging(byte value);
        partial void OnTipoMovimentoChanged();
        partial void OnValorPrevisaoChanging(decimal value);
        partial void OnValorPrevisaoChanged();
        partial void OnValorEfetivoChanging(decimal value);
        partial void OnValorEfetivoChanged();
        #endregion
		
		public Movimentacao()
		{
			this._Livro = default(EntityRef<Livro>);
			this._Movimento = default(EntityRef<Movimento>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LivroId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid LivroId
		{
			get
			{
				return this._LivroId;
			}
			set
			{
				if ((this._LivroId != value))
				{
					if (this._Livro.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnLivroIdChanging(value);
					this.SendPropertyChanging();
					this._LivroId = value;
					this.SendPropertyChanged("LivroId");
					this.OnLivroIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MovimentoId", DbType="Int NOT NULL")]
		public int MovimentoId
		{
			get
			{
				return this._MovimentoId;
			}
			set
			{
				if ((this._MovimentoId != value))
				{
					if (this._Movimento.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMovimentoIdChanging(value);
					this.SendPropertyChanging();
					this._MovimentoId = value;
					this.SendPropertyChanged("MovimentoId");
					this.OnMovimentoIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetalheMovimento", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string DetalheMovimento
		{
			get
			{
				return this._DetalheMovimento;
			}
			set
			{
				if ((this._DetalheMovimento != value))
				{
					this.OnDetalheMovimentoChanging(value);
					this.SendPropertyChanging();
					this._DetalheMovimento = value;
					this.SendPropertyChanged("DetalheMovimento");
					this.OnDetalheMovimentoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataPrevisao", DbType="Date NOT NULL")]
		public System.DateTime DataPrevisao
		{
			get
			{
				return this._DataPrevisao;
			}
			set
			{
				if ((this._DataPrevisao != value))
				{
					this.OnDataPrevisaoChanging(value);
					this.SendPropertyChanging();
					this._DataPrevisao = value;
					this.SendPropertyChanged("DataPrevisao");
					this.OnDataPrevisaoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEfetiva", DbType="Date NOT NULL")]
		public System.DateTime DataEfetiva
		{
			get
			{
				return this._DataEfetiva;
			}
			set
			{
				if ((this._DataEfetiva != value))
				{
					this.OnDataEfetivaChanging(value);
					this.SendPropertyChanging();
					this._DataEfetiva = value;
					this.SendPropertyChanged("DataEfetiva");
					this.OnDataEfetivaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="TinyInt NOT NULL")]
		public byte Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoMovimento", DbType="TinyInt NOT NULL")]
		public byte TipoMovimento
		{
			get
			{
				return this._TipoMovimento;
			}
			set
			{
				if ((this._TipoMovimento != value))
				{
					this.OnTipoMovimentoChanging(value);
					this.SendPropertyChanging();
					this._TipoMovimento = value;
					this.SendPropertyChanged("TipoMovimento");
					this.OnTipoMovimentoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValorPrevisao", DbType="Decimal(18,2) NOT NULL")]
		public decimal ValorPrevisao
		{
			get
			{
				return this._ValorPrevisao;
			}
			set
			{
				if ((this._ValorPrevisao != value))
				{
					this.OnValorPrevisaoChanging(value);
					this.SendPropertyChanging();
					this._ValorPrevisao = value;
					this.SendPropertyChanged("ValorPrevisao");
					this.OnValorPrevisaoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValorEfetivo", DbType="Decimal(18,2) NOT NULL")]
		public decimal ValorEfetivo
		{
			get
			{
				return this._ValorEfetivo;
			}
			set
			{
				if ((this._ValorEfetivo != value))
				{
					this.OnValorEfetivoChanging(value);
					this.SendPropertyChanging();
					this._ValorEfetivo = value;
					this.SendPropertyChanged("ValorEfetivo");
					this.OnValorEfetivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Livro_Movimentacao", Storage="_Livro", ThisKey="LivroId", OtherKey="Id", IsForeignKey=true)]
		public Livro Livro
		{
			get
			{
				return this._Livro.Entity;
			}
			set
			{
				Livro previousValue = this._Livro.Entity;
				if (((previousValue != value) 
							|| (this._Livro.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Livro.Entity = null;
						previousValue.Movimentacaos.Remove(this);
					}
					this._Livro.Entity = value;
					if ((value != null))
					{
						value.Movimentacaos.Add(this);
						this._LivroId = value.Id;
					}
					else
					{
						this._LivroId = default(System.Guid);
					}
					this.SendPropertyChanged("Livro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movimento_Movimentacao", Storage="_Movimento", ThisKey="MovimentoId", OtherKey="Id", IsForeignKey=true)]
		public Movimento Movimento
		{
			get
			{
				return this._Movimento.Entity;
			}
			set
			{
				Movimento previousValue = this._Movimento.Entity;
				if (((previousValue != value) 
							|| (this._Movimento.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Movimento.Entity = null;
						previousValue.Movimentacaos.Remove(this);
					}
					this._Movimento.Entity = value;
					if ((value != null))
					{
						value.Movimentacaos.Add(this);
						this._MovimentoId = value.Id;
					}
					else
					{
						this._MovimentoId = default(int);
					}
					this.SendPropertyChanged("Movimento");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
