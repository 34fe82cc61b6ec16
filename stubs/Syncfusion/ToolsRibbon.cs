// Stand-in for the Syncfusion Windows Forms library (Syncfusion.Windows.Forms.Tools: the ribbon and its form).
// Only the members the program calls; the members that only set a look are kept as plain settings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class RibbonForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public Image HelpButtonImage { get; set; }
    }

    /// <summary>The texts of the quick access toolbar's menus (the stand-in has no quick access toolbar).</summary>
    public class RibbonSystemText
    {
        public string QuickAccessAddItemText { get; set; }
        public string QuickAccessCustomizeCaptionText { get; set; }
        public string QuickAccessCustomizeMenuText { get; set; }
        public string QuickAccessDialogAddText { get; set; }
        public string QuickAccessDialogCancelText { get; set; }
        public string QuickAccessDialogCommandsText { get; set; }
        public string QuickAccessDialogDropDownName { get; set; }
        public string QuickAccessDialogRemoveText { get; set; }
        public string QuickAccessDialogResetText { get; set; }
        public string QuickAccessMinimizeRibbon { get; set; }
        public string QuickAccessPlaceAboveText { get; set; }
        public string QuickAccessPlaceBelowText { get; set; }
        public string QuickAccessRemoveItemText { get; set; }
    }

    /// <summary>The application menu opened by the ribbon's menu button: its three tool strips one under the other.</summary>
    public class OfficeMenu : ToolStripDropDown
    {
        public OfficeMenu()
        {
            MainPanel = NovaFaixa();
            AuxPanel = NovaFaixa();
            SystemPanel = NovaFaixa();
        }

        public ToolStrip MainPanel { get; private set; }
        public ToolStrip AuxPanel { get; private set; }
        public ToolStrip SystemPanel { get; private set; }

        private ToolStrip NovaFaixa()
        {
            ToolStrip faixa = new ToolStrip();
            faixa.Dock = DockStyle.None;
            faixa.GripStyle = ToolStripGripStyle.Hidden;
            faixa.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            faixa.ItemClicked += delegate { Close(); };
            Items.Add(new ToolStripControlHost(faixa));
            return faixa;
        }
    }

    /// <summary>A ribbon tab: its header button selects it, and its Panel holds the tab's groups.</summary>
    public class ToolStripTabItem : ToolStripButton
    {
        public ToolStripTabItem()
        {
            Panel = new RibbonPanel();
        }

        public RibbonPanel Panel { get; private set; }
        public int Position { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            RibbonHeader cabecalho = Owner as RibbonHeader;
            if (cabecalho != null)
                cabecalho.ribbon.AbrirAba(this);
        }
    }

    /// <summary>The groups of a ribbon tab, side by side in the order of Controls, each as tall as the tallest.</summary>
    public class RibbonPanel : FlowLayoutPanel
    {
        public RibbonPanel()
        {
            WrapContents = false;
        }

        public int ScrollPosition { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            base.OnControlAdded(e);
        }
    }

    /// <summary>The row of tab headers of a ribbon.</summary>
    public class RibbonHeader : ToolStrip
    {
        internal readonly RibbonControlAdv ribbon;

        internal RibbonHeader(RibbonControlAdv ribbon)
        {
            this.ribbon = ribbon;
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.None;
        }

        public ToolStripItemCollection MainItems { get { return Items; } }

        public void AddMainItem(ToolStripTabItem tab)
        {
            Items.Add(tab);
            tab.Panel.Visible = false;
            ribbon.Controls.Add(tab.Panel);
            if (ribbon.selecionada == null)
                ribbon.Selecionar(tab);
        }
    }

    /// <summary>
    /// The ribbon, docked at the top of its form: the menu button (opens OfficeMenu), the row of tab headers, and
    /// under them the Panel of the selected tab (hidden while MinimizePanel is set).
    /// </summary>
    public class RibbonControlAdv : Panel, ISupportInitialize
    {
        internal ToolStripTabItem selecionada;
        internal readonly List<RibbonPanelMergeContainer> mesclados = new List<RibbonPanelMergeContainer>();
        private readonly Button botaoMenu = new Button();
        private bool minimizado;
        private bool mesclando;
        // Whether the selected tab's groups show: always while not minimized, after a header click while minimized.
        private bool grupos = true;

        public RibbonControlAdv()
        {
            Header = new RibbonHeader(this);
            OfficeMenu = new OfficeMenu();
            SystemText = new RibbonSystemText();
            botaoMenu.FlatStyle = FlatStyle.Flat;
            botaoMenu.BackgroundImageLayout = ImageLayout.Zoom;
            botaoMenu.Click += delegate { OfficeMenu.Show(botaoMenu, 0, botaoMenu.Height); };
            Controls.Add(botaoMenu);
            Controls.Add(Header);
            Dock = DockStyle.Top;
        }

        public RibbonHeader Header { get; private set; }
        public OfficeMenu OfficeMenu { get; private set; }
        public RibbonSystemText SystemText { get; private set; }
        public Font CaptionFont { get; set; }
        public ToolStripEx.ColorScheme OfficeColorScheme { get; set; }
        public bool QuickPanelVisible { get; set; }
        public bool ShowQuickItemsDropDownButton { get; set; }
        public bool ShowLauncher { get; set; }
        public TextAlignment TitleAlignment { get; set; }
        public Font TitleFont { get; set; }

        public Image MenuButtonImage
        {
            get { return botaoMenu.BackgroundImage; }
            set { botaoMenu.BackgroundImage = value; }
        }

        /// <summary>
        /// Shows only the tab headers, without the selected tab's groups; a click on a tab header then shows that
        /// tab's groups until the next click on it.
        /// </summary>
        public bool MinimizePanel
        {
            get { return minimizado; }
            set
            {
                minimizado = value;
                grupos = !value;
                if (selecionada != null)
                    selecionada.Panel.Visible = grupos;
                PerformLayout();
            }
        }

        /// <summary>Restores what SaveState kept; the stand-in keeps no state, so there is nothing to restore.</summary>
        public void LoadState()
        {
        }

        /// <summary>A description for the quick access dialog, which the stand-in does not have.</summary>
        public void SetDescription(ToolStripItem item, string descricao)
        {
        }

        /// <summary>Whether the component appears in the quick access dialog, which the stand-in does not have.</summary>
        public void SetUseInCustomQuickAccessDialog(Component componente, bool usar)
        {
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form form = Parent as Form;
            if (form != null)
            {
                form.MdiChildActivate -= MesclarFilhoAtivo;
                form.MdiChildActivate += MesclarFilhoAtivo;
                form.ControlAdded -= OuvirMdiClient;
                form.ControlAdded += OuvirMdiClient;
            }
        }

        /// <summary>
        /// A child brought to the front or closed changes the layout of the MDI area, also where no
        /// MdiChildActivate comes (Mono): the merged tabs then follow the active child.
        /// </summary>
        private void OuvirMdiClient(object sender, ControlEventArgs e)
        {
            if (e.Control is MdiClient)
                e.Control.Layout += delegate { MesclarFilhoAtivo(sender, EventArgs.Empty); };
        }

        /// <summary>
        /// The merge containers of the MDI child just activated show as tabs of this ribbon, the first of them
        /// selected; those of the child active before go back to it.
        /// </summary>
        private void MesclarFilhoAtivo(object sender, EventArgs e)
        {
            // A tab added or taken away relays out the form, and so the MDI area: that Layout does not start
            // another merge while this one is under way.
            if (mesclando)
                return;
            mesclando = true;
            try
            {
                Form filho = ((Form)sender).ActiveMdiChild;
                foreach (RibbonPanelMergeContainer c in mesclados.ToArray())
                    if (c.dono != filho)
                        c.Devolver(null, EventArgs.Empty);
                if (filho == null || mesclados.Count > 0)
                    return;
                foreach (RibbonPanelMergeContainer c in filho.Controls.OfType<RibbonPanelMergeContainer>().ToList())
                    c.Mesclar(this);
                if (mesclados.Count > 0)
                    Selecionar(mesclados[0].aba);
            }
            finally
            {
                mesclando = false;
            }
        }

        /// <summary>A click on the tab's header.</summary>
        internal void AbrirAba(ToolStripTabItem tab)
        {
            if (minimizado)
                grupos = !(tab == selecionada && grupos);
            Selecionar(tab);
        }

        internal void Selecionar(ToolStripTabItem tab)
        {
            if (selecionada != null)
            {
                selecionada.Checked = false;
                selecionada.Panel.Visible = false;
            }
            selecionada = tab;
            tab.Checked = true;
            tab.Panel.Visible = grupos;
            PerformLayout();
        }

        /// <summary>Whether the groups of a tab show under the headers.</summary>
        private bool Aberto
        {
            get { return selecionada != null && grupos; }
        }

        private int AlturaDosPaineis()
        {
            int altura = 0;
            foreach (ToolStripItem item in Header.Items)
            {
                ToolStripTabItem tab = item as ToolStripTabItem;
                if (tab != null)
                    altura = Math.Max(altura, tab.Panel.GetPreferredSize(Size.Empty).Height);
            }
            return altura;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int cabecalho = Header.GetPreferredSize(Size.Empty).Height;
            return new Size(Width, cabecalho + (Aberto ? AlturaDosPaineis() : 0));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int cabecalho = Header.GetPreferredSize(Size.Empty).Height;
            int paineis = Aberto ? AlturaDosPaineis() : 0;
            botaoMenu.Bounds = new Rectangle(0, 0, 2 * cabecalho, cabecalho);
            Header.Bounds = new Rectangle(botaoMenu.Width, 0, Math.Max(Width - botaoMenu.Width, 0), cabecalho);
            foreach (ToolStripItem item in Header.Items)
            {
                ToolStripTabItem tab = item as ToolStripTabItem;
                if (tab != null)
                    tab.Panel.Bounds = new Rectangle(0, cabecalho, Width, paineis);
            }
            if (Height != cabecalho + paineis)
                Height = cabecalho + paineis;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                OfficeMenu.Dispose();
            base.Dispose(disposing);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
