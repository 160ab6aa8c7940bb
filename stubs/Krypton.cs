// Stand-in for the ComponentFactory.Krypton.Toolkit control suite (not served by any registry).
// Each Krypton control is the matching Windows Forms control; the palette members that the
// designers set are kept, and those that map onto Windows Forms (Values.Text, Values.Heading,
// Values.Image, back colours) do so. Only members the project's code calls are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { Global, ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Office2010Silver, Office2010Black, SparkleBlue, Custom }

    public enum PaletteBackStyle
    {
        GridBackgroundList = 0, ControlClient = 10, ControlGroupItem = 11, ControlList = 12,
        HeaderPrimary = 30, HeaderForm = 31, PanelAlternate = 49, PanelClient = 50, GridLarge = 60
    }

    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }

    public enum LabelStyle { NormalControl, BoldControl, TitleControl, NormalPanel, BoldPanel, TitlePanel }

    public class PaletteBack
    {
        private readonly Action<Color> apply;
        private Color color1;
        public PaletteBack(Action<Color> apply) { this.apply = apply; }
        /// <summary>
        /// An empty colour is ignored, and any other colour goes straight to the owner through the
        /// callback. The last colour set on any state therefore wins, whereas Krypton keeps a
        /// palette for each state and paints whichever state applies.
        /// </summary>
        public Color Color1 { get { return color1; } set { color1 = value; if (apply != null && !value.IsEmpty) apply(value); } }
    }

    public class PaletteBorder
    {
        /// <summary>
        /// These border settings are only stored; the plain control draws no rounding, width or
        /// chosen edges from them.
        /// </summary>
        public PaletteDrawBorders DrawBorders { get; set; }
        public int Rounding { get; set; }
        public int Width { get; set; }
    }

    public class PaletteInputState
    {
        public PaletteInputState(Action<Color> apply) { Back = new PaletteBack(apply); }
        public PaletteBack Back { get; private set; }
        public PaletteBorder Border { get; } = new PaletteBorder();
    }

    /// <summary>One state palette (StateCommon, StateActive, ...); its back colours set the control's BackColor.</summary>
    public class PaletteState
    {
        public PaletteState(Control owner)
        {
            Action<Color> apply = c => owner.BackColor = c;
            Back = new PaletteBack(apply);
            // The callback does something only when the owner is a DataGridView, where it sets
            // BackgroundColor; on other controls this colour is dropped.
            Background = new PaletteBack(c => { DataGridView grid = owner as DataGridView; if (grid != null) grid.BackgroundColor = c; });
            ComboBox = new PaletteInputState(apply);
        }
        public PaletteBack Back { get; private set; }
        public PaletteBack Background { get; private set; }
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteInputState ComboBox { get; private set; }
        public PaletteBackStyle BackStyle { get; set; }
    }

    /// <summary>The Values of a Krypton label, button or group box, mapped onto the control.</summary>
    public class ControlValues
    {
        private readonly Control owner;
        public ControlValues(Control owner) { this.owner = owner; }
        public string Text { get { return owner.Text; } set { owner.Text = value; } }
        /// <summary>
        /// Heading and Text both read and write the control's Text, so setting one replaces the
        /// other.
        /// </summary>
        public string Heading { get { return owner.Text; } set { owner.Text = value; } }
        public Image Image
        {
            get { ButtonBase b = owner as ButtonBase; Label l = owner as Label; return b != null ? b.Image : l != null ? l.Image : null; }
            set
            {
                ButtonBase b = owner as ButtonBase; Label l = owner as Label;
                // A button image is always placed to the left of its text, whatever alignment the
                // palette asked for.
                if (b != null) { b.Image = value; b.ImageAlign = ContentAlignment.MiddleLeft; b.TextImageRelation = TextImageRelation.ImageBeforeText; }
                else if (l != null) { l.Image = value; }
            }
        }
    }

    public class KryptonManager : Component
    {
        public KryptonManager() { }
        public KryptonManager(IContainer container) { container.Add(this); }
        /// <summary>
        /// The mode is stored only; no palette is applied to any control, unlike Krypton's manager,
        /// which restyles the application.
        /// </summary>
        public PaletteMode GlobalPaletteMode { get; set; }
    }

    public class KryptonForm : Form
    {
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { AutoSize = true; Values = new ControlValues(this); StateCommon = new PaletteState(this); StateNormal = new PaletteState(this); }
        public ControlValues Values { get; private set; }
        public PaletteMode PaletteMode { get; set; }
        public LabelStyle LabelStyle
        {
            get { return labelStyle; }
            // Any style other than the two Normal ones only makes the current font bold; a later
            // Normal style keeps that bold font, and no palette font or colour is used.
            set { labelStyle = value; if (value != LabelStyle.NormalControl && value != LabelStyle.NormalPanel) Font = new Font(Font, FontStyle.Bold); }
        }
        private LabelStyle labelStyle;
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ControlValues(this); StateCommon = new PaletteState(this); StateNormal = new PaletteState(this); }
        public ControlValues Values { get; private set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ControlValues(this); }
        public ControlValues Values { get; private set; }
        public PaletteMode PaletteMode { get; set; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox() { StateCommon = new PaletteState(this); StateActive = new PaletteState(this); StateNormal = new PaletteState(this); StateDisabled = new PaletteState(this); }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateActive { get; private set; }
        public PaletteState StateNormal { get; private set; }
        public PaletteState StateDisabled { get; private set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public KryptonComboBox() { StateCommon = new PaletteState(this); StateActive = new PaletteState(this); StateNormal = new PaletteState(this); StateDisabled = new PaletteState(this); }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateActive { get; private set; }
        public PaletteState StateNormal { get; private set; }
        public PaletteState StateDisabled { get; private set; }
    }

    public class KryptonDateTimePicker : DateTimePicker
    {
        public KryptonDateTimePicker() { StateCommon = new PaletteState(this); StateActive = new PaletteState(this); }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateActive { get; private set; }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public KryptonPanel() { StateCommon = new PaletteState(this); StateNormal = new PaletteState(this); }
        public PaletteMode PaletteMode { get; set; }
        public PaletteBackStyle PanelBackStyle { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
    }

    /// <summary>A bordered group whose Panel is the real child panel that holds the controls.</summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public KryptonGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            // The state palettes target the inner Panel, so their back colours colour the area
            // that holds the child controls, not the bordered outer control.
            StateCommon = new PaletteState(Panel); StateNormal = new PaletteState(Panel);
        }
        public KryptonPanel Panel { get; private set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
    }

    /// <summary>A captioned group box whose Panel is the real child panel that holds the controls.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public KryptonGroupBox()
        {
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            Values = new ControlValues(this);
            StateCommon = new PaletteState(Panel); StateNormal = new PaletteState(Panel);
        }
        public KryptonPanel Panel { get; private set; }
        public ControlValues Values { get; private set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView() { StateCommon = new PaletteState(this); StateNormal = new PaletteState(this); }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn { }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn { }

    /// <summary>Shows a standard message box.</summary>
    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
    }
}
