using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using Syncfusion.Windows.Forms.Chart;
using System.Data.SqlServerCe;
using ConfiguradorLinha2000.Alarmes;
using ConfiguradorLinha2000.Graficos;
using ConfiguradorLinha2000.ControleCircular;
using System.Media;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using ConfiguradorLinha2000;

namespace Grafico
{
    public partial class GraficoOnLine : Syncfusion.Windows.Forms.Office2007Form
    {
        #region Inicialização de Componentes
        /// <summary>
        /// Declaração dos componentes da janela
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraficoOnLine));
            this.grafico = new MyChart();
            Syncfusion.Windows.Forms.Chart.ChartToolBarSaveItem chartToolBarSaveItem5 = new Syncfusion.Windows.Forms.Chart.ChartToolBarSaveItem();
            Syncfusion.Windows.Forms.Chart.ChartToolBarCopyItem chartToolBarCopyItem6 = new Syncfusion.Windows.Forms.Chart.ChartToolBarCopyItem();
            Syncfusion.Windows.Forms.Chart.ChartToolBarPrintItem chartToolBarPrintItem9 = new Syncfusion.Windows.Forms.Chart.ChartToolBarPrintItem();
            Syncfusion.Windows.Forms.Chart.ChartToolBarPrintPreviewItem chartToolBarPrintPreviewItem = new Syncfusion.Windows.Forms.Chart.ChartToolBarPrintPreviewItem();
            Syncfusion.Windows.Forms.Chart.ChartToolBarSplitter chartToolBarSplitter6 = new Syncfusion.Windows.Forms.Chart.ChartToolBarSplitter();
            Syncfusion.Windows.Forms.Chart.ChartToolBarPaletteItem chartToolBarPaletteItem1 = new Syncfusion.Windows.Forms.Chart.ChartToolBarPaletteItem();
            Syncfusion.Windows.Forms.Chart.ChartToolBarStyleItem chartToolBarStyleItem1 = new Syncfusion.Windows.Forms.Chart.ChartToolBarStyleItem();
            Syncfusion.Windows.Forms.Chart.ChartToolBarTypeItem chartToolBarTypeItem1 = new Syncfusion.Windows.Forms.Chart.ChartToolBarTypeItem();
            Syncfusion.Windows.Forms.Chart.ChartToolBarSeries3DItem chartToolBarSeries3DItem1 = new Syncfusion.Windows.Forms.Chart.ChartToolBarSeries3DItem();
            Syncfusion.Windows.Forms.Chart.ChartToolBarShowLegendItem chartToolBarShowLegendItem1 = new Syncfusion.Windows.Forms.Chart.ChartToolBarShowLegendItem();
            this.graficosControlMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.graficoControlPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.saveControlPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.saveXlsBtn = new System.Windows.Forms.ToolStripButton();
            this.saveImageBtn = new System.Windows.Forms.ToolStripButton();
            this.saveDataSetBtn = new System.Windows.Forms.ToolStripButton();
            this.printImageBtn = new System.Windows.Forms.ToolStripButton();
            this.comentarioPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.comentarioButton = new System.Windows.Forms.ToolStripButton();
            this.LoadTypePanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.pn = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.loadFromFileBtn = new System.Windows.Forms.ToolStripButton();
            this.autoSaveLoadBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripPanelItem2 = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripPanelItem3 = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.penasMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.cursorMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.valoresCursorStrip = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.valorXCursor = new System.Windows.Forms.ToolStripLabel();
            this.valorYCursor = new System.Windows.Forms.ToolStripLabel();
            this.loadingFormWorker = new System.ComponentModel.BackgroundWorker();
            this.cursorInfoPanel = new Syncfusion.Windows.Forms.Tools.GradientPanelExt();
            this.cursorInfoLabel = new System.Windows.Forms.Label();
            this.loggerLoad = new System.ComponentModel.BackgroundWorker();
            this.readerTr = new System.ComponentModel.BackgroundWorker();
            this.alarmControlRibbon = new Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer();
            this.addAlarmToolstrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.addAlarmBtn = new System.Windows.Forms.ToolStripButton();
            this.anunciadorAlarmesToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.galeriaDeAlarmes = new Syncfusion.Windows.Forms.Tools.ToolStripGallery();
            this.reconhecimentoAlarmeLabel = new System.Windows.Forms.ToolStripLabel();
            this.labelsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ultimoAlarmeLabel = new System.Windows.Forms.ToolStripLabel();
            this.carregadorAlarmesThread = new System.ComponentModel.BackgroundWorker();
            this.graficoRibbon = new Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer();
            this.controleGraficoToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.startBtn = new System.Windows.Forms.ToolStripButton();
            this.pauseBtn = new System.Windows.Forms.ToolStripButton();
            this.aquisicaoInicialPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.dataInicialLabel = new System.Windows.Forms.ToolStripLabel();
            this.dataInicialTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.horaInicialLabel = new System.Windows.Forms.ToolStripLabel();
            this.horaInicialTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.aquisicaoFinalPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.dataFinalLabel = new System.Windows.Forms.ToolStripLabel();
            this.dataFinalTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.horaFinalLabel = new System.Windows.Forms.ToolStripLabel();
            this.horaFinalTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.aquisitarButton = new System.Windows.Forms.ToolStripButton();
            this.getByTimePanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.loadByTimeCombo = new Syncfusion.Windows.Forms.Tools.ToolStripComboBoxEx();
            this.EsconderExpandir1 = new System.Windows.Forms.ToolStripButton();
            this.eixosGraficoRibbon = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.eixosToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.eixoXLabel = new System.Windows.Forms.ToolStripLabel();
            this.eixoXTxt = new System.Windows.Forms.ToolStripTextBox();
            this.eixoYLabel = new System.Windows.Forms.ToolStripLabel();
            this.eixoYTxt = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.graficoNome = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.graficoNomeLabel = new System.Windows.Forms.ToolStripLabel();
            this.nomeGraficoTxt = new System.Windows.Forms.ToolStripTextBox();
            this.unidEngLabel = new System.Windows.Forms.ToolStripLabel();
            this.unidEngComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.EsconderExpandir2 = new System.Windows.Forms.ToolStripButton();
            this.aparenciaGraficoToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.controleDaGrade = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.FormatoDataLabel = new System.Windows.Forms.ToolStripLabel();
            this.estiloGraficoComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.coresButton = new System.Windows.Forms.ToolStripButton();
            this.gridColorAlternateBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.gradeToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.divisoesXYLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripPanelItem6 = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.gradeXLabel = new System.Windows.Forms.ToolStripLabel();
            this.gradeXTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.gradeYLabel = new System.Windows.Forms.ToolStripLabel();
            this.gradeYTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.mostraGradeBtn = new System.Windows.Forms.ToolStripButton();
            this.mostraMinorGradeChk = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.orientacaoPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.circularChartBtn = new System.Windows.Forms.ToolStripButton();
            this.orientacaoButton = new System.Windows.Forms.ToolStripButton();
            this.EsconderExpandir3 = new System.Windows.Forms.ToolStripButton();
            this.intervalosToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.intervalosDosEixosPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.intervaloYMaxLabel = new System.Windows.Forms.ToolStripLabel();
            this.maxTxt = new System.Windows.Forms.ToolStripTextBox();
            this.intervaloYMinLabel = new System.Windows.Forms.ToolStripLabel();
            this.minTxt = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.intervaloPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.intervaloEmTempoLabel = new System.Windows.Forms.ToolStripLabel();
            this.unidadeTempoCombo = new Syncfusion.Windows.Forms.Tools.ToolStripComboBoxEx();
            this.autoScrollPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.periodoXCheckPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.intervaloLabel = new System.Windows.Forms.ToolStripLabel();
            this.periodoXTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.autosPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.autoScaleBtn = new System.Windows.Forms.ToolStripButton();
            this.autoScrollCheckBox = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.EsconderExpandir4 = new System.Windows.Forms.ToolStripButton();
            this.penasToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.listaDePenasPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.penasButton = new System.Windows.Forms.ToolStripButton();
            this.penasStylePanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.labelEstiloPena = new System.Windows.Forms.ToolStripLabel();
            this.estiloPenasComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.espessuraPenaLabel = new System.Windows.Forms.ToolStripLabel();
            this.espessuraPenaComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.EsconderExpandir5 = new System.Windows.Forms.ToolStripButton();
            this.legendasToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.legendaPanel = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.legendaBtn = new System.Windows.Forms.ToolStripButton();
            this.bloqCheckBox = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.rotacaoBtn = new System.Windows.Forms.ToolStripButton();
            this.formatoDataComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.EsconderExpandir6 = new System.Windows.Forms.ToolStripButton();
            this.advMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.enableDbBtn = new System.Windows.Forms.ToolStripButton();
            this.coresToolBar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.corGraficoBtn = new System.Windows.Forms.ToolStripButton();
            this.corFundoGraficoBtn = new System.Windows.Forms.ToolStripButton();
            this.corFonteBtn = new System.Windows.Forms.ToolStripButton();
            this.graphBackgroundImageBtn = new System.Windows.Forms.ToolStripButton();
            this.saveGrafConfMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.saveGrafConfBtn = new System.Windows.Forms.ToolStripButton();
            this.openGrafConfBtn = new System.Windows.Forms.ToolStripButton();
            this.cartasFolderPanel = new System.Windows.Forms.Panel();
            this.seletorCartasToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.cartasFolderButton = new System.Windows.Forms.ToolStripButton();
            this.chartSelectorPanel = new System.Windows.Forms.Panel();
            this.seletorTempoCartasToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.upTimeButton = new System.Windows.Forms.ToolStripButton();
            this.downTimeButton = new System.Windows.Forms.ToolStripButton();
            this.cartaCircular = new ConfiguradorLinha2000.ControleCircular.CartaCircular();
            this.loadTypeMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.unDockBtn = new System.Windows.Forms.Button();
            this.cursorInfoLimite = new Syncfusion.Windows.Forms.Tools.GradientPanelExt();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.cursorLimiteInfoLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.autoEscalaParaYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planilhaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarFiguraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arquivoPNGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarDadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arquivoVRGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graficoToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.demoLabel = new System.Windows.Forms.Label();
            this.legendaMiniToolbar = new Syncfusion.Windows.Forms.Tools.MiniToolBar();
            this.textosPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.siglaPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.siglaLabel = new System.Windows.Forms.ToolStripLabel();
            this.siglaTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.fecharLegendaButton = new System.Windows.Forms.ToolStripButton();
            this.legendaTextoPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.legendaTextoLabel = new System.Windows.Forms.ToolStripLabel();
            this.legendaText = new System.Windows.Forms.ToolStripTextBox();
            this.excluirPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.corComentarioButton = new System.Windows.Forms.ToolStripButton();
            this.excluirComentarioBtn = new System.Windows.Forms.ToolStripButton();
            this.okLegendaButton = new System.Windows.Forms.ToolStripButton();
            this.graficosControlMiniToolbar.SuspendLayout();
            this.cursorMiniToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cursorInfoPanel)).BeginInit();
            this.cursorInfoPanel.SuspendLayout();
            this.alarmControlRibbon.SuspendLayout();
            this.addAlarmToolstrip.SuspendLayout();
            this.anunciadorAlarmesToolStrip.SuspendLayout();
            this.graficoRibbon.SuspendLayout();
            this.controleGraficoToolStrip.SuspendLayout();
            this.eixosGraficoRibbon.SuspendLayout();
            this.aparenciaGraficoToolStrip.SuspendLayout();
            this.intervalosToolStrip.SuspendLayout();
            this.penasToolStrip.SuspendLayout();
            this.legendasToolStrip.SuspendLayout();
            this.advMiniToolbar.SuspendLayout();
            this.coresToolBar.SuspendLayout();
            this.saveGrafConfMiniToolbar.SuspendLayout();
            this.cartasFolderPanel.SuspendLayout();
            this.seletorCartasToolStrip.SuspendLayout();
            this.chartSelectorPanel.SuspendLayout();
            this.seletorTempoCartasToolStrip.SuspendLayout();
            this.loadTypeMiniToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cursorInfoLimite)).BeginInit();
            this.cursorInfoLimite.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.legendaMiniToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // graficosControlMiniToolbar
            // 
            this.graficosControlMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graficoControlPanel});
            this.graficosControlMiniToolbar.Name = "graficosControlMiniToolbar";
            this.graficosControlMiniToolbar.Size = new System.Drawing.Size(158, 78);
            this.graficoToolTip.SetToolTip(this.graficosControlMiniToolbar, "teste");
            // 
            // graficoControlPanel
            // 
            this.graficoControlPanel.CausesValidation = false;
            this.graficoControlPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.graficoControlPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveControlPanel,
            this.comentarioPanelItem});
            this.graficoControlPanel.Name = "graficoControlPanel";
            this.graficoControlPanel.RowCount = 2;
            this.graficoControlPanel.ShowItemToolTips = true;
            this.graficoControlPanel.Size = new System.Drawing.Size(154, 74);
            this.graficoControlPanel.Transparent = false;
            // 
            // saveControlPanel
            // 
            this.saveControlPanel.CausesValidation = false;
            this.saveControlPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.saveControlPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveXlsBtn,
            this.saveImageBtn,
            this.saveDataSetBtn,
            this.printImageBtn});
            this.saveControlPanel.Name = "saveControlPanel";
            this.saveControlPanel.RowCount = 1;
            this.saveControlPanel.ShowItemToolTips = true;
            this.saveControlPanel.Size = new System.Drawing.Size(148, 43);
            this.saveControlPanel.Transparent = true;
            // 
            // saveXlsBtn
            // 
            this.saveXlsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveXlsBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveXlsBtn.Image")));
            this.saveXlsBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveXlsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveXlsBtn.Name = "saveXlsBtn";
            this.saveXlsBtn.Size = new System.Drawing.Size(36, 36);
            this.saveXlsBtn.ToolTipText = "Exportar dados em arquivo .xls";
            this.saveXlsBtn.Click += new System.EventHandler(this.saveXlsBtn_Click);
            // 
            // saveImageBtn
            // 
            this.saveImageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveImageBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveImageBtn.Image")));
            this.saveImageBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveImageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveImageBtn.Name = "saveImageBtn";
            this.saveImageBtn.Size = new System.Drawing.Size(36, 36);
            this.saveImageBtn.ToolTipText = "Exportar imagem atual do gráfico";
            this.saveImageBtn.Click += new System.EventHandler(this.saveImageBtn_Click);
            // 
            // saveDataSetBtn
            // 
            this.saveDataSetBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveDataSetBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveDataSetBtn.Image")));
            this.saveDataSetBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveDataSetBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveDataSetBtn.Name = "saveDataSetBtn";
            this.saveDataSetBtn.Size = new System.Drawing.Size(36, 36);
            this.saveDataSetBtn.ToolTipText = "Salvar dados em arquivo .vrd";
            this.saveDataSetBtn.Click += new System.EventHandler(this.saveDataSetBtn_Click);
            // 
            // printImageBtn
            // 
            this.printImageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printImageBtn.Image = ((System.Drawing.Image)(resources.GetObject("printImageBtn.Image")));
            this.printImageBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.printImageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printImageBtn.Name = "printImageBtn";
            this.printImageBtn.Size = new System.Drawing.Size(36, 36);
            this.printImageBtn.ToolTipText = "Imprimir imagem do gráfico atual";
            this.printImageBtn.Click += new System.EventHandler(this.printImageBtn_Click);
            // 
            // comentarioPanelItem
            // 
            this.comentarioPanelItem.CausesValidation = false;
            this.comentarioPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comentarioPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comentarioButton});
            this.comentarioPanelItem.Name = "comentarioPanelItem";
            this.comentarioPanelItem.ShowItemToolTips = true;
            this.comentarioPanelItem.Size = new System.Drawing.Size(115, 27);
            this.comentarioPanelItem.Transparent = true;
            // 
            // comentarioButton
            // 
            this.comentarioButton.AutoToolTip = false;
            this.comentarioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.7F);
            this.comentarioButton.Image = ((System.Drawing.Image)(resources.GetObject("comentarioButton.Image")));
            this.comentarioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.comentarioButton.Name = "comentarioButton";
            this.comentarioButton.Size = new System.Drawing.Size(111, 20);
            this.comentarioButton.Text = "Inserir Comentário";
            this.comentarioButton.ToolTipText = "Inserir comentário no gráfico";
            this.comentarioButton.Click += new System.EventHandler(this.comentarioButton_Click);
            // 
            // LoadTypePanel
            // 
            this.LoadTypePanel.CausesValidation = false;
            this.LoadTypePanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.LoadTypePanel.Name = "LoadTypePanel";
            this.LoadTypePanel.Size = new System.Drawing.Size(100, 25);
            this.LoadTypePanel.Transparent = true;
            // 
            // pn
            // 
            this.pn.CausesValidation = false;
            this.pn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.pn.Name = "pn";
            this.pn.Size = new System.Drawing.Size(100, 25);
            this.pn.Transparent = true;
            // 
            // loadFromFileBtn
            // 
            this.loadFromFileBtn.Name = "loadFromFileBtn";
            this.loadFromFileBtn.Size = new System.Drawing.Size(58, 19);
            this.loadFromFileBtn.Text = "Arquivos";
            this.loadFromFileBtn.ToolTipText = "Carregar arquivos salvos pelo usuário";
            this.loadFromFileBtn.Click += new System.EventHandler(this.loadFromFileBtn_Click);
            // 
            // autoSaveLoadBtn
            // 
            this.autoSaveLoadBtn.Name = "autoSaveLoadBtn";
            this.autoSaveLoadBtn.Size = new System.Drawing.Size(73, 19);
            this.autoSaveLoadBtn.Text = "Auto Flushs";
            this.autoSaveLoadBtn.ToolTipText = "Carregar arquivos salvos automaticamente";
            this.autoSaveLoadBtn.Click += new System.EventHandler(this.autoSaveLoadBtn_Click);
            // 
            // toolStripPanelItem2
            // 
            this.toolStripPanelItem2.CausesValidation = false;
            this.toolStripPanelItem2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripPanelItem2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            this.toolStripPanelItem2.Name = "toolStripPanelItem2";
            this.toolStripPanelItem2.RowCount = 1;
            this.toolStripPanelItem2.Size = new System.Drawing.Size(112, 43);
            this.toolStripPanelItem2.Text = "toolStripPanelItem1";
            this.toolStripPanelItem2.Transparent = true;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 4);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 4);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 4);
            // 
            // toolStripPanelItem3
            // 
            this.toolStripPanelItem3.CausesValidation = false;
            this.toolStripPanelItem3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripPanelItem3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton4,
            this.toolStripButton5});
            this.toolStripPanelItem3.Name = "toolStripPanelItem3";
            this.toolStripPanelItem3.RowCount = 1;
            this.toolStripPanelItem3.Size = new System.Drawing.Size(76, 43);
            this.toolStripPanelItem3.Text = "toolStripPanelItem1";
            this.toolStripPanelItem3.Transparent = true;
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton4.Text = "toolStripButton1";
            this.toolStripButton4.Click += new System.EventHandler(this.saveXlsBtn_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton5.Text = "toolStripButton1";
            this.toolStripButton5.Click += new System.EventHandler(this.saveImageBtn_Click);
            // 
            // penasMiniToolbar
            // 
            this.penasMiniToolbar.Name = "penasMiniToolbar";
            this.penasMiniToolbar.Size = new System.Drawing.Size(24, 24);
            // 
            // cursorMiniToolbar
            // 
            this.cursorMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.valoresCursorStrip});
            this.cursorMiniToolbar.Name = "cursorMiniToolbar";
            this.cursorMiniToolbar.Size = new System.Drawing.Size(94, 44);
            // 
            // valoresCursorStrip
            // 
            this.valoresCursorStrip.CausesValidation = false;
            this.valoresCursorStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.valoresCursorStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.valorXCursor,
            this.valorYCursor});
            this.valoresCursorStrip.Name = "valoresCursorStrip";
            this.valoresCursorStrip.Size = new System.Drawing.Size(90, 40);
            this.valoresCursorStrip.Text = "toolStripPanelItem1";
            this.valoresCursorStrip.Transparent = true;
            // 
            // valorXCursor
            // 
            this.valorXCursor.Name = "valorXCursor";
            this.valorXCursor.Size = new System.Drawing.Size(86, 15);
            this.valorXCursor.Text = "toolStripLabel1";
            // 
            // valorYCursor
            // 
            this.valorYCursor.Name = "valorYCursor";
            this.valorYCursor.Size = new System.Drawing.Size(86, 15);
            this.valorYCursor.Text = "toolStripLabel2";
            // 
            // cursorInfoPanel
            // 
            this.cursorInfoPanel.BackColor = System.Drawing.Color.Transparent;
            this.cursorInfoPanel.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, new System.Drawing.Color[] {
            System.Drawing.Color.SteelBlue,
            System.Drawing.Color.LightSkyBlue,
            System.Drawing.Color.White});
            this.cursorInfoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cursorInfoPanel.BorderColor = System.Drawing.Color.Transparent;
            this.cursorInfoPanel.BorderGap = 2;
            this.cursorInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cursorInfoPanel.Controls.Add(this.cursorInfoLabel);
            this.cursorInfoPanel.CornerRadius = 15;
            this.cursorInfoPanel.Location = new System.Drawing.Point(323, 15);
            this.cursorInfoPanel.Name = "cursorInfoPanel";
            this.cursorInfoPanel.Size = new System.Drawing.Size(188, 88);
            this.cursorInfoPanel.TabIndex = 3;
            this.cursorInfoPanel.Visible = false;
            // 
            // cursorInfoLabel
            // 
            this.cursorInfoLabel.Location = new System.Drawing.Point(17, 29);
            this.cursorInfoLabel.Name = "cursorInfoLabel";
            this.cursorInfoLabel.Size = new System.Drawing.Size(149, 37);
            this.cursorInfoLabel.TabIndex = 0;
            this.cursorInfoLabel.Text = "Movimente o cursor para visualizar os dados.";
            // 
            // loggerLoad
            // 
            this.loggerLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ThreadDeLeituraDoLogger);
            this.loggerLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FinalizacaoDaLeituraDoLogger);
            // 
            // alarmControlRibbon
            // 
            this.alarmControlRibbon.Controls.Add(this.addAlarmToolstrip);
            this.alarmControlRibbon.Controls.Add(this.anunciadorAlarmesToolStrip);
            this.alarmControlRibbon.Location = new System.Drawing.Point(8, 343);
            this.alarmControlRibbon.Name = "alarmControlRibbon";
            this.alarmControlRibbon.ScrollPosition = 0;
            this.alarmControlRibbon.Size = new System.Drawing.Size(1284, 102);
            this.alarmControlRibbon.TabIndex = 6;
            this.alarmControlRibbon.Text = "Alarmes";
            // 
            // addAlarmToolstrip
            // 
            this.addAlarmToolstrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Center;
            this.addAlarmToolstrip.Dock = System.Windows.Forms.DockStyle.None;
            this.addAlarmToolstrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.addAlarmToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.addAlarmToolstrip.Image = null;
            this.addAlarmToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAlarmBtn});
            this.addAlarmToolstrip.Location = new System.Drawing.Point(0, 1);
            this.addAlarmToolstrip.Name = "addAlarmToolstrip";
            this.addAlarmToolstrip.ShowItemToolTips = true;
            this.addAlarmToolstrip.Size = new System.Drawing.Size(152, 97);
            this.addAlarmToolstrip.TabIndex = 0;
            this.addAlarmToolstrip.Text = "Alarmes";
            // 
            // addAlarmBtn
            // 
            this.addAlarmBtn.AutoToolTip = false;
            this.addAlarmBtn.Image = ((System.Drawing.Image)(resources.GetObject("addAlarmBtn.Image")));
            this.addAlarmBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addAlarmBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addAlarmBtn.Name = "addAlarmBtn";
            this.addAlarmBtn.Size = new System.Drawing.Size(114, 76);
            this.addAlarmBtn.Text = "Adicionar/Remover";
            this.addAlarmBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.addAlarmBtn.ToolTipText = "Gerenciar alarmes do gráfico";
            this.addAlarmBtn.Click += new System.EventHandler(this.addAlarmBtn_Click);
            // 
            // anunciadorAlarmesToolStrip
            // 
            this.anunciadorAlarmesToolStrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Center;
            this.anunciadorAlarmesToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.anunciadorAlarmesToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.anunciadorAlarmesToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.anunciadorAlarmesToolStrip.Image = null;
            this.anunciadorAlarmesToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.galeriaDeAlarmes,
            this.reconhecimentoAlarmeLabel,
            this.labelsSeparator,
            this.ultimoAlarmeLabel});
            this.anunciadorAlarmesToolStrip.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Office12;
            this.anunciadorAlarmesToolStrip.Location = new System.Drawing.Point(154, 1);
            this.anunciadorAlarmesToolStrip.Name = "anunciadorAlarmesToolStrip";
            this.anunciadorAlarmesToolStrip.ShowItemToolTips = true;
            this.anunciadorAlarmesToolStrip.ShowLauncher = true;
            this.anunciadorAlarmesToolStrip.Size = new System.Drawing.Size(496, 97);
            this.anunciadorAlarmesToolStrip.TabIndex = 1;
            this.anunciadorAlarmesToolStrip.Text = "Visualização de Alarmes";
            this.anunciadorAlarmesToolStrip.LauncherClick += new System.EventHandler(this.MostrarAnunciadorAlarmeLauncher);
            // 
            // galeriaDeAlarmes
            // 
            this.galeriaDeAlarmes.AutoSize = false;
            this.galeriaDeAlarmes.CaptionText = "";
            this.galeriaDeAlarmes.Dimensions = new System.Drawing.Size(5, 1);
            this.galeriaDeAlarmes.ItemBackColor = System.Drawing.Color.Empty;
            this.galeriaDeAlarmes.ItemSize = new System.Drawing.Size(70, 60);
            this.galeriaDeAlarmes.Name = "galeriaDeAlarmes";
            this.galeriaDeAlarmes.ScrollerType = Syncfusion.Windows.Forms.Tools.ToolStripGalleryScrollerType.DropDown;
            this.galeriaDeAlarmes.ShowToolTip = true;
            this.galeriaDeAlarmes.Size = new System.Drawing.Size(231, 70);
            this.galeriaDeAlarmes.Text = "toolStripGallery1";
            this.galeriaDeAlarmes.ToolTipText = "Visualizador dos alarmes ocorridos";
            // 
            // reconhecimentoAlarmeLabel
            // 
            this.reconhecimentoAlarmeLabel.Name = "reconhecimentoAlarmeLabel";
            this.reconhecimentoAlarmeLabel.Size = new System.Drawing.Size(121, 76);
            this.reconhecimentoAlarmeLabel.Text = "Clique em um alarme\r\npara reconhecê-lo.";
            this.reconhecimentoAlarmeLabel.ToolTipText = "Detalhes do último \r\nalarme reconhecido.";
            // 
            // labelsSeparator
            // 
            this.labelsSeparator.Name = "labelsSeparator";
            this.labelsSeparator.Size = new System.Drawing.Size(6, 79);
            // 
            // ultimoAlarmeLabel
            // 
            this.ultimoAlarmeLabel.Name = "ultimoAlarmeLabel";
            this.ultimoAlarmeLabel.Size = new System.Drawing.Size(131, 76);
            this.ultimoAlarmeLabel.Text = "Nenhum ocorrência de\r\nalarme até o momento.";
            this.ultimoAlarmeLabel.ToolTipText = "Detalhes da última \r\nocorrência de alarme.";
            // 
            // carregadorAlarmesThread
            // 
            this.carregadorAlarmesThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.carregadorAlarmesThread_DoWork);
            // 
            // graficoRibbon
            // 
            this.graficoRibbon.Controls.Add(this.controleGraficoToolStrip);
            this.graficoRibbon.Controls.Add(this.eixosGraficoRibbon);
            this.graficoRibbon.Controls.Add(this.aparenciaGraficoToolStrip);
            this.graficoRibbon.Controls.Add(this.intervalosToolStrip);
            this.graficoRibbon.Controls.Add(this.penasToolStrip);
            this.graficoRibbon.Controls.Add(this.legendasToolStrip);
            this.graficoRibbon.Location = new System.Drawing.Point(0, 207);
            this.graficoRibbon.Name = "graficoRibbon";
            this.graficoRibbon.ScrollPosition = 0;
            this.graficoRibbon.Size = new System.Drawing.Size(1284, 110);
            this.graficoRibbon.TabIndex = 9;
            this.graficoRibbon.Text = "Gráfico";
            // 
            // controleGraficoToolStrip
            // 
            this.controleGraficoToolStrip.AllowDrop = true;
            this.controleGraficoToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.controleGraficoToolStrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Center;
            this.controleGraficoToolStrip.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controleGraficoToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.controleGraficoToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.controleGraficoToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.controleGraficoToolStrip.Image = null;
            this.controleGraficoToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startBtn,
            this.pauseBtn,
            this.aquisicaoInicialPanelItem,
            this.aquisicaoFinalPanelItem,
            this.aquisitarButton,
            this.getByTimePanel,
            this.EsconderExpandir1});
            this.controleGraficoToolStrip.Location = new System.Drawing.Point(0, 1);
            this.controleGraficoToolStrip.Name = "controleGraficoToolStrip";
            this.controleGraficoToolStrip.ShowItemToolTips = true;
            this.controleGraficoToolStrip.ShowLauncher = true;
            this.controleGraficoToolStrip.Size = new System.Drawing.Size(134, 105);
            this.controleGraficoToolStrip.TabIndex = 7;
            this.controleGraficoToolStrip.Text = "Controle do Gráfico";
            this.controleGraficoToolStrip.LauncherClick += new System.EventHandler(this.controleGraficoToolStrip_LauncherClick);
            this.controleGraficoToolStrip.DragDrop += new System.Windows.Forms.DragEventHandler(this.ExecuteDragDropToolStrip);
            this.controleGraficoToolStrip.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterToolStrip);
            this.controleGraficoToolStrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.controleGraficoToolStrip_MouseDown);
            // 
            // startBtn
            // 
            this.startBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.startBtn.Image = ((System.Drawing.Image)(resources.GetObject("startBtn.Image")));
            this.startBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.startBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startBtn.Name = "startBtn";
            this.startBtn.Size = new System.Drawing.Size(52, 84);
            this.startBtn.Text = "Iniciar aquisição (S)";
            this.startBtn.Click += new System.EventHandler(this.startBtn_Click);
            // 
            // pauseBtn
            // 
            this.pauseBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pauseBtn.Image = ((System.Drawing.Image)(resources.GetObject("pauseBtn.Image")));
            this.pauseBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pauseBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pauseBtn.Name = "pauseBtn";
            this.pauseBtn.Size = new System.Drawing.Size(52, 84);
            this.pauseBtn.Text = "Pausar aquisição (P)";
            this.pauseBtn.Click += new System.EventHandler(this.pauseBtn_Click);
            // 
            // aquisicaoInicialPanelItem
            // 
            this.aquisicaoInicialPanelItem.CausesValidation = false;
            this.aquisicaoInicialPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.aquisicaoInicialPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataInicialLabel,
            this.dataInicialTextBox,
            this.horaInicialLabel,
            this.horaInicialTextBox});
            this.aquisicaoInicialPanelItem.Name = "aquisicaoInicialPanelItem";
            this.aquisicaoInicialPanelItem.RowCount = 4;
            this.aquisicaoInicialPanelItem.Size = new System.Drawing.Size(106, 87);
            this.aquisicaoInicialPanelItem.Text = "toolStripPanelItem2";
            this.aquisicaoInicialPanelItem.Transparent = true;
            this.aquisicaoInicialPanelItem.Visible = false;
            // 
            // dataInicialLabel
            // 
            this.dataInicialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.dataInicialLabel.Name = "dataInicialLabel";
            this.dataInicialLabel.Size = new System.Drawing.Size(59, 13);
            this.dataInicialLabel.Text = "Data Inicial";
            // 
            // dataInicialTextBox
            // 
            this.dataInicialTextBox.AutoSize = false;
            this.dataInicialTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataInicialTextBox.MaxLength = 10;
            this.dataInicialTextBox.Name = "dataInicialTextBox";
            this.dataInicialTextBox.Size = new System.Drawing.Size(100, 16);
            this.dataInicialTextBox.DoubleClick += new System.EventHandler(this.dataInicialTextBox_DoubleClick);
            this.dataInicialTextBox.TextChanged += new System.EventHandler(this.dataInicialTextBox_TextChanged);
            // 
            // horaInicialLabel
            // 
            this.horaInicialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.horaInicialLabel.Name = "horaInicialLabel";
            this.horaInicialLabel.Size = new System.Drawing.Size(58, 13);
            this.horaInicialLabel.Text = "Hora Inicial";
            // 
            // horaInicialTextBox
            // 
            this.horaInicialTextBox.AutoSize = false;
            this.horaInicialTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.horaInicialTextBox.MaxLength = 8;
            this.horaInicialTextBox.Name = "horaInicialTextBox";
            this.horaInicialTextBox.Size = new System.Drawing.Size(100, 16);
            this.horaInicialTextBox.TextChanged += new System.EventHandler(this.horaInicialTextBox_TextChanged);
            // 
            // aquisicaoFinalPanelItem
            // 
            this.aquisicaoFinalPanelItem.CausesValidation = false;
            this.aquisicaoFinalPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.aquisicaoFinalPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataFinalLabel,
            this.dataFinalTextBox,
            this.horaFinalLabel,
            this.horaFinalTextBox});
            this.aquisicaoFinalPanelItem.Name = "aquisicaoFinalPanelItem";
            this.aquisicaoFinalPanelItem.RowCount = 4;
            this.aquisicaoFinalPanelItem.Size = new System.Drawing.Size(106, 87);
            this.aquisicaoFinalPanelItem.Transparent = true;
            this.aquisicaoFinalPanelItem.Visible = false;
            // 
            // dataFinalLabel
            // 
            this.dataFinalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.dataFinalLabel.Name = "dataFinalLabel";
            this.dataFinalLabel.Size = new System.Drawing.Size(55, 13);
            this.dataFinalLabel.Text = "Data Final";
            // 
            // dataFinalTextBox
            // 
            this.dataFinalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataFinalTextBox.MaxLength = 10;
            this.dataFinalTextBox.Name = "dataFinalTextBox";
            this.dataFinalTextBox.Size = new System.Drawing.Size(100, 16);
            this.dataFinalTextBox.DoubleClick += new System.EventHandler(this.dataFinalTextBox_DoubleClick);
            this.dataFinalTextBox.TextChanged += new System.EventHandler(this.dataFinalTextBox_TextChanged);
            // 
            // horaFinalLabel
            // 
            this.horaFinalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.horaFinalLabel.Name = "horaFinalLabel";
            this.horaFinalLabel.Size = new System.Drawing.Size(54, 13);
            this.horaFinalLabel.Text = "Hora Final";
            // 
            // horaFinalTextBox
            // 
            this.horaFinalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.horaFinalTextBox.MaxLength = 8;
            this.horaFinalTextBox.Name = "horaFinalTextBox";
            this.horaFinalTextBox.Size = new System.Drawing.Size(100, 16);
            this.horaFinalTextBox.TextChanged += new System.EventHandler(this.horaFinalTextBox_TextChanged);
            // 
            // aquisitarButton
            // 
            this.aquisitarButton.AutoToolTip = false;
            this.aquisitarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.aquisitarButton.Image = ((System.Drawing.Image)(resources.GetObject("aquisitarButton.Image")));
            this.aquisitarButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.aquisitarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aquisitarButton.Name = "aquisitarButton";
            this.aquisitarButton.Size = new System.Drawing.Size(52, 84);
            this.aquisitarButton.Text = "aquisitarButton";
            this.aquisitarButton.ToolTipText = "Carregar dados conforme período desejado";
            this.aquisitarButton.Visible = false;
            this.aquisitarButton.Click += new System.EventHandler(this.aquisitarButton_Click);
            // 
            // getByTimePanel
            // 
            this.getByTimePanel.CausesValidation = false;
            this.getByTimePanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.getByTimePanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.loadByTimeCombo});
            this.getByTimePanel.Name = "getByTimePanel";
            this.getByTimePanel.RowCount = 2;
            this.getByTimePanel.Size = new System.Drawing.Size(129, 87);
            this.getByTimePanel.Transparent = true;
            this.getByTimePanel.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(125, 15);
            this.toolStripLabel1.Text = "Carga em um Clique...";
            // 
            // loadByTimeCombo
            // 
            this.loadByTimeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.loadByTimeCombo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.loadByTimeCombo.Items.AddRange(new object[] {
            "1 hora",
            "2 horas",
            "3 horas",
            "4 horas",
            "5 horas"});
            this.loadByTimeCombo.Name = "loadByTimeCombo";
            this.loadByTimeCombo.Size = new System.Drawing.Size(121, 23);
            this.loadByTimeCombo.SelectedIndexChanged += new System.EventHandler(this.CarregarDadosHistoricosPeriodo);
            // 
            // EsconderExpandir1
            // 
            this.EsconderExpandir1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EsconderExpandir1.Image = ((System.Drawing.Image)(resources.GetObject("EsconderExpandir1.Image")));
            this.EsconderExpandir1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EsconderExpandir1.Name = "EsconderExpandir1";
            this.EsconderExpandir1.Size = new System.Drawing.Size(23, 84);
            this.EsconderExpandir1.Text = "Esconder";
            this.EsconderExpandir1.Click += new System.EventHandler(this.EsconderExpandir1_Click);
            // 
            // eixosGraficoRibbon
            // 
            this.eixosGraficoRibbon.AllowDrop = true;
            this.eixosGraficoRibbon.BackColor = System.Drawing.SystemColors.Control;
            this.eixosGraficoRibbon.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Center;
            this.eixosGraficoRibbon.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eixosGraficoRibbon.Dock = System.Windows.Forms.DockStyle.None;
            this.eixosGraficoRibbon.ForeColor = System.Drawing.Color.MidnightBlue;
            this.eixosGraficoRibbon.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.eixosGraficoRibbon.Image = null;
            this.eixosGraficoRibbon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eixosToolStrip,
            this.toolStripSeparator1,
            this.graficoNome,
            this.EsconderExpandir2});
            this.eixosGraficoRibbon.Location = new System.Drawing.Point(136, 1);
            this.eixosGraficoRibbon.Name = "eixosGraficoRibbon";
            this.eixosGraficoRibbon.ShowItemToolTips = true;
            this.eixosGraficoRibbon.ShowLauncher = false;
            this.eixosGraficoRibbon.Size = new System.Drawing.Size(242, 105);
            this.eixosGraficoRibbon.TabIndex = 6;
            this.eixosGraficoRibbon.Text = "Titulos";
            this.eixosGraficoRibbon.DragDrop += new System.Windows.Forms.DragEventHandler(this.ExecuteDragDropToolStrip);
            this.eixosGraficoRibbon.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterToolStrip);
            this.eixosGraficoRibbon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eixosGraficoRibbon_MouseDown);
            // 
            // eixosToolStrip
            // 
            this.eixosToolStrip.CausesValidation = false;
            this.eixosToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eixosToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.eixosToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eixoXLabel,
            this.eixoXTxt,
            this.eixoYLabel,
            this.eixoYTxt});
            this.eixosToolStrip.Margin = new System.Windows.Forms.Padding(0);
            this.eixosToolStrip.Name = "eixosToolStrip";
            this.eixosToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.eixosToolStrip.RowCount = 4;
            this.eixosToolStrip.ShowItemToolTips = true;
            this.eixosToolStrip.Size = new System.Drawing.Size(102, 87);
            this.eixosToolStrip.Text = "Eixos";
            this.eixosToolStrip.Transparent = true;
            // 
            // eixoXLabel
            // 
            this.eixoXLabel.AutoSize = false;
            this.eixoXLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.eixoXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.eixoXLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.eixoXLabel.Name = "eixoXLabel";
            this.eixoXLabel.Size = new System.Drawing.Size(40, 12);
            this.eixoXLabel.Text = "Eixo X:";
            // 
            // eixoXTxt
            // 
            this.eixoXTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eixoXTxt.Margin = new System.Windows.Forms.Padding(0);
            this.eixoXTxt.MaxLength = 20;
            this.eixoXTxt.Name = "eixoXTxt";
            this.eixoXTxt.Size = new System.Drawing.Size(100, 23);
            this.eixoXTxt.ToolTipText = "Título do eixo X";
            this.eixoXTxt.TextChanged += new System.EventHandler(this.eixoXTxt_TextChanged);
            // 
            // eixoYLabel
            // 
            this.eixoYLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.eixoYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.eixoYLabel.Name = "eixoYLabel";
            this.eixoYLabel.Size = new System.Drawing.Size(40, 13);
            this.eixoYLabel.Text = "Eixo Y:";
            // 
            // eixoYTxt
            // 
            this.eixoYTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eixoYTxt.MaxLength = 20;
            this.eixoYTxt.Name = "eixoYTxt";
            this.eixoYTxt.Size = new System.Drawing.Size(100, 23);
            this.eixoYTxt.ToolTipText = "Título do eixo Y \r\nda pena selecionada";
            this.eixoYTxt.TextChanged += new System.EventHandler(this.eixoYTxt_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 87);
            // 
            // graficoNome
            // 
            this.graficoNome.CausesValidation = false;
            this.graficoNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.graficoNome.ForeColor = System.Drawing.Color.MidnightBlue;
            this.graficoNome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graficoNomeLabel,
            this.nomeGraficoTxt,
            this.unidEngLabel,
            this.unidEngComboBox});
            this.graficoNome.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.graficoNome.Name = "graficoNome";
            this.graficoNome.Padding = new System.Windows.Forms.Padding(0);
            this.graficoNome.RowCount = 4;
            this.graficoNome.ShowItemToolTips = true;
            this.graficoNome.Size = new System.Drawing.Size(102, 87);
            this.graficoNome.Text = "Eixos";
            this.graficoNome.Transparent = true;
            // 
            // graficoNomeLabel
            // 
            this.graficoNomeLabel.AutoSize = false;
            this.graficoNomeLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.graficoNomeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.graficoNomeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.graficoNomeLabel.Name = "graficoNomeLabel";
            this.graficoNomeLabel.Size = new System.Drawing.Size(40, 12);
            this.graficoNomeLabel.Text = "Título:";
            // 
            // nomeGraficoTxt
            // 
            this.nomeGraficoTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nomeGraficoTxt.Margin = new System.Windows.Forms.Padding(0);
            this.nomeGraficoTxt.MaxLength = 20;
            this.nomeGraficoTxt.Name = "nomeGraficoTxt";
            this.nomeGraficoTxt.Size = new System.Drawing.Size(100, 23);
            this.nomeGraficoTxt.ToolTipText = "Título do Gráfico";
            this.nomeGraficoTxt.TextChanged += new System.EventHandler(this.nomeGraficoTxt_TextChanged);
            // 
            // unidEngLabel
            // 
            this.unidEngLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.unidEngLabel.Margin = new System.Windows.Forms.Padding(0, 2, 0, 1);
            this.unidEngLabel.Name = "unidEngLabel";
            this.unidEngLabel.Size = new System.Drawing.Size(27, 13);
            this.unidEngLabel.Text = "U.E.";
            // 
            // unidEngComboBox
            // 
            this.unidEngComboBox.AutoSize = false;
            this.unidEngComboBox.Items.AddRange(new object[] {
            "",
            "ºC",
            "mA",
            "V",
            "%"});
            this.unidEngComboBox.Name = "unidEngComboBox";
            this.unidEngComboBox.Size = new System.Drawing.Size(100, 23);
            this.unidEngComboBox.ToolTipText = "Unidade de Engenharia do eixo Y\r\nda pena selecionada";
            this.unidEngComboBox.TextChanged += new System.EventHandler(this.unidEngComboBox_TextChanged);
            // 
            // EsconderExpandir2
            // 
            this.EsconderExpandir2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EsconderExpandir2.Image = ((System.Drawing.Image)(resources.GetObject("EsconderExpandir2.Image")));
            this.EsconderExpandir2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EsconderExpandir2.Name = "EsconderExpandir2";
            this.EsconderExpandir2.Size = new System.Drawing.Size(23, 84);
            this.EsconderExpandir2.Text = "Esconder";
            this.EsconderExpandir2.Click += new System.EventHandler(this.EsconderExpandir2_Click);
            // 
            // aparenciaGraficoToolStrip
            // 
            this.aparenciaGraficoToolStrip.AllowDrop = true;
            this.aparenciaGraficoToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.aparenciaGraficoToolStrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Center;
            this.aparenciaGraficoToolStrip.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aparenciaGraficoToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.aparenciaGraficoToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.aparenciaGraficoToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.aparenciaGraficoToolStrip.Image = null;
            this.aparenciaGraficoToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controleDaGrade,
            this.toolStripSeparator3,
            this.gradeToolStrip,
            this.toolStripSeparator6,
            this.orientacaoPanelItem,
            this.EsconderExpandir3});
            this.aparenciaGraficoToolStrip.Location = new System.Drawing.Point(380, 1);
            this.aparenciaGraficoToolStrip.Name = "aparenciaGraficoToolStrip";
            this.aparenciaGraficoToolStrip.ShowItemToolTips = true;
            this.aparenciaGraficoToolStrip.ShowLauncher = true;
            this.aparenciaGraficoToolStrip.Size = new System.Drawing.Size(387, 105);
            this.aparenciaGraficoToolStrip.TabIndex = 8;
            this.aparenciaGraficoToolStrip.Text = "Aparência";
            this.aparenciaGraficoToolStrip.LauncherClick += new System.EventHandler(this.aparenciaGraficoToolStrip_LauncherClick);
            this.aparenciaGraficoToolStrip.DragDrop += new System.Windows.Forms.DragEventHandler(this.ExecuteDragDropToolStrip);
            this.aparenciaGraficoToolStrip.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterToolStrip);
            this.aparenciaGraficoToolStrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aparenciaGraficoToolStrip_MouseDown);
            // 
            // controleDaGrade
            // 
            this.controleDaGrade.CausesValidation = false;
            this.controleDaGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controleDaGrade.ForeColor = System.Drawing.Color.MidnightBlue;
            this.controleDaGrade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FormatoDataLabel,
            this.estiloGraficoComboBox,
            this.coresButton,
            this.gridColorAlternateBtn});
            this.controleDaGrade.Margin = new System.Windows.Forms.Padding(5, 2, 0, 0);
            this.controleDaGrade.Name = "controleDaGrade";
            this.controleDaGrade.Padding = new System.Windows.Forms.Padding(0);
            this.controleDaGrade.RowCount = 4;
            this.controleDaGrade.ShowItemToolTips = true;
            this.controleDaGrade.Size = new System.Drawing.Size(119, 85);
            this.controleDaGrade.Text = "Eixos";
            this.controleDaGrade.Transparent = true;
            // 
            // FormatoDataLabel
            // 
            this.FormatoDataLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.FormatoDataLabel.Name = "FormatoDataLabel";
            this.FormatoDataLabel.Size = new System.Drawing.Size(83, 13);
            this.FormatoDataLabel.Text = "Estilo do Gráfico";
            // 
            // estiloGraficoComboBox
            // 
            this.estiloGraficoComboBox.AutoSize = false;
            this.estiloGraficoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.estiloGraficoComboBox.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.estiloGraficoComboBox.Name = "estiloGraficoComboBox";
            this.estiloGraficoComboBox.Size = new System.Drawing.Size(113, 21);
            this.estiloGraficoComboBox.SelectedIndexChanged += new System.EventHandler(this.estiloGraficoComboBox_SelectedIndexChanged);
            // 
            // coresButton
            // 
            this.coresButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.coresButton.Image = ((System.Drawing.Image)(resources.GetObject("coresButton.Image")));
            this.coresButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.coresButton.Name = "coresButton";
            this.coresButton.Size = new System.Drawing.Size(119, 20);
            this.coresButton.Text = "Modificar Aparência";
            this.coresButton.ToolTipText = "Alterar cor do fundo/gráfico/texto \r\nAlterar imagem de fundo";
            this.coresButton.Click += new System.EventHandler(this.coresButton_Click);
            // 
            // gridColorAlternateBtn
            // 
            this.gridColorAlternateBtn.AutoToolTip = false;
            this.gridColorAlternateBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.gridColorAlternateBtn.Image = ((System.Drawing.Image)(resources.GetObject("gridColorAlternateBtn.Image")));
            this.gridColorAlternateBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.gridColorAlternateBtn.Name = "gridColorAlternateBtn";
            this.gridColorAlternateBtn.Size = new System.Drawing.Size(104, 20);
            this.gridColorAlternateBtn.Text = "Grade Alternada";
            this.gridColorAlternateBtn.ToolTipText = "Alternar cores do Grid";
            this.gridColorAlternateBtn.Click += new System.EventHandler(this.gridColorAlternateBtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 87);
            // 
            // gradeToolStrip
            // 
            this.gradeToolStrip.CausesValidation = false;
            this.gradeToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gradeToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gradeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.divisoesXYLabel,
            this.toolStripPanelItem6,
            this.mostraGradeBtn,
            this.mostraMinorGradeChk});
            this.gradeToolStrip.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.gradeToolStrip.Name = "gradeToolStrip";
            this.gradeToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.gradeToolStrip.RowCount = 4;
            this.gradeToolStrip.ShowItemToolTips = true;
            this.gradeToolStrip.Size = new System.Drawing.Size(114, 85);
            this.gradeToolStrip.Text = "Eixos";
            this.gradeToolStrip.Transparent = true;
            // 
            // divisoesXYLabel
            // 
            this.divisoesXYLabel.AutoSize = false;
            this.divisoesXYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.divisoesXYLabel.Name = "divisoesXYLabel";
            this.divisoesXYLabel.Size = new System.Drawing.Size(55, 13);
            this.divisoesXYLabel.Text = "Divisões:";
            // 
            // toolStripPanelItem6
            // 
            this.toolStripPanelItem6.CausesValidation = false;
            this.toolStripPanelItem6.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripPanelItem6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gradeXLabel,
            this.gradeXTextBox,
            this.gradeYLabel,
            this.gradeYTextBox});
            this.toolStripPanelItem6.Name = "toolStripPanelItem6";
            this.toolStripPanelItem6.RowCount = 1;
            this.toolStripPanelItem6.ShowItemToolTips = true;
            this.toolStripPanelItem6.Size = new System.Drawing.Size(102, 20);
            this.toolStripPanelItem6.Text = "toolStripPanelItem6";
            this.toolStripPanelItem6.Transparent = true;
            // 
            // gradeXLabel
            // 
            this.gradeXLabel.AutoSize = false;
            this.gradeXLabel.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.gradeXLabel.Name = "gradeXLabel";
            this.gradeXLabel.Size = new System.Drawing.Size(17, 13);
            this.gradeXLabel.Text = "X:";
            // 
            // gradeXTextBox
            // 
            this.gradeXTextBox.AutoSize = false;
            this.gradeXTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gradeXTextBox.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.gradeXTextBox.MaxLength = 5;
            this.gradeXTextBox.Name = "gradeXTextBox";
            this.gradeXTextBox.Size = new System.Drawing.Size(30, 15);
            this.gradeXTextBox.ToolTipText = "Tempo de cada divisão do eixo X";
            this.gradeXTextBox.TextChanged += new System.EventHandler(this.divisoesXTextBox_TextChanged);
            // 
            // gradeYLabel
            // 
            this.gradeYLabel.AutoSize = false;
            this.gradeYLabel.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.gradeYLabel.Name = "gradeYLabel";
            this.gradeYLabel.Size = new System.Drawing.Size(17, 13);
            this.gradeYLabel.Text = "Y:";
            // 
            // gradeYTextBox
            // 
            this.gradeYTextBox.AutoSize = false;
            this.gradeYTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gradeYTextBox.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.gradeYTextBox.MaxLength = 5;
            this.gradeYTextBox.Name = "gradeYTextBox";
            this.gradeYTextBox.Size = new System.Drawing.Size(30, 15);
            this.gradeYTextBox.ToolTipText = "Número de divisões do eixo Y";
            this.gradeYTextBox.TextChanged += new System.EventHandler(this.divisoesYTextBox_TextChanged);
            // 
            // mostraGradeBtn
            // 
            this.mostraGradeBtn.AutoToolTip = false;
            this.mostraGradeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.mostraGradeBtn.Image = ((System.Drawing.Image)(resources.GetObject("mostraGradeBtn.Image")));
            this.mostraGradeBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mostraGradeBtn.Name = "mostraGradeBtn";
            this.mostraGradeBtn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.mostraGradeBtn.Size = new System.Drawing.Size(94, 21);
            this.mostraGradeBtn.Text = "Mostrar Grade";
            this.mostraGradeBtn.ToolTipText = "Adicionar grid ao gráfico";
            this.mostraGradeBtn.Click += new System.EventHandler(this.mostraGradeChk_Click);
            // 
            // mostraMinorGradeChk
            // 
            this.mostraMinorGradeChk.AutoSize = false;
            this.mostraMinorGradeChk.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.mostraMinorGradeChk.Name = "mostraMinorGradeChk";
            this.mostraMinorGradeChk.Size = new System.Drawing.Size(114, 17);
            this.mostraMinorGradeChk.Text = "Mostrar Subdivisão";
            this.mostraMinorGradeChk.CheckedChanged += new System.EventHandler(this.mostraMinorGradeChk_CheckedChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 87);
            // 
            // orientacaoPanelItem
            // 
            this.orientacaoPanelItem.CausesValidation = false;
            this.orientacaoPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.orientacaoPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.circularChartBtn,
            this.orientacaoButton});
            this.orientacaoPanelItem.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.orientacaoPanelItem.Name = "orientacaoPanelItem";
            this.orientacaoPanelItem.RowCount = 2;
            this.orientacaoPanelItem.ShowItemToolTips = true;
            this.orientacaoPanelItem.Size = new System.Drawing.Size(101, 85);
            this.orientacaoPanelItem.Transparent = true;
            // 
            // circularChartBtn
            // 
            this.circularChartBtn.AutoToolTip = false;
            this.circularChartBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.circularChartBtn.Image = ((System.Drawing.Image)(resources.GetObject("circularChartBtn.Image")));
            this.circularChartBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.circularChartBtn.Margin = new System.Windows.Forms.Padding(0, 10, 0, 2);
            this.circularChartBtn.Name = "circularChartBtn";
            this.circularChartBtn.Size = new System.Drawing.Size(97, 20);
            this.circularChartBtn.Text = "Gráfico Circular";
            this.circularChartBtn.ToolTipText = "Visualizar dados em gráfico circular(O)";
            this.circularChartBtn.Click += new System.EventHandler(this.circularChartBtn_Click);
            // 
            // orientacaoButton
            // 
            this.orientacaoButton.AutoToolTip = false;
            this.orientacaoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.orientacaoButton.Image = ((System.Drawing.Image)(resources.GetObject("orientacaoButton.Image")));
            this.orientacaoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.orientacaoButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 2);
            this.orientacaoButton.Name = "orientacaoButton";
            this.orientacaoButton.Size = new System.Drawing.Size(78, 20);
            this.orientacaoButton.Text = "Orientação";
            this.orientacaoButton.ToolTipText = "Alterar a orientação (sentido) do gráfico:\r\n- da esquerda para a direita (anti-ho" +
                "rário);\r\n- da direita para a esquerda (horário).";
            this.orientacaoButton.Click += new System.EventHandler(this.orientacaoButton_Click);
            // 
            // EsconderExpandir3
            // 
            this.EsconderExpandir3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EsconderExpandir3.Image = ((System.Drawing.Image)(resources.GetObject("EsconderExpandir3.Image")));
            this.EsconderExpandir3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EsconderExpandir3.Name = "EsconderExpandir3";
            this.EsconderExpandir3.Size = new System.Drawing.Size(23, 84);
            this.EsconderExpandir3.Text = "Esconder";
            this.EsconderExpandir3.Click += new System.EventHandler(this.EsconderExpandir3_Click);
            // 
            // intervalosToolStrip
            // 
            this.intervalosToolStrip.AllowDrop = true;
            this.intervalosToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.intervalosToolStrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Center;
            this.intervalosToolStrip.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intervalosToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.intervalosToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.intervalosToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.intervalosToolStrip.Image = null;
            this.intervalosToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intervalosDosEixosPanel,
            this.toolStripSeparator5,
            this.intervaloPanel,
            this.EsconderExpandir4});
            this.intervalosToolStrip.Location = new System.Drawing.Point(769, 1);
            this.intervalosToolStrip.Name = "intervalosToolStrip";
            this.intervalosToolStrip.ShowItemToolTips = true;
            this.intervalosToolStrip.ShowLauncher = false;
            this.intervalosToolStrip.Size = new System.Drawing.Size(225, 105);
            this.intervalosToolStrip.TabIndex = 9;
            this.intervalosToolStrip.Text = "Escala";
            this.intervalosToolStrip.DragDrop += new System.Windows.Forms.DragEventHandler(this.ExecuteDragDropToolStrip);
            this.intervalosToolStrip.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterToolStrip);
            this.intervalosToolStrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.intervalosToolStrip_MouseDown);
            // 
            // intervalosDosEixosPanel
            // 
            this.intervalosDosEixosPanel.CausesValidation = false;
            this.intervalosDosEixosPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intervalosDosEixosPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.intervalosDosEixosPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intervaloYMaxLabel,
            this.maxTxt,
            this.intervaloYMinLabel,
            this.minTxt});
            this.intervalosDosEixosPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.intervalosDosEixosPanel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.intervalosDosEixosPanel.Name = "intervalosDosEixosPanel";
            this.intervalosDosEixosPanel.Padding = new System.Windows.Forms.Padding(0);
            this.intervalosDosEixosPanel.RowCount = 4;
            this.intervalosDosEixosPanel.ShowItemToolTips = true;
            this.intervalosDosEixosPanel.Size = new System.Drawing.Size(52, 87);
            this.intervalosDosEixosPanel.Text = "Eixos";
            this.intervalosDosEixosPanel.Transparent = false;
            // 
            // intervaloYMaxLabel
            // 
            this.intervaloYMaxLabel.AutoSize = false;
            this.intervaloYMaxLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.intervaloYMaxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.intervaloYMaxLabel.Margin = new System.Windows.Forms.Padding(1);
            this.intervaloYMaxLabel.Name = "intervaloYMaxLabel";
            this.intervaloYMaxLabel.Size = new System.Drawing.Size(47, 15);
            this.intervaloYMaxLabel.Text = "Y Máximo";
            // 
            // maxTxt
            // 
            this.maxTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.maxTxt.Margin = new System.Windows.Forms.Padding(1);
            this.maxTxt.MaxLength = 5;
            this.maxTxt.Name = "maxTxt";
            this.maxTxt.Size = new System.Drawing.Size(50, 16);
            this.maxTxt.ToolTipText = "Limite superior do eixo Y";
            this.maxTxt.TextChanged += new System.EventHandler(this.maxTxt_TextChanged);
            // 
            // intervaloYMinLabel
            // 
            this.intervaloYMinLabel.AutoSize = false;
            this.intervaloYMinLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.intervaloYMinLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.intervaloYMinLabel.Margin = new System.Windows.Forms.Padding(1, 5, 1, 1);
            this.intervaloYMinLabel.Name = "intervaloYMinLabel";
            this.intervaloYMinLabel.Size = new System.Drawing.Size(47, 15);
            this.intervaloYMinLabel.Text = "Y Mínimo";
            // 
            // minTxt
            // 
            this.minTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.minTxt.Margin = new System.Windows.Forms.Padding(1);
            this.minTxt.MaxLength = 6;
            this.minTxt.Name = "minTxt";
            this.minTxt.Size = new System.Drawing.Size(50, 16);
            this.minTxt.ToolTipText = "Limite inferior do eixo Y";
            this.minTxt.TextChanged += new System.EventHandler(this.minTxt_TextChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 87);
            // 
            // intervaloPanel
            // 
            this.intervaloPanel.CausesValidation = false;
            this.intervaloPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intervaloPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.intervaloPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intervaloEmTempoLabel,
            this.unidadeTempoCombo,
            this.autoScrollPanel});
            this.intervaloPanel.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.intervaloPanel.Name = "intervaloPanel";
            this.intervaloPanel.Padding = new System.Windows.Forms.Padding(0);
            this.intervaloPanel.RowCount = 5;
            this.intervaloPanel.ShowItemToolTips = true;
            this.intervaloPanel.Size = new System.Drawing.Size(130, 87);
            this.intervaloPanel.Text = "Eixos";
            this.intervaloPanel.Transparent = true;
            // 
            // intervaloEmTempoLabel
            // 
            this.intervaloEmTempoLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.intervaloEmTempoLabel.AutoSize = false;
            this.intervaloEmTempoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.intervaloEmTempoLabel.Name = "intervaloEmTempoLabel";
            this.intervaloEmTempoLabel.Size = new System.Drawing.Size(95, 13);
            this.intervaloEmTempoLabel.Text = "Unidade de Tempo";
            // 
            // unidadeTempoCombo
            // 
            this.unidadeTempoCombo.AutoSize = false;
            this.unidadeTempoCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unidadeTempoCombo.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.unidadeTempoCombo.Items.AddRange(new object[] {
            "Horas",
            "Minutos"});
            this.unidadeTempoCombo.Margin = new System.Windows.Forms.Padding(0);
            this.unidadeTempoCombo.Name = "unidadeTempoCombo";
            this.unidadeTempoCombo.Size = new System.Drawing.Size(130, 21);
            this.unidadeTempoCombo.ToolTipText = "Unidade de tempo do eixo X";
            this.unidadeTempoCombo.SelectedIndexChanged += new System.EventHandler(this.unidadeTempoCombo_SelectedIndexChanged);
            // 
            // autoScrollPanel
            // 
            this.autoScrollPanel.CausesValidation = false;
            this.autoScrollPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.autoScrollPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.periodoXCheckPanel,
            this.autosPanelItem});
            this.autoScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.autoScrollPanel.Name = "autoScrollPanel";
            this.autoScrollPanel.RowCount = 1;
            this.autoScrollPanel.ShowItemToolTips = true;
            this.autoScrollPanel.Size = new System.Drawing.Size(127, 47);
            this.autoScrollPanel.Transparent = true;
            // 
            // periodoXCheckPanel
            // 
            this.periodoXCheckPanel.CausesValidation = false;
            this.periodoXCheckPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.periodoXCheckPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intervaloLabel,
            this.periodoXTextBox});
            this.periodoXCheckPanel.Margin = new System.Windows.Forms.Padding(-3, 0, 1, 0);
            this.periodoXCheckPanel.Name = "periodoXCheckPanel";
            this.periodoXCheckPanel.RowCount = 2;
            this.periodoXCheckPanel.ShowItemToolTips = true;
            this.periodoXCheckPanel.Size = new System.Drawing.Size(54, 39);
            this.periodoXCheckPanel.Transparent = true;
            // 
            // intervaloLabel
            // 
            this.intervaloLabel.AutoSize = false;
            this.intervaloLabel.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.intervaloLabel.Name = "intervaloLabel";
            this.intervaloLabel.Size = new System.Drawing.Size(50, 13);
            this.intervaloLabel.Text = "Período X";
            this.intervaloLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // periodoXTextBox
            // 
            this.periodoXTextBox.AutoSize = false;
            this.periodoXTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.periodoXTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.periodoXTextBox.MaxLength = 5;
            this.periodoXTextBox.Name = "periodoXTextBox";
            this.periodoXTextBox.Size = new System.Drawing.Size(45, 19);
            this.periodoXTextBox.TextChanged += new System.EventHandler(this.periodoXTextBox_TextChanged);
            // 
            // autosPanelItem
            // 
            this.autosPanelItem.CausesValidation = false;
            this.autosPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.autosPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoScaleBtn,
            this.autoScrollCheckBox});
            this.autosPanelItem.Margin = new System.Windows.Forms.Padding(0);
            this.autosPanelItem.Name = "autosPanelItem";
            this.autosPanelItem.Padding = new System.Windows.Forms.Padding(0);
            this.autosPanelItem.RowCount = 2;
            this.autosPanelItem.ShowItemToolTips = true;
            this.autosPanelItem.Size = new System.Drawing.Size(71, 43);
            this.autosPanelItem.Transparent = true;
            // 
            // autoScaleBtn
            // 
            this.autoScaleBtn.AutoToolTip = false;
            this.autoScaleBtn.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.autoScaleBtn.Image = ((System.Drawing.Image)(resources.GetObject("autoScaleBtn.Image")));
            this.autoScaleBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.autoScaleBtn.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.autoScaleBtn.Name = "autoScaleBtn";
            this.autoScaleBtn.Size = new System.Drawing.Size(71, 20);
            this.autoScaleBtn.Text = "Auto Scale";
            this.autoScaleBtn.ToolTipText = "Configura os limites do eixo Y de acordo\r\ncom os dados da pena selecionada";
            this.autoScaleBtn.Click += new System.EventHandler(this.autoScaleBtn_Click);
            // 
            // autoScrollCheckBox
            // 
            this.autoScrollCheckBox.AutoSize = false;
            this.autoScrollCheckBox.AutoToolTip = false;
            this.autoScrollCheckBox.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.autoScrollCheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.autoScrollCheckBox.Name = "autoScrollCheckBox";
            this.autoScrollCheckBox.Size = new System.Drawing.Size(71, 17);
            this.autoScrollCheckBox.Text = "Auto Scroll";
            this.autoScrollCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.autoScrollCheckBox.ToolTipText = "Habilita/Desabilita deslocamento automático \r\ndo gráfico conforme última aquisiç" +
                "ão. (A)";
            this.autoScrollCheckBox.CheckedChanged += new System.EventHandler(this.autoScrollCheckBox_CheckedChanged);
            // 
            // EsconderExpandir4
            // 
            this.EsconderExpandir4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EsconderExpandir4.Image = ((System.Drawing.Image)(resources.GetObject("EsconderExpandir4.Image")));
            this.EsconderExpandir4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EsconderExpandir4.Name = "EsconderExpandir4";
            this.EsconderExpandir4.Size = new System.Drawing.Size(23, 84);
            this.EsconderExpandir4.Text = "Esconder";
            this.EsconderExpandir4.Click += new System.EventHandler(this.EsconderExpandir4_Click);
            // 
            // penasToolStrip
            // 
            this.penasToolStrip.AllowDrop = true;
            this.penasToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.penasToolStrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Center;
            this.penasToolStrip.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.penasToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.penasToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.penasToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.penasToolStrip.Image = null;
            this.penasToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listaDePenasPanel,
            this.penasStylePanel,
            this.EsconderExpandir5});
            this.penasToolStrip.Location = new System.Drawing.Point(996, 1);
            this.penasToolStrip.Name = "penasToolStrip";
            this.penasToolStrip.ShowItemToolTips = true;
            this.penasToolStrip.ShowLauncher = false;
            this.penasToolStrip.Size = new System.Drawing.Size(206, 105);
            this.penasToolStrip.TabIndex = 10;
            this.penasToolStrip.Text = "Penas";
            this.penasToolStrip.DragDrop += new System.Windows.Forms.DragEventHandler(this.ExecuteDragDropToolStrip);
            this.penasToolStrip.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterToolStrip);
            this.penasToolStrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.penasToolStrip_MouseDown);
            // 
            // listaDePenasPanel
            // 
            this.listaDePenasPanel.CausesValidation = false;
            this.listaDePenasPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.listaDePenasPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.penasButton});
            this.listaDePenasPanel.Name = "listaDePenasPanel";
            this.listaDePenasPanel.RowCount = 1;
            this.listaDePenasPanel.ShowItemToolTips = true;
            this.listaDePenasPanel.Size = new System.Drawing.Size(88, 87);
            this.listaDePenasPanel.Transparent = true;
            // 
            // penasButton
            // 
            this.penasButton.AutoToolTip = false;
            this.penasButton.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.penasButton.Image = ((System.Drawing.Image)(resources.GetObject("penasButton.Image")));
            this.penasButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.penasButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.penasButton.Name = "penasButton";
            this.penasButton.Size = new System.Drawing.Size(84, 64);
            this.penasButton.Text = "Configurar Penas";
            this.penasButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.penasButton.ToolTipText = "Janela de opções das penas";
            this.penasButton.Click += new System.EventHandler(this.penasButton_Click);
            // 
            // penasStylePanel
            // 
            this.penasStylePanel.CausesValidation = false;
            this.penasStylePanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.penasStylePanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelEstiloPena,
            this.estiloPenasComboBox,
            this.espessuraPenaLabel,
            this.espessuraPenaComboBox});
            this.penasStylePanel.Name = "penasStylePanel";
            this.penasStylePanel.RowCount = 4;
            this.penasStylePanel.ShowItemToolTips = true;
            this.penasStylePanel.Size = new System.Drawing.Size(84, 87);
            this.penasStylePanel.Transparent = true;
            // 
            // labelEstiloPena
            // 
            this.labelEstiloPena.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.labelEstiloPena.Margin = new System.Windows.Forms.Padding(0);
            this.labelEstiloPena.Name = "labelEstiloPena";
            this.labelEstiloPena.Size = new System.Drawing.Size(52, 12);
            this.labelEstiloPena.Text = "Estilo Pena";
            // 
            // estiloPenasComboBox
            // 
            this.estiloPenasComboBox.AutoSize = false;
            this.estiloPenasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.estiloPenasComboBox.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.estiloPenasComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.estiloPenasComboBox.Name = "estiloPenasComboBox";
            this.estiloPenasComboBox.Size = new System.Drawing.Size(80, 21);
            this.estiloPenasComboBox.SelectedIndexChanged += new System.EventHandler(this.estiloPenasComboBox_SelectedIndexChanged);
            // 
            // espessuraPenaLabel
            // 
            this.espessuraPenaLabel.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.espessuraPenaLabel.Name = "espessuraPenaLabel";
            this.espessuraPenaLabel.Size = new System.Drawing.Size(72, 12);
            this.espessuraPenaLabel.Text = "Espessura Pena";
            // 
            // espessuraPenaComboBox
            // 
            this.espessuraPenaComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.espessuraPenaComboBox.AutoSize = false;
            this.espessuraPenaComboBox.AutoToolTip = true;
            this.espessuraPenaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.espessuraPenaComboBox.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.espessuraPenaComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.espessuraPenaComboBox.Name = "espessuraPenaComboBox";
            this.espessuraPenaComboBox.Size = new System.Drawing.Size(40, 21);
            this.espessuraPenaComboBox.ToolTipText = "Espessura das penas";
            this.espessuraPenaComboBox.SelectedIndexChanged += new System.EventHandler(this.espessuraPenaComboBox_SelectedIndexChanged);
            // 
            // EsconderExpandir5
            // 
            this.EsconderExpandir5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EsconderExpandir5.Image = ((System.Drawing.Image)(resources.GetObject("EsconderExpandir5.Image")));
            this.EsconderExpandir5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EsconderExpandir5.Name = "EsconderExpandir5";
            this.EsconderExpandir5.Size = new System.Drawing.Size(23, 84);
            this.EsconderExpandir5.Text = "Esconder";
            this.EsconderExpandir5.Click += new System.EventHandler(this.EsconderExpandir5_Click);
            // 
            // legendasToolStrip
            // 
            this.legendasToolStrip.AllowDrop = true;
            this.legendasToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.legendasToolStrip.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Center;
            this.legendasToolStrip.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.legendasToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.legendasToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.legendasToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.legendasToolStrip.Image = null;
            this.legendasToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.legendaPanel,
            this.EsconderExpandir6});
            this.legendasToolStrip.Location = new System.Drawing.Point(1204, 1);
            this.legendasToolStrip.Name = "legendasToolStrip";
            this.legendasToolStrip.ShowItemToolTips = true;
            this.legendasToolStrip.ShowLauncher = false;
            this.legendasToolStrip.Size = new System.Drawing.Size(163, 105);
            this.legendasToolStrip.TabIndex = 11;
            this.legendasToolStrip.Text = "Legendas";
            this.legendasToolStrip.DragDrop += new System.Windows.Forms.DragEventHandler(this.ExecuteDragDropToolStrip);
            this.legendasToolStrip.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterToolStrip);
            this.legendasToolStrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.legendasToolStrip_MouseDown);
            // 
            // legendaPanel
            // 
            this.legendaPanel.CausesValidation = false;
            this.legendaPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.legendaPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.legendaPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.legendaBtn,
            this.bloqCheckBox,
            this.rotacaoBtn,
            this.formatoDataComboBox});
            this.legendaPanel.Margin = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.legendaPanel.Name = "legendaPanel";
            this.legendaPanel.Padding = new System.Windows.Forms.Padding(0);
            this.legendaPanel.RowCount = 4;
            this.legendaPanel.ShowItemToolTips = true;
            this.legendaPanel.Size = new System.Drawing.Size(113, 85);
            this.legendaPanel.Text = "Eixos";
            this.legendaPanel.Transparent = true;
            // 
            // legendaBtn
            // 
            this.legendaBtn.AutoToolTip = false;
            this.legendaBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.legendaBtn.Image = ((System.Drawing.Image)(resources.GetObject("legendaBtn.Image")));
            this.legendaBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.legendaBtn.Name = "legendaBtn";
            this.legendaBtn.Size = new System.Drawing.Size(69, 20);
            this.legendaBtn.Text = "Legenda";
            this.legendaBtn.ToolTipText = "Visualizar legenda do gráfico (L)";
            this.legendaBtn.Click += new System.EventHandler(this.legendaBtn_Click);
            // 
            // bloqCheckBox
            // 
            this.bloqCheckBox.AutoToolTip = false;
            this.bloqCheckBox.Enabled = false;
            this.bloqCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.bloqCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.bloqCheckBox.Name = "bloqCheckBox";
            this.bloqCheckBox.Size = new System.Drawing.Size(92, 17);
            this.bloqCheckBox.Text = "Bloquear Leg.";
            this.bloqCheckBox.ToolTipText = "Bloquear arrasto da Legenda";
            this.bloqCheckBox.CheckedChanged += new System.EventHandler(this.bloqCheckBox_CheckedChanged);
            // 
            // rotacaoBtn
            // 
            this.rotacaoBtn.AutoToolTip = false;
            this.rotacaoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.rotacaoBtn.Image = ((System.Drawing.Image)(resources.GetObject("rotacaoBtn.Image")));
            this.rotacaoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotacaoBtn.Margin = new System.Windows.Forms.Padding(0);
            this.rotacaoBtn.Name = "rotacaoBtn";
            this.rotacaoBtn.Size = new System.Drawing.Size(99, 20);
            this.rotacaoBtn.Text = "Rotação Eixo X";
            this.rotacaoBtn.ToolTipText = "Rotação da legenda do eixo X";
            this.rotacaoBtn.Click += new System.EventHandler(this.rotacaoButton_Click);
            // 
            // formatoDataComboBox
            // 
            this.formatoDataComboBox.AutoSize = false;
            this.formatoDataComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formatoDataComboBox.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.formatoDataComboBox.Items.AddRange(new object[] {
            "dd/mm/aaaa - hh:mm",
            "dd/mm - hh:mm",
            "dd - hh:mm",
            "hh:mm:ss",
            "hh:mm",
            "hh"});
            this.formatoDataComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.formatoDataComboBox.Name = "formatoDataComboBox";
            this.formatoDataComboBox.Size = new System.Drawing.Size(113, 21);
            this.formatoDataComboBox.ToolTipText = "Formato da data da\r\n legenda do eixo X";
            this.formatoDataComboBox.SelectedIndexChanged += new System.EventHandler(this.formatoDataComboBox_SelectedIndexChanged);
            // 
            // EsconderExpandir6
            // 
            this.EsconderExpandir6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EsconderExpandir6.Image = ((System.Drawing.Image)(resources.GetObject("EsconderExpandir6.Image")));
            this.EsconderExpandir6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EsconderExpandir6.Name = "EsconderExpandir6";
            this.EsconderExpandir6.Size = new System.Drawing.Size(23, 84);
            this.EsconderExpandir6.Text = "Esconder";
            this.EsconderExpandir6.Click += new System.EventHandler(this.EsconderExpandir6_Click);
            // 
            // advMiniToolbar
            // 
            this.advMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableDbBtn});
            this.advMiniToolbar.Name = "advMiniToolbar";
            this.advMiniToolbar.Size = new System.Drawing.Size(168, 27);
            // 
            // enableDbBtn
            // 
            this.enableDbBtn.Image = ((System.Drawing.Image)(resources.GetObject("enableDbBtn.Image")));
            this.enableDbBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.enableDbBtn.Name = "enableDbBtn";
            this.enableDbBtn.Size = new System.Drawing.Size(166, 20);
            this.enableDbBtn.Text = "Salvar em Banco de Dados";
            this.enableDbBtn.Click += new System.EventHandler(this.enableDbBtn_Click);
            // 
            // coresToolBar
            // 
            this.coresToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.corGraficoBtn,
            this.corFundoGraficoBtn,
            this.corFonteBtn,
            this.graphBackgroundImageBtn});
            this.coresToolBar.Name = "coresToolBar";
            this.coresToolBar.Size = new System.Drawing.Size(242, 26);
            // 
            // corGraficoBtn
            // 
            this.corGraficoBtn.AutoToolTip = false;
            this.corGraficoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.corGraficoBtn.Image = ((System.Drawing.Image)(resources.GetObject("corGraficoBtn.Image")));
            this.corGraficoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.corGraficoBtn.Name = "corGraficoBtn";
            this.corGraficoBtn.Size = new System.Drawing.Size(45, 19);
            this.corGraficoBtn.Text = "Fundo";
            this.corGraficoBtn.ToolTipText = "Alterar cor do fundo da janela";
            this.corGraficoBtn.Click += new System.EventHandler(this.corGraficoBtn_Click);
            // 
            // corFundoGraficoBtn
            // 
            this.corFundoGraficoBtn.AutoToolTip = false;
            this.corFundoGraficoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.corFundoGraficoBtn.Image = ((System.Drawing.Image)(resources.GetObject("corFundoGraficoBtn.Image")));
            this.corFundoGraficoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.corFundoGraficoBtn.Name = "corFundoGraficoBtn";
            this.corFundoGraficoBtn.Size = new System.Drawing.Size(49, 19);
            this.corFundoGraficoBtn.Text = "Gráfico";
            this.corFundoGraficoBtn.ToolTipText = "Alterar cor do fundo do gráfico";
            this.corFundoGraficoBtn.Click += new System.EventHandler(this.corFundoGraficoBtn_Click);
            // 
            // corFonteBtn
            // 
            this.corFonteBtn.AutoToolTip = false;
            this.corFonteBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.corFonteBtn.Image = ((System.Drawing.Image)(resources.GetObject("corFonteBtn.Image")));
            this.corFonteBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.corFonteBtn.Name = "corFonteBtn";
            this.corFonteBtn.Size = new System.Drawing.Size(40, 19);
            this.corFonteBtn.Text = "Texto";
            this.corFonteBtn.ToolTipText = "Alterar cor dos textos do gráfico";
            this.corFonteBtn.Click += new System.EventHandler(this.corFonteBtn_Click);
            // 
            // graphBackgroundImageBtn
            // 
            this.graphBackgroundImageBtn.AutoToolTip = false;
            this.graphBackgroundImageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.graphBackgroundImageBtn.Image = ((System.Drawing.Image)(resources.GetObject("graphBackgroundImageBtn.Image")));
            this.graphBackgroundImageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.graphBackgroundImageBtn.Name = "graphBackgroundImageBtn";
            this.graphBackgroundImageBtn.Size = new System.Drawing.Size(106, 19);
            this.graphBackgroundImageBtn.Text = "Imagem de fundo";
            this.graphBackgroundImageBtn.ToolTipText = "Alterar imagem de fundo do gráfico";
            this.graphBackgroundImageBtn.Click += new System.EventHandler(this.graphBackgroundImageBtn_Click);
            // 
            // saveGrafConfMiniToolbar
            // 
            this.saveGrafConfMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveGrafConfBtn,
            this.openGrafConfBtn});
            this.saveGrafConfMiniToolbar.Name = "saveGrafConfMiniToolbar";
            this.saveGrafConfMiniToolbar.Size = new System.Drawing.Size(345, 27);
            // 
            // saveGrafConfBtn
            // 
            this.saveGrafConfBtn.AutoToolTip = false;
            this.saveGrafConfBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveGrafConfBtn.Image")));
            this.saveGrafConfBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveGrafConfBtn.Name = "saveGrafConfBtn";
            this.saveGrafConfBtn.Size = new System.Drawing.Size(188, 20);
            this.saveGrafConfBtn.Text = "Salvar configuração do gráfico";
            this.saveGrafConfBtn.ToolTipText = "Salvar configuração do gráfico em arquivo .VR3\r\n(Pressione a tecla \"Shift\" durant" +
                "e o click do mouse\r\n para salvar configuração inicial do gráfico)";
            this.saveGrafConfBtn.Click += new System.EventHandler(this.saveGrafConfBtn_Click);
            // 
            // openGrafConfBtn
            // 
            this.openGrafConfBtn.AutoToolTip = false;
            this.openGrafConfBtn.Image = ((System.Drawing.Image)(resources.GetObject("openGrafConfBtn.Image")));
            this.openGrafConfBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openGrafConfBtn.Name = "openGrafConfBtn";
            this.openGrafConfBtn.Size = new System.Drawing.Size(155, 20);
            this.openGrafConfBtn.Text = "Recuperar Configuração";
            this.openGrafConfBtn.ToolTipText = "Carregar configuração previamente salva do gráfico";
            this.openGrafConfBtn.Click += new System.EventHandler(this.openGrafConfBtn_Click);
            // 
            // cartasFolderPanel
            // 
            this.cartasFolderPanel.BackColor = System.Drawing.Color.Transparent;
            this.cartasFolderPanel.Controls.Add(this.seletorCartasToolStrip);
            this.cartasFolderPanel.Location = new System.Drawing.Point(0, 0);
            this.cartasFolderPanel.Name = "cartasFolderPanel";
            this.cartasFolderPanel.Size = new System.Drawing.Size(140, 60);
            this.cartasFolderPanel.TabIndex = 10;
            this.cartasFolderPanel.Visible = false;
            // 
            // seletorCartasToolStrip
            // 
            this.seletorCartasToolStrip.AutoSize = false;
            this.seletorCartasToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.seletorCartasToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.seletorCartasToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.seletorCartasToolStrip.Image = null;
            this.seletorCartasToolStrip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.seletorCartasToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cartasFolderButton});
            this.seletorCartasToolStrip.Location = new System.Drawing.Point(0, 0);
            this.seletorCartasToolStrip.Name = "seletorCartasToolStrip";
            this.seletorCartasToolStrip.OfficeColorScheme = Syncfusion.Windows.Forms.Tools.ToolStripEx.ColorScheme.Silver;
            this.seletorCartasToolStrip.ShowCaption = true;
            this.seletorCartasToolStrip.ShowItemToolTips = true;
            this.seletorCartasToolStrip.ShowLauncher = false;
            this.seletorCartasToolStrip.Size = new System.Drawing.Size(140, 60);
            this.seletorCartasToolStrip.TabIndex = 9;
            this.seletorCartasToolStrip.Text = "Carta Atual: 1 hora.";
            this.seletorCartasToolStrip.MouseEnter += new System.EventHandler(this.seletorCartasToolStrip_MouseEnter);
            this.seletorCartasToolStrip.MouseLeave += new System.EventHandler(this.seletorCartasToolStrip_MouseLeave);
            // 
            // cartasFolderButton
            // 
            this.cartasFolderButton.Image = ((System.Drawing.Image)(resources.GetObject("cartasFolderButton.Image")));
            this.cartasFolderButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cartasFolderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cartasFolderButton.Name = "cartasFolderButton";
            this.cartasFolderButton.Size = new System.Drawing.Size(139, 42);
            this.cartasFolderButton.Text = "Pasta de Cartas";
            this.cartasFolderButton.ToolTipText = "Abrir/Fechar pasta de cartas";
            this.cartasFolderButton.Click += new System.EventHandler(this.cartasFolderButton_Click);
            // 
            // chartSelectorPanel
            // 
            this.chartSelectorPanel.BackColor = System.Drawing.Color.Transparent;
            this.chartSelectorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.chartSelectorPanel.Controls.Add(this.seletorTempoCartasToolStrip);
            this.chartSelectorPanel.Controls.Add(this.cartaCircular);
            this.chartSelectorPanel.Location = new System.Drawing.Point(0, 60);
            this.chartSelectorPanel.Name = "chartSelectorPanel";
            this.chartSelectorPanel.Size = new System.Drawing.Size(140, 110);
            this.chartSelectorPanel.TabIndex = 11;
            this.chartSelectorPanel.Visible = false;
            // 
            // seletorTempoCartasToolStrip
            // 
            this.seletorTempoCartasToolStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.seletorTempoCartasToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.seletorTempoCartasToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.seletorTempoCartasToolStrip.Image = null;
            this.seletorTempoCartasToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upTimeButton,
            this.downTimeButton});
            this.seletorTempoCartasToolStrip.Location = new System.Drawing.Point(106, 0);
            this.seletorTempoCartasToolStrip.Name = "seletorTempoCartasToolStrip";
            this.seletorTempoCartasToolStrip.ShowCaption = false;
            this.seletorTempoCartasToolStrip.ShowItemToolTips = true;
            this.seletorTempoCartasToolStrip.ShowLauncher = false;
            this.seletorTempoCartasToolStrip.Size = new System.Drawing.Size(30, 106);
            this.seletorTempoCartasToolStrip.TabIndex = 1;
            // 
            // upTimeButton
            // 
            this.upTimeButton.AutoSize = false;
            this.upTimeButton.AutoToolTip = false;
            this.upTimeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.upTimeButton.Image = ((System.Drawing.Image)(resources.GetObject("upTimeButton.Image")));
            this.upTimeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.upTimeButton.Name = "upTimeButton";
            this.upTimeButton.Size = new System.Drawing.Size(29, 50);
            this.upTimeButton.Text = "up";
            this.upTimeButton.ToolTipText = "Aumenta o período da carta";
            this.upTimeButton.Click += new System.EventHandler(this.upTimeButton_Click);
            // 
            // downTimeButton
            // 
            this.downTimeButton.AutoSize = false;
            this.downTimeButton.AutoToolTip = false;
            this.downTimeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.downTimeButton.Image = ((System.Drawing.Image)(resources.GetObject("downTimeButton.Image")));
            this.downTimeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downTimeButton.Name = "downTimeButton";
            this.downTimeButton.Size = new System.Drawing.Size(29, 50);
            this.downTimeButton.Text = "down";
            this.downTimeButton.ToolTipText = "Diminui o período da carta";
            this.downTimeButton.Click += new System.EventHandler(this.downTimeButton_Click);
            // 
            // cartaCircular
            // 
            this.cartaCircular.AllowDrop = true;
            this.cartaCircular.BackColor = System.Drawing.Color.Transparent;
            this.cartaCircular.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cartaCircular.BackgroundImage")));
            this.cartaCircular.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cartaCircular.Location = new System.Drawing.Point(3, 3);
            this.cartaCircular.Name = "cartaCircular";
            this.cartaCircular.Size = new System.Drawing.Size(100, 100);
            this.cartaCircular.TabIndex = 0;
            this.cartaCircular.Tempo = 1;
            this.graficoToolTip.SetToolTip(this.cartaCircular, "Arraste a carta desejada ao gráfico");
            this.cartaCircular.UnidadeDeTempo = "Horas";
            this.cartaCircular.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cartaCircular_MouseDown);
            // 
            // loadTypeMiniToolbar
            // 
            this.loadTypeMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFromFileBtn,
            this.autoSaveLoadBtn});
            this.loadTypeMiniToolbar.Name = "loadTypeMiniToolbar";
            this.loadTypeMiniToolbar.Size = new System.Drawing.Size(133, 26);
            // 
            // unDockBtn
            // 
            this.unDockBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unDockBtn.BackColor = System.Drawing.Color.Transparent;
            this.unDockBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("unDockBtn.BackgroundImage")));
            this.unDockBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.unDockBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.unDockBtn.ForeColor = System.Drawing.Color.White;
            this.unDockBtn.Location = new System.Drawing.Point(959, 1);
            this.unDockBtn.Name = "unDockBtn";
            this.unDockBtn.Size = new System.Drawing.Size(24, 24);
            this.unDockBtn.TabIndex = 15;
            this.graficoToolTip.SetToolTip(this.unDockBtn, "Prender/Desprender janela do programa");
            this.unDockBtn.UseVisualStyleBackColor = false;
            this.unDockBtn.Click += new System.EventHandler(this.unDockBtn_Click);
            // 
            // cursorInfoLimite
            // 
            this.cursorInfoLimite.BackColor = System.Drawing.Color.Transparent;
            this.cursorInfoLimite.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, new System.Drawing.Color[] {
            System.Drawing.Color.SteelBlue,
            System.Drawing.Color.LightSkyBlue,
            System.Drawing.Color.White});
            this.cursorInfoLimite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cursorInfoLimite.BorderColor = System.Drawing.Color.Transparent;
            this.cursorInfoLimite.BorderGap = 2;
            this.cursorInfoLimite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cursorInfoLimite.Controls.Add(this.linkLabel2);
            this.cursorInfoLimite.Controls.Add(this.linkLabel1);
            this.cursorInfoLimite.Controls.Add(this.cursorLimiteInfoLabel);
            this.cursorInfoLimite.CornerRadius = 15;
            this.cursorInfoLimite.Cursor = System.Windows.Forms.Cursors.Default;
            this.cursorInfoLimite.Location = new System.Drawing.Point(575, 15);
            this.cursorInfoLimite.Name = "cursorInfoLimite";
            this.cursorInfoLimite.Size = new System.Drawing.Size(181, 116);
            this.cursorInfoLimite.TabIndex = 16;
            this.cursorInfoLimite.Visible = false;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.linkLabel2.Location = new System.Drawing.Point(57, 13);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(19, 13);
            this.linkLabel2.TabIndex = 2;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "DT";
            this.graficoToolTip.SetToolTip(this.linkLabel2, "Intervalo de tempo entre os cursores");
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CalcularTempoEntreCursores);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(23, 13);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(28, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "STA";
            this.graficoToolTip.SetToolTip(this.linkLabel1, "Máximo/Mínimo/Média do intervalo");
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EfetuarCalculosEstatisticosEntreCursores);
            // 
            // cursorLimiteInfoLabel
            // 
            this.cursorLimiteInfoLabel.Location = new System.Drawing.Point(8, 32);
            this.cursorLimiteInfoLabel.Name = "cursorLimiteInfoLabel";
            this.cursorLimiteInfoLabel.Size = new System.Drawing.Size(164, 75);
            this.cursorLimiteInfoLabel.TabIndex = 0;
            this.cursorLimiteInfoLabel.Text = "Movimente o cursor para visualizar os dados.";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoEscalaParaYToolStripMenuItem,
            this.exportarFiguraToolStripMenuItem,
            this.salvarDadosToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // autoEscalaParaYToolStripMenuItem
            // 
            this.autoEscalaParaYToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.planilhaToolStripMenuItem,
            this.imagemToolStripMenuItem});
            this.autoEscalaParaYToolStripMenuItem.Name = "autoEscalaParaYToolStripMenuItem";
            this.autoEscalaParaYToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.autoEscalaParaYToolStripMenuItem.Text = "Exportar dados";
            // 
            // planilhaToolStripMenuItem
            // 
            this.planilhaToolStripMenuItem.Name = "planilhaToolStripMenuItem";
            this.planilhaToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.planilhaToolStripMenuItem.Text = "Planilha...";
            // 
            // imagemToolStripMenuItem
            // 
            this.imagemToolStripMenuItem.Name = "imagemToolStripMenuItem";
            this.imagemToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.imagemToolStripMenuItem.Text = "Imagem...";
            // 
            // exportarFiguraToolStripMenuItem
            // 
            this.exportarFiguraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arquivoPNGToolStripMenuItem});
            this.exportarFiguraToolStripMenuItem.Name = "exportarFiguraToolStripMenuItem";
            this.exportarFiguraToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exportarFiguraToolStripMenuItem.Text = "Exportar figura";
            // 
            // arquivoPNGToolStripMenuItem
            // 
            this.arquivoPNGToolStripMenuItem.Name = "arquivoPNGToolStripMenuItem";
            this.arquivoPNGToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.arquivoPNGToolStripMenuItem.Text = "Arquivo PNG...";
            // 
            // salvarDadosToolStripMenuItem
            // 
            this.salvarDadosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arquivoVRGraphToolStripMenuItem});
            this.salvarDadosToolStripMenuItem.Name = "salvarDadosToolStripMenuItem";
            this.salvarDadosToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.salvarDadosToolStripMenuItem.Text = "Salvar dados";
            // 
            // arquivoVRGraphToolStripMenuItem
            // 
            this.arquivoVRGraphToolStripMenuItem.Name = "arquivoVRGraphToolStripMenuItem";
            this.arquivoVRGraphToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.arquivoVRGraphToolStripMenuItem.Text = "Arquivo VR-Graph...";
            // 
            // graficoToolTip
            // 
            this.graficoToolTip.OwnerDraw = true;
            // 
            // demoLabel
            // 
            this.demoLabel.AutoSize = true;
            this.demoLabel.BackColor = System.Drawing.Color.Transparent;
            this.demoLabel.Font = new System.Drawing.Font("Arial", 27.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.demoLabel.ForeColor = System.Drawing.Color.Red;
            this.demoLabel.Location = new System.Drawing.Point(146, 9);
            this.demoLabel.Name = "demoLabel";
            this.demoLabel.Size = new System.Drawing.Size(254, 42);
            this.demoLabel.TabIndex = 17;
            this.demoLabel.Text = "MODO DEMO";
            this.demoLabel.Visible = false;
            // 
            // legendaMiniToolbar
            // 
            this.legendaMiniToolbar.AutoClose = false;
            this.legendaMiniToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textosPanelItem});
            this.legendaMiniToolbar.Name = "legendaMiniToolbar";
            this.legendaMiniToolbar.Size = new System.Drawing.Size(161, 87);
            // 
            // textosPanelItem
            // 
            this.textosPanelItem.CausesValidation = false;
            this.textosPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.textosPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siglaPanelItem,
            this.legendaTextoPanelItem,
            this.excluirPanelItem});
            this.textosPanelItem.Name = "textosPanelItem";
            this.textosPanelItem.ShowItemToolTips = true;
            this.textosPanelItem.Size = new System.Drawing.Size(157, 83);
            this.textosPanelItem.Transparent = false;
            // 
            // siglaPanelItem
            // 
            this.siglaPanelItem.CausesValidation = false;
            this.siglaPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.siglaPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siglaLabel,
            this.siglaTextBox,
            this.fecharLegendaButton});
            this.siglaPanelItem.Name = "siglaPanelItem";
            this.siglaPanelItem.RowCount = 1;
            this.siglaPanelItem.ShowItemToolTips = true;
            this.siglaPanelItem.Size = new System.Drawing.Size(151, 27);
            this.siglaPanelItem.Transparent = true;
            // 
            // siglaLabel
            // 
            this.siglaLabel.Name = "siglaLabel";
            this.siglaLabel.Size = new System.Drawing.Size(35, 15);
            this.siglaLabel.Text = "Sigla:";
            // 
            // siglaTextBox
            // 
            this.siglaTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.siglaTextBox.Margin = new System.Windows.Forms.Padding(8, 2, 1, 0);
            this.siglaTextBox.MaxLength = 20;
            this.siglaTextBox.Name = "siglaTextBox";
            this.siglaTextBox.Size = new System.Drawing.Size(50, 16);
            // 
            // fecharLegendaButton
            // 
            this.fecharLegendaButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fecharLegendaButton.Image = ((System.Drawing.Image)(resources.GetObject("fecharLegendaButton.Image")));
            this.fecharLegendaButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fecharLegendaButton.Margin = new System.Windows.Forms.Padding(30, 1, 0, 2);
            this.fecharLegendaButton.Name = "fecharLegendaButton";
            this.fecharLegendaButton.Size = new System.Drawing.Size(23, 20);
            this.fecharLegendaButton.ToolTipText = "Fechar edição de comentário";
            this.fecharLegendaButton.Click += new System.EventHandler(this.fecharLegendaButton_Click);
            // 
            // legendaTextoPanelItem
            // 
            this.legendaTextoPanelItem.CausesValidation = false;
            this.legendaTextoPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.legendaTextoPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.legendaTextoLabel,
            this.legendaText});
            this.legendaTextoPanelItem.Name = "legendaTextoPanelItem";
            this.legendaTextoPanelItem.RowCount = 1;
            this.legendaTextoPanelItem.ShowItemToolTips = true;
            this.legendaTextoPanelItem.Size = new System.Drawing.Size(148, 25);
            this.legendaTextoPanelItem.Transparent = true;
            // 
            // legendaTextoLabel
            // 
            this.legendaTextoLabel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
            this.legendaTextoLabel.Name = "legendaTextoLabel";
            this.legendaTextoLabel.Size = new System.Drawing.Size(42, 15);
            this.legendaTextoLabel.Text = "Texto: ";
            // 
            // legendaText
            // 
            this.legendaText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.legendaText.Margin = new System.Windows.Forms.Padding(1, 3, 1, 0);
            this.legendaText.MaxLength = 100;
            this.legendaText.Name = "legendaText";
            this.legendaText.Size = new System.Drawing.Size(100, 16);
            // 
            // excluirPanelItem
            // 
            this.excluirPanelItem.CausesValidation = false;
            this.excluirPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.excluirPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.corComentarioButton,
            this.excluirComentarioBtn,
            this.okLegendaButton});
            this.excluirPanelItem.Name = "excluirPanelItem";
            this.excluirPanelItem.RowCount = 1;
            this.excluirPanelItem.ShowItemToolTips = true;
            this.excluirPanelItem.Size = new System.Drawing.Size(151, 27);
            this.excluirPanelItem.Transparent = true;
            // 
            // corComentarioButton
            // 
            this.corComentarioButton.Image = ((System.Drawing.Image)(resources.GetObject("corComentarioButton.Image")));
            this.corComentarioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.corComentarioButton.Name = "corComentarioButton";
            this.corComentarioButton.Size = new System.Drawing.Size(46, 20);
            this.corComentarioButton.Text = "Cor";
            this.corComentarioButton.ToolTipText = "Alterar a cor do comentário";
            this.corComentarioButton.Click += new System.EventHandler(this.corComentarioButton_Click);
            // 
            // excluirComentarioBtn
            // 
            this.excluirComentarioBtn.AutoToolTip = false;
            this.excluirComentarioBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.7F);
            this.excluirComentarioBtn.Image = ((System.Drawing.Image)(resources.GetObject("excluirComentarioBtn.Image")));
            this.excluirComentarioBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.excluirComentarioBtn.Name = "excluirComentarioBtn";
            this.excluirComentarioBtn.Size = new System.Drawing.Size(58, 20);
            this.excluirComentarioBtn.Text = "Excluir";
            this.excluirComentarioBtn.ToolTipText = "Excluir comentário selecionado";
            this.excluirComentarioBtn.Click += new System.EventHandler(this.excluirComentarioBtn_Click);
            // 
            // okLegendaButton
            // 
            this.okLegendaButton.Image = ((System.Drawing.Image)(resources.GetObject("okLegendaButton.Image")));
            this.okLegendaButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.okLegendaButton.Name = "okLegendaButton";
            this.okLegendaButton.Size = new System.Drawing.Size(43, 20);
            this.okLegendaButton.Text = "OK";
            this.okLegendaButton.ToolTipText = "Confirmar alterações do comentário";
            this.okLegendaButton.Click += new System.EventHandler(this.okLegendaButton_Click);
            // 
            // grafico
            // 
            this.grafico.AllowDrop = true;
            this.grafico.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grafico.BorderAppearance.BaseColor = System.Drawing.Color.Teal;
            this.grafico.BorderAppearance.SkinStyle = Syncfusion.Windows.Forms.Chart.ChartBorderSkinStyle.RaisedDevice;
            this.grafico.CausesValidation = false;
            // 
            // grafico.ChartArea
            // 
            this.grafico.ChartArea.XAxesLayoutMode = Syncfusion.Windows.Forms.Chart.ChartAxesLayoutMode.Default;
            this.grafico.ChartArea.YAxesLayoutMode = Syncfusion.Windows.Forms.Chart.ChartAxesLayoutMode.Default;
            this.grafico.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 20, 10);
            this.grafico.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.grafico.Depth = 1F;
            this.grafico.ForeColor = System.Drawing.Color.LightSteelBlue;
            // 
            // grafico.Legend
            // 
            this.grafico.Legend.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.grafico.Legend.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grafico.Legend.Location = new System.Drawing.Point(85, 419);
            this.grafico.Legend.Orientation = Syncfusion.Windows.Forms.Chart.ChartOrientation.Horizontal;
            this.grafico.Legend.Position = Syncfusion.Windows.Forms.Chart.ChartDock.Bottom;
            this.grafico.Legend.Visible = false;
            this.grafico.Location = new System.Drawing.Point(0, 1);
            this.grafico.Name = "grafico";
            this.grafico.PrimaryXAxis.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grafico.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.Gray;
            this.grafico.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grafico.PrimaryXAxis.Margin = true;
            this.grafico.PrimaryXAxis.TitleColor = System.Drawing.Color.MidnightBlue;
            this.grafico.PrimaryYAxis.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grafico.PrimaryYAxis.LineType.BackColor = System.Drawing.Color.MidnightBlue;
            this.grafico.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grafico.PrimaryYAxis.Margin = true;
            this.grafico.PrimaryYAxis.TitleColor = System.Drawing.Color.MidnightBlue;
            this.grafico.Rotation = 0.1F;
            this.grafico.Size = new System.Drawing.Size(991, 530);
            this.grafico.TabIndex = 0;
            this.grafico.Text = "Syncfusion Essential Chart";
            this.grafico.Tilt = 0.1F;
            this.grafico.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.grafico.Title.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grafico.Title.Name = "Def_title";
            this.grafico.Title.Text = "Syncfusion Essential Chart";
            this.grafico.Titles.Add(this.grafico.Title);
            this.grafico.ToolBar.Items.Add(chartToolBarSaveItem5);
            this.grafico.ToolBar.Items.Add(chartToolBarCopyItem6);
            this.grafico.ToolBar.Items.Add(chartToolBarPrintItem9);
            this.grafico.ToolBar.Items.Add(chartToolBarPrintPreviewItem);
            this.grafico.ToolBar.Items.Add(chartToolBarSplitter6);
            this.grafico.ToolBar.Items.Add(chartToolBarPaletteItem1);
            this.grafico.ToolBar.Items.Add(chartToolBarStyleItem1);
            this.grafico.ToolBar.Items.Add(chartToolBarTypeItem1);
            this.grafico.ToolBar.Items.Add(chartToolBarSeries3DItem1);
            this.grafico.ToolBar.Items.Add(chartToolBarShowLegendItem1);
            this.grafico.DragDrop += new System.Windows.Forms.DragEventHandler(this.grafico_DragDrop);
            this.grafico.DragEnter += new System.Windows.Forms.DragEventHandler(this.grafico_DragEnter);
            this.grafico.DoubleClick += new System.EventHandler(this.grafico_DoubleClick);
            this.grafico.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ZoomOut_KeyPress);
            this.grafico.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grafico_MouseDown);
            this.grafico.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grafico_MouseMove);
            this.grafico.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grafico_MouseUp);
            // 
            // GraficoOnLine
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 556);
            this.Controls.Add(this.demoLabel);
            this.Controls.Add(this.graficoRibbon);
            this.Controls.Add(this.unDockBtn);
            this.Controls.Add(this.cursorInfoLimite);
            this.Controls.Add(this.chartSelectorPanel);
            this.Controls.Add(this.cartasFolderPanel);
            this.Controls.Add(this.cursorInfoPanel);
            this.Controls.Add(this.alarmControlRibbon);
            this.Controls.Add(this.grafico);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "GraficoOnLine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.UseOffice2007SchemeBackColor = true;
            this.Activated += new System.EventHandler(this.GraficoOnLine_Activated);
            this.Deactivate += new System.EventHandler(this.GraficoOnLine_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GraficoOnLine_FormClosing);
            this.Load += new System.EventHandler(this.GraficoLoad);
            this.ResizeBegin += new System.EventHandler(this.GraficoOnLine_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.GraficoOnLine_ResizeEnd);
            this.graficosControlMiniToolbar.ResumeLayout(false);
            this.graficosControlMiniToolbar.PerformLayout();
            this.cursorMiniToolbar.ResumeLayout(false);
            this.cursorMiniToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cursorInfoPanel)).EndInit();
            this.cursorInfoPanel.ResumeLayout(false);
            this.alarmControlRibbon.ResumeLayout(false);
            this.alarmControlRibbon.PerformLayout();
            this.addAlarmToolstrip.ResumeLayout(false);
            this.addAlarmToolstrip.PerformLayout();
            this.anunciadorAlarmesToolStrip.ResumeLayout(false);
            this.anunciadorAlarmesToolStrip.PerformLayout();
            this.graficoRibbon.ResumeLayout(false);
            this.graficoRibbon.PerformLayout();
            this.controleGraficoToolStrip.ResumeLayout(false);
            this.controleGraficoToolStrip.PerformLayout();
            this.eixosGraficoRibbon.ResumeLayout(false);
            this.eixosGraficoRibbon.PerformLayout();
            this.aparenciaGraficoToolStrip.ResumeLayout(false);
            this.aparenciaGraficoToolStrip.PerformLayout();
            this.intervalosToolStrip.ResumeLayout(false);
            this.intervalosToolStrip.PerformLayout();
            this.penasToolStrip.ResumeLayout(false);
            this.penasToolStrip.PerformLayout();
            this.legendasToolStrip.ResumeLayout(false);
            this.legendasToolStrip.PerformLayout();
            this.advMiniToolbar.ResumeLayout(false);
            this.coresToolBar.ResumeLayout(false);
            this.saveGrafConfMiniToolbar.ResumeLayout(false);
            this.cartasFolderPanel.ResumeLayout(false);
            this.seletorCartasToolStrip.ResumeLayout(false);
            this.seletorCartasToolStrip.PerformLayout();
            this.chartSelectorPanel.ResumeLayout(false);
            this.chartSelectorPanel.PerformLayout();
            this.seletorTempoCartasToolStrip.ResumeLayout(false);
            this.seletorTempoCartasToolStrip.PerformLayout();
            this.loadTypeMiniToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cursorInfoLimite)).EndInit();
            this.cursorInfoLimite.ResumeLayout(false);
            this.cursorInfoLimite.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.legendaMiniToolbar.ResumeLayout(false);
            this.legendaMiniToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar graficosControlMiniToolbar;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem graficoControlPanel;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem saveControlPanel;
        private System.Windows.Forms.ToolStripButton saveXlsBtn;
        private System.Windows.Forms.ToolStripButton saveImageBtn;
        private System.Windows.Forms.ToolStripButton saveDataSetBtn;
        private System.Windows.Forms.ToolStripButton printImageBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem comentarioPanelItem;
        private System.Windows.Forms.ToolStripButton comentarioButton;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem LoadTypePanel;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem pn;
        private System.Windows.Forms.ToolStripButton loadFromFileBtn;
        private System.Windows.Forms.ToolStripButton autoSaveLoadBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem toolStripPanelItem2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem toolStripPanelItem3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar penasMiniToolbar;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar cursorMiniToolbar;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem valoresCursorStrip;
        private System.Windows.Forms.ToolStripLabel valorXCursor;
        private System.Windows.Forms.ToolStripLabel valorYCursor;
        private System.ComponentModel.BackgroundWorker loadingFormWorker;
        private Syncfusion.Windows.Forms.Tools.GradientPanelExt cursorInfoPanel;
        private System.Windows.Forms.Label cursorInfoLabel;
        public System.ComponentModel.BackgroundWorker loggerLoad;
        private System.ComponentModel.BackgroundWorker readerTr;
        private Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer alarmControlRibbon;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx addAlarmToolstrip;
        private System.Windows.Forms.ToolStripButton addAlarmBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx anunciadorAlarmesToolStrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripGallery galeriaDeAlarmes;
        private System.Windows.Forms.ToolStripLabel reconhecimentoAlarmeLabel;
        private System.Windows.Forms.ToolStripSeparator labelsSeparator;
        private System.Windows.Forms.ToolStripLabel ultimoAlarmeLabel;
        private System.ComponentModel.BackgroundWorker carregadorAlarmesThread;
        private Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer graficoRibbon;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx controleGraficoToolStrip;
        private System.Windows.Forms.ToolStripButton startBtn;
        private System.Windows.Forms.ToolStripButton pauseBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem aquisicaoInicialPanelItem;
        private System.Windows.Forms.ToolStripLabel dataInicialLabel;
        private System.Windows.Forms.ToolStripTextBox dataInicialTextBox;
        private System.Windows.Forms.ToolStripLabel horaInicialLabel;
        private System.Windows.Forms.ToolStripTextBox horaInicialTextBox;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem aquisicaoFinalPanelItem;
        private System.Windows.Forms.ToolStripLabel dataFinalLabel;
        private System.Windows.Forms.ToolStripTextBox dataFinalTextBox;
        private System.Windows.Forms.ToolStripLabel horaFinalLabel;
        private System.Windows.Forms.ToolStripTextBox horaFinalTextBox;
        private System.Windows.Forms.ToolStripButton aquisitarButton;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem getByTimePanel;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private Syncfusion.Windows.Forms.Tools.ToolStripComboBoxEx loadByTimeCombo;
        private System.Windows.Forms.ToolStripButton EsconderExpandir1;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx eixosGraficoRibbon;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem eixosToolStrip;
        private System.Windows.Forms.ToolStripLabel eixoXLabel;
        private System.Windows.Forms.ToolStripTextBox eixoXTxt;
        private System.Windows.Forms.ToolStripLabel eixoYLabel;
        private System.Windows.Forms.ToolStripTextBox eixoYTxt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem graficoNome;
        private System.Windows.Forms.ToolStripLabel graficoNomeLabel;
        private System.Windows.Forms.ToolStripTextBox nomeGraficoTxt;
        private System.Windows.Forms.ToolStripLabel unidEngLabel;
        private System.Windows.Forms.ToolStripComboBox unidEngComboBox;
        private System.Windows.Forms.ToolStripButton EsconderExpandir2;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx aparenciaGraficoToolStrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem controleDaGrade;
        private System.Windows.Forms.ToolStripLabel FormatoDataLabel;
        private System.Windows.Forms.ToolStripComboBox estiloGraficoComboBox;
        private System.Windows.Forms.ToolStripButton coresButton;
        private System.Windows.Forms.ToolStripButton gridColorAlternateBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem gradeToolStrip;
        private System.Windows.Forms.ToolStripLabel divisoesXYLabel;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem toolStripPanelItem6;
        private System.Windows.Forms.ToolStripLabel gradeXLabel;
        private System.Windows.Forms.ToolStripTextBox gradeXTextBox;
        private System.Windows.Forms.ToolStripLabel gradeYLabel;
        private System.Windows.Forms.ToolStripTextBox gradeYTextBox;
        private System.Windows.Forms.ToolStripButton mostraGradeBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox mostraMinorGradeChk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem orientacaoPanelItem;
        private System.Windows.Forms.ToolStripButton circularChartBtn;
        private System.Windows.Forms.ToolStripButton orientacaoButton;
        private System.Windows.Forms.ToolStripButton EsconderExpandir3;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx intervalosToolStrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem intervalosDosEixosPanel;
        private System.Windows.Forms.ToolStripLabel intervaloYMaxLabel;
        private System.Windows.Forms.ToolStripTextBox maxTxt;
        private System.Windows.Forms.ToolStripLabel intervaloYMinLabel;
        private System.Windows.Forms.ToolStripTextBox minTxt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem intervaloPanel;
        private System.Windows.Forms.ToolStripLabel intervaloEmTempoLabel;
        private Syncfusion.Windows.Forms.Tools.ToolStripComboBoxEx unidadeTempoCombo;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem autoScrollPanel;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem periodoXCheckPanel;
        private System.Windows.Forms.ToolStripLabel intervaloLabel;
        private System.Windows.Forms.ToolStripTextBox periodoXTextBox;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem autosPanelItem;
        private System.Windows.Forms.ToolStripButton autoScaleBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox autoScrollCheckBox;
        private System.Windows.Forms.ToolStripButton EsconderExpandir4;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx penasToolStrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem listaDePenasPanel;
        private System.Windows.Forms.ToolStripButton penasButton;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem penasStylePanel;
        private System.Windows.Forms.ToolStripLabel labelEstiloPena;
        private System.Windows.Forms.ToolStripComboBox estiloPenasComboBox;
        private System.Windows.Forms.ToolStripLabel espessuraPenaLabel;
        private System.Windows.Forms.ToolStripComboBox espessuraPenaComboBox;
        private System.Windows.Forms.ToolStripButton EsconderExpandir5;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx legendasToolStrip;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem legendaPanel;
        private System.Windows.Forms.ToolStripButton legendaBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox bloqCheckBox;
        private System.Windows.Forms.ToolStripButton rotacaoBtn;
        private System.Windows.Forms.ToolStripComboBox formatoDataComboBox;
        private System.Windows.Forms.ToolStripButton EsconderExpandir6;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar advMiniToolbar;
        private System.Windows.Forms.ToolStripButton enableDbBtn;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar coresToolBar;
        private System.Windows.Forms.ToolStripButton corGraficoBtn;
        private System.Windows.Forms.ToolStripButton corFundoGraficoBtn;
        private System.Windows.Forms.ToolStripButton corFonteBtn;
        private System.Windows.Forms.ToolStripButton graphBackgroundImageBtn;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar saveGrafConfMiniToolbar;
        private System.Windows.Forms.ToolStripButton saveGrafConfBtn;
        private System.Windows.Forms.ToolStripButton openGrafConfBtn;
        private System.Windows.Forms.Panel cartasFolderPanel;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx seletorCartasToolStrip;
        private System.Windows.Forms.ToolStripButton cartasFolderButton;
        private System.Windows.Forms.Panel chartSelectorPanel;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx seletorTempoCartasToolStrip;
        private System.Windows.Forms.ToolStripButton upTimeButton;
        private System.Windows.Forms.ToolStripButton downTimeButton;
        private ConfiguradorLinha2000.ControleCircular.CartaCircular cartaCircular;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar loadTypeMiniToolbar;
        private System.Windows.Forms.Button unDockBtn;
        private Syncfusion.Windows.Forms.Tools.GradientPanelExt cursorInfoLimite;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label cursorLimiteInfoLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem autoEscalaParaYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem planilhaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportarFiguraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arquivoPNGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvarDadosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arquivoVRGraphToolStripMenuItem;
        private System.Windows.Forms.ToolTip graficoToolTip;
        private System.Windows.Forms.Label demoLabel;
        private Syncfusion.Windows.Forms.Tools.MiniToolBar legendaMiniToolbar;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem textosPanelItem;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem siglaPanelItem;
        private System.Windows.Forms.ToolStripLabel siglaLabel;
        private System.Windows.Forms.ToolStripTextBox siglaTextBox;
        private System.Windows.Forms.ToolStripButton fecharLegendaButton;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem legendaTextoPanelItem;
        private System.Windows.Forms.ToolStripLabel legendaTextoLabel;
        private System.Windows.Forms.ToolStripTextBox legendaText;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem excluirPanelItem;
        private System.Windows.Forms.ToolStripButton corComentarioButton;
        private System.Windows.Forms.ToolStripButton excluirComentarioBtn;
        private System.Windows.Forms.ToolStripButton okLegendaButton;
    }
}
