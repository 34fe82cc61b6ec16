-- db/VR2000.sdf: the main database (a SQLite file under the .sdf name), made by the build with sqlite3 when absent
CREATE TABLE usuarios (
  id    INTEGER PRIMARY KEY AUTOINCREMENT,
  nome  NVARCHAR(100),
  login NVARCHAR(50) NOT NULL UNIQUE COLLATE NOCASE,
  senha NVARCHAR(100),
  nivel NVARCHAR(20)
);
CREATE TABLE tipos_eventos (
  id   INTEGER PRIMARY KEY,
  nome NVARCHAR(50)
);
CREATE TABLE alarmes (
  id                  INTEGER PRIMARY KEY AUTOINCREMENT,
  nome_alarme         NVARCHAR(100) COLLATE NOCASE,
  tipo_alarme         INT,
  set_point           NVARCHAR(50),
  data_ocorrencia     DATETIME,
  data_reconhecimento DATETIME,
  id_usuario          INT,
  tag_pena            NVARCHAR(100),
  id_evento           INT
);
CREATE INDEX ix_alarmes_data ON alarmes (data_ocorrencia);
CREATE TABLE modelos (
  modelo        NVARCHAR(50) NOT NULL PRIMARY KEY COLLATE NOCASE,
  descricao     NVARCHAR(200),
  num_registros INT,
  num_coils     INT,
  num_canais    INT,
  reg_ignore    NVARCHAR(500)
);
CREATE TABLE registros (
  id         INTEGER PRIMARY KEY AUTOINCREMENT,
  idDoModelo NVARCHAR(50) COLLATE NOCASE,
  nome       NVARCHAR(100),
  descricao  NVARCHAR(500),
  endereco   INT,
  valor      INT,
  allow      INT,
  cat        NVARCHAR(100)
);
CREATE INDEX ix_registros_modelo ON registros (idDoModelo, endereco);
CREATE TABLE coils (
  id         INTEGER PRIMARY KEY AUTOINCREMENT,
  idDoModelo NVARCHAR(50) COLLATE NOCASE,
  nome       NVARCHAR(100),
  descricao  NVARCHAR(500),
  endereco   INT,
  valor      INT,
  allow      INT,
  cat        NVARCHAR(100)
);
CREATE INDEX ix_coils_modelo ON coils (idDoModelo, endereco);
CREATE TABLE valores (
  id          INTEGER PRIMARY KEY AUTOINCREMENT,
  id_registro INT,
  valor       NVARCHAR(50),
  nome        NVARCHAR(100)
);
CREATE INDEX ix_valores_registro ON valores (id_registro);
CREATE TABLE configuracoes (
  id             INTEGER PRIMARY KEY AUTOINCREMENT,
  id_modelo      NVARCHAR(50) COLLATE NOCASE,
  nome           NVARCHAR(100),
  descricao      NVARCHAR(500),
  local          NVARCHAR(200),
  data           DATETIME,
  id_responsavel INT,
  comentario     NTEXT
);
CREATE TABLE config (
  id             INTEGER PRIMARY KEY AUTOINCREMENT,
  nome           NVARCHAR(100),
  modelo         NVARCHAR(50) COLLATE NOCASE,
  registros      NTEXT,
  coils          NTEXT,
  local          NVARCHAR(200),
  data           DATETIME,
  id_responsavel INT,
  comentario     NTEXT
);
-- not fixed by the code: AquisicaoDAL is not in the repository; column names come from the AquisicaoSaveForm grid columns
CREATE TABLE aquisicoes (
  id          INTEGER PRIMARY KEY AUTOINCREMENT,
  nome        NVARCHAR(100),
  dataInicio  DATETIME,
  dataFim     DATETIME,
  responsavel NVARCHAR(100),
  tag         NVARCHAR(100)
);

-- event types: ids 0..5 are fixed by the code
INSERT INTO tipos_eventos (id, nome) VALUES (0, 'Alarme');
INSERT INTO tipos_eventos (id, nome) VALUES (1, 'Normalizado');
INSERT INTO tipos_eventos (id, nome) VALUES (2, 'Reconhecido');
INSERT INTO tipos_eventos (id, nome) VALUES (3, 'Login');
INSERT INTO tipos_eventos (id, nome) VALUES (4, 'Logoff');
INSERT INTO tipos_eventos (id, nome) VALUES (5, 'Comunicação');

-- first user: login admin, senha = Cripto.GetMD5Hash("admin")
INSERT INTO usuarios (nome, login, senha, nivel) VALUES ('Administrador', 'admin', '21232f297a57a5a743894a0e4a801fc3', 'Administrador');
