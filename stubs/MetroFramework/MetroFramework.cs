// Stand-in for the MetroFramework (MetroModernUI) controls, written over plain WinForms controls.
// Each Metro control is the plain WinForms control it stands for; the Metro-only properties the
// project sets are kept, and only the theme (light or dark colours), the label/button/text box
// font sizes and the form's back image change what is shown. Message boxes are plain ones.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Controls;

namespace MetroFramework
{
    public enum MetroColorStyle { Blue, Green }
    public enum MetroThemeStyle { Light, Dark }
    public enum MetroLabelSize { Small, Medium, Tall }
    public enum MetroLabelWeight { Regular, Bold }
    public enum MetroTextBoxSize { Small, Medium, Tall }
    public enum MetroButtonSize { Small, Medium, Tall }
    public enum MetroCheckBoxWeight { Regular, Bold }

    /// <summary>Marks the controls a style manager recolours.</summary>
    internal interface IMetroControl { }

    internal static class MetroFonts
    {
        private static readonly float[] Pixels = { 12f, 14f, 18f };

        /// <summary>Small, Medium and Tall are 12, 14 and 18 pixels.</summary>
        public static Font Get(int size, bool bold) =>
            new Font("Segoe UI", Pixels[size], bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
    }

    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(owner, message, title, buttons, icon);

        /// <summary>The height only sized Metro's banner; a plain message box sizes itself.</summary>
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon, int height) =>
            MessageBox.Show(owner, message, title, buttons, icon);
    }
}

namespace MetroFramework.Components
{
    public class MetroStyleManager : Component, ISupportInitialize
    {
        private static readonly Color DarkBack = Color.FromArgb(17, 17, 17);
        private static readonly Color DarkInput = Color.FromArgb(34, 34, 34);
        private static readonly Color DarkButton = Color.FromArgb(51, 51, 51);
        private static readonly Color DarkText = Color.FromArgb(204, 204, 204);

        private Control owner;
        private MetroThemeStyle theme;

        public MetroStyleManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// This is only kept: no accent colour is applied, whereas MetroFramework's style manager
        /// colours its controls with the chosen Style.
        /// </summary>
        public MetroColorStyle Style { get; set; }

        public Control Owner
        {
            get => owner;
            set
            {
                owner = value;
                Apply();
            }
        }

        public MetroThemeStyle Theme
        {
            get => theme;
            set
            {
                // Skipping an unchanged theme keeps the designer's colours in the light theme.
                if (theme == value)
                {
                    return;
                }
                theme = value;
                Apply();
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        private void Apply()
        {
            if (owner is Forms.MetroForm form)
            {
                form.Theme = theme;
            }
            else if (owner != null)
            {
                ApplyTheme(owner, theme);
            }
        }

        /// <summary>
        /// Colours the owner, and below it every Metro control and every control marked by a
        /// MetroStyleExtender. Light restores the WinForms defaults.
        /// </summary>
        internal static void ApplyTheme(Control owner, MetroThemeStyle theme)
        {
            Recolour(owner, theme, true);
            ApplyToChildren(owner, theme);
        }

        private static void ApplyToChildren(Control parent, MetroThemeStyle theme)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is IMetroControl || MetroStyleExtender.Applies(child))
                {
                    Recolour(child, theme, false);
                }
                ApplyToChildren(child, theme);
            }
        }

        private static void Recolour(Control control, MetroThemeStyle theme, bool isOwner)
        {
            if (control is ButtonBase button)
            {
                button.UseVisualStyleBackColor = theme == MetroThemeStyle.Light;
            }
            if (theme == MetroThemeStyle.Light)
            {
                control.ResetBackColor();
                control.ResetForeColor();
                return;
            }

            control.ForeColor = DarkText;
            if (isOwner)
            {
                control.BackColor = DarkBack;
            }
            else if (control is TextBoxBase || control is ComboBox || control is ListBox || control is ListView)
            {
                control.BackColor = DarkInput;
            }
            else if (control is Button)
            {
                control.BackColor = DarkButton;
            }
            else
            {
                // Labels, check boxes and pictures show the owner's background.
                control.ResetBackColor();
            }
        }
    }

    public class MetroStyleExtender : Component
    {
        private static readonly ConditionalWeakTable<Control, object> Marked = new ConditionalWeakTable<Control, object>();

        public MetroStyleExtender(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Lets style managers recolour a plain WinForms control.</summary>
        public void SetApplyMetroTheme(Control control, bool value)
        {
            Marked.Remove(control);
            if (value)
            {
                Marked.Add(control, null);
            }
        }

        internal static bool Applies(Control control) => Marked.TryGetValue(control, out _);
    }
}

namespace MetroFramework.Forms
{
    public enum BackLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum MetroFormBorderStyle { None, FixedSingle }
    public enum MetroFormShadowType { None, AeroShadow }

    public class MetroForm : Form
    {
        private MetroThemeStyle theme;
        private Image backImage;
        private Padding backImagePadding;
        private BackLocation backLocation;
        private int backMaxSize;

        public MetroForm()
        {
            // Metro forms keep this margin around their controls; designer layouts rely on it.
            Padding = new Padding(20, 60, 20, 20);
            ResizeRedraw = true;
        }

