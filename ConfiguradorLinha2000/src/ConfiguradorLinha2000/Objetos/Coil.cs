namespace ConfiguradorLinha2000.Objetos
{

    /// <summary>
    /// One coil of a model: its address, value and allowed values.
    /// </summary>
    public class Coil
    {
        public int id { get; set; }
        public string idDoModelo { get; set; }
        public string nome { get; set; }
        public string descricao { get; set; }
        public int endereco { get; set; }
        public int valor { get; set; }
        public int valoresPermitidos { get; set; }
        public string Categoria { get; set; }
    }
}
