/*
 * Edits the register and coil values of an instrument model in two grids, either live against the
 * device or offline as a stored configuration. IniciarLeitura resolves the model and builds
 * semicolon-joined value strings: read through ReadingForm when online, all zeros for a new
 * offline configuration, or the saved strings in edit mode. It parses them into values and
 * coilValues, loads the register and coil metadata, and PreencherDataGrid turns both into rows.
 * Online, Enter writes the edited cell to the device, reads it back and flashes the cell red if
 * the device disagrees; offline it only updates valor in lst or coilLst. Saving serializes those
 * lists with GerarValores, and the column layout is kept in application settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Lixeiro;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Properties;
using Syncfusion.Windows.Forms;

namespace ConfiguradorLinha2000.Configurador
{
    public partial class AdvEditForm : Office2007Form
    {
        /// <summary>
        /// Register metadata for the current model; PreencherDataGrid sets each valor from values,
        /// and offline edits update it for GerarValores to serialize.
        /// </summary>
        List<Registro> lst;
        /// <summary>
        /// Coil metadata for the current model, handled the same way as lst but with 0/1 values.
        /// </summary>
        List<Coil> coilLst;
        Modelo _md;
        /// <summary>
        /// Register values parsed from the generated string, indexed by register address in
        /// PreencherDataGrid.
        /// </summary>
        List<string> values;
        /// <summary>
        /// Coil values parsed from the generated string, indexed by coil address; only the
        /// character '1' counts as on.
        /// </summary>
        List<char> coilValues;
        string regs, coils;
        /// <summary>
        /// Saved configuration being edited; set only by the SaveConf constructor and read whenever
        /// isEdicao is true.
        /// </summary>
        SaveConf configuracao;
        int qtdRegistros, qtdCoils;
        /// <summary>
        /// Set by both offline constructors; decides whether Enter writes to the device or only to
        /// the in-memory lists, and whether GerarRegistros and GerarCoils read the device.
        /// </summary>
        bool isOffline;
        bool isEdicao;
        /// <summary>
        /// Set by GerarRegistros or GerarCoils when the ReadingForm reports FATAL_ERROR;
        /// IniciarLeitura resets it and skips filling the grids while it is set.
        /// </summary>
        bool IS_IN_ERROR;
        /// <summary>
        /// Becomes true once RestaurarGrid has run, even if restoring failed, so FormClosing only
        /// saves a layout after the grids have been built.
        /// </summary>
        bool restaurouGrid;
        /// <summary>
        /// Tick counters for the register and coil flash timers; each is reset to 0 when its flash
        /// ends.
        /// </summary>
        int counter = 0;
        int counterCoil = 0;
        /// <summary>
        /// Grid row index of the register cell being written or flashed, which is the current row
        /// minus one.
        /// </summary>
        int foiPara = 0;
        /// <summary>
        /// Same as foiPara, for the coils grid.
        /// </summary>
        int foiPara2 = 0;
        /// <summary>
        /// Windows Forms timers, so their ticks run on the UI thread and may touch the grids
        /// directly.
        /// </summary>
        Timer registroTimer = new Timer();
        Timer coilTimer = new Timer();

        /// <summary>
        /// Parameterless constructor; it wires no handlers or timers and does not start a reading.
        /// </summary>
        public AdvEditForm()
        {
            // Builds the controls declared in the designer part of this class.
            InitializeComponent();
        }
        /// <summary>
        /// Permite abrir o configurador avançado on-line
        /// </summary>
        /// <param name="model">O modelo é necessário para se saber quantos registros possui</param>
        public AdvEditForm(string model)
        {
            // Online mode: the model name comes from the caller, and reading starts later through
            // IniciarLeitura, for example from the refresh button.
            InitializeComponent();
            modeloTextBox.Text = model;
            // Saving is offered only offline, so the group box is hidden and the grids grow by its
            // height to fill the freed space.
            salvarConfGroupBox.Visible = false;
            dataGridsSplitContainer.Height += salvarConfGroupBox.Height;
            // Enter is handled on KeyUp, after the grid has committed the edit and moved the
            // current cell down one row.
            registrosDataGrid.KeyUp += new KeyEventHandler(registrosDataGrid_KeyUp);
            coilsDataGrid.KeyUp += new KeyEventHandler(coilsDataGrid_KeyUp);
            
            // Each flash toggles the cell colour every 500 ms; see TimerTick for the tick count.
            registroTimer.Tick += new EventHandler(TimerTick);
            registroTimer.Interval = 500;
            coilTimer.Tick += new EventHandler(CoilTimerTick);
            coilTimer.Interval = 500;
        }

        /// <summary>
        /// Permite abrir o configurador avançado off-line
        /// </summary>
        /// <param name="model">Modelo</param>
        public AdvEditForm(string model, bool offline)
        {
            // Offline mode for a new configuration: isOffline is set to true, the refresh button
            // is hidden and the grids are filled immediately with zero values.
            InitializeComponent();
            modeloTextBox.Text = model;
            isOffline = true;
            refreshRegisterBtn.Visible = false;
            this.Text = "Configurador Avançado Off-Line";
            infoLabel.Text = @"Utilizando o configurador avançado em modo Off-Line:
Abaixo existem dois painéis: Registros e Coils; para alterar o valor, selecione a célula correspondente, entre com o valor e pressione Enter.";
            registrosDataGrid.KeyUp += new KeyEventHandler(registrosDataGrid_KeyUp);
            coilsDataGrid.KeyUp += new KeyEventHandler(coilsDataGrid_KeyUp);
            
            registroTimer.Tick += new EventHandler(TimerTick);
            registroTimer.Interval = 500;
            coilTimer.Tick += new EventHandler(CoilTimerTick);
            coilTimer.Interval = 500;

            // Offline and not editing, so GerarRegistros and GerarCoils produce all-zero strings
            // sized by the model's register and coil counts.
            IniciarLeitura(true, true);
        }

        /// <summary>
        /// Abre a configuração avançada para edição
        /// </summary>
        /// <param name="conf">Configuração</param>
        public AdvEditForm(SaveConf conf)
        {
            // Edit mode for a saved configuration: offline behaviour plus isEdicao, so the model
            // and the value strings come from conf instead of the text box or the device. No
            // timers are wired, since the offline paths never start them.
            InitializeComponent();
            isOffline = true;
            isEdicao = true;
            refreshRegisterBtn.Visible = false;
            this.Text = "Configurador Avançado Off-Line - Modo de Edição";
            infoLabel.Text = @"Utilizando o configurador avançado em modo Off-Line:
Abaixo existem dois painéis: Registros e Coils; para alterar o valor, selecione a célula correspondente, entre com o valor e pressione Enter.";
            // Must be assigned before IniciarLeitura, which reads configuracao.modelo, registros
            // and coils when isEdicao is true.
            configuracao = conf;
            nomeTxt.Text = configuracao.nome;
            localTxt.Text = configuracao.Local;
            comentarioTxt.Text = configuracao.Comentario;
            modeloTextBox.Text = configuracao.modelo;
            registrosDataGrid.KeyUp += new KeyEventHandler(registrosDataGrid_KeyUp);
            coilsDataGrid.KeyUp += new KeyEventHandler(coilsDataGrid_KeyUp);
            IniciarLeitura(true, true);
        }

        /// <summary>
        /// Saves the column layout only if RestaurarGrid has run, so an unfilled grid does not
        /// overwrite the stored layout.
        /// </summary>
        private void AdvEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (restaurouGrid)
            {
                SalvarGrid();
            }
        }

        /// <summary>
        /// Writes one entry per column, register grid first and coils grid second, as
        /// "displayIndex,width,visible,columnIndex". For example, a column at display position 3,
        /// 100 pixels wide, visible, at index 0 gives "03,100,True,0". RestaurarGrid depends on
        /// this order.
        /// </summary>
        private void SalvarGrid()
        {
            StringCollection save_grid_pos_adv = new StringCollection();
            int i = 0;
            foreach (DataGridViewColumn dgvc in registrosDataGrid.Columns)
            {
                save_grid_pos_adv.Add(string.Format("{0},{1},{2},{3}", dgvc.DisplayIndex.ToString("D2"), dgvc.Width, dgvc.Visible, i++));
            }
            i = 0;
            foreach (DataGridViewColumn dgvc in coilsDataGrid.Columns)
            {
                save_grid_pos_adv.Add(string.Format("{0},{1},{2},{3}", dgvc.DisplayIndex.ToString("D2"), dgvc.Width, dgvc.Visible, i++));
            }

            Settings.Default.save_grid_adv = save_grid_pos_adv;
            Settings.Default.Save();
        }

        /// <summary>
        /// Applies the layout saved by SalvarGrid. The first half of the entries goes to the
        /// register grid and the second half to the coils grid, which matches SalvarGrid because
        /// both grids have four columns (eight entries, indices 0–3 for registers). A missing
        /// setting or a bad entry throws and is swallowed, leaving the remaining columns as built;
        /// restaurouGrid is set in every case.
        /// </summary>
        private void RestaurarGrid()
        {
            try
            {
                StartPosition = FormStartPosition.Manual;
                StringCollection save_grid_pos_adv = Settings.Default.save_grid_adv;
                string[] disp = new string[save_grid_pos_adv.Count];
                save_grid_pos_adv.CopyTo(disp, 0);
                for (int i = 0; i < disp.Length; i++)
                {
                    string[] s = disp[i].Split(',');
                    // The fourth field is the column's real index, so the entry targets the right
                    // column whatever its display position.
                    int si = Int32.Parse(s[3]);
                    if (i < disp.Length / 2)
                    {
                        registrosDataGrid.Columns[si].DisplayIndex = Int16.Parse(s[0]);
                        registrosDataGrid.Columns[si].Width = Int16.Parse(s[1]);
                        registrosDataGrid.Columns[si].Visible = bool.Parse(s[2]);
                    }
                    else
                    {
                        coilsDataGrid.Columns[si].DisplayIndex = Int16.Parse(s[0]);
                        coilsDataGrid.Columns[si].Width = Int16.Parse(s[1]);
                        coilsDataGrid.Columns[si].Visible = bool.Parse(s[2]);
                    }
                }
            }
            catch { }
            finally
            {
                restaurouGrid = true;
            }
        }

        /// <summary>
        /// Rebuilds both grids from scratch: identical column sets (only "value" editable, no
        /// sorting, no user-added rows), the saved layout, then one row per register and coil.
        /// Requires lst, coilLst, values and coilValues to be loaded, with every address inside
        /// values and coilValues.
        /// </summary>
        private void PreencherDataGrid()
        {
            registrosDataGrid.Columns.Clear();
            coilsDataGrid.Columns.Clear();

            registrosDataGrid.Columns.Add("ender", "Endereço");
            registrosDataGrid.Columns.Add("name", "Nome");
            registrosDataGrid.Columns.Add("desc", "Descrição");
            registrosDataGrid.Columns.Add("value", "Valor");
            registrosDataGrid.Columns["name"].ReadOnly = true;
            registrosDataGrid.Columns["desc"].ReadOnly = true;
            registrosDataGrid.Columns["ender"].ReadOnly = true;
            // The coil columns are added in the same order as the register columns, so a column
            // index taken from either grid fits the other.
            coilsDataGrid.Columns.Add("ender", "Endereço");
            coilsDataGrid.Columns.Add("name", "Nome");
            coilsDataGrid.Columns.Add("desc", "Descrição");
            coilsDataGrid.Columns.Add("value", "Valor");
            registrosDataGrid.Columns[0].ValueType = typeof(int);
            coilsDataGrid.Columns["name"].ReadOnly = true;
            coilsDataGrid.Columns["desc"].ReadOnly = true;
            coilsDataGrid.Columns["ender"].ReadOnly = true;

            registrosDataGrid.AllowUserToAddRows = false;
            coilsDataGrid.AllowUserToAddRows = false;
            registrosDataGrid.RowHeadersVisible = false;
            coilsDataGrid.RowHeadersVisible = false;

            foreach (DataGridViewColumn dc in registrosDataGrid.Columns)
            {
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (DataGridViewColumn dc in coilsDataGrid.Columns)
            {
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            try
            {
                // Runs after the columns exist, because RestaurarGrid addresses columns by index.
                RestaurarGrid();
            }
            catch
            {

            }

            string reg;
            foreach (Registro r in lst)
            {
                // The value is taken by address, not by list position; Convert.ToInt32 throws if
                // the string is not a number, which ends in IniciarLeitura's catch.
                reg = values[r.endereco];
                r.valor = Convert.ToInt32(reg);

                registrosDataGrid.Rows.Add(r.endereco, r.nome.ToString(), r.descricao.ToString(),
                                           reg);
                // Only registers flagged with valoresPermitidos == 1 get a tooltip listing their
                // predefined values.
                if (r.valoresPermitidos == 1)
                {
                    AdicionarToolTipDoValorPreDefinidoDoRegistroNoDataGrid(r, registrosDataGrid.Rows.Count - 1);
                }

            }
            // Extra placeholder row after the last register, so that Enter on the last real row
            // still has a row to move onto; the KeyUp handlers step back one row from the current
            // row to find the edited one.
            registrosDataGrid.Rows.Add('\0', "-", "-", "-");

            string s;
            foreach (Coil c in coilLst)
            {
                // Any character other than '1', including a missing digit, shows as "0".
                s = coilValues[c.endereco] == '1' ? "1" : "0";
                c.valor = s == "1" ? 1 : 0;

                coilsDataGrid.Rows.Add(c.endereco.ToString(), c.nome.ToString(), c.descricao.ToString(),
                                       s);

            }
            // Same placeholder row for the coils grid.
            coilsDataGrid.Rows.Add('\0', "-", "-", "-");
        }

        /// <summary>
        /// Builds a tooltip with one "value - name" line per predefined value for the register, for
        /// example "1 - Ligado" followed by a newline, and puts it on the Value cell of the given
        /// row.
        /// </summary>
        private void AdicionarToolTipDoValorPreDefinidoDoRegistroNoDataGrid(Registro registro, int indiceDataGrid)
        {
            List<ValorPre> valoresPre = new ValoresPreDal().ObterValoresPorRegistro(registro);

            StringBuilder sb = new StringBuilder();

            foreach (var valorPre in valoresPre)
            {
                sb.Append(valorPre.Valor);
                sb.Append(" - ");
                sb.Append(valorPre.Nome);
                sb.AppendLine();
            }

            registrosDataGrid.Rows[indiceDataGrid].Cells[registrosDataGrid.Columns["value"].Index].ToolTipText =
                sb.ToString();
        }

        private void ObterRegistros()
        {
            lst = new RegistroDal().ObterRegistrosPorModelo(_md);
        }

        private void ObterCoils()
        {
            coilLst = new CoilDal().ObterRegistrosPorModelo(_md);
        }

        /// <summary>
        /// Flashes the mismatched register cell: while counter goes 0..4 the colour toggles (it
        /// starts red from KeyUp, so white, red, white, red, white), and on the sixth tick, about 3
        /// s in, the timer stops and editing is re-enabled. The grid stays disabled during the
        /// flash, so foiPara cannot change underneath it.
        /// </summary>
        private void TimerTick(object sender, EventArgs e)
        {
            if (counter++ < 5)
            {
                if (registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["value"].Index].Style.BackColor == Color.Red)
                {
                    registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["value"].Index].Style.BackColor = Color.White;
                }
                else
                {
                    registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["value"].Index].Style.BackColor = Color.Red;
                }
            }
            else
            {
                counter = 0;
                registroTimer.Stop();
                registrosDataGrid.EditMode = DataGridViewEditMode.EditOnKeystroke;
                registrosDataGrid.Enabled = true;
            }
        }

        /// <summary>
        /// Same flash for the coils grid; column 3 is "value" because PreencherDataGrid adds it
        /// fourth.
        /// </summary>
        private void CoilTimerTick(object sender, EventArgs e)
        {
            if (counterCoil++ < 5)
            {
                if (coilsDataGrid.Rows[foiPara2].Cells[3].Style.BackColor == Color.Red)
                {
                    coilsDataGrid.Rows[foiPara2].Cells[3].Style.BackColor = Color.White;
                }
                else
                {
                    coilsDataGrid.Rows[foiPara2].Cells[3].Style.BackColor = Color.Red;
                }
            }
            else
            {
                counterCoil = 0;
                coilTimer.Stop();
                coilsDataGrid.EditMode = DataGridViewEditMode.EditOnKeystroke;
                coilsDataGrid.Enabled = true;
            }
        }

        /// <summary>
        /// Turns the Writer's static status into an error message after a failed write. Statuses 0
        /// and 1 share a message; any other value shows nothing.
        /// </summary>
        private void ChecarResultado()
        {
            switch (Writer.status)
            {
                case 0:
                    Mensageiro.ShowError("Não é possível realizar a função pedida pelo Mestre!");
                    break;
                case 1:
                    Mensageiro.ShowError("Não é possível realizar a função pedida pelo Mestre!");
                    break;
                case 2:
                    Mensageiro.ShowError("Endereço do coil ou registro fora da faixa permitida!");
                    break;
                case -4:
                    Mensageiro.ShowError("Valor do campo de dados fora da faixa permitida!");
                    break;
            }
        }

        /// <summary>
        /// On Enter, commits the edit of the row above the current one (Enter has already moved
        /// down). Online, it writes the value to the device, reads it back and, if they differ,
        /// shows the device value and flashes the cell. Offline, it only stores the value into the
        /// matching Registro in lst.
        /// </summary>
        private void registrosDataGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (registrosDataGrid.SelectedCells.Count > 0)
                {
                    if (!isOffline)
                    {
                        Writer w = new Writer();
                        Reader r = new Reader();
                        try
                        {
                            int retorno;
                            // The current row is the one below the edited cell, so one is
                            // subtracted. On the first row this gives -1, and the indexer throws
                            // into the catch below.
                            foiPara = registrosDataGrid.CurrentRow.Index;
                            --foiPara;
                            // Commits any pending cell edit so Value holds the typed number before
                            // it is converted and sent.
                            registrosDataGrid.EndEdit();
                            retorno = w.EscreverRegistro(Convert.ToInt32(registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["ender"].Index].Value),
                                                Convert.ToInt32(
                                                    registrosDataGrid.Rows[foiPara].Cells[
                                                        registrosDataGrid.Columns["value"].Index].Value));
                            w = null;
                            // A return of 0 means the write failed; Writer.status then holds the
                            // reason.
                            if (retorno == 0)
                            {
                                ChecarResultado();
                            }

                            // Reads the register back whether or not the write succeeded; the
                            // device value is the one kept in the grid.
                            int v = r.LerRegistro(Convert.ToInt32(registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["ender"].Index].Value));

                            if (Convert.ToInt32(registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["value"].Index].Value) != v)
                            {
                                registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["value"].Index].Value = v;
                                registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["value"].Index].Style.BackColor = Color.Red;
                                // Disables the grid while the timer flashes the cell, so no other
                                // edit or Enter can move foiPara mid-flash.
                                registrosDataGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
                                registrosDataGrid.Enabled = false;
                                registroTimer.Start();
                            }
                        }
                        catch (Exception ex)
                        {
                            Mensageiro.ShowError("Ocorreu um erro: " + ex.Message);
                        }
                    }
                    else
                    {
                        //offline
                        try
                        {
                            
                            foiPara = registrosDataGrid.CurrentRow.Index;
                            --foiPara;
                            registrosDataGrid.EndEdit();
                            // The list index is looked up by the address in the "ender" cell,
                            // since grid rows and lst entries are matched by address, not by
                            // position.
                            int index = GetRegisterOrCoilIndex(Convert.ToInt32(registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["ender"].Index].Value), false);
                            lst[index].valor = Convert.ToInt32(registrosDataGrid.Rows[foiPara].Cells[registrosDataGrid.Columns["value"].Index].Value);
                        }
                        catch (Exception ex)
                        {
                            Mensageiro.ShowError("Ocorreu um erro: " + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Coil version of the Enter handler. Only "1" or "0" is written. Any other entry online is
        /// replaced by the value read from the device and flashed; offline it is left in the cell
        /// without being stored. The column indices come from registrosDataGrid, which works
        /// because both grids have the same columns in the same order.
        /// </summary>
        private void coilsDataGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (coilsDataGrid.SelectedCells.Count > 0)
                {
                    if (!isOffline)
                    {
                        try
                        {
                            foiPara2 = coilsDataGrid.CurrentRow.Index;
                            --foiPara2;
                            if (coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["value"].Index].Value.ToString() == "1" ||
                                coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["value"].Index].Value.ToString() == "0")
                            {
                                Writer w = new Writer();
                                coilsDataGrid.EndEdit();
                                // Convert.ToByte accepts the strings "1" and "0", which the check
                                // above guarantees.
                                w.EscreverCoil(Convert.ToInt32(coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["ender"].Index].Value),
                                                         Convert.ToByte(
                                                             coilsDataGrid.Rows[foiPara2].Cells[
                                                                 registrosDataGrid.Columns["value"].Index].Value));

                                Reader reader = new Reader();
                                bool b = reader.LerCoil(Convert.ToInt32(coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["ender"].Index].Value));
                                // b2 is the value just written and b is the device's value; a
                                // mismatch restores the device value and flashes the cell.
                                bool b2 = coilsDataGrid.Rows[foiPara2].Cells[
                                         registrosDataGrid.Columns["value"].Index].Value.ToString() ==
                                     "1"
                                         ? true
                                         : false;
                                if ((b2 != b) ||
                                    (coilsDataGrid.Rows[foiPara2].Cells[
                                        registrosDataGrid.Columns["value"].Index].Value.ToString() != "1" &&
                                     coilsDataGrid.Rows[foiPara2].Cells[
                                         registrosDataGrid.Columns["value"].Index].Value.ToString() != "0"))
                                {
                                    coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["value"].Index].Value = b == true ? "1" : "0";
                                    coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["value"].Index].Style.BackColor = Color.Red;
                                    coilsDataGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
                                    coilsDataGrid.Enabled = false;
                                    coilTimer.Start();
                                }
                            }
                            else
                            {
                                // Invalid coil text: the device value is read back into the cell
                                // and flashed, so the user sees what the coil actually holds.
                                Reader reader = new Reader();
                                bool v = reader.LerCoil(Convert.ToInt32(coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["ender"].Index].Value));
                                coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["value"].Index].Value =
                                    v == true ? "1" : "0";
                                coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["value"].Index].Style.BackColor = Color.Red;
                                coilsDataGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
                                coilsDataGrid.Enabled = false;
                                coilTimer.Start();
                            }
                        }
                        catch (Exception ex)
                        {
                            Mensageiro.ShowError("Ocorreu um erro: " + ex.Message);
                        }
                    }
                    else
                    {
                        //offline
                        try
                        {
                            foiPara2 = coilsDataGrid.CurrentRow.Index;
                            --foiPara2;
                            // Offline, anything other than "1" or "0" is ignored; the cell keeps
                            // the text but coilLst is unchanged, so it is not saved.
                            if (coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["value"].Index].Value.ToString() == "1" ||
                                coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["value"].Index].Value.ToString() == "0")
                            {
                                coilsDataGrid.EndEdit();
                                int index = GetRegisterOrCoilIndex(Convert.ToInt32(coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["ender"].Index].Value), true);
                                // Stores 0 or 1 in the coil's valor, which GerarValores later
                                // writes as "0" or "1".
                                coilLst[index].valor = Convert.ToInt16(coilsDataGrid.Rows[foiPara2].Cells[registrosDataGrid.Columns["value"].Index].Value);
                            }
                        }
                        catch (Exception ex)
                        {
                            Mensageiro.ShowError("Ocorreu um erro: " + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search by address in lst, or in coilLst when coil is true; returns -1 if the
        /// address is absent, and indexing with that throws in the callers' try blocks.
        /// </summary>
        private int GetRegisterOrCoilIndex(int registerAdress, bool coil)
        {
            if (!coil)
            {
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i].endereco == registerAdress)
                        return i;
                }
            }
            else
            {
                for (int i = 0; i < coilLst.Count; i++)
                {
                    if (coilLst[i].endereco == registerAdress)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Serializes lst and coilLst through GerarValores. Without isEdicao it hands the strings,
        /// name, model, comment and place to a new SavedConfForm. With isEdicao it updates the
        /// existing record, keeping its id, Data, idResponsavel and modelo.
        /// </summary>
        private void SalvarConfiguracaoOffLine()
        {
            string[] valores = GerarValores();
            if (!isEdicao)
            {
                SavedConfForm s = new SavedConfForm(valores[0], valores[1], nomeTxt.Text, _md.Model, comentarioTxt.Text, localTxt.Text);
                CatadorDeLixo.Lixo(s);
                Mensageiro.Show("Configuração salva com sucesso!");
            }
            else
            {
                SaveConf s = new SaveConf();
                s.registros = valores[0];
                s.coils = valores[1];
                s.nome = nomeTxt.Text;
                s.modelo = configuracao.modelo;
                // Holding Shift while saving keeps the comment exactly as typed; otherwise an edit
                // note with the current date and time is appended.
                if (ModifierKeys == Keys.Shift)
                {
                    s.Comentario = comentarioTxt.Text;
                }
                else
                {
                    s.Comentario = String.Format("{0}  (Editado por: Selsatra em {1})", comentarioTxt.Text, DateTime.Now.ToString());
                }

                s.Local = localTxt.Text;
                s.Data = configuracao.Data;
                s.idResponsavel = configuracao.idResponsavel;
                s.id = configuracao.id;

                try
                {
                    // Any exception from Update is reported with a generic message; the record is
                    // then left as it was in storage.
                    s.Update();
                    Mensageiro.Show("Configuração salva com sucesso!");
                }
                catch (Exception)
                {
                    Mensageiro.ShowError("A configuração editada não pode ser salva.");
                }

                CatadorDeLixo.Lixo(s);
            }

        }

        /// <summary>
        /// Loads the model (from the text box, or from the saved configuration in edit mode),
        /// builds the register string before the coil string, parses both, then loads metadata and
        /// fills the grids only if no reading failed. The order matters: GerarCoils skips the
        /// device read when GerarRegistros has already set IS_IN_ERROR. Any exception, including
        /// from PreencherDataGrid, shows the same no-compatible-model message.
        /// </summary>
        private void IniciarLeitura(bool detectarModelo, bool start)
        {
            ModeloDal dal = new ModeloDal();
            try
            {

                // Cleared first so a failure from an earlier reading does not block this one.
                this.IS_IN_ERROR = false;
                if (!isEdicao)
                {
                    _md = dal.ObterModelosPorNome(modeloTextBox.Text);
                }
                else
                {
                    _md = dal.ObterModelosPorNome(configuracao.modelo);
                }

                GerarValores(GerarRegistros(_md.Registros), GerarCoils(_md.Coils));
                if (!IS_IN_ERROR)
                {
                    ObterRegistros();
                    ObterCoils();
                    PreencherDataGrid();
                }
            }
            catch (Exception)
            {
                Auxiliar.ShowError("Não foram encontrados modelos compatíveis.");
            }
        }

        /// <summary>
        /// Parses the two value strings into the lists that PreencherDataGrid indexes by address.
        /// </summary>
        private void GerarValores(string reg, string coils)
        {
            values = Auxiliar.SepararDados(reg);
            coilValues = Auxiliar.SepararDadosChar(coils);
        }

        /// <summary>
        /// Builds the two strings to save: index 0 holds registers and index 1 holds coils. It
        /// starts with "0" for every address up to the model's counts and overwrites each address
        /// present in the lists. For example, Registros = 3 and one register at address 1 with
        /// valor 42 gives "0;42;0". At least one register and one coil are required, and every
        /// address must be below its count.
        /// </summary>
        private string[] GerarValores()
        {
            List<string> valuesRegistro = new List<string>();
            List<string> valuesCoils = new List<string>();
            string strValuesRegistros = "", strValuesCoils = "";
            string[] allValuesRegCoils = new string[2];
            for (int i = 0; i < _md.Registros; i++)
            {
                valuesRegistro.Add("0");
            }
            for (int i = 0; i < _md.Coils; i++)
            {
                valuesCoils.Add("0");
            }
            foreach (Registro r in lst)
            {
                valuesRegistro[r.endereco] = r.valor.ToString();
            }
            foreach (Coil c in coilLst)
            {
                valuesCoils[c.endereco] = c.valor.ToString();
            }
            // Joins with ';' up to the second-to-last item, then appends the last one without a
            // trailing separator.
            for (int i = 0; i < valuesRegistro.Count - 1; i++)
            {
                strValuesRegistros += valuesRegistro[i] + ";";
            }

            strValuesRegistros += valuesRegistro[valuesRegistro.Count - 1];
            for (int i = 0; i < valuesCoils.Count - 1; i++)
            {
                strValuesCoils += valuesCoils[i] + ";";
            }

            strValuesCoils += valuesCoils[valuesCoils.Count - 1];
            allValuesRegCoils[0] = strValuesRegistros;
            allValuesRegCoils[1] = strValuesCoils;
            return allValuesRegCoils;
        }

        /// <summary>
        /// Returns the register values as "v0;v1;...". Online, it shows ReadingForm modally to fill
        /// an array of qtdRegistros values and marks IS_IN_ERROR with "0" if the form reports
        /// FATAL_ERROR. Offline, it returns that many zeros, or the saved string when editing. The
        /// parameter shadows the field of the same name; only the online path also sets the field.
        /// </summary>
        private string GerarRegistros(int qtdRegistros)
        {
            if (!isOffline)
            {
                int[] valores = new int[qtdRegistros];
                // The array is passed by ref so the form can fill it; it is read only after
                // ShowDialog returns.
                ReadingForm r = new ReadingForm(ref valores);
                r.ShowDialog();
                r.Dispose();
                // FATAL_ERROR is read after Dispose, which works because it is a member of the
                // form object, not of its window.
                if (!r.FATAL_ERROR)
                {
                    this.qtdRegistros = valores.Length;
                    StringBuilder val = new StringBuilder();
                    for (int i = 0; i < qtdRegistros; i++)
                    {
                        if (i == 0)
                        {
                            val.Append(Convert.ToString(valores[i]));
                        }
                        else
                        {
                            val.Append(";" + Convert.ToString(valores[i]));
                        }
                    }
                    regs = val.ToString();
                    return regs;
                }
                else
                {
                    IS_IN_ERROR = true;
                    return "0";
                }
            }
            else
            {
                //offline
                StringBuilder val = new StringBuilder();
                if (!isEdicao)
                {
                    // For example, qtdRegistros = 3 gives "0;0;0"; a count of 0 gives an empty
                    // string.
                    for (int i = 0; i < qtdRegistros; i++)
                    {
                        if (i == 0)
                        {
                            val.Append(Convert.ToString(0));
                        }
                        else
                        {
                            val.Append(";" + Convert.ToString(0));
                        }
                    }
                    regs = val.ToString();
                }
                else
                {
                    regs = configuracao.registros;
                }
                return regs;
            }
        }

        /// <summary>
        /// Coil counterpart of GerarRegistros. Online, the booleans read by ReadingForm become "1"
        /// and "0" through Convert.ToInt16, so true, false, true gives "1;0;1". It returns "0"
        /// without reading if registers already failed. Offline, it returns zeros or the saved
        /// string when editing.
        /// </summary>
        private string GerarCoils(int qtdRegistros)
        {
            if (!isOffline)
            {
                if (!IS_IN_ERROR)
                {
                    bool[] valores = new bool[qtdRegistros];
                    ReadingForm r = new ReadingForm(ref valores);
                    r.ShowDialog();
                    r.Dispose();
                    if (!r.FATAL_ERROR)
                    {
                        qtdCoils = valores.Length;
                        StringBuilder val = new StringBuilder();
                        for (int i = 0; i < valores.Length; i++)
                        {
                            if (i == 0)
                            {
                                val.Append(Convert.ToInt16(valores[i]));
                            }
                            else
                            {
                                val.Append(";" + Convert.ToInt16(valores[i]));
                            }
                        }
                        coils = val.ToString();
                        return coils;
                    }
                    else
                    {
                        IS_IN_ERROR = true;
                        return "0";
                    }
                }
                else
                {
                    return "0";
                }
            }
            else
            {
                //offline
                bool[] valores = new bool[qtdRegistros];
                // Offline, the array is only used for its length; it is always all false.
                qtdCoils = valores.Length;
                StringBuilder val = new StringBuilder();
                if (!isEdicao)
                {
                    for (int i = 0; i < valores.Length; i++)
                    {
                        if (i == 0)
                        {
                            val.Append(Convert.ToInt16(0));
                        }
                        else
                        {
                            val.Append(";" + Convert.ToInt16(0));
                        }
                    }
                    coils = val.ToString();
                }
                else
                {
                    coils = configuracao.coils;
                }
                return coils;
            }
        }


        /// <summary>
        /// Asks for confirmation, then rereads all values from the device and rebuilds both grids.
        /// </summary>
        private void refreshRegisterBtn_Click(object sender, EventArgs e)
        {
            if (Mensageiro.Question("Atualizar os valores?") == DialogResult.Yes)
            {
                IniciarLeitura(true, true);
            }
        }

        /// <summary>
        /// Saving goes through the offline path because the save group box is hidden in the online
        /// constructor.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            SalvarConfiguracaoOffLine();
        }

        /// <summary>
        /// Reads a fixed block of 10 register values through ReadingForm and joins them as
        /// "v0;...;v9", also setting qtdRegistros and regs.
        /// </summary>
        private string GerarRegistros()
        {
            int[] valores = new int[10];
            ReadingForm r = new ReadingForm(ref valores);
            r.ShowDialog();
            r.Dispose();
            qtdRegistros = valores.Length;
            StringBuilder val = new StringBuilder();
            for (int i = 0; i < valores.Length; i++)
            {
                if (i == 0)
                {
                    val.Append(Convert.ToString(valores[i]));
                }
                else
                {
                    val.Append(";" + Convert.ToString(valores[i]));
                }
            }
            regs = val.ToString();
            return regs;
        }

        private void AdvEditForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts a reading with any exception swallowed; IniciarLeitura already reports its own
        /// failures.
        /// </summary>
        private void VerificarInstrumento()
        {
            try
            {
                IniciarLeitura(true, true);
            }
            catch
            {

            }
        }
    }
}
