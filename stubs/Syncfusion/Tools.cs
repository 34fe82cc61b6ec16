// Stand-in for the Syncfusion Windows Forms library (Syncfusion.Windows.Forms.Tools: tool strips, galleries,
// mini toolbars, combo boxes, panels). Only the members the program calls; each control is the nearest
// Windows Forms control, and the members that only set a look are kept as plain settings.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum CaptionAlignment
    {
        Bottom,
        Right,
        Center
    }

    public enum DockStyleEx
    {
        Bottom = DockStyle.Bottom
    }

    public enum LauncherStyle
    {
        Metro,
        Office2007,
        Office12
    }

    public enum TextAlignment
    {
        Center
    }

    public enum ToolStripGalleryScrollerType
    {
        OneLine,
        DropDown
    }

    public enum ToolstripGalleryBorderStyle
    {
        SolidFlat
    }

    public class ComboBoxAdv : ComboBox, ISupportInitialize
    {
        public class ImageIndexItem
        {
            public ImageIndexItem(ComboBoxAdv combo, string texto)
            {
            }
        }

        private readonly List<ImageIndexItem> imagens = new List<ImageIndexItem>();

        public Border3DStyle Border3DStyle { get; set; }
        public List<ImageIndexItem> ItemsImageIndexes { get { return imagens; } }
        public Syncfusion.Windows.Forms.VisualStyle Style { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A panel whose background is painted with its BrushInfo (a gradient, when it has one).</summary>
    public class GradientPanelExt : Panel, ISupportInitialize
    {
        public BrushInfo BackgroundColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderGap { get; set; }
        public int CornerRadius { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (BackgroundColor != null)
                BackgroundColor.Pintar(e.Graphics, ClientRectangle);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A small toolbar shown at a point. Opening it takes the mouse from the control clicked to open it, so that
    /// the next click reaches the toolbar; it closes with that control's form (one opened from another toolbar's
    /// button, with that toolbar's form), and when one of its buttons, also one inside its panel items, is used.
    /// </summary>
    public class MiniToolBar : ToolStripDropDown
    {
        private static Form formularioDoUltimo;
        private Form formulario;

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            Form dono = formularioDoUltimo;
            foreach (Form form in Application.OpenForms)
                SoltarMouse(form, ref dono);
            if (formulario != null)
                formulario.FormClosed -= FormularioFechado;
            formulario = formularioDoUltimo = dono;
            if (dono != null)
                dono.FormClosed += FormularioFechado;
            OuvirBotoes(this);
        }

        private static void SoltarMouse(Control c, ref Form dono)
        {
            if (c.Capture)
            {
                c.Capture = false;
                dono = c.FindForm();
            }
            foreach (Control filho in c.Controls)
                SoltarMouse(filho, ref dono);
        }

        private void FormularioFechado(object sender, FormClosedEventArgs e)
        {
            Close();
        }

        private void OuvirBotoes(Control c)
        {
            ToolStrip faixa = c as ToolStrip;
            if (faixa != null && faixa != this)
            {
                faixa.ItemClicked -= BotaoUsado;
                faixa.ItemClicked += BotaoUsado;
            }
            foreach (Control filho in c.Controls)
                OuvirBotoes(filho);
        }

        private void BotaoUsado(object sender, ToolStripItemClickedEventArgs e)
        {
            if (!(e.ClickedItem is ToolStripControlHost))
                Close(ToolStripDropDownCloseReason.ItemClicked);
        }
    }

    public class StatusStripEx : StatusStrip
    {
        public new DockStyleEx Dock
        {
            get { return (DockStyleEx)base.Dock; }
            set { base.Dock = (DockStyle)value; }
        }
    }

    public class TabPageAdv : TabPage
    {
        public Image Image { get; set; }
        public Size ImageSize { get; set; }
        public Font TabFont { get; set; }
        public bool ThemesEnabled { get; set; }
    }

    public class ToolStripComboBoxEx : ToolStripComboBox
    {
    }

    /// <summary>A check box in a tool strip: a button that toggles Checked and is drawn with a check box.</summary>
    public class ToolStripCheckBox : ToolStripButton
    {
        public ToolStripCheckBox()
        {
            CheckOnClick = true;
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            return ToolStripEx.TamanhoComMarca(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ToolStripEx.PintarComMarca(this, e.Graphics, false);
        }
    }

    /// <summary>A radio button in a tool strip: clicking checks it and unchecks the other radio buttons of its strip.</summary>
    public class ToolStripRadioButton : ToolStripButton
    {
        public override Size GetPreferredSize(Size constrainingSize)
        {
            return ToolStripEx.TamanhoComMarca(this);
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        /// <summary>Checked by a click or in code, it unchecks the other radio buttons of its strip.</summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Owner != null)
                foreach (ToolStripItem item in Owner.Items)
                    if (item != this && item is ToolStripRadioButton)
                        ((ToolStripRadioButton)item).Checked = false;
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ToolStripEx.PintarComMarca(this, e.Graphics, true);
        }
    }

    /// <summary>
    /// A ribbon group: a tool strip with its caption (Text) drawn along the bottom and, when ShowLauncher is
    /// set, a launcher box at the bottom right whose click raises LauncherClick.
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        public enum ColorScheme
        {
            Managed,
            Silver
        }

        private const int AlturaLegenda = 16;
        private bool mostrarLegenda;
        private bool lancadorSelecionado;

        public event EventHandler LauncherClick;

        /// <summary>A press on the group itself; a press on one of its items is that item's own.</summary>
        public new event MouseEventHandler MouseDown;

        public ToolStripEx()
        {
            ShowCaption = true;
        }

        public CaptionAlignment CaptionAlignment { get; set; }
        public Font CaptionFont { get; set; }
        public Image Image { get; set; }
        public LauncherStyle LauncherStyle { get; set; }
        public ColorScheme OfficeColorScheme { get; set; }
        public bool ShowLauncher { get; set; }

        /// <summary>True while the mouse button is pressed on the launcher.</summary>
        public bool LauncherSelected { get { return lancadorSelecionado; } }

        /// <summary>Shows the caption; the strip keeps room for it below its items.</summary>
        public bool ShowCaption
        {
            get { return mostrarLegenda; }
            set
            {
                mostrarLegenda = value;
                Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value ? AlturaLegenda : 0);
            }
        }

        /// <summary>The visible items side by side, as tall as the tallest, with the room for the caption.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int largura = 0, altura = 0;
            foreach (ToolStripItem item in Items)
            {
                if (!item.Available)
                    continue;
                Size s = TamanhoDe(item);
                largura += s.Width;
                altura = Math.Max(altura, s.Height);
            }
            return new Size(largura, altura) + Padding.Size;
        }

        private Rectangle Lancador
        {
            get { return new Rectangle(Width - 14, Height - 14, 11, 11); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mostrarLegenda)
            {
                Rectangle faixa = new Rectangle(0, Height - AlturaLegenda, Width - (ShowLauncher ? 14 : 0), AlturaLegenda);
                TextRenderer.DrawText(e.Graphics, Text, CaptionFont ?? Font, faixa, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if (ShowLauncher)
            {
                Rectangle r = Lancador;
                ControlPaint.DrawBorder(e.Graphics, r, ForeColor, ButtonBorderStyle.Solid);
                e.Graphics.DrawLine(SystemPens.ControlText, r.Left + 3, r.Top + 3, r.Right - 3, r.Bottom - 3);
                e.Graphics.DrawLine(SystemPens.ControlText, r.Right - 3, r.Bottom - 3, r.Right - 3, r.Bottom - 6);
                e.Graphics.DrawLine(SystemPens.ControlText, r.Right - 3, r.Bottom - 3, r.Right - 6, r.Bottom - 3);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            lancadorSelecionado = ShowLauncher && Lancador.Contains(e.Location);
            base.OnMouseDown(e);
            if (MouseDown != null && GetItemAt(e.Location) == null)
                MouseDown(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool clicou = lancadorSelecionado && Lancador.Contains(e.Location);
            lancadorSelecionado = false;
            base.OnMouseUp(e);
            if (clicou && LauncherClick != null)
                LauncherClick(this, EventArgs.Empty);
        }

        /// <summary>An item's room: its preferred size, and at least the size set for it when it doesn't size itself.</summary>
        internal static Size TamanhoDe(ToolStripItem item)
        {
            Size s = item.GetPreferredSize(Size.Empty);
            if (!item.AutoSize)
                s = new Size(Math.Max(s.Width, item.Width), Math.Max(s.Height, item.Height));
            return s + item.Margin.Size;
        }

        // Check boxes and radio buttons of the strips: a mark, then the text.
        internal static Size TamanhoComMarca(ToolStripItem item)
        {
            Size texto = TextRenderer.MeasureText(item.Text, item.Font);
            return new Size(texto.Width + 20, Math.Max(texto.Height, 13) + 4);
        }

        internal static void PintarComMarca(ToolStripButton item, Graphics g, bool redondo)
        {
            Rectangle marca = new Rectangle(2, (item.Height - 13) / 2, 13, 13);
            ButtonState estado = (item.Checked ? ButtonState.Checked : ButtonState.Normal) | (item.Enabled ? 0 : ButtonState.Inactive);
            if (redondo)
                ControlPaint.DrawRadioButton(g, marca, estado);
            else
                ControlPaint.DrawCheckBox(g, marca, estado);
            Rectangle texto = new Rectangle(18, 0, item.Width - 18, item.Height);
            TextRenderer.DrawText(g, item.Text, item.Font, texto, item.Enabled ? item.ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// Several small items in a ribbon group: a borderless tool strip hosted in the group that lays its Items out
    /// top-down in columns of RowCount items. A text box keeps the width set for it, with the height its font needs.
    /// </summary>
    public class ToolStripPanelItem : ToolStripControlHost
    {
        public ToolStripPanelItem() : base(new ToolStrip())
        {
            ToolStrip faixa = (ToolStrip)Control;
            faixa.Dock = DockStyle.None;
            faixa.GripStyle = ToolStripGripStyle.Hidden;
            faixa.AutoSize = false;
            faixa.Padding = Padding.Empty;
            faixa.LayoutStyle = ToolStripLayoutStyle.Flow;
            ((FlowLayoutSettings)faixa.LayoutSettings).FlowDirection = FlowDirection.TopDown;
            faixa.Renderer = new RenderizadorSemFundo();
            faixa.ItemAdded += delegate(object sender, ToolStripItemEventArgs e)
            {
                // The box keeps the width set for it, also when the form scales its controls to the screen's font.
                ToolStripTextBox caixa = e.Item as ToolStripTextBox;
                if (caixa == null)
                    return;
                caixa.AutoSize = false;
                caixa.Control.SizeChanged += delegate { caixa.Control.Width = caixa.Width; };
            };
            RowCount = 3;
        }

        public ToolStripItemCollection Items { get { return ((ToolStrip)Control).Items; } }
        public ToolStripLayoutStyle LayoutStyle { get; set; }
        public int RowCount { get; set; }
        public bool ShowItemToolTips { get; set; }
        public bool Transparent { get; set; }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            return Medir() + Padding.Size;
        }

        protected override void OnBoundsChanged()
        {
            Control.Size = Medir();
            base.OnBoundsChanged();
        }

        /// <summary>The columns of RowCount visible items side by side, as tall as the tallest column.</summary>
        private Size Medir()
        {
            int largura = 0, altura = 0, larguraColuna = 0, alturaColuna = 0, naColuna = 0;
            foreach (ToolStripItem item in Items)
            {
                if (!item.Available)
                    continue;
                // A box takes the height its font needs.
                ToolStripTextBox caixa = item as ToolStripTextBox;
                if (caixa != null && caixa.Height != caixa.Control.Height)
                    caixa.Height = caixa.Control.Height;
                Size s = ToolStripEx.TamanhoDe(item);
                larguraColuna = Math.Max(larguraColuna, s.Width);
                alturaColuna += s.Height;
                if (++naColuna == Math.Max(RowCount, 1))
                {
                    largura += larguraColuna;
                    altura = Math.Max(altura, alturaColuna);
                    larguraColuna = alturaColuna = naColuna = 0;
                }
            }
            largura += larguraColuna;
            altura = Math.Max(altura, alturaColuna);
            return new Size(largura, altura + 1);
        }

        private class RenderizadorSemFundo : ToolStripProfessionalRenderer
        {
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                Control dono = e.ToolStrip.Parent;
                using (Brush b = new SolidBrush(dono != null ? dono.BackColor : SystemColors.Control))
                    e.Graphics.FillRectangle(b, e.AffectedBounds);
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }
        }
    }

    public class ToolStripGalleryItem : Component
    {
        public Image Image { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public string ToolTipText { get; set; }
    }

    public class ToolStripGalleryItemEventArgs : EventArgs
    {
        internal ToolStripGalleryItemEventArgs(ToolStripGalleryItem item)
        {
            GalleryItem = item;
        }

        public ToolStripGalleryItem GalleryItem { get; private set; }
    }

    /// <summary>
    /// A gallery in a ribbon group: its Items shown as buttons (image and text) in a scrolling panel; a click
    /// raises GalleryItemClicked with the item clicked. The buttons follow the Items as they change.
    /// </summary>
    public class ToolStripGallery : ToolStripControlHost
    {
        private class Itens : Collection<ToolStripGalleryItem>
        {
            internal ToolStripGallery galeria;

            protected override void InsertItem(int index, ToolStripGalleryItem item)
            {
                base.InsertItem(index, item);
                galeria.Montar();
            }

            protected override void SetItem(int index, ToolStripGalleryItem item)
            {
                base.SetItem(index, item);
                galeria.Montar();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                galeria.Montar();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                galeria.Montar();
            }
        }

        private readonly Itens itens = new Itens();
        private readonly ToolTip dicas = new ToolTip();

        public event EventHandler<ToolStripGalleryItemEventArgs> GalleryItemClicked;

        public ToolStripGallery() : base(new FlowLayoutPanel())
        {
            itens.galeria = this;
            ((FlowLayoutPanel)Control).AutoScroll = true;
            AutoSize = false;
            ItemSize = new Size(70, 60);
            ItemTextImageRelation = TextImageRelation.ImageAboveText;
        }

        public Collection<ToolStripGalleryItem> Items { get { return itens; } }
        public ToolstripGalleryBorderStyle BorderStyle { get; set; }
        public string CaptionText { get; set; }
        public Size Dimensions { get; set; }
        public Color ItemBackColor { get; set; }
        public Size ItemImageSize { get; set; }
        public Size ItemSize { get; set; }
        public TextImageRelation ItemTextImageRelation { get; set; }
        public ToolStripGalleryScrollerType ScrollerType { get; set; }
        public bool ShowToolTip { get; set; }

        /// <summary>The gallery keeps the size it is given; its items scroll inside it.</summary>
        public override Size GetPreferredSize(Size constrainingSize)
        {
            return Size;
        }

        protected override void OnBoundsChanged()
        {
            Control.Size = Size;
            base.OnBoundsChanged();
        }

        private void Montar()
        {
            Control painel = Control;
            painel.SuspendLayout();
            while (painel.Controls.Count > 0)
                painel.Controls[0].Dispose();
            dicas.RemoveAll();
            foreach (ToolStripGalleryItem item in itens)
            {
                Button botao = new Button();
                botao.Size = ItemSize;
                botao.Margin = new Padding(1);
                botao.FlatStyle = FlatStyle.Flat;
                botao.Text = item.Text;
                botao.Image = item.Image;
                botao.TextImageRelation = ItemTextImageRelation;
                if (ItemBackColor != Color.Empty)
                    botao.BackColor = ItemBackColor;
                botao.Tag = item;
                botao.Click += ItemClicado;
                if (ShowToolTip && !string.IsNullOrEmpty(item.ToolTipText))
                    dicas.SetToolTip(botao, item.ToolTipText);
                painel.Controls.Add(botao);
            }
            painel.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                dicas.Dispose();
            base.Dispose(disposing);
        }

        private void ItemClicado(object sender, EventArgs e)
        {
            if (GalleryItemClicked != null)
                GalleryItemClicked(this, new ToolStripGalleryItemEventArgs((ToolStripGalleryItem)((Control)sender).Tag));
        }
    }

    /// <summary>
    /// A band of ribbon groups in a form, laid out as the panel of a ribbon tab. While its form is the active MDI
    /// child of a form with a RibbonControlAdv, it shows there in a tab of its own (named by its Text); it goes back
    /// to its form when another child is activated, or when its form closes or leaves its MDI parent.
    /// </summary>
    public class RibbonPanelMergeContainer : RibbonPanel
    {
        internal ToolStripTabItem aba;
        private RibbonControlAdv ribbon;
        internal Form dono;
        private int indice;
        private Rectangle lugar;
        private DockStyle encaixe;
        private AnchorStyles ancora;

        public CaptionAlignment CaptionAlignment { get; set; }

        internal void Mesclar(RibbonControlAdv destino)
        {
            ribbon = destino;
            dono = (Form)Parent;
            indice = dono.Controls.GetChildIndex(this);
            lugar = Bounds;
            encaixe = Dock;
            ancora = Anchor;
            aba = new ToolStripTabItem { Text = Text };
            ribbon.Header.AddMainItem(aba);
            Dock = DockStyle.None;
            aba.Panel.Controls.Add(this);
            // As wide and tall as its groups, from the top of the tab.
            Anchor = AnchorStyles.Top | AnchorStyles.Left;
            Size = GetPreferredSize(Size.Empty);
            ribbon.mesclados.Add(this);
            dono.FormClosed += Devolver;
            dono.ParentChanged += Devolver;
        }

        internal void Devolver(object sender, EventArgs e)
        {
            if (aba == null)
                return;
            dono.FormClosed -= Devolver;
            dono.ParentChanged -= Devolver;
            ribbon.mesclados.Remove(this);
            aba.Panel.Controls.Remove(this);
            ribbon.Header.Items.Remove(aba);
            ribbon.Controls.Remove(aba.Panel);
            if (ribbon.selecionada == aba)
                ribbon.Selecionar((ToolStripTabItem)ribbon.Header.Items[0]);
            aba.Panel.Dispose();
            aba.Dispose();
            aba = null;
            if (!dono.IsDisposed)
            {
                dono.Controls.Add(this);
                dono.Controls.SetChildIndex(this, indice);
                Anchor = ancora;
                Dock = encaixe;
                Bounds = lugar;
            }
        }
    }
}
