-- Tabelas do WakeMeUp (SQL Server), lidas e gravadas por repositorio/RepUsuario.cs.
CREATE TABLE usuario (
    ID INT IDENTITY(1,1) PRIMARY KEY,
    Nome NVARCHAR(100) NOT NULL,
    Sobrenome NVARCHAR(100) NOT NULL,
    Email NVARCHAR(100) NOT NULL,
    Login NVARCHAR(50) NOT NULL,
    Nascimento DATETIME NOT NULL,
    Sexo INT NOT NULL,
    Altura FLOAT NOT NULL,
    Senha NVARCHAR(50) NOT NULL
);

CREATE TABLE atividade (
    IdAtividade INT IDENTITY(1,1) PRIMARY KEY,
    Tipo NVARCHAR(100) NOT NULL,
    Duracao INT NOT NULL,
    Intensidade INT NOT NULL,
    CaloriasQueimadas INT NOT NULL,
    Data DATETIME NOT NULL,
    IdUsuario INT NOT NULL REFERENCES usuario(ID)
);

CREATE TABLE mensagem (
    IdMensagem INT IDENTITY(1,1) PRIMARY KEY,
    Texto NVARCHAR(1000) NOT NULL,
    IdRemetente INT NOT NULL,
    Data DATETIME NOT NULL,
    IdUsuario INT NOT NULL REFERENCES usuario(ID)
);

CREATE TABLE metas (
    IdMeta INT IDENTITY(1,1) PRIMARY KEY,
    Descricao NVARCHAR(255) NOT NULL,
    DataConquista DATETIME NULL,
    FichaDeExercicios NVARCHAR(1000) NOT NULL,
    IdUsuario INT NOT NULL REFERENCES usuario(ID)
);

CREATE TABLE peso (
    IdPeso INT IDENTITY(1,1) PRIMARY KEY,
    Kg FLOAT NOT NULL,
    Data DATETIME NOT NULL,
    IdUsuario INT NOT NULL REFERENCES usuario(ID)
);

CREATE TABLE refeicao (
    IdRefeicao INT IDENTITY(1,1) PRIMARY KEY,
    Data DATETIME NOT NULL,
    Tipo NVARCHAR(100) NOT NULL,
    QtdCalorias INT NOT NULL,
    Descricao NVARCHAR(255) NOT NULL,
    InfoNutricionais NVARCHAR(255) NULL,
    Nome NVARCHAR(100) NOT NULL,
    IdUsuario INT NOT NULL REFERENCES usuario(ID)
);

CREATE TABLE motivacao (
    IdUsuarioMotivado INT NOT NULL REFERENCES usuario(ID),
    IdUsuarioMotivador INT NOT NULL REFERENCES usuario(ID)
);

CREATE TABLE foto (
    IDFoto INT IDENTITY(1,1) PRIMARY KEY,
    Descricao NVARCHAR(255) NOT NULL,
    IdUsuario INT NOT NULL REFERENCES usuario(ID),
    Arquivo VARBINARY(MAX) NOT NULL
);
