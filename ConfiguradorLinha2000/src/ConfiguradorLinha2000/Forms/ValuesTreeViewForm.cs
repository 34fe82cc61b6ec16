/*
 * Shows an instrument model's register and coil values in two tree views, grouped under fixed
 * category nodes. The user can edit a value by double-clicking it, or save the whole reading as a
 * named configuration. ReadingForm dialogs fill arrays that are joined into the
 * semicolon-separated strings regs and coils, and GerarValores turns those into the lists values
 * and coilValues. The Inserir methods index those lists by each register's or coil's address,
 * taken from the lists loaded from the database for the current model. IS_IN_ERROR is shared
 * state: the read methods set it, and later steps check it to skip parsing, tree building and the
 * save flow. One constructor opens the form as a viewer of stored strings instead of a live
 * reader.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Lixeiro;
using ConfiguradorLinha2000.Logging;
using ConfiguradorLinha2000.Configurador;
using System.Text;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Properties;
namespace ConfiguradorLinha2000.Forms
{
    public partial class ValuesTreeViewForm : Syncfusion.Windows.Forms.Office2007Form
    {
        #region DECLARACOES

        /// <summary>
        /// Registers of the current model from the database; each endereco is an index into values,
        /// and each nome is the node key at every level of the tree.
        /// </summary>
        private List<Registro> lst;
        /// <summary>
        /// Coils of the current model, indexed into coilValues by endereco in the same way.
        /// </summary>
        private List<Coil> coilLst;
        /// <summary>
        /// Model whose registers and coils are loaded; a live read replaces it with the combo
        /// selection, and the viewer constructor looks it up by name.
        /// </summary>
        private Modelo _md;
        /// <summary>
        /// When true, the Load handler starts a reading at once, as if goBtn had been clicked.
        /// </summary>
        bool isAuto;
        /// <summary>
        /// Register values as text, one entry per address, built by GerarValores from regs.
        /// </summary>
        private List<string> values;
        /// <summary>
        /// Coil states, one char per address, built by GerarValores from coils.
        /// </summary>
        private List<char> coilValues;
        public int registroVersao { get; set; }
        /// <summary>
        /// Readings joined with ";", e.g. "10;0;255" for three registers and "1;0" for two coils.
        /// Written by GerarRegistros, GerarCoils or the viewer constructor, and read by
        /// GerarValores and by the save flow.
        /// </summary>
        public string regs, coils;
        /// <summary>
        /// Set when a ReadingForm reports FATAL_ERROR and checked by GerarCoils, GerarValores,
        /// IniciarLeitura, goBtn_Click and saveBtn_Click; only IniciarLeitura(bool, bool) resets
        /// it.
        /// </summary>
        private bool IS_IN_ERROR = false;
        int qtdRegistros, qtdCoils;
        /// <summary>
        /// Exactly one of these is true, so a mode button does not rebuild the view that is already
        /// shown; tree mode is the start, matching modoArvoreBtn being checked.
        /// </summary>
        bool modoLista = false;
        bool modoArvore = true;

        #endregion DECLARACOES

        #region CTRS

        /// <summary>
        /// Live reader: both trees open the write dialog on double-click and the model combo is
        /// filled, but no reading starts until goBtn is clicked.
        /// </summary>
        public ValuesTreeViewForm()
        {
            InitializeComponent();
            registrosTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(NodeDoubleClick);
            coilsTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(NodeDoubleClick);
            PreencherComboDeConfiguracoes();
        }

        /// <summary>
        /// Same as the default constructor, except that autoConf true makes the Load handler read
        /// immediately.
        /// </summary>
        public ValuesTreeViewForm(bool autoConf)
        {
            InitializeComponent();
            registrosTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(NodeDoubleClick);
            coilsTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(NodeDoubleClick);
            PreencherComboDeConfiguracoes();

            isAuto = autoConf;
            return;
        }

        /// <summary>
        /// Viewer: no instrument is read; the passed register and coil strings are parsed and
        /// shown.
        /// </summary>
        public ValuesTreeViewForm(string registers, string coil, string modelo)
        {
            InitializeComponent();
            PreencherComboDeConfiguracoes();

            // The combo is filled and then set to the stored model's name; disabling it also makes
            // the Load handler skip refilling it.
            this.confCbo.Text = modelo;
            this.confCbo.Enabled = false;

            // Disposing the ribbon panel removes the read, save, view-mode and advanced buttons,
            // leaving the form for display only.
            this.configuradorOnlineRibbonPanel.Dispose();
            this.Text = "Visualizador de Configuração";
            configName.Visible = false;
            instrucaoLabel.Visible = false;
            // Moves both group boxes to the top, using the left margin as the offset, and
            // stretches them into the space freed by the hidden controls.
            registrosGroupBox.Top = registrosGroupBox.Left;
            coilsGroupBox.Top = registrosGroupBox.Left;
            registrosGroupBox.Height = 470;
            coilsGroupBox.Height = 470;

            regs = registers;
            coils = coil;
            // The model found by name tells ObterRegistros and ObterCoils what to load; no
            // double-click handler is attached in this constructor.
            this._md = new ModeloDal().ObterModelosPorNome(modelo);

            // If loading or building fails, IniciarLeitura(true) shows an error and closes the
            // form.
            IniciarLeitura(true);
        }

        /// <summary>
        /// Loads the model's registers and builds only the empty category nodes; no values are read
        /// or inserted, and only registrosTreeView gets the double-click handler.
        /// </summary>
        public ValuesTreeViewForm(Modelo md)
        {
            InitializeComponent();
            this._md = md;

            ObterRegistros();
            CriarCategorias();
            registrosTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(NodeDoubleClick);
        }

        /// <summary>
        /// Like the Modelo constructor, but loads coils instead of registers.
        /// </summary>
        public ValuesTreeViewForm(Modelo md, bool coilMode)
        {
            InitializeComponent();
            this._md = md;

            ObterCoils();
            CriarCategorias();
            registrosTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(NodeDoubleClick);
        }
        #endregion CTRS

        #region FUNCS

        /// <summary>
        /// Preenche o componente com o nome das configuracoes encontradas no banco de dados.
        /// </summary>
        private void PreencherComboDeConfiguracoes()
        {
            // Each item shows and reports its Model text, and DropDownList prevents free typing.
            confCbo.DataSource = new ModeloDal().ObterModelosCadastrados();
            confCbo.DisplayMember = "Model";
            confCbo.ValueMember = "Model";
            confCbo.DropDownStyle = ComboBoxStyle.DropDownList;
            confCbo.Visible = true;

            // Selects the first item whose Model equals the saved modelo_atual setting and stops;
            // when none matches, no selection is set here.
            for (int c = 0; c < confCbo.Items.Count; c++)
            {
                if (((Modelo)confCbo.Items[c]).Model == Settings.Default.modelo_atual)
                {
                    confCbo.SelectedIndex = c;
                    return;
                }
            }
        }

        /// <summary>
        /// Obtem todos os registros que pertencem ao modelo que esta selecionado.
        /// </summary>
        private void ObterRegistros()
        {
            lst = new RegistroDal().ObterRegistrosPorModelo(_md);
        }

        private void ObterCoils()
        {
            coilLst = new CoilDal().ObterRegistrosPorModelo(_md);
        }

        /// <summary>
        /// Inseri os registros em uma lista.
        /// </summary>
        private void InserirRegistrosEmLista()
        {
            try
            {
                // List mode rebuilds the tree flat, with one node per register keyed by nome and
                // texted "endereco - nome", e.g. "12 - SP1" for address 12.
                registrosTreeView.Nodes.Clear();
                foreach (var registro in lst)
                {
                    try
                    {
                        // A failure for one register is swallowed so the rest still appear; only
                        // failures outside the loop body are logged.
                        registrosTreeView.Nodes.Add(registro.nome,
                         registro.endereco.ToString() + " - " + registro.nome);
                        registrosTreeView.Nodes[registro.nome].ToolTipText = registro.descricao;
                    }
                    catch
                    {
                        
                    }
                }
            }
            catch (Exception er)
            {
                Log.EscreverErro("Erro durante geração dos registros. Detalhes: " + er.Message);
            }
        }

        /// <summary>
        /// Inseri os coils em uma lista.
        /// </summary>
        private void InserirCoilssEmLista()
        {
            try
            {
                coilsTreeView.Nodes.Clear();
                foreach (var coil in coilLst)
                {
                    try
                    {
                        coilsTreeView.Nodes.Add(coil.nome,
                         coil.endereco.ToString() + " - " + coil.nome);
                        coilsTreeView.Nodes[coil.nome].ToolTipText = coil.descricao;
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception er)
            {
                Log.EscreverErro("Erro durante geração dos coils. Detalhes: " + er.Message);
            }
        }

        /// <summary>
        /// Obtém o valor pré definido do registro que foi passado como parametro.
        /// </summary>
        /// <param name="r">Registro</param>
        /// <param name="valor">Inteiro</param>
        /// <returns>Valor pré definido do registro</returns>
        private string ObterValorPreDefinidoDoRegistro(Registro r, int valor)
        {
            ValoresPreDal vdal = new ValoresPreDal();
            string final = "";
            try
            {
                // Returns the text the model defines for this number; any exception falls back to
                // the number itself, e.g. 3 becomes "3".
                final = vdal.ObterValorPreDifinidoPorRegistro(r, valor);
            }
            catch
            {
                final = valor.ToString();
            }
            finally
            {
                // Runs whether or not the lookup threw.
                CatadorDeLixo.Lixo(vdal);
            }
            return final;
        }

        /// <summary>
        /// Insere os registros nas devidas categorias
        /// </summary>
        private void InserirNasCategorias()
        {
            string valorTexto;
            string valorTextoUnknown;
            foreach (var reg in lst)
            {
                try
                {
                    // The address is the index into values, so address 5 reads the sixth entry of
                    // the reading.
                    valorTexto = values[reg.endereco];

                    // Each register gets three levels keyed by reg.nome: the category, a name
                    // node, and one value node that NodeDoubleClick later rewrites through
                    // Nodes[0]. If CriarCategorias did not create the category, the lookup yields
                    // null, this line throws, and the catch files the register under UNKNOWN.
                    registrosTreeView.Nodes[reg.Categoria].Nodes.Add(reg.nome, reg.nome);
                    registrosTreeView.Nodes[reg.Categoria].Nodes[reg.nome].ToolTipText = reg.descricao;
                    // When valoresPermitidos is 1, the number is shown through its predefined
                    // text; otherwise the raw text is shown. Convert.ToInt32 throws on non-numeric
                    // text, which also leads to the catch.
                    if (reg.valoresPermitidos == 1)
                    {
                        registrosTreeView.Nodes[reg.Categoria].Nodes[reg.nome].Nodes.Add(reg.nome,
                            "Valor Atual: " + ObterValorPreDefinidoDoRegistro(reg, Convert.ToInt32(valorTexto))).ToString();
                        registrosTreeView.Nodes[reg.Categoria].Nodes[reg.nome].Nodes[reg.nome].ToolTipText = reg.descricao;
                    }
                    else
                    {
                        registrosTreeView.Nodes[reg.Categoria].Nodes[reg.nome].Nodes.Add(reg.nome,
                        "Valor Atual: " + valorTexto);
                        registrosTreeView.Nodes[reg.Categoria].Nodes[reg.nome].Nodes[reg.nome].ToolTipText = reg.descricao;
                    }
                }
                catch
                {
                    //adiciona no nodo unknown
                    valorTextoUnknown = values[reg.endereco];
                    // values is read again here with no try of its own, so an address past the end
                    // of values leaves the method and reaches the caller's catch. Nodes under
                    // UNKNOWN get no tooltip.
                    registrosTreeView.Nodes["UNKNOWN"].Nodes.Add(reg.nome, reg.nome);
                    registrosTreeView.Nodes["UNKNOWN"].Nodes[reg.nome].Nodes.Add(reg.nome,
                        "Valor Atual: " + valorTextoUnknown);
                }
            }
        }

        /// <summary>
        /// Insere os coils nas devidas categorias
        /// </summary>
        private void InserirCoilsNasCategorias()
        {
            string valorTexto;
            string valorTextoUnknown;
            // An entry whose char code is zero shows FALSE, and every other char shows TRUE.
            foreach (var coil in coilLst)
            {
                try
                {
                    // Coil addresses index coilValues the same way register addresses index values.
                    if (coilValues[coil.endereco] == 0)
                    {
                        valorTexto = "FALSE";
                    }
                    else
                    {
                        valorTexto = "TRUE";
                    }

                    // Same layout as the registers but without a tooltip on the value node; an
                    // unknown category throws and lands in the catch.
                    coilsTreeView.Nodes[coil.Categoria].Nodes.Add(coil.nome, coil.nome);
                    coilsTreeView.Nodes[coil.Categoria].Nodes[coil.nome].ToolTipText = coil.descricao;
                    coilsTreeView.Nodes[coil.Categoria].Nodes[coil.nome].Nodes.Add(coil.nome,
                        "Valor Atual: " + valorTexto);
                }
                catch
                {
                    // The fallback has its own guard, so a missing address is logged and the loop
                    // moves on to the next coil.
                    try
                    {
                        if (coilValues[coil.endereco] == 0)
                        {
                            valorTextoUnknown = "FALSE";
                        }
                        else
                        {
                            valorTextoUnknown = "TRUE";
                        }
                        coilsTreeView.Nodes["UNKNOWN"].Nodes.Add(coil.nome, coil.nome);
                        coilsTreeView.Nodes["UNKNOWN"].Nodes[coil.nome].Nodes.Add(coil.nome,
                         "Valor Atual: " + valorTextoUnknown);
                    }
                    catch (Exception er)
                    {
                        Auxiliar.WriteLog(er.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Remove as categorias vazias / não usadas
        /// </summary>
        private void LimparCategoriasNaoUsadas()
        {
            // Names are collected first and removed afterwards, because removing by index inside
            // the loop would shift later nodes and skip the one after each removal.
            List<string> catViciadas = new List<string>();
            for (int p = 0; p < registrosTreeView.Nodes.Count; p++)
            {
                // A top-level node without children counts as unused; flat list-mode nodes never
                // have children, so they are removed as well.
                if (registrosTreeView.Nodes[p].Nodes.Count < 1)
                {
                    catViciadas.Add(registrosTreeView.Nodes[p].Name);
                }
            }

            List<string> coilcatViciadas = new List<string>();
            for (int p = 0; p < coilsTreeView.Nodes.Count; p++)
            {
                if (coilsTreeView.Nodes[p].Nodes.Count < 1)
                {
                    coilcatViciadas.Add(coilsTreeView.Nodes[p].Name);
                }
            }
            foreach (string vicio in catViciadas)
            {
                // RemoveByKey drops the first top-level node with that key.
                registrosTreeView.Nodes.RemoveByKey(vicio);
            }
            foreach (string vicio in coilcatViciadas)
            {
                coilsTreeView.Nodes.RemoveByKey(vicio); ;
            }
        }

        /// <summary>
        /// Cria as categorias na lista
        /// </summary>
        private void CriarCategorias()
        {
            // Nine fixed categories per tree, each keyed by its own text so Nodes[Categoria] can
            // find it; UNKNOWN collects everything else. Nothing is cleared here, so callers start
            // from a tree without category nodes.
            registrosTreeView.Nodes.Add("GERAL", "GERAL");
            registrosTreeView.Nodes.Add("ENTRADAS", "ENTRADAS");
            registrosTreeView.Nodes.Add("SAIDAS", "SAIDAS");
            registrosTreeView.Nodes.Add("ALARME", "ALARME");
            registrosTreeView.Nodes.Add("CTRL", "CTRL");
            registrosTreeView.Nodes.Add("TUNE", "TUNE");
            registrosTreeView.Nodes.Add("SET.P", "SET.P");
            registrosTreeView.Nodes.Add("RS", "RS");
            registrosTreeView.Nodes.Add("UNKNOWN", "UNKNOWN");

            coilsTreeView.Nodes.Add("GERAL", "GERAL");
            coilsTreeView.Nodes.Add("ENTRADAS", "ENTRADAS");
            coilsTreeView.Nodes.Add("SAIDAS", "SAIDAS");
            coilsTreeView.Nodes.Add("ALARME", "ALARME");
            coilsTreeView.Nodes.Add("CTRL", "CTRL");
            coilsTreeView.Nodes.Add("TUNE", "TUNE");
            coilsTreeView.Nodes.Add("SET.P", "SET.P");
            coilsTreeView.Nodes.Add("RS", "RS");
            coilsTreeView.Nodes.Add("UNKNOWN", "UNKNOWN");
        }

        /// <summary>
        /// Abre a tela de leitura/escrita de registros.
        /// </summary>
        private void cadReg_Click(object sender, EventArgs e)
        {
            // Matches on the node's Text, so only nodes whose text is exactly the register name
            // open the dialog; the first match wins.
            foreach (var registro in lst)
            {
                if (registro.nome == registrosTreeView.SelectedNode.Text)
                {
                    WriteRegForm wrf = new WriteRegForm(registro);
                    wrf.ShowDialog();
                    break;
                }
            }
        }

        /// <summary>
        /// Duplo clique em um nodo da arvore
        /// </summary>
        private void NodeDoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Dispatches on the sender's Name; any sender other than registrosTreeView is
                // handled as the coil tree.
                if (((TreeView)sender).Name == "registrosTreeView")
                {
                    foreach (var registro in lst)
                    {
                        // Matches on the node key; a register's name node and value node both
                        // carry its nome, so double-clicking either one opens the dialog.
                        if (registro.nome == registrosTreeView.SelectedNode.Name)
                        {
                            // Passed through a local copy because a foreach variable cannot be
                            // passed by ref.
                            Registro copy = registro;
                            WriteRegForm wrf = new WriteRegForm(ref copy, true);
                            wrf.ShowDialog();
                            try
                            {
                                // The value node shows valorPre when it is non-empty, otherwise
                                // ValorFinal.
                                if (wrf.valorPre == "")
                                {
                                    registrosTreeView.Nodes[registro.Categoria].Nodes[registro.nome].Nodes[0].Text = "Valor Atual: " + wrf.ValorFinal;
                                }
                                else
                                {
                                    registrosTreeView.Nodes[registro.Categoria].Nodes[registro.nome].Nodes[0].Text = "Valor Atual: " + wrf.valorPre;
                                }
                                break;
                            }
                            catch
                            {
                                // Reached when the register has no node under its category, as for
                                // those under UNKNOWN; there the value node is replaced with
                                // ValorFinal. When neither path exists, the outer catch logs.
                                registrosTreeView.Nodes["UNKNOWN"].Nodes[registro.nome].Nodes[0].Remove();
                                registrosTreeView.Nodes["UNKNOWN"].Nodes[registro.nome].Nodes.Add(registro.nome,
                                "Valor Atual: " + wrf.ValorFinal);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    foreach (var coil in coilLst)
                    {
                        if (coil.nome == coilsTreeView.SelectedNode.Name)
                        {
                            WriteRegForm wrf = new WriteRegForm(coil);
                            wrf.ShowDialog();
                            try
                            {
                                // Any ValorFinal above zero shows TRUE: 1 gives TRUE, 0 gives
                                // FALSE.
                                coilsTreeView.Nodes[coil.Categoria].Nodes[coil.nome].Nodes[0].Text = "Valor Atual: " + ((wrf.ValorFinal) > 0 ? "TRUE" : "FALSE");
                                break;
                            }
                            catch
                            {
                                coilsTreeView.Nodes["UNKNOWN"].Nodes[coil.nome].Nodes[0].Text = "Valor Atual: " + ((wrf.ValorFinal) > 0 ? "TRUE" : "FALSE");
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                Auxiliar.WriteLog(er.Message);
            }
        }

        /// <summary>
        /// Salva a configuracao na base de dados.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            // The two states are told apart by the exact Text, so this string must match the
            // designer and the resets below; saveBtn2 also routes here and follows saveBtn's
            // state.
            if (saveBtn.Text == "Criar Configuração")
            {
                // A fresh reading runs first through goBtn_Click, which clears and rebuilds both
                // trees.
                goBtn.PerformClick();

                // After a failed read, the button keeps its first state and the panel stays
                // hidden.
                if (!IS_IN_ERROR)
                {
                    TrayNotification.MensagemTray("Uma nova leitura do instrumento foi realizada. \nCertifique-se que a configuração a ser salva é a desejada!");
                    saveBtn.Text = "Salvar Configuração";
                    saveBtn.ToolTipText = "Salvar configuração atual do instrumento";
                    salvarConfPanelItem.Visible = true;
                    return;
                }
            }
            else
            {
                // Only the name is required; local and comment may be empty.
                if (nameConfTxt.Text == "")
                {
                    Auxiliar.ShowError("Digite um nome para a configuração...");
                    return;
                }

                // Hands the regs and coils of the last successful reading, with the combo's model,
                // to SavedConfForm, and resets the button and panel before showing it.
                var savedConf = new SavedConfForm(this.regs, this.coils, this.nameConfTxt.Text, ((Modelo)confCbo.SelectedItem).Model, this.comentTxt.Text, this.localTxt.Text);
                saveBtn.Text = "Criar Configuração";
                saveBtn.ToolTipText = "Criar configuração";
                salvarConfPanelItem.Visible = false;
                TrayNotification.MensagemTray("Configuração salva com sucesso.");
                savedConf.Show();
            }
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            // Only the save controls are reset; the reading and the trees are kept.
            saveBtn.Text = "Criar Configuração";
            saveBtn.ToolTipText = "Criar configuração";
            salvarConfPanelItem.Visible = false;
        }

        private void exitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Expands only the register tree; the coil tree has its own button.
        /// </summary>
        private void ExpandAllNodes()
        {
            //Expande todos os nodos da árvore
            this.registrosTreeView.ExpandAll();
        }

        private void IniciarLeitura()
        {
        }

        public void IniciarLeitura(bool detectarModelo, bool start)
        {
            // Reset so a failure from an earlier attempt does not block this one.
            IS_IN_ERROR = false;

            try
            {
                _md = (Modelo)confCbo.SelectedItem;
                // Arguments are evaluated left to right, so GerarRegistros runs before GerarCoils,
                // which returns "0" at once if the register read failed.
                GerarValores(GerarRegistros(((Modelo)this.confCbo.SelectedItem).Registros),
                    GerarCoils(((Modelo)this.confCbo.SelectedItem).Coils));
                if (!IS_IN_ERROR)
                {
                    // Order matters: the lists come from the database for _md, the categories must
                    // exist before values go in, and empty categories are pruned last.
                    confCbo.DropDownStyle = ComboBoxStyle.DropDownList;
                    confCbo.Visible = true;
                    //preenche os registros e seus valores
                    ObterRegistros();

                    ObterCoils();

                    //preenche as categorias da arvore
                    CriarCategorias();

                    InserirNasCategorias();

                    InserirCoilsNasCategorias();

                    LimparCategoriasNaoUsadas();
                }
                else
                {
                    Mensageiro.ShowError("Não foi possível ler os dados. Verifique as ligações e tente novamente.");
                }
            }
            catch (Exception er)
            {
                Mensageiro.ShowError("Ocorreu um erro.\nDetalhes: " + er.Message);
            }
        }

        /// <summary>
        /// Rebuilds the trees from the stored regs and coils without reading the instrument; used
        /// by the viewer constructor and when returning to tree mode. IS_IN_ERROR is not reset
        /// here.
        /// </summary>
        private void IniciarLeitura(bool valoresJaExistentes)
        {
            // Runs before the try, so only failures in loading or building reach the message and
            // Close below.
            GerarValores(regs, coils);
            try
            {
                //preenche os registros e seus valores
                ObterRegistros();

                ObterCoils();

                //preenche as categorias da arvore
                CriarCategorias();

                InserirNasCategorias();

                InserirCoilsNasCategorias();

                LimparCategoriasNaoUsadas();
            }
            catch (Exception)
            {
                Auxiliar.ShowError("\r\nÉ possível que o instrumento não esteja cadastrado.");
                this.Close();
            }
        }

        /// <summary>
        /// Gera uma string dos registros.
        /// </summary>
        /// <returns></returns>
        private string GerarRegistros(int qtdRegistros)
        {
            // ReadingForm receives the array by ref and is shown modally, so the array is only
            // used after the dialog closes.
            int[] valores = new int[qtdRegistros];

            ReadingForm rForm = new ReadingForm(ref valores);
            rForm.ShowDialog();

            if (!rForm.FATAL_ERROR)
            {
                this.qtdRegistros = valores.Length;

                StringBuilder sb = new StringBuilder();

                // No trailing separator: {10, 0, 255} becomes "10;0;255", and a count of zero
                // gives an empty string. The loop bound is the parameter, which hides the field of
                // the same name.
                for (int i = 0; i < qtdRegistros; i++)
                {
                    if (i == 0)
                    {
                        sb.Append(Convert.ToString(valores[i]));
                    }
                    else
                    {
                        sb.Append(";" + Convert.ToString(valores[i]));
                    }

                }
                this.regs = sb.ToString();
                return regs;
            }
            else
            {
                // On failure, regs keeps its previous content and the caller gets "0".
                IS_IN_ERROR = true;
            }
            return "0";
        }

        private string GerarCoils(int qtdRegistros)
        {
            if (IS_IN_ERROR)
            {
                return "0";
            }

            bool[] valores = new bool[qtdRegistros];

            ReadingForm rForm = new ReadingForm(ref valores);
            rForm.ShowDialog();

            if (!rForm.FATAL_ERROR)
            {
                this.qtdCoils = valores.Length;
                StringBuilder sb = new StringBuilder();

                // Convert.ToInt16 turns each bool into 1 or 0, so {true, false, true} gives
                // "1;0;1".
                for (int i = 0; i < valores.Length; i++)
                {
                    if (i == 0)
                    {
                        sb.Append(Convert.ToInt16(valores[i]));
                    }
                    else
                    {
                        sb.Append(";" + Convert.ToInt16(valores[i]));
                    }

                }
                this.coils = sb.ToString();
                return coils;
            }
            else
            {
                IS_IN_ERROR = true;
            }
            return "0";
        }

        /// <summary>
        /// Gera a lista de valores.
        /// </summary>
        private void GerarValores(string reg, string coils)
        {
            if (IS_IN_ERROR)
            {
                // After a failed read, values and coilValues keep the previous reading.
                return;
            }
            // Both lists are indexed by address in the Inserir methods, so each string needs one
            // entry per address starting at zero.
            values = Auxiliar.SepararDados(reg);
            coilValues = Auxiliar.SepararDadosChar(coils);
        }

        private void ValuesTreeViewForm_Load(object sender, EventArgs e)
        {
            // The viewer of stored values keeps the model it was opened with.
            if (confCbo.Enabled)
                PreencherComboDeConfiguracoes();

            if (isAuto)
            {
                // Null sender and args are fine because goBtn_Click reads neither.
                goBtn_Click(null, null);
            }
            return;
        }

        private void goBtn_Click(object sender, EventArgs e)
        {
            // Cleared first because CriarCategorias adds its nodes without clearing.
            registrosTreeView.Nodes.Clear();
            coilsTreeView.Nodes.Clear();

            try
            {
                IniciarLeitura(true, true);
                // Enabled whenever IniciarLeitura returns, since it catches its own exceptions;
                // the view-mode buttons are enabled only after a successful read.
                this.saveBtn.Enabled = true;

            }
            catch (Exception ex)
            {
                Auxiliar.ShowError(ex.Message);
            }
            if (!IS_IN_ERROR)
            {
                this.modoVisualizacaoToolStrip.Enabled = true;
            }
        }

        private void expandirRegistrosBtn_Click(object sender, EventArgs e)
        {
            ExpandAllNodes();
        }

        private void recolherRegistrosBtn_Click(object sender, EventArgs e)
        {
            registrosTreeView.CollapseAll();
        }

        private void expandirCoilsBtn_Click(object sender, EventArgs e)
        {
            coilsTreeView.ExpandAll();
        }

        private void recolherCoilsBtn_Click(object sender, EventArgs e)
        {
            coilsTreeView.CollapseAll();
        }

        private void modoArvoreBtn_Click(object sender, EventArgs e)
        {
            // Rebuilds from the stored reading without clearing; the flat list nodes have no
            // children, so LimparCategoriasNaoUsadas removes them along with the empty categories.
            if (!modoArvore)
            {
                this.modoArvoreBtn.Checked = true;
                this.modoListaBtn.Checked = false;

                this.IniciarLeitura(true);
                this.modoArvore = true;
                this.modoLista = false;
            }
        }

        private void modoListaBtn_Click(object sender, EventArgs e)
        {
            if (!modoLista)
            {
                this.modoArvoreBtn.Checked = false;
                this.modoListaBtn.Checked = true;

                // Both trees are cleared and listed flat, which is why the category tree is
                // rebuilt when switching back.
                this.InserirRegistrosEmLista();
                this.InserirCoilssEmLista();
                this.modoLista = true;
                this.modoArvore = false;
            }
        }

        private void advConfBtn_Click(object sender, EventArgs e)
        {
            // Only Control alone counts; with Shift or Alt also held, the plain form opens. Both
            // forms share this form's MdiParent.
            if (ModifierKeys == Keys.Control)
            {
                var advConfForm = new AdvEditForm(confCbo.Text, true) { MdiParent = this.MdiParent }; //Abrir a tela que mostra os registros em forma de planilha
                advConfForm.Show();
            }
            else
            {
                var advConfForm = new AdvEditForm(confCbo.Text) { MdiParent = this.MdiParent }; //Abrir a tela que mostra os registros em forma de planilha
                advConfForm.Show();
            }
        }
        #endregion FUNCS

    }
}
