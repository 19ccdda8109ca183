-- Schema of the ControleFinanceiro database (SQL Server), as CF.Entidades/Mapping.designer.cs maps it.
CREATE TABLE [Livro] (
    [Id] UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    [MesRef] TINYINT NOT NULL,
    [AnoRef] SMALLINT NOT NULL,
    [emailUsuario] VARCHAR(128) NOT NULL
);

CREATE TABLE [Movimento] (
    [Id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Descricao] VARCHAR(100) NOT NULL
);

CREATE TABLE [Movimentacao] (
    [Id] UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    [LivroId] UNIQUEIDENTIFIER NOT NULL REFERENCES [Livro] ([Id]),
    [MovimentoId] INT NOT NULL REFERENCES [Movimento] ([Id]),
    [DetalheMovimento] VARCHAR(100) NOT NULL,
    [DataPrevisao] DATE NOT NULL,
    [DataEfetiva] DATE NOT NULL,
    [Status] TINYINT NOT NULL,
    [TipoMovimento] TINYINT NOT NULL,
    [ValorPrevisao] DECIMAL(18,2) NOT NULL,
    [ValorEfetivo] DECIMAL(18,2) NOT NULL
);
