using System;
using System.Drawing;

namespace ConfiguradorLinha2000.Objetos
{
    /// <summary>
    /// Every field, including the backing field _casas, is written when the chart configuration is
    /// serialised, so field types must stay serialisable.
    /// </summary>
    [Serializable] 
    public class Pena
    {
        //Número da Pena, indica a qual pena pertence no arquivo de configurações do gráfico (.uac)
        public int numPena { get; set; }

        //Nome da Pena, aparecerá no gráfico em cima na parte Direita do trecho
        public string nomeDaPena { get; set; }
        
        //Número de casas decimais que será visível para esta pena específica
        private int _casas;
        public int NumeroDeCasasDecimais{
            get { return _casas; }
            set { _casas = value; }
        }

        //Cor que identificará a Pena em questão
        public Color corDaPena { get; set; }
        
        //Identificação da Pena, o que aparece no grafico da Pena na parte superior esquerda, até 14 ou 16 caracteres, padrão PIENNNN
        public string identificacaoDaPena { get; set; }    
        
        //Valor Mínimo que será exibido na Pena no gráfico
        public double valorMinimo { get; set; }
        
        //Valor Máximo que será exibido na Pena no gráfico
        public double valorMaximo { get; set; }
        
        //Unidade de Engenharia (ºC, ºF, RPM ou outra)
        public string unidadeEngenharia { get; set; }
        
        //Titulo do Eixo da Pena
        public string tituloDoEixo { get; set; }

        public Pena()
        {
            // corDaPena and tituloDoEixo are not set here, so a new pen starts with Color.Empty
            // and a null axis title.
            _casas = 0;
            nomeDaPena = "NONAME";
            numPena = 0;
            unidadeEngenharia = "UE";
            // The default display range is 0 to 100.
            valorMaximo = 100;
            valorMinimo = 0;
            identificacaoDaPena = "NOID";
        }

        /// <summary>
        /// Any change to a default here must also be made in the parameterless constructor, because
        /// the two set the same values separately.
        /// </summary>
        public Pena(int NumeroDaPena)
        {
            _casas = 0;
            nomeDaPena = "NONAME";
            numPena = NumeroDaPena;
            unidadeEngenharia = "UE";
            valorMaximo = 100;
            valorMinimo = 0;
            identificacaoDaPena = "NOID";
        }
    }

}