        public MetroColorStyle Style { get; set; }
        public MetroStyleManager StyleManager { get; set; }
        /// <summary>
        /// BorderStyle and ShadowType are only kept, so the form keeps the plain WinForms border
        /// and shadow, unlike MetroForm, which draws its own.
        /// </summary>
        public MetroFormBorderStyle BorderStyle { get; set; }
        public MetroFormShadowType ShadowType { get; set; }

        public MetroThemeStyle Theme
        {
            get => theme;
            set
            {
                // Skipping an unchanged theme keeps the designer's colours in the light theme.
                if (theme == value)
                {
                    return;
                }
                theme = value;
                MetroStyleManager.ApplyTheme(this, value);
            }
        }

        /// <summary>A fixed form cannot be resized by its border.</summary>
        public bool Resizable
        {
            get => FormBorderStyle == FormBorderStyle.Sizable;
            set => FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
        }

        public Image BackImage { get => backImage; set { backImage = value; Invalidate(); } }
        public Padding BackImagePadding { get => backImagePadding; set { backImagePadding = value; Invalidate(); } }
        public BackLocation BackLocation { get => backLocation; set { backLocation = value; Invalidate(); } }

        /// <summary>The largest side of the back image, in pixels; 0 keeps its own size.</summary>
        public int BackMaxSize { get => backMaxSize; set { backMaxSize = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (backImage == null)
            {
                return;
            }

            float scale = backMaxSize > 0 ? Math.Min(1f, (float)backMaxSize / Math.Max(backImage.Width, backImage.Height)) : 1f;
            int width = (int)(backImage.Width * scale);
            int height = (int)(backImage.Height * scale);
            bool right = backLocation == BackLocation.TopRight || backLocation == BackLocation.BottomRight;
            bool bottom = backLocation == BackLocation.BottomLeft || backLocation == BackLocation.BottomRight;
            int x = right ? ClientSize.Width - backImagePadding.Right - width : backImagePadding.Left;
            int y = bottom ? ClientSize.Height - backImagePadding.Bottom - height : backImagePadding.Top;
            e.Graphics.DrawImage(backImage, x, y, width, height);
        }
    }
}

namespace MetroFramework.Controls
{
    public class MetroButton : Button, IMetroControl
    {
        private MetroButtonSize fontSize;

        public MetroButton()
        {
            FontSize = MetroButtonSize.Small;
        }

        public MetroButtonSize FontSize
        {
            get => fontSize;
            set
            {
                fontSize = value;
                Font = MetroFonts.Get((int)value, true);
            }
        }

        /// <summary>
        /// These properties are only kept and change nothing that is drawn. In MetroFramework,
        /// Theme and Style pick the button's colours.
        /// </summary>
        public bool Highlight { get; set; }
        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroLabel : Label, IMetroControl
    {
        private MetroLabelSize fontSize = MetroLabelSize.Medium;
        private MetroLabelWeight fontWeight;

        public MetroLabel()
        {
            UpdateFont();
        }

        public MetroLabelSize FontSize { get => fontSize; set { fontSize = value; UpdateFont(); } }
        public MetroLabelWeight FontWeight { get => fontWeight; set { fontWeight = value; UpdateFont(); } }
        /// <summary>
        /// This is kept only, whereas MetroFramework would draw the text in the style's colour.
        /// </summary>
        public bool UseStyleColors { get; set; }

        /// <summary>A plain label wraps its text whenever it is not auto-sized.</summary>
        public bool WrapToLine { get; set; }

        private void UpdateFont() => Font = MetroFonts.Get((int)fontSize, fontWeight == MetroLabelWeight.Bold);
    }

    public class MetroTextBox : TextBox, IMetroControl
    {
        private MetroTextBoxSize fontSize;

        public MetroTextBox()
        {
            FontSize = MetroTextBoxSize.Small;
        }

        /// <summary>Never shown; it only holds what the designer sets on it.</summary>
        public MetroButton CustomButton { get; } = new MetroButton();

        public MetroTextBoxSize FontSize
        {
            get => fontSize;
            set
            {
                fontSize = value;
                Font = MetroFonts.Get((int)value, false);
            }
        }

        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }
        /// <summary>
        /// PromptText and the WaterMark settings are never drawn, whereas MetroTextBox shows its
        /// prompt text while the box is empty.
        /// </summary>
        public string PromptText { get; set; }
        public string WaterMark { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
    }

    public class MetroComboBox : ComboBox, IMetroControl
    {
        public MetroComboBox()
        {
            // Metro combo boxes only pick from their items.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// This is never shown, whereas MetroComboBox displays it while nothing is selected.
        /// </summary>
        public string PromptText { get; set; }
        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class MetroCheckBox : CheckBox, IMetroControl
    {
        private MetroCheckBoxWeight fontWeight;

        public MetroCheckBox()
        {
            FontWeight = MetroCheckBoxWeight.Regular;
        }

        public MetroCheckBoxWeight FontWeight
        {
            get => fontWeight;
            set
            {
                fontWeight = value;
                Font = MetroFonts.Get(0, value == MetroCheckBoxWeight.Bold);
            }
        }

        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class MetroProgressBar : ProgressBar, IMetroControl
    {
        /// <summary>
        /// Both are only kept, since a plain progress bar draws no text, whereas MetroProgressBar
        /// shows the percentage unless HideProgressText is set.
        /// </summary>
        public bool HideProgressText { get; set; }
        public ContentAlignment TextAlign { get; set; }
    }
}
