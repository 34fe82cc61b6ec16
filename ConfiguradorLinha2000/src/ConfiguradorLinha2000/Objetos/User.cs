/*
 * Holds one user's id, nome, login, pass and nivel as plain settable properties.
 */
namespace ConfiguradorLinha2000.Objetos
{
    public class User
    {
        public int id { get; set; }
        public string nome { get; set; }
        public string login { get; set; }
        public string pass { get; set; }
        public string nivel { get; set; }
    }
}
