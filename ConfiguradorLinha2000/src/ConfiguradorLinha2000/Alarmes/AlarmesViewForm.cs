/*
 * Lists events from AlarmesDAL for a date range in a grid, colors each row by acknowledgement and
 * event type, and lets the user acknowledge, export or, as administrator, delete events. On load
 * the date fields get today and tomorrow at midnight and that period is shown. Buscar runs the
 * filtered query with the three check boxes. Acknowledge and delete handlers reload through
 * PopulateGridCall, which reruns the unfiltered period query from the text fields. PopulateGrid is
 * the one place that binds data; ColorirGrid and the column hiding need the columns "Data do
 * reconhecimento", "id_evento" and "id" in the table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ConfiguradorLinha2000.Classes_Auxiliares;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Lixeiro;
using Syncfusion.Windows.Forms;

namespace ConfiguradorLinha2000.Alarmes
{
    public partial class AlarmesViewForm : Office2007Form
    {
        #region Construtores

        public AlarmesViewForm()
        {
            InitializeComponent();
            // Header clicks rerun ColorirGrid, so row colors are computed again from each row's
            // own cells after the grid reorders.
            alarmesViewGrid.ColumnHeaderMouseClick += ColumnHeaderMouseClick;

            // The four delete buttons start hidden in the designer; they are shown only for users
            // whose level equals "administrador" in lower case.
            if(SplashForm._usr.nivel.ToLower() == "administrador")
            {
                apagarLoginButton.Visible = true;
                apagarFalhasButton.Visible = true;
                apagarAlarmesButton.Visible = true;
                apagarTudoButton.Visible = true;
            }                
        }

        #endregion

        #region Auxiliares

        private void PopulateGrid(DataSet ds)
        {
            // Clearing DataSource first makes the grid rebind even when the new table has the same
            // shape. The column hiding below has to follow the binding, because the columns come
            // from the bound table; hidden columns still hold the values ColorirGrid reads.
            alarmesViewGrid.DataSource = null;
            alarmesViewGrid.DataSource = ds.Tables[0];
            alarmesViewGrid.Visible = true;
            ColorirGrid();
            alarmesViewGrid.Columns["id_evento"].Visible = false;
            alarmesViewGrid.Columns["id"].Visible = false;
            alarmesViewGrid.RowHeadersVisible = false;
            alarmesViewGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            alarmesViewGrid.EditMode = DataGridViewEditMode.EditProgrammatically;

        }

        private void ColumnHeaderMouseClick(object sender, EventArgs e)
        {
            ColorirGrid();
        }

        private void ColorirGrid()
        {
            DateTime dt;
            // The loop stops one short because the grid keeps a blank new-row entry at the end, as
            // AllowUserToAddRows is left at its default.
            for (int i = 0; i < alarmesViewGrid.Rows.Count - 1; i++)
            {
                // Any row whose acknowledgement cell parses as a date is coral, whatever its type.
                // Otherwise id_evento picks the color: 0 red, 1 cadet blue, 2 yellow. Any other
                // value keeps the row's current color. For example, id_evento 2 with an empty
                // acknowledgement cell gives yellow.
                if (DateTime.TryParse(alarmesViewGrid.Rows[i].Cells["Data do reconhecimento"].Value.ToString(), out dt))
                    alarmesViewGrid.Rows[i].DefaultCellStyle.BackColor = Color.Coral;
                else
                    switch (Convert.ToInt32(alarmesViewGrid.Rows[i].Cells["id_evento"].Value))
                    {
                        case 0:
                            alarmesViewGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                            break;
                        case 1:
                            alarmesViewGrid.Rows[i].DefaultCellStyle.BackColor = Color.CadetBlue;
                            break;
                        case 2:
                            alarmesViewGrid.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                            break;

                    }

            }
        }

        #endregion
        #region Métodos de eventos

        void AlarmesViewForm_Load(object sender, EventArgs e)
        {
            AlarmesDAL alarmesDAL = new AlarmesDAL();
            // The first view runs from midnight today to midnight tomorrow, so opening the form at
            // 15:30 shows that whole day.
            DateTime dt = DateTime.Now.Date;
            DateTime maisUmDia = dt.AddDays(1);
            startDateTxt.Text = dt.ToString();
            endDateTxt.Text = maisUmDia.ToString();
            PopulateGrid(alarmesDAL.ObterAlarmesPorPeriodo(dt, maisUmDia));
        }

        private void reconheceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                AlarmesDAL alarmesDAL = new AlarmesDAL();
                // Only the first selected row is acknowledged. With no selection, SelectedRows[0]
                // throws, and the empty catch leaves the grid as it was.
                alarmesDAL.ReconhecerAlarme(Convert.ToInt32(alarmesViewGrid.SelectedRows[0].Cells["id"].Value));
                alarmesDAL = null;
                PopulateGridCall();
            }
            catch {  }        
        }

        private void reconheceTodosButton_Click(object sender, EventArgs e)
        {
            AlarmesDAL alarmesDAL = new AlarmesDAL();
            DateTime dt;
            // This covers only the rows now loaded that have no acknowledgement date. It makes one
            // DAL call per row. A date in the fields that does not parse leaves the grid as it
            // was, as in reconheceBtn_Click.
            try
            {
            for (int i = 0; i < alarmesViewGrid.Rows.Count - 1; i++)
            {
                if (!DateTime.TryParse(alarmesViewGrid.Rows[i].Cells["Data do reconhecimento"].Value.ToString(), out dt))
                    alarmesDAL.ReconhecerAlarme(Convert.ToInt32(alarmesViewGrid.Rows[i].Cells["id"].Value));
            }
            PopulateGridCall();
            }
            catch { }
        }

        private void AtualizarDados(object sender, EventArgs e)
        {
            try
            {
                AlarmesDAL alarmesDAL = new AlarmesDAL();
                // Convert.ToDateTime throws on text it cannot parse, and the catch then keeps the
                // earlier rows. Per the on-screen note, leaving every box unchecked gives
                // unfiltered results.
                PopulateGrid(alarmesDAL.ObterAlarmesPorPeriodoComFiltro(Convert.ToDateTime(startDateTxt.Text), Convert.ToDateTime(endDateTxt.Text), alarmeCheck.Checked, sistemaCheck.Checked, comunicCheck.Checked));
                CatadorDeLixo.Lixo(alarmesDAL);
            }
            catch { }
        }

        private void PopulateGridCall()
        {
            // This uses the unfiltered query, so after an acknowledgement or delete the grid shows
            // all event types in the range, whatever the check boxes say.
            PopulateGrid(new AlarmesDAL().ObterAlarmesPorPeriodo(Convert.ToDateTime(startDateTxt.Text), Convert.ToDateTime(endDateTxt.Text)));
        }

        private void ExportarDadosParaPlanilha(object sender, EventArgs e)
        {
            Planilha p = new Planilha();
            AlarmesDAL alarmesDAL = new AlarmesDAL();
            // The export queries the range again instead of reading the grid, so the check boxes
            // do not narrow it. The two id columns are removed before the sheet is written.
            DataSet ds = alarmesDAL.ObterAlarmesPorPeriodo(Convert.ToDateTime(startDateTxt.Text), Convert.ToDateTime(endDateTxt.Text));
            ds.Tables[0].Columns.Remove("id");
            ds.Tables[0].Columns.Remove("id_evento");
            p.ExportarXLS(ds);
            alarmesDAL = null;
            p=null;
       }

        #endregion

        private void startDateTxt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // ObterData's result is treated as no choice when it is DateTime.MinValue; a picked
            // day is written at midnight to fit the mask.
            DateTime dt = DateSelect.ObterData(MousePosition);
            if (dt != DateTime.MinValue)
                startDateTxt.Text = dt.ToShortDateString() + " 00:00:00";
        }

        private void endDateTxt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DateTime dt = DateSelect.ObterData(MousePosition);
            if (dt != DateTime.MinValue)
                endDateTxt.Text = dt.ToShortDateString() + " 00:00:00";
        }

        private void apagarLoginButton_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes. If the delete fails, an error is
            // shown and the grid keeps its rows. In every case the DAL object is passed to
            // CatadorDeLixo.Lixo.
            if (Mensageiro.Question("Excluir os eventos de Login e Logoff?") == DialogResult.Yes)
            {
                AlarmesDAL _alarmesDAL = new AlarmesDAL();
                try
                {
                    _alarmesDAL.ExcluirEventoDeLogin();
                    PopulateGridCall();
                }
                catch
                {
                    Mensageiro.ShowError("Ocorreu um erro ao excluir os eventos.");
                }
                finally
                {
                    CatadorDeLixo.Lixo(_alarmesDAL);
                }
            }
        }

        private void apagarFalhasButton_Click(object sender, EventArgs e)
        { 
            // Follows the same confirm, delete, reload and error path as the login handler.
            if (Mensageiro.Question("Excluir os eventos de falha da comunicação?") == DialogResult.Yes)
            {
                AlarmesDAL _alarmesDAL = new AlarmesDAL();
                try
                {
                    _alarmesDAL.ExcluirEventoDeFalha();
                    PopulateGridCall();
                }
                catch
                {
                    Mensageiro.ShowError("Ocorreu um erro ao excluir os eventos.");
                }
                finally
                {
                    CatadorDeLixo.Lixo(_alarmesDAL);
                }
            }
        }

        private void apagarAlarmesButton_Click(object sender, EventArgs e)
        {
            // Follows the same confirm, delete, reload and error path as the login handler.
            if (Mensageiro.Question("Excluir os eventos de alarme?") == DialogResult.Yes)
            {
                AlarmesDAL _alarmesDAL = new AlarmesDAL();
                try
                {
                    _alarmesDAL.ExcluirEventoDeAlarme();
                    PopulateGridCall();
                }
                catch
                {
                    Mensageiro.ShowError("Ocorreu um erro ao excluir os eventos.");
                }
                finally
                {
                    CatadorDeLixo.Lixo(_alarmesDAL);
                }
            }
        }

        private void apagarTudoButton_Click(object sender, EventArgs e)
        {
            // ExcluirTudo is called with no type or date range, so unlike the other three buttons
            // it is not limited to one event kind.
            if (Mensageiro.Question("Excluir TODOS eventos?") == DialogResult.Yes)
            {
                AlarmesDAL _alarmesDAL = new AlarmesDAL();
                try
                {
                    _alarmesDAL.ExcluirTudo();
                    PopulateGridCall();
                }
                catch
                {
                    Mensageiro.ShowError("Ocorreu um erro ao excluir os eventos.");
                }
                finally
                {
                    CatadorDeLixo.Lixo(_alarmesDAL);
                }
            }
        }
    }
}
