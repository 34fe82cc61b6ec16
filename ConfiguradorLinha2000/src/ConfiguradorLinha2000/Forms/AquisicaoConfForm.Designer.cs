namespace ConfiguradorLinha2000.Forms
{
    partial class AquisicaoConfForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AquisicaoConfForm));
            this.tipoAquisicaoCombo = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.statusStripEx1 = new Syncfusion.Windows.Forms.Tools.StatusStripEx();
            this.estadoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.configRelogioStrip = new Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer();
            this.confDataTool = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.relogioPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.horaLabel = new System.Windows.Forms.ToolStripLabel();
            this.horaTxt = new System.Windows.Forms.ToolStripTextBox();
            this.dataLabel = new System.Windows.Forms.ToolStripLabel();
            this.dataTxt = new System.Windows.Forms.ToolStripTextBox();
            this.saveHourBtn = new System.Windows.Forms.ToolStripButton();
            this.horaAquisicaoToolstrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tipoAquisicaoPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.tipoAquisicaoLabel = new System.Windows.Forms.ToolStripLabel();
            this.modoAquisicaoCombo = new Syncfusion.Windows.Forms.Tools.ToolStripComboBoxEx();
            this.inicioAquisicaoToolstrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.inicioAquisicaoPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.inicioLabel = new System.Windows.Forms.ToolStripLabel();
            this.horaInicioTxt = new System.Windows.Forms.ToolStripTextBox();
            this.inicioDataLabel = new System.Windows.Forms.ToolStripLabel();
            this.dataInicioTxt = new System.Windows.Forms.ToolStripTextBox();
            this.fimAquisicaoToolstrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.finalAquisicaoPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.horaFimLabel = new System.Windows.Forms.ToolStripLabel();
            this.horaFimTxt = new System.Windows.Forms.ToolStripTextBox();
            this.dataFimLabel = new System.Windows.Forms.ToolStripLabel();
            this.dataFimTxt = new System.Windows.Forms.ToolStripTextBox();
            this.intervaloBaseToolstrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripPanelItem1 = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.intevaloBaseLabel = new System.Windows.Forms.ToolStripLabel();
            this.intervaloBaseTxt = new System.Windows.Forms.ToolStripTextBox();
            this.numIntervaloBaseLabel = new System.Windows.Forms.ToolStripLabel();
            this.numIntervaloBaseTxt = new System.Windows.Forms.ToolStripTextBox();
            this.canaisToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.canaisPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.CA1 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA2 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA3 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA4 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA5 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA6 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA7 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA8 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA9 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA10 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA11 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.CA12 = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.startAquisicaoToolstrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.startAquisicaoBtn = new System.Windows.Forms.ToolStripButton();
            this.tabPageAdv1 = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxAdv1 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.ultimaAquisicaoMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.ultimaAquisicaoPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.ultimaAquisicaoLabel = new System.Windows.Forms.ToolStripLabel();
            this.loadingForm = new System.ComponentModel.BackgroundWorker();
            this.statusPicture = new System.Windows.Forms.PictureBox();
            this.configCanaisMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.chkAllBtn = new System.Windows.Forms.ToolStripButton();
            this.unChkAllBtn = new System.Windows.Forms.ToolStripButton();
            this.maxAquisicoesLabel = new System.Windows.Forms.Label();
            this.recLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tipoAquisicaoCombo)).BeginInit();
            this.statusStripEx1.SuspendLayout();
            this.configRelogioStrip.SuspendLayout();
            this.confDataTool.SuspendLayout();
            this.horaAquisicaoToolstrip.SuspendLayout();
            this.inicioAquisicaoToolstrip.SuspendLayout();
            this.fimAquisicaoToolstrip.SuspendLayout();
            this.intervaloBaseToolstrip.SuspendLayout();
            this.canaisToolStrip.SuspendLayout();
            this.startAquisicaoToolstrip.SuspendLayout();
            this.tabPageAdv1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAdv1)).BeginInit();
            this.ultimaAquisicaoMiniToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).BeginInit();
            this.configCanaisMiniToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tipoAquisicaoCombo
            // 
            this.tipoAquisicaoCombo.BackColor = System.Drawing.SystemColors.Control;
            this.tipoAquisicaoCombo.Location = new System.Drawing.Point(0, 0);
            this.tipoAquisicaoCombo.Name = "tipoAquisicaoCombo";
            this.tipoAquisicaoCombo.Size = new System.Drawing.Size(121, 21);
            this.tipoAquisicaoCombo.TabIndex = 0;
            // 
            // statusStripEx1
            // 
            this.statusStripEx1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStripEx1.Dock = Syncfusion.Windows.Forms.Tools.DockStyleEx.Bottom;
            this.statusStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.estadoLabel});
            this.statusStripEx1.Location = new System.Drawing.Point(0, 295);
            this.statusStripEx1.Name = "statusStripEx1";
            this.statusStripEx1.Size = new System.Drawing.Size(1073, 22);
            this.statusStripEx1.TabIndex = 1;
            this.statusStripEx1.Text = "statusStripEx1";
            // 
            // estadoLabel
            // 
            this.estadoLabel.Name = "estadoLabel";
            this.estadoLabel.Size = new System.Drawing.Size(16, 15);
            this.estadoLabel.Text = "...";
            // 
            // configRelogioStrip
            // 
            this.configRelogioStrip.Controls.Add(this.confDataTool);
            this.configRelogioStrip.Controls.Add(this.horaAquisicaoToolstrip);
            this.configRelogioStrip.Controls.Add(this.inicioAquisicaoToolstrip);
            this.configRelogioStrip.Controls.Add(this.fimAquisicaoToolstrip);
            this.configRelogioStrip.Controls.Add(this.intervaloBaseToolstrip);
            this.configRelogioStrip.Controls.Add(this.canaisToolStrip);
            this.configRelogioStrip.Controls.Add(this.startAquisicaoToolstrip);
            this.configRelogioStrip.Location = new System.Drawing.Point(0, 9);
            this.configRelogioStrip.Name = "configRelogioStrip";
            this.configRelogioStrip.ScrollPosition = 0;
            this.configRelogioStrip.Size = new System.Drawing.Size(1080, 94);
            this.configRelogioStrip.TabIndex = 2;
            this.configRelogioStrip.Text = "Aquisição";
            // 
            // confDataTool
            // 
            this.confDataTool.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Bottom;
            this.confDataTool.Dock = System.Windows.Forms.DockStyle.None;
            this.confDataTool.ForeColor = System.Drawing.Color.MidnightBlue;
            this.confDataTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.confDataTool.Image = null;
            this.confDataTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.relogioPanel,
            this.saveHourBtn});
            this.confDataTool.Location = new System.Drawing.Point(0, 1);
            this.confDataTool.Name = "confDataTool";
            this.confDataTool.ShowItemToolTips = true;
            this.confDataTool.Size = new System.Drawing.Size(167, 89);
            this.confDataTool.TabIndex = 0;
            this.confDataTool.Text = "Ajuste do Relógio";
            // 
            // relogioPanel
            // 
            this.relogioPanel.CausesValidation = false;
            this.relogioPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.relogioPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horaLabel,
            this.horaTxt,
            this.dataLabel,
            this.dataTxt});
            this.relogioPanel.Name = "relogioPanel";
            this.relogioPanel.RowCount = 4;
            this.relogioPanel.Size = new System.Drawing.Size(106, 71);
            this.relogioPanel.Text = "toolStripPanelItem1";
            this.relogioPanel.Transparent = true;
            // 
            // horaLabel
            // 
            this.horaLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.horaLabel.Margin = new System.Windows.Forms.Padding(0);
            this.horaLabel.Name = "horaLabel";
            this.horaLabel.Size = new System.Drawing.Size(33, 15);
            this.horaLabel.Text = "Hora";
            // 
            // horaTxt
            // 
            this.horaTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.horaTxt.MaxLength = 8;
            this.horaTxt.Name = "horaTxt";
            this.horaTxt.Size = new System.Drawing.Size(100, 16);
            this.horaTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.horaTxt_KeyUp);
            this.horaTxt.DoubleClick += new System.EventHandler(this.horaTxt_DoubleClick);
            // 
            // dataLabel
            // 
            this.dataLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dataLabel.Name = "dataLabel";
            this.dataLabel.Size = new System.Drawing.Size(31, 15);
            this.dataLabel.Text = "Data";
            // 
            // dataTxt
            // 
            this.dataTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataTxt.MaxLength = 10;
            this.dataTxt.Name = "dataTxt";
            this.dataTxt.Size = new System.Drawing.Size(100, 16);
            this.dataTxt.DoubleClick += new System.EventHandler(this.dataTxt_DoubleClick);
            // 
            // saveHourBtn
            // 
            this.saveHourBtn.AutoToolTip = false;
            this.saveHourBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveHourBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveHourBtn.Image")));
            this.saveHourBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveHourBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveHourBtn.Name = "saveHourBtn";
            this.saveHourBtn.Size = new System.Drawing.Size(52, 68);
            this.saveHourBtn.Text = "toolStripButton1";
            this.saveHourBtn.ToolTipText = "Sincronizar Data e Hora do Logger";
            this.saveHourBtn.Click += new System.EventHandler(this.saveHourBtn_Click);
            // 
            // horaAquisicaoToolstrip
            // 
            this.horaAquisicaoToolstrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Bottom;
            this.horaAquisicaoToolstrip.Dock = System.Windows.Forms.DockStyle.None;
            this.horaAquisicaoToolstrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.horaAquisicaoToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.horaAquisicaoToolstrip.Image = null;
            this.horaAquisicaoToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tipoAquisicaoPanel});
            this.horaAquisicaoToolstrip.Location = new System.Drawing.Point(169, 1);
            this.horaAquisicaoToolstrip.Name = "horaAquisicaoToolstrip";
            this.horaAquisicaoToolstrip.ShowItemToolTips = true;
            this.horaAquisicaoToolstrip.ShowLauncher = true;
            this.horaAquisicaoToolstrip.Size = new System.Drawing.Size(136, 89);
            this.horaAquisicaoToolstrip.TabIndex = 1;
            this.horaAquisicaoToolstrip.Text = "Tipo da Aquisição";
            this.horaAquisicaoToolstrip.LauncherClick += new System.EventHandler(this.horaAquisicaoToolstrip_LauncherClick);
            // 
            // tipoAquisicaoPanel
            // 
            this.tipoAquisicaoPanel.CausesValidation = false;
            this.tipoAquisicaoPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tipoAquisicaoPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tipoAquisicaoLabel,
            this.modoAquisicaoCombo});
            this.tipoAquisicaoPanel.Name = "tipoAquisicaoPanel";
            this.tipoAquisicaoPanel.RowCount = 4;
            this.tipoAquisicaoPanel.ShowItemToolTips = true;
            this.tipoAquisicaoPanel.Size = new System.Drawing.Size(127, 71);
            this.tipoAquisicaoPanel.Text = "toolStripPanelItem1";
            this.tipoAquisicaoPanel.Transparent = true;
            // 
            // tipoAquisicaoLabel
            // 
            this.tipoAquisicaoLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tipoAquisicaoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.tipoAquisicaoLabel.Name = "tipoAquisicaoLabel";
            this.tipoAquisicaoLabel.Size = new System.Drawing.Size(31, 15);
            this.tipoAquisicaoLabel.Text = "Tipo";
            // 
            // modoAquisicaoCombo
            // 
            this.modoAquisicaoCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modoAquisicaoCombo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.modoAquisicaoCombo.Items.AddRange(new object[] {
            "Serial-Serial",
            "Serial-Intervalo",
            "Serial-Data",
            "Data",
            "Data-Intervalo",
            "Entrada Digital"});
            this.modoAquisicaoCombo.Name = "modoAquisicaoCombo";
            this.modoAquisicaoCombo.Size = new System.Drawing.Size(121, 23);
            this.modoAquisicaoCombo.ToolTipText = "Selecione tipo de aquisição";
            this.modoAquisicaoCombo.SelectedIndexChanged += new System.EventHandler(this.modoAquisicaoCombo_SelectedIndexChanged);
            // 
            // inicioAquisicaoToolstrip
            // 
            this.inicioAquisicaoToolstrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Bottom;
            this.inicioAquisicaoToolstrip.Dock = System.Windows.Forms.DockStyle.None;
            this.inicioAquisicaoToolstrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.inicioAquisicaoToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.inicioAquisicaoToolstrip.Image = null;
            this.inicioAquisicaoToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inicioAquisicaoPanel});
            this.inicioAquisicaoToolstrip.Location = new System.Drawing.Point(307, 1);
            this.inicioAquisicaoToolstrip.Name = "inicioAquisicaoToolstrip";
            this.inicioAquisicaoToolstrip.ShowItemToolTips = true;
            this.inicioAquisicaoToolstrip.ShowLauncher = false;
            this.inicioAquisicaoToolstrip.Size = new System.Drawing.Size(115, 89);
            this.inicioAquisicaoToolstrip.TabIndex = 2;
            this.inicioAquisicaoToolstrip.Text = "Inicio da Aquisição";
            // 
            // inicioAquisicaoPanel
            // 
            this.inicioAquisicaoPanel.CausesValidation = false;
            this.inicioAquisicaoPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.inicioAquisicaoPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inicioLabel,
            this.horaInicioTxt,
            this.inicioDataLabel,
            this.dataInicioTxt});
            this.inicioAquisicaoPanel.Name = "inicioAquisicaoPanel";
            this.inicioAquisicaoPanel.RowCount = 4;
            this.inicioAquisicaoPanel.ShowItemToolTips = true;
            this.inicioAquisicaoPanel.Size = new System.Drawing.Size(106, 72);
            this.inicioAquisicaoPanel.Text = "toolStripPanelItem1";
            this.inicioAquisicaoPanel.Transparent = true;
            // 
            // inicioLabel
            // 
            this.inicioLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.inicioLabel.Margin = new System.Windows.Forms.Padding(0);
            this.inicioLabel.Name = "inicioLabel";
            this.inicioLabel.Size = new System.Drawing.Size(81, 15);
            this.inicioLabel.Text = "Hora de Início";
            // 
            // horaInicioTxt
            // 
            this.horaInicioTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.horaInicioTxt.MaxLength = 8;
            this.horaInicioTxt.Name = "horaInicioTxt";
            this.horaInicioTxt.Size = new System.Drawing.Size(100, 16);
            this.horaInicioTxt.ToolTipText = "Hora de início da aquisição";
            this.horaInicioTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.horaTxt_KeyUp);
            this.horaInicioTxt.TextChanged += new System.EventHandler(this.horaInicioTxt_TextChanged);
            // 
            // inicioDataLabel
            // 
            this.inicioDataLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.inicioDataLabel.Name = "inicioDataLabel";
            this.inicioDataLabel.Size = new System.Drawing.Size(79, 15);
            this.inicioDataLabel.Text = "Data de Início";
            // 
            // dataInicioTxt
            // 
            this.dataInicioTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataInicioTxt.MaxLength = 10;
            this.dataInicioTxt.Name = "dataInicioTxt";
            this.dataInicioTxt.Size = new System.Drawing.Size(100, 16);
            this.dataInicioTxt.ToolTipText = "Data de início da aquisição";
            this.dataInicioTxt.DoubleClick += new System.EventHandler(this.dataInicioTxt_DoubleClick);
            this.dataInicioTxt.TextChanged += new System.EventHandler(this.dataInicioTxt_TextChanged);
            // 
            // fimAquisicaoToolstrip
            // 
            this.fimAquisicaoToolstrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Bottom;
            this.fimAquisicaoToolstrip.Dock = System.Windows.Forms.DockStyle.None;
            this.fimAquisicaoToolstrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fimAquisicaoToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.fimAquisicaoToolstrip.Image = null;
            this.fimAquisicaoToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.finalAquisicaoPanel});
            this.fimAquisicaoToolstrip.Location = new System.Drawing.Point(424, 1);
            this.fimAquisicaoToolstrip.Name = "fimAquisicaoToolstrip";
            this.fimAquisicaoToolstrip.ShowItemToolTips = true;
            this.fimAquisicaoToolstrip.Size = new System.Drawing.Size(115, 89);
            this.fimAquisicaoToolstrip.TabIndex = 3;
            this.fimAquisicaoToolstrip.Text = "Fim da Aquisição";
            // 
            // finalAquisicaoPanel
            // 
            this.finalAquisicaoPanel.CausesValidation = false;
            this.finalAquisicaoPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.finalAquisicaoPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horaFimLabel,
            this.horaFimTxt,
            this.dataFimLabel,
            this.dataFimTxt});
            this.finalAquisicaoPanel.Name = "finalAquisicaoPanel";
            this.finalAquisicaoPanel.RowCount = 4;
            this.finalAquisicaoPanel.ShowItemToolTips = true;
            this.finalAquisicaoPanel.Size = new System.Drawing.Size(106, 71);
            this.finalAquisicaoPanel.Text = "toolStripPanelItem1";
            this.finalAquisicaoPanel.Transparent = true;
            // 
            // horaFimLabel
            // 
            this.horaFimLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.horaFimLabel.Margin = new System.Windows.Forms.Padding(0);
            this.horaFimLabel.Name = "horaFimLabel";
            this.horaFimLabel.Size = new System.Drawing.Size(72, 15);
            this.horaFimLabel.Text = "Hora de Fim";
            // 
            // horaFimTxt
            // 
            this.horaFimTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.horaFimTxt.MaxLength = 8;
            this.horaFimTxt.Name = "horaFimTxt";
            this.horaFimTxt.Size = new System.Drawing.Size(100, 16);
            this.horaFimTxt.ToolTipText = "Hora de término da aquisição";
            this.horaFimTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.horaTxt_KeyUp);
            this.horaFimTxt.TextChanged += new System.EventHandler(this.horaFimTxt_TextChanged);
            // 
            // dataFimLabel
            // 
            this.dataFimLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dataFimLabel.Name = "dataFimLabel";
            this.dataFimLabel.Size = new System.Drawing.Size(70, 15);
            this.dataFimLabel.Text = "Data de Fim";
            // 
            // dataFimTxt
            // 
            this.dataFimTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataFimTxt.MaxLength = 10;
            this.dataFimTxt.Name = "dataFimTxt";
            this.dataFimTxt.Size = new System.Drawing.Size(100, 16);
            this.dataFimTxt.ToolTipText = "Data de término da aquisição";
            this.dataFimTxt.DoubleClick += new System.EventHandler(this.dataFimTxt_DoubleClick);
            this.dataFimTxt.TextChanged += new System.EventHandler(this.dataFimTxt_TextChanged);
            // 
            // intervaloBaseToolstrip
            // 
            this.intervaloBaseToolstrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Bottom;
            this.intervaloBaseToolstrip.Dock = System.Windows.Forms.DockStyle.None;
            this.intervaloBaseToolstrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.intervaloBaseToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.intervaloBaseToolstrip.Image = null;
            this.intervaloBaseToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPanelItem1});
            this.intervaloBaseToolstrip.Location = new System.Drawing.Point(541, 1);
            this.intervaloBaseToolstrip.Name = "intervaloBaseToolstrip";
            this.intervaloBaseToolstrip.ShowItemToolTips = true;
            this.intervaloBaseToolstrip.Size = new System.Drawing.Size(134, 89);
            this.intervaloBaseToolstrip.TabIndex = 4;
            this.intervaloBaseToolstrip.Text = "Intervalo Base";
            // 
            // toolStripPanelItem1
            // 
            this.toolStripPanelItem1.CausesValidation = false;
            this.toolStripPanelItem1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripPanelItem1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intevaloBaseLabel,
            this.intervaloBaseTxt,
            this.numIntervaloBaseLabel,
            this.numIntervaloBaseTxt});
            this.toolStripPanelItem1.Name = "toolStripPanelItem1";
            this.toolStripPanelItem1.RowCount = 4;
            this.toolStripPanelItem1.ShowItemToolTips = true;
            this.toolStripPanelItem1.Size = new System.Drawing.Size(125, 71);
            this.toolStripPanelItem1.Text = "toolStripPanelItem1";
            this.toolStripPanelItem1.Transparent = true;
            // 
            // intevaloBaseLabel
            // 
            this.intevaloBaseLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.intevaloBaseLabel.Margin = new System.Windows.Forms.Padding(0);
            this.intevaloBaseLabel.Name = "intevaloBaseLabel";
            this.intevaloBaseLabel.Size = new System.Drawing.Size(109, 15);
            this.intevaloBaseLabel.Text = "Intervalo Base(seg.)";
            // 
            // intervaloBaseTxt
            // 
            this.intervaloBaseTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.intervaloBaseTxt.MaxLength = 4;
            this.intervaloBaseTxt.Name = "intervaloBaseTxt";
            this.intervaloBaseTxt.Size = new System.Drawing.Size(100, 16);
            this.intervaloBaseTxt.ToolTipText = "Taxa de aquisição do Logger";
            this.intervaloBaseTxt.TextChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // numIntervaloBaseLabel
            // 
            this.numIntervaloBaseLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.numIntervaloBaseLabel.Name = "numIntervaloBaseLabel";
            this.numIntervaloBaseLabel.Size = new System.Drawing.Size(121, 15);
            this.numIntervaloBaseLabel.Text = "Número de Intervalos";
            // 
            // numIntervaloBaseTxt
            // 
            this.numIntervaloBaseTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numIntervaloBaseTxt.MaxLength = 5;
            this.numIntervaloBaseTxt.Name = "numIntervaloBaseTxt";
            this.numIntervaloBaseTxt.Size = new System.Drawing.Size(100, 16);
            this.numIntervaloBaseTxt.ToolTipText = "Número de pontos \r\naquisitados pelo Logger";
            this.numIntervaloBaseTxt.TextChanged += new System.EventHandler(this.numIntervaloBaseTxt_TextChanged);
            // 
            // canaisToolStrip
            // 
            this.canaisToolStrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Bottom;
            this.canaisToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.canaisToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.canaisToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.canaisToolStrip.Image = null;
            this.canaisToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.canaisPanel});
            this.canaisToolStrip.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Metro;
            this.canaisToolStrip.Location = new System.Drawing.Point(677, 1);
            this.canaisToolStrip.Name = "canaisToolStrip";
            this.canaisToolStrip.ShowLauncher = true;
            this.canaisToolStrip.Size = new System.Drawing.Size(203, 89);
            this.canaisToolStrip.TabIndex = 6;
            this.canaisToolStrip.Text = "Canais para Adquirir";
            this.canaisToolStrip.LauncherClick += new System.EventHandler(this.canaisToolStrip_LauncherClick);
            // 
            // canaisPanel
            // 
            this.canaisPanel.CausesValidation = false;
            this.canaisPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.canaisPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CA1,
            this.CA2,
            this.CA3,
            this.CA4,
            this.CA5,
            this.CA6,
            this.CA7,
            this.CA8,
            this.CA9,
            this.CA10,
            this.CA11,
            this.CA12});
            this.canaisPanel.Name = "canaisPanel";
            this.canaisPanel.Size = new System.Drawing.Size(194, 71);
            this.canaisPanel.Text = "toolStripPanelItem2";
            this.canaisPanel.Transparent = true;
            // 
            // CA1
            // 
            this.CA1.Name = "CA1";
            this.CA1.Size = new System.Drawing.Size(48, 19);
            this.CA1.Text = "CA1";
            this.CA1.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA2
            // 
            this.CA2.Name = "CA2";
            this.CA2.Size = new System.Drawing.Size(48, 19);
            this.CA2.Text = "CA2";
            this.CA2.ToolTipText = "CA2";
            this.CA2.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA3
            // 
            this.CA3.Name = "CA3";
            this.CA3.Size = new System.Drawing.Size(48, 19);
            this.CA3.Text = "CA3";
            this.CA3.ToolTipText = "CA3";
            this.CA3.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA4
            // 
            this.CA4.Name = "CA4";
            this.CA4.Size = new System.Drawing.Size(48, 19);
            this.CA4.Text = "CA4";
            this.CA4.ToolTipText = "CA4";
            this.CA4.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA5
            // 
            this.CA5.Name = "CA5";
            this.CA5.Size = new System.Drawing.Size(48, 19);
            this.CA5.Text = "CA5";
            this.CA5.ToolTipText = "CA5";
            this.CA5.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA6
            // 
            this.CA6.Name = "CA6";
            this.CA6.Size = new System.Drawing.Size(48, 19);
            this.CA6.Text = "CA6";
            this.CA6.ToolTipText = "CA6";
            this.CA6.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA7
            // 
            this.CA7.Name = "CA7";
            this.CA7.Size = new System.Drawing.Size(48, 19);
            this.CA7.Text = "CA7";
            this.CA7.ToolTipText = "CA7";
            this.CA7.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA8
            // 
            this.CA8.Name = "CA8";
            this.CA8.Size = new System.Drawing.Size(48, 19);
            this.CA8.Text = "CA8";
            this.CA8.ToolTipText = "CA8";
            this.CA8.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA9
            // 
            this.CA9.Name = "CA9";
            this.CA9.Size = new System.Drawing.Size(48, 19);
            this.CA9.Text = "CA9";
            this.CA9.ToolTipText = "CA9";
            this.CA9.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA10
            // 
            this.CA10.Name = "CA10";
            this.CA10.Size = new System.Drawing.Size(46, 19);
            this.CA10.Text = "C10";
            this.CA10.ToolTipText = "C10";
            this.CA10.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA11
            // 
            this.CA11.Name = "CA11";
            this.CA11.Size = new System.Drawing.Size(46, 19);
            this.CA11.Text = "C11";
            this.CA11.ToolTipText = "C11";
            this.CA11.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // CA12
            // 
            this.CA12.Name = "CA12";
            this.CA12.Size = new System.Drawing.Size(46, 19);
            this.CA12.Text = "C12";
            this.CA12.ToolTipText = "C12";
            this.CA12.CheckedChanged += new System.EventHandler(this.CalcularNumeroMaximoDeAquisicoes);
            // 
            // startAquisicaoToolstrip
            // 
            this.startAquisicaoToolstrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Bottom;
            this.startAquisicaoToolstrip.Dock = System.Windows.Forms.DockStyle.None;
            this.startAquisicaoToolstrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.startAquisicaoToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.startAquisicaoToolstrip.Image = null;
            this.startAquisicaoToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startAquisicaoBtn});
            this.startAquisicaoToolstrip.Location = new System.Drawing.Point(882, 1);
            this.startAquisicaoToolstrip.Name = "startAquisicaoToolstrip";
            this.startAquisicaoToolstrip.ShowItemToolTips = true;
            this.startAquisicaoToolstrip.Size = new System.Drawing.Size(59, 89);
            this.startAquisicaoToolstrip.TabIndex = 7;
            this.startAquisicaoToolstrip.Text = "Upload";
            // 
            // startAquisicaoBtn
            // 
            this.startAquisicaoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.startAquisicaoBtn.Image = ((System.Drawing.Image)(resources.GetObject("startAquisicaoBtn.Image")));
            this.startAquisicaoBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.startAquisicaoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startAquisicaoBtn.Name = "startAquisicaoBtn";
            this.startAquisicaoBtn.Size = new System.Drawing.Size(52, 68);
            this.startAquisicaoBtn.ToolTipText = "Enviar configurações ao Logger";
            this.startAquisicaoBtn.Click += new System.EventHandler(this.startAquisicaoBtn_Click);
            // 
            // tabPageAdv1
            // 
            this.tabPageAdv1.Controls.Add(this.label2);
            this.tabPageAdv1.Controls.Add(this.comboBoxAdv1);
            this.tabPageAdv1.Image = null;
            this.tabPageAdv1.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdv1.Location = new System.Drawing.Point(1, 25);
            this.tabPageAdv1.Name = "tabPageAdv1";
            this.tabPageAdv1.Size = new System.Drawing.Size(334, 157);
            this.tabPageAdv1.TabFont = null;
            this.tabPageAdv1.TabIndex = 1;
            this.tabPageAdv1.Text = "Modo";
            this.tabPageAdv1.ThemesEnabled = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Modo de aquisição";
            // 
            // comboBoxAdv1
            // 
            this.comboBoxAdv1.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxAdv1.Items.AddRange(new object[] {
            "Serial / Serial",
            "Serial / Intervalo",
            "Serial / Data",
            "Data / Data",
            "Data / Base",
            "Entrada Digital"});
            this.comboBoxAdv1.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboBoxAdv1, "Serial / Serial"));
            this.comboBoxAdv1.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboBoxAdv1, "Serial / Intervalo"));
            this.comboBoxAdv1.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboBoxAdv1, "Serial / Data"));
            this.comboBoxAdv1.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboBoxAdv1, "Data / Data"));
            this.comboBoxAdv1.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboBoxAdv1, "Data / Base"));
            this.comboBoxAdv1.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboBoxAdv1, "Entrada Digital"));
            this.comboBoxAdv1.Location = new System.Drawing.Point(55, 52);
            this.comboBoxAdv1.Name = "comboBoxAdv1";
            this.comboBoxAdv1.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAdv1.TabIndex = 0;
            this.comboBoxAdv1.Text = "comboBoxAdv1";
            // 
            // ultimaAquisicaoMiniToolbar
            // 
            this.ultimaAquisicaoMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ultimaAquisicaoPanel,
            this.ultimaAquisicaoLabel});
            this.ultimaAquisicaoMiniToolbar.Name = "ultimaAquisicaoMiniToolbar";
            this.ultimaAquisicaoMiniToolbar.Size = new System.Drawing.Size(113, 27);
            // 
            // ultimaAquisicaoPanel
            // 
            this.ultimaAquisicaoPanel.CausesValidation = false;
            this.ultimaAquisicaoPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ultimaAquisicaoPanel.Name = "ultimaAquisicaoPanel";
            this.ultimaAquisicaoPanel.Size = new System.Drawing.Size(23, 23);
            this.ultimaAquisicaoPanel.Text = "toolStripPanelItem2";
            this.ultimaAquisicaoPanel.Transparent = true;
            // 
            // ultimaAquisicaoLabel
            // 
            this.ultimaAquisicaoLabel.Name = "ultimaAquisicaoLabel";
            this.ultimaAquisicaoLabel.Size = new System.Drawing.Size(86, 20);
            this.ultimaAquisicaoLabel.Text = "toolStripLabel1";
            // 
            // loadingForm
            // 
            this.loadingForm.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadingForm_DoWork);
            // 
            // statusPicture
            // 
            this.statusPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusPicture.BackColor = System.Drawing.Color.Transparent;
            this.statusPicture.Image = ((System.Drawing.Image)(resources.GetObject("statusPicture.Image")));
            this.statusPicture.Location = new System.Drawing.Point(0, 274);
            this.statusPicture.Name = "statusPicture";
            this.statusPicture.Size = new System.Drawing.Size(216, 18);
            this.statusPicture.TabIndex = 3;
            this.statusPicture.TabStop = false;
            this.statusPicture.Visible = false;
            // 
            // configCanaisMiniToolbar
            // 
            this.configCanaisMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chkAllBtn,
            this.unChkAllBtn});
            this.configCanaisMiniToolbar.Name = "configCanaisMiniToolbar";
            this.configCanaisMiniToolbar.Size = new System.Drawing.Size(215, 27);
            // 
            // chkAllBtn
            // 
            this.chkAllBtn.Image = ((System.Drawing.Image)(resources.GetObject("chkAllBtn.Image")));
            this.chkAllBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.chkAllBtn.Name = "chkAllBtn";
            this.chkAllBtn.Size = new System.Drawing.Size(97, 20);
            this.chkAllBtn.Text = "Marcar todos";
            this.chkAllBtn.Click += new System.EventHandler(this.chkAllBtn_Click);
            // 
            // unChkAllBtn
            // 
            this.unChkAllBtn.Image = ((System.Drawing.Image)(resources.GetObject("unChkAllBtn.Image")));
            this.unChkAllBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.unChkAllBtn.Name = "unChkAllBtn";
            this.unChkAllBtn.Size = new System.Drawing.Size(116, 20);
            this.unChkAllBtn.Text = "Desmarcar todos";
            this.unChkAllBtn.Click += new System.EventHandler(this.unChkAllBtn_Click);
            // 
            // maxAquisicoesLabel
            // 
            this.maxAquisicoesLabel.AutoSize = true;
            this.maxAquisicoesLabel.BackColor = System.Drawing.Color.Transparent;
            this.maxAquisicoesLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.maxAquisicoesLabel.Location = new System.Drawing.Point(0, 0);
            this.maxAquisicoesLabel.Name = "maxAquisicoesLabel";
            this.maxAquisicoesLabel.Size = new System.Drawing.Size(58, 13);
            this.maxAquisicoesLabel.TabIndex = 4;
            this.maxAquisicoesLabel.Text = "Aquisicoes";
            // 
            // recLabel
            // 
            this.recLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.recLabel.AutoSize = true;
            this.recLabel.BackColor = System.Drawing.Color.Transparent;
            this.recLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recLabel.ForeColor = System.Drawing.Color.Red;
            this.recLabel.Location = new System.Drawing.Point(222, 276);
            this.recLabel.Name = "recLabel";
            this.recLabel.Size = new System.Drawing.Size(28, 14);
            this.recLabel.TabIndex = 5;
            this.recLabel.Text = "REC";
            this.recLabel.Visible = false;
            // 
            // AquisicaoConfForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 317);
            this.Controls.Add(this.recLabel);
            this.Controls.Add(this.maxAquisicoesLabel);
            this.Controls.Add(this.statusStripEx1);
            this.Controls.Add(this.statusPicture);
            this.Controls.Add(this.configRelogioStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AquisicaoConfForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Setar Aquisição";
            this.UseOffice2007SchemeBackColor = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AquisicaoConfForm_FormClosed);
            this.Load += new System.EventHandler(this.AquisicaoConfForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tipoAquisicaoCombo)).EndInit();
            this.statusStripEx1.ResumeLayout(false);
            this.configRelogioStrip.ResumeLayout(false);
            this.configRelogioStrip.PerformLayout();
            this.confDataTool.ResumeLayout(false);
            this.confDataTool.PerformLayout();
            this.horaAquisicaoToolstrip.ResumeLayout(false);
            this.horaAquisicaoToolstrip.PerformLayout();
            this.inicioAquisicaoToolstrip.ResumeLayout(false);
            this.inicioAquisicaoToolstrip.PerformLayout();
            this.fimAquisicaoToolstrip.ResumeLayout(false);
            this.fimAquisicaoToolstrip.PerformLayout();
            this.intervaloBaseToolstrip.ResumeLayout(false);
            this.intervaloBaseToolstrip.PerformLayout();
            this.canaisToolStrip.ResumeLayout(false);
            this.canaisToolStrip.PerformLayout();
            this.startAquisicaoToolstrip.ResumeLayout(false);
            this.startAquisicaoToolstrip.PerformLayout();
            this.tabPageAdv1.ResumeLayout(false);
            this.tabPageAdv1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAdv1)).EndInit();
            this.ultimaAquisicaoMiniToolbar.ResumeLayout(false);
            this.ultimaAquisicaoMiniToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).EndInit();
            this.configCanaisMiniToolbar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv tipoAquisicaoCombo;
        private Syncfusion.Windows.Forms.Tools.StatusStripEx statusStripEx1;
        private System.Windows.Forms.ToolStripStatusLabel estadoLabel;
        private Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer configRelogioStrip;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdv1;
        private System.Windows.Forms.Label label2;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboBoxAdv1;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx confDataTool;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem relogioPanel;
        private System.Windows.Forms.ToolStripTextBox horaTxt;
        private System.Windows.Forms.ToolStripLabel horaLabel;
        private System.Windows.Forms.ToolStripLabel dataLabel;
        private System.Windows.Forms.ToolStripTextBox dataTxt;
        private System.Windows.Forms.ToolStripButton saveHourBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx inicioAquisicaoToolstrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx horaAquisicaoToolstrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem tipoAquisicaoPanel;
        private System.Windows.Forms.ToolStripLabel tipoAquisicaoLabel;
        private Syncfusion.Windows.Forms.Tools.ToolStripComboBoxEx modoAquisicaoCombo;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem inicioAquisicaoPanel;
        private System.Windows.Forms.ToolStripLabel inicioLabel;
        private System.Windows.Forms.ToolStripTextBox horaInicioTxt;
        private System.Windows.Forms.ToolStripLabel inicioDataLabel;
        private System.Windows.Forms.ToolStripTextBox dataInicioTxt;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx fimAquisicaoToolstrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem finalAquisicaoPanel;
        private System.Windows.Forms.ToolStripLabel horaFimLabel;
        private System.Windows.Forms.ToolStripTextBox horaFimTxt;
        private System.Windows.Forms.ToolStripLabel dataFimLabel;
        private System.Windows.Forms.ToolStripTextBox dataFimTxt;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx intervaloBaseToolstrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem toolStripPanelItem1;
        private System.Windows.Forms.ToolStripLabel intevaloBaseLabel;
        private System.Windows.Forms.ToolStripTextBox intervaloBaseTxt;
        private System.Windows.Forms.ToolStripLabel numIntervaloBaseLabel;
        private System.Windows.Forms.ToolStripTextBox numIntervaloBaseTxt;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar ultimaAquisicaoMiniToolbar;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem ultimaAquisicaoPanel;
        private System.Windows.Forms.ToolStripLabel ultimaAquisicaoLabel;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx canaisToolStrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem canaisPanel;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA1;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA2;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA3;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA4;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA5;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA6;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA7;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA8;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA9;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA10;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA11;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox CA12;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx startAquisicaoToolstrip;
        private System.Windows.Forms.ToolStripButton startAquisicaoBtn;
        private System.ComponentModel.BackgroundWorker loadingForm;
        private System.Windows.Forms.PictureBox statusPicture;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar configCanaisMiniToolbar;
        private System.Windows.Forms.ToolStripButton chkAllBtn;
        private System.Windows.Forms.ToolStripButton unChkAllBtn;
        private System.Windows.Forms.Label maxAquisicoesLabel;
        private System.Windows.Forms.Label recLabel;
    }
}
