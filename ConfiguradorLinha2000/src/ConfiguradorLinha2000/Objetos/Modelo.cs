namespace ConfiguradorLinha2000.Objetos
{
    /// <summary>
    /// Objeto que armazena a configuração dos parâmetros de alguns equipamentos
    /// </summary>
    public class Modelo
    {
        /// <summary>
        /// Identificação do equipamento. Nome do equipamento
        /// </summary>
        public string Model { get; set; }
        /// <summary>
        /// Descrição do equipamento
        /// </summary>
        public string Descricao { get; set; }
        /// <summary>
        /// Número de regitros do equipamento
        /// </summary>
        public int Registros { get; set; }
        /// <summary>
        /// Número de coils do equipamento
        /// </summary>
        public int Coils { get; set; }
        /// <summary>
        /// Número de entradas
        /// </summary>
        public int Entradas { get; set; }
        /// <summary>
        /// String com os registros a serem ignorados na requisição. Normalmente a leitura de registros é feita de forma sequencial
        /// por esse motivo pode ser necessario ignorar alguns endereços onde outras informações estão contidas
        /// </summary>
        public string IgnorarRegistros { get; set; }
    }
}
