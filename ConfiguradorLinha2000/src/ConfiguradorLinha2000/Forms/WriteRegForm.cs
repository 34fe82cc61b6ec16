using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Reads one register or coil from the instrument, writes the value typed or chosen and reads
    /// it back. ValorFinal holds the last value read, and valorPre its preset text (empty when the
    /// register has no preset values).
    /// </summary>
    public partial class WriteRegForm : Form
    {
        private Registro _registro;
        private Coil _coil;
        /// <summary>
        /// The register's preset values, or null when it has none.
        /// </summary>
        private List<ValorPre> _valores;
        public string valorPre = "";
        public int ValorFinal;

        /// <summary>
        /// Register test with the address typed in the window.
        /// </summary>
        public WriteRegForm()
        {
            this.InitializeComponent();
            this._registro = new Registro();
            this.enderecoTxt.ReadOnly = false;
        }

        public WriteRegForm(Registro registro)
        {
            this.InitializeComponent();
            this._registro = registro;
            this.enderecoTxt.Text = Convert.ToString(registro.endereco);
            this.descLbl.Text = registro.nome + " " + registro.descricao;
        }

        /// <summary>
        /// With valoresPre, a register that allows preset values offers them by name. The value
        /// read is also kept in registro.valor.
        /// </summary>
        public WriteRegForm(ref Registro registro, bool valoresPre)
            : this(registro)
        {
            if (valoresPre && registro.valoresPermitidos == 1)
            {
                List<ValorPre> valores = new ValoresPreDal().ObterValoresPorRegistro(registro);
                if (valores != null && valores.Count > 0)
                {
                    this._valores = valores;
                    this.valoresCbo.DisplayMember = "Nome";
                    this.valoresCbo.DataSource = valores;
                    this.valoresCbo.Visible = true;
                    this.novoTxt.Visible = false;
                }
            }
        }

        public WriteRegForm(Coil coil)
        {
            this.InitializeComponent();
            this._coil = coil;
            this.Text = "Coil";
            this.enderecoTxt.Text = Convert.ToString(coil.endereco);
            this.descLbl.Text = coil.nome + " " + coil.descricao;
            this.valoresCbo.Items.AddRange(new object[] { "FALSE", "TRUE" });
            this.valoresCbo.Visible = true;
            this.novoTxt.Visible = false;
        }

        private void WriteRegForm_Load(object sender, EventArgs e)
        {
            Ler();
        }

        private void lerBtn_Click(object sender, EventArgs e)
        {
            Ler();
        }

        private void Ler()
        {
            int endereco;
            if (!int.TryParse(enderecoTxt.Text, out endereco)) { return; }
            Reader rd = new Reader();
            if (!rd.ChecarConexao())
            {
                Mensageiro.ShowError("Instrumento não detectado!");
                return;
            }
            if (_coil != null)
            {
                ValorFinal = rd.LerCoil(endereco) ? 1 : 0;
                atualTxt.Text = ValorFinal > 0 ? "TRUE" : "FALSE";
                return;
            }
            ValorFinal = rd.LerRegistro(endereco);
            _registro.valor = ValorFinal;
            atualTxt.Text = Convert.ToString(ValorFinal);
            if (_valores != null)
            {
                // A value with no preset shows as the number.
                valorPre = atualTxt.Text;
                foreach (ValorPre v in _valores)
                    if (v.Valor == atualTxt.Text)
                        valorPre = v.Nome;
                atualTxt.Text = valorPre;
            }
        }

        private void escreverBtn_Click(object sender, EventArgs e)
        {
            int endereco, valor;
            if (!int.TryParse(enderecoTxt.Text, out endereco)) { return; }
            Writer wr = new Writer();
            int retorno;
            if (_coil != null)
            {
                if (valoresCbo.SelectedIndex < 0) { return; }
                retorno = wr.EscreverCoil(endereco, (byte)valoresCbo.SelectedIndex);
            }
            else
            {
                if (_valores != null)
                    valor = Convert.ToInt32(((ValorPre)valoresCbo.SelectedItem).Valor);
                else if (!int.TryParse(novoTxt.Text, out valor)) { return; }
                retorno = wr.EscreverRegistro(endereco, valor);
            }
            if (retorno != 1)
                Mensageiro.ShowError("Não foi possível escrever o valor no instrumento!");
            Ler();
        }

        private void fecharBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
