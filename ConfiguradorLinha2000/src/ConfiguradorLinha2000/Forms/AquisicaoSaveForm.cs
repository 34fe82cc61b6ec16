/*
 * Lists the saved acquisitions in a grid and lets the user save a new one, open one in a chart or
 * delete one. Saving builds a record from the three text boxes plus start and end times read from
 * the connected logger. It inserts that record and keeps the returned id in idAquisicao. It then
 * starts loggerLoadThread, which reads the logger's data sets and stores them under that id. When
 * the worker finishes, the grid is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000.Forms
{
    public partial class AquisicaoSaveForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public AquisicaoSaveForm()
        {
            InitializeComponent();
        }

        private void AquisicaoSaveForm_Load(object sender, EventArgs e)
        {
            this.PopulateDataGrid();
        }

        /// <summary>
        /// Rebinds the grid from the database on each call. Every column name used below must exist
        /// in the returned source, or the header assignment throws. A hidden column is still in the
        /// row, so its cells can still be read.
        /// </summary>
        private void PopulateDataGrid()
        {
            aquisicoesGrid.DataSource = new AquisicaoDAL().ObterAquisicoes();
            aquisicoesGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            aquisicoesGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
            aquisicoesGrid.Columns["dataInicio"].HeaderText = "Data de inicio";
            aquisicoesGrid.Columns["dataFim"].HeaderText = "Data de encerramento";
            aquisicoesGrid.Columns["responsavel"].HeaderText = "Responsável";
            aquisicoesGrid.Columns["tag"].HeaderText = "TAG da aquisição";
            aquisicoesGrid.Columns["nome"].HeaderText = "Identificação";
            aquisicoesGrid.Columns[0].Visible = false;
        }

        /// <summary>
        /// Expects two strings from the logger, each holding a date and a time separated by '!'.
        /// The two parts are joined with a space and parsed by Convert.ToDateTime under the current
        /// culture. Any failure becomes an Exception with message "ND", including no logger, fewer
        /// than two entries, a missing '!' or unparsable text. saveBtn_Click maps that message to
        /// the "no logger connected" text.
        /// </summary>
        private void ObterDataDaUltimaAquisicao(ref Aquisicao aq)
        {
            try{
                string[] dados = Comunicacao2015Logger.ObterDadosDaUltimaAquisicao();
                string[] data = dados[0].Split('!');
                aq.dataInicio = Convert.ToDateTime( data[0] + " " + data[1]);
                data = dados[1].Split('!');
                aq.dataFim = Convert.ToDateTime( data[0] + " " + data[1]);
            }
            catch {
                throw new Exception("ND");
            }
            
        }
        /// <summary>
        /// The logger times are read last, so if they fail nothing has been inserted yet.
        /// </summary>
        private Aquisicao GerarObjeto()
        {
            Aquisicao aq = new Aquisicao();
            aq.nome = nomeAqTxt.Text;
            aq.responsavel = respTxt.Text;
            aq.tag = idTxt.Text;
        
            ObterDataDaUltimaAquisicao(ref aq);

            return aq;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // A second press while the logger is still being read does nothing.
                if (loggerLoadThread.IsBusy) return;
                // idAquisicao must be set before RunWorkerAsync, because DoWork reads it. The
                // record exists from here on, whatever the later read does.
                AquisicaoDAL adal = new AquisicaoDAL();
                this.idAquisicao = adal.InserirAquisicao(this.GerarObjeto());

                loggerLoadThread.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                if (ex.Message == "ND")
                {
                    Mensageiro.ShowError("Não há um instrumento Logger conectado.");
                }
                else
                {
                    Mensageiro.ShowError("Não foi possível realizar esta operação.");
                }
            }

        }

        /// <summary>
        /// Runs on the worker thread. The list is handed to the Logger constructor and then saved
        /// under idAquisicao. That save runs even after a caught read error, storing whatever the
        /// list holds at that point.
        /// </summary>
        private void loggerLoadThread_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<DataSet> ls = new List<DataSet>();

            try
            {
                Logger.Logger logger = new Logger.Logger(ls);
            }
            catch (Exception ex)
            {
                // Read failures are told apart from other errors only by this text in the message.
                if (!ex.Message.Contains("Erro na leitura do logger causada por"))
                {
                    Mensageiro.ShowError(ex.Message);
                }
                else
                {
                    Mensageiro.ShowError(
                        "Ocorreu um erro durante a leitura dos dados!\nCertifique-se que o instrumento permanece conectado e ligado.");
                }
                // Marks the read as failed, so the completion is not announced.
                e.Cancel = true;
            }

            new HistorianDAL().SalvarDataSetParaHistorico(ls, this.idAquisicao);
        }

        /// <summary>
        /// e.Error is set when DoWork throws past its own catch, such as from the historian save.
        /// e.Cancelled reflects the flag set there. The grid is reloaded in every case.
        /// </summary>
        private void loggerLoadThread_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                Mensageiro.ShowError("Não foi possível realizar esta operação.");
            else if (!e.Cancelled)
                Mensageiro.Show("Aquisição completa");
            PopulateDataGrid();
        }

        /// <summary>
        /// Uses the first selected row. With no selection, SelectedRows[0] throws, and any
        /// exception here is reported as "no acquisition selected".
        /// </summary>
        private void MostrarAquisicaoNoGrafico(object sender, EventArgs e)
        {
            List<DataSet> dsNaoVazios = new List<DataSet>();
            HistorianDAL halDal = new HistorianDAL();

            try
            {
                List<DataSet> dsSalvos = halDal.ObterDadosDeAquisicaoSalva(Convert.ToInt32(aquisicoesGrid.SelectedRows[0].Cells["id"].Value));
                
                for (int i = 0; i < dsSalvos.Count; i++)
                {
                    // Empty data sets are dropped, and the kept ones are named by their 1-based
                    // position in the full list. For example, if the second of three is empty, the
                    // chart gets sets "1" and "3".
                    if (dsSalvos[i].Tables[0].Rows.Count > 0)
                    {
                        dsSalvos[i].DataSetName = (i + 1).ToString();
                        dsNaoVazios.Add(dsSalvos[i]);
                    }
                }
                // The chart opens as a child of this form's MDI parent.
                Grafico.GraficoOnLine newGraph = new Grafico.GraficoOnLine(true, dsNaoVazios, aquisicoesGrid.SelectedRows[0].Cells["nome"].Value.ToString() + " - LoggerView")
                                                                   {MdiParent=this.MdiParent};
                                
                newGraph.Show()
                    ;
                
            }
            catch (Exception ex)
            {
                Mensageiro.ShowError("Não há aquisição selecionada.");
            }

        }
        /// <summary>
        /// Deletes the acquisition and then its historian rows by the same id. The grid is reloaded
        /// and the confirmation shown only if both calls succeed.
        /// </summary>
        private void delBtn_Click(object sender, EventArgs e)
        {
            Aquisicao aq = new Aquisicao();
            try
            {
                aq.id = Convert.ToInt32(aquisicoesGrid.SelectedRows[0].Cells["id"].Value);
                AquisicaoDAL aDal = new AquisicaoDAL();
                HistorianDAL halDal = new HistorianDAL();

                aDal.ExcluirAquisicao(aq);
                halDal.ExcluirRegistroDeAquisicao(aq.id);
                PopulateDataGrid();
                Mensageiro.Show("Registro removido!");
            }
            catch (Exception ex)
            {
                Mensageiro.ShowError("Ocorreu um erro durante a remoção do registro!");
            }
        }
        private void nomeAqTxt_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void nomeAqTxt_TextChanged(object sender, EventArgs e)
        { }
        private void respTxt_TextChanged(object sender, EventArgs e)
        {  }

        private void AquisicaoSaveForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on any close, whether or not a save finished.
            SplashForm.frm.MostrarTabGeral();
        }

    }
}
