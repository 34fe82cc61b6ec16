using System;

namespace ConfiguradorLinha2000.Objetos
{
    /// <summary>
    /// Possibilita salvar uma configuração, ou seja salva um estado dos registros lidos no equipamento, não salvando as configurações do aplicatico
    /// É importante salvar as configurações em um aqrquivo a parte, mais facil de controlar encontrar e organizar, no caso ele salva no 
    /// banco de dados do SQLCE
    /// </summary>
    [Serializable]
    public class SaveConf
    {
        /// <summary>
        /// Identificador do saveConf no banco de dados
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Nome do saveConf no banco de dados, campo texto
        /// </summary>
        public string nome { get; set; }
        /// <summary>
        /// Modelo do equipamento, um Objeto Modelo
        /// </summary>
        public string modelo { get; set; }
        /// <summary>
        /// Valores dos registros
        /// </summary>
        public string registros { get; set; }
        /// <summary>
        /// Valores dos coils
        /// </summary>
        public string coils { get; set; }
        /// <summary>
        /// Local onde a configuração foi realizada. Local do equipamento
        /// </summary>
        public string Local { get; set; }
        /// <summary>
        /// Data da configuração
        /// </summary>
        public DateTime Data { get; set; }
        /// <summary>
        /// responsavel pela configuração, por seu identificador ou id
        /// </summary>
        public int idResponsavel { get; set; }
        /// <summary>
        /// Comentário sobre a configuração.
        /// </summary>
        public string Comentario { get; set; }
        /// <summary>
        /// Nome do responsável buscado no banco de dados
        /// </summary>
        public string NomeResponsavel { get; set; }

        /// <summary>
        /// Clona um saveConf
        /// </summary>
        /// <returns></returns>
        public SaveConf Clone()
        {

            // A shallow copy. Strings are immutable and the other fields are value types, so the
            // clone shares no mutable state with the original.
            SaveConf sv = new SaveConf
            {
                id = this.id,
                nome = this.nome,
                modelo = this.modelo,
                registros = this.registros,
                coils = this.coils,
                Local = this.Local,
                Data = this.Data,
                idResponsavel = this.idResponsavel,
                Comentario = this.Comentario,
                NomeResponsavel = this.NomeResponsavel
            };

            return sv;


        }
        /// <summary>
        /// Atualiza o SaveConf no banco de dados
        /// </summary>
        public void Update()
        {
            // Each call builds its own DAL and hands it to Lixeiro.CatadorDeLixo.Lixo afterwards,
            // so do not reuse the dal after that line.
            DAL.SQLCE.SaveConfDal dal = new DAL.SQLCE.SaveConfDal();
            dal.AtualizarRegistro(this);

            // Passed only after AtualizarRegistro returns. If that call throws, this line is
            // skipped.
            Lixeiro.CatadorDeLixo.Lixo(dal);
        }
        /// <summary>
        /// Salva o SaveConf no banco de Dados
        /// </summary>
        public void Save()
        {
            // Inserts this object through the DAL. Whether the generated id is written back into
            // this.id depends on InserirRegistro.
            DAL.SQLCE.SaveConfDal dal = new DAL.SQLCE.SaveConfDal();
            dal.InserirRegistro(this);

            Lixeiro.CatadorDeLixo.Lixo(dal);
        }
        /// <summary>
        /// Deleta a configuração do Banco de Dados
        /// </summary>
        public void Delete()
        {
            // Deletion goes through ExcluirRegistro with this object. Which field identifies the
            // row is decided there.
            DAL.SQLCE.SaveConfDal dal = new DAL.SQLCE.SaveConfDal();
            dal.ExcluirRegistro(this);

            Lixeiro.CatadorDeLixo.Lixo(dal);
        }
    }
}
