/*
 * Shows one serial indicator as a themed panel with its live reading, the indicator and load cell
 * serials, and buttons for tare, load direction, units and inclusion in a force sum. The
 * constructor builds the controls, then sets direction, units and summation from the port's
 * instrument coefficients. Readings and sum percentages are pushed in from outside through
 * CurrentReading and SumPercent, which repaint only on change. The parent MainForm draws the
 * reading. Tare pauses MainForm's shared ReadingTimer around the device call.
 */
using ObneNix.Data;
using ObneNix.Helpers;
using ObneNix.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace ObneNix;

public class IndicatorReadBox : UserControl
{
    /// <summary>
    /// The port this box shows and tares; it also supplies the instrument, indicator type and
    /// serial numbers at construction.
    /// </summary>
    public SuperSerialPort localIndicator;

    private decimal _CurrentReading;

    private bool _IsCompression;

    private bool _UseMvv;

    private bool _IncludeInSummation;

    private decimal _SumPercent;

    private System.ComponentModel.IContainer components;

    private Button CloseButton;

    public TextBox ReadingTextBox;

    private MetroFramework.Components.MetroStyleExtender MetroStyleExtender;

    private MetroFramework.Controls.MetroButton TareButton;

    private MetroFramework.Controls.MetroButton ReadingToggleButton;

    private MetroFramework.Controls.MetroButton LoadDirectionButton;

    private MetroFramework.Controls.MetroLabel LoadCellSerialLabel;

    private MetroFramework.Controls.MetroLabel IndicatorSerialLabel;

    private PictureBox LoadCellPictureBox;

    private PictureBox IndicatorPictureBox;

    private TableLayoutPanel TablePanelReadBox;

    private Panel PanelPeakReading;

    public MetroFramework.Components.MetroStyleManager MetroStyleManager;

    private MetroFramework.Controls.MetroLabel SumPercentLabel;

    private MetroFramework.Controls.MetroCheckBox AddToSumCheckBox;

    public decimal CurrentReading
    {
        get
        {
            return _CurrentReading;
        }
        set
        {
            // Redraws only when the value changes, and formatting is left to the parent, which
            // must be a MainForm when a new value arrives.
            if (_CurrentReading != value)
            {
                _CurrentReading = value;
                ((MainForm)Parent).UpdateReadingTextBox(ReadingTextBox, value);
            }
        }
    }

    public bool IsCompression
    {
        get
        {
            return _IsCompression;
        }
        set
        {
            _IsCompression = value;
            LoadDirectionButton.Text = (value ? "Compression" : "Tension");
        }
    }

    public bool UseMvv
    {
        get
        {
            return _UseMvv;
        }
        set
        {
            _UseMvv = value;
            ReadingToggleButton.Text = (value ? "mV/V" : "Load");
        }
    }

    public bool IncludeInSummation
    {
        get
        {
            return _IncludeInSummation;
        }
        set
        {
            _IncludeInSummation = value;
            // Turning summation off clears the share, so an excluded box shows 0.0%.
            if (!value)
            {
                SumPercent = decimal.Zero;
            }
        }
    }

    public decimal SumPercent
    {
        get
        {
            return _SumPercent;
        }
        set
        {
            // A nonzero share is ignored while the box is out of the sum, and zero is always
            // accepted. With summation on, a value of 0.125 shows as 12.5%.
            if (_SumPercent != value && (IncludeInSummation || value == decimal.Zero))
            {
                _SumPercent = value;
                SumPercentLabel.Text = $"{value:#0.0%}";
            }
        }
    }

    public IndicatorReadBox(SuperSerialPort port, bool useDarkMode, Font font)
    {
        // The controls must exist before the property setters below write their captions.
        InitializeComponent();
        MHInstrument instrument = port.Indicator.Instrument;
        ReadingTextBox.Font = font;
        MetroStyleManager.Theme = (useDarkMode ? MetroFramework.MetroThemeStyle.Dark : MetroFramework.MetroThemeStyle.Light);
        IndicatorPictureBox.BackgroundImage = GetIndicatorImage(port.IndicatorType);
        IndicatorSerialLabel.Text = port.SerialNumber;
        LoadCellSerialLabel.Text = port.LoadCell;
        localIndicator = port;
        // Starts in compression whenever negative coefficients exist. The toggle is enabled only
        // when both directions have coefficients, so a single-direction instrument stays fixed.
        IsCompression = instrument.NegativeCoefficients.Any();
        LoadDirectionButton.Enabled = instrument.PositiveCoefficients.Any() && instrument.NegativeCoefficients.Any();
        UseMvv = false;
        // Matches the checkbox, which starts checked; the current share is left as it is.
        IncludeInSummation = true;
    }

    private System.Drawing.Bitmap GetIndicatorImage(string indicatorType)
    {
        // Any unlisted indicator type falls back to the M4215Plus picture.
        return indicatorType switch
        {
            "M4215" => Resources.M4215Plus, 
            "HADI" => Resources.HADI, 
            "DSC" => Resources.DSC, 
            "Interface 9840" => Resources.I9840, 
            "DMP40" => Resources.DMP40, 
            "G501F" => Resources.G501F, 
            "C705P" => Resources.C705P, 
            "ESL4215" => Resources.ESL4215, 
            _ => Resources.M4215Plus, 
        };
    }

    private void TareButton_Click(object sender, EventArgs e)
    {
        // A tare is only sent while live reading is running. The timer is stopped for the tare and
        // then started again, even when the tare fails.
        if (!MainForm.ReadingTimer.Enabled)
        {
            return;
        }
        MainForm.ReadingTimer.Enabled = false;
        try
        {
            ComHelpers.Tare(localIndicator, ((MainForm)FindForm()).ResetValues);
        }
        finally
        {
            MainForm.ReadingTimer.Enabled = true;
        }
    }

    private void LoadDirectionButton_Click(object sender, EventArgs e)
    {
        IsCompression = !IsCompression;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        // Disposing the box removes it from its parent's controls and frees its components.
        Dispose();
    }

    private void ReadingToggleButton_Click(object sender, EventArgs e)
    {
        UseMvv = !UseMvv;
    }

    private void AddToSumCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        IncludeInSummation = AddToSumCheckBox.Checked;
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the style manager and extender created in InitializeComponent.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays the box out on a six-by-six table in which column 3 and row 4 absorb spare space. The
    /// first row is fixed at 45 pixels and holds the sum label, reading, units toggle and close
    /// button.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ReadingTextBox = new TextBox();
        CloseButton = new Button();
        SumPercentLabel = new MetroFramework.Controls.MetroLabel();
        MetroStyleManager = new MetroFramework.Components.MetroStyleManager(components);
        MetroStyleExtender = new MetroFramework.Components.MetroStyleExtender(components);
        IndicatorPictureBox = new PictureBox();
        LoadCellPictureBox = new PictureBox();
        IndicatorSerialLabel = new MetroFramework.Controls.MetroLabel();
        LoadCellSerialLabel = new MetroFramework.Controls.MetroLabel();
        LoadDirectionButton = new MetroFramework.Controls.MetroButton();
        ReadingToggleButton = new MetroFramework.Controls.MetroButton();
        TareButton = new MetroFramework.Controls.MetroButton();
        PanelPeakReading = new Panel();
        TablePanelReadBox = new TableLayoutPanel();
        AddToSumCheckBox = new MetroFramework.Controls.MetroCheckBox();
        ((System.ComponentModel.ISupportInitialize)MetroStyleManager).BeginInit();
        ((System.ComponentModel.ISupportInitialize)IndicatorPictureBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)LoadCellPictureBox).BeginInit();
        PanelPeakReading.SuspendLayout();
        TablePanelReadBox.SuspendLayout();
        SuspendLayout();
        // 
        // ReadingTextBox
        // 
        ReadingTextBox.BackColor = SystemColors.Window;
        ReadingTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        ReadingTextBox.Dock = DockStyle.Fill;
        ReadingTextBox.Font = new Font("Unispace", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        ReadingTextBox.ForeColor = Color.FromArgb(0, 177, 89);
        ReadingTextBox.Location = new Point(0, 3);
        ReadingTextBox.Name = "ReadingTextBox";
        ReadingTextBox.ReadOnly = true;
        ReadingTextBox.Size = new Size(288, 35);
        ReadingTextBox.TabIndex = 37;
        ReadingTextBox.Text = "0";
        ReadingTextBox.TextAlign = HorizontalAlignment.Right;
        ReadingTextBox.WordWrap = false;
        // 
        // CloseButton
        // 
        CloseButton.BackgroundImage = Resources.Close;
        CloseButton.BackgroundImageLayout = ImageLayout.Zoom;
        CloseButton.FlatAppearance.BorderSize = 0;
        CloseButton.FlatStyle = FlatStyle.Flat;
        CloseButton.ForeColor = Color.FromArgb(0, 0, 0);
        CloseButton.Location = new Point(467, 3);
        CloseButton.Name = "CloseButton";
        CloseButton.Size = new Size(30, 30);
        CloseButton.TabIndex = 38;
        CloseButton.UseVisualStyleBackColor = false;
        CloseButton.Click += new EventHandler(CloseButton_Click);
        // 
        // SumPercentLabel
        // 
        SumPercentLabel.Dock = DockStyle.Fill;
        SumPercentLabel.FontSize = MetroFramework.MetroLabelSize.Small;
        SumPercentLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
        SumPercentLabel.Location = new Point(0, 0);
        SumPercentLabel.Margin = new Padding(0);
        SumPercentLabel.Name = "SumPercentLabel";
        SumPercentLabel.Size = new Size(50, 45);
        SumPercentLabel.TabIndex = 22;
        SumPercentLabel.Text = "0.0%";
        SumPercentLabel.TextAlign = ContentAlignment.MiddleCenter;
        SumPercentLabel.UseStyleColors = true;
        // 
        // MetroStyleManager
        // 
        MetroStyleManager.Owner = this;
        MetroStyleManager.Style = MetroFramework.MetroColorStyle.Green;
        // 
        // IndicatorPictureBox
        // 
        MetroStyleExtender.SetApplyMetroTheme(IndicatorPictureBox, true);
        IndicatorPictureBox.BackgroundImage = Resources.M4215Plus;
        IndicatorPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
        TablePanelReadBox.SetColumnSpan(IndicatorPictureBox, 2);
        IndicatorPictureBox.Dock = DockStyle.Fill;
        IndicatorPictureBox.InitialImage = null;
        IndicatorPictureBox.Location = new Point(3, 48);
        IndicatorPictureBox.Name = "IndicatorPictureBox";
        TablePanelReadBox.SetRowSpan(IndicatorPictureBox, 4);
        IndicatorPictureBox.Size = new Size(137, 98);
        IndicatorPictureBox.TabIndex = 2;
        IndicatorPictureBox.TabStop = false;
        // 
        // LoadCellPictureBox
        // 
        MetroStyleExtender.SetApplyMetroTheme(LoadCellPictureBox, true);
        LoadCellPictureBox.BackgroundImage = Resources.LoadCell;
        LoadCellPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
        LoadCellPictureBox.Dock = DockStyle.Fill;
        LoadCellPictureBox.Location = new Point(146, 48);
        LoadCellPictureBox.Name = "LoadCellPictureBox";
        TablePanelReadBox.SetRowSpan(LoadCellPictureBox, 4);
        LoadCellPictureBox.Size = new Size(101, 98);
        LoadCellPictureBox.TabIndex = 3;
        LoadCellPictureBox.TabStop = false;
        // 
        // IndicatorSerialLabel
        // 
        IndicatorSerialLabel.AutoSize = true;
        TablePanelReadBox.SetColumnSpan(IndicatorSerialLabel, 2);
        IndicatorSerialLabel.Dock = DockStyle.Fill;
        IndicatorSerialLabel.FontWeight = MetroFramework.MetroLabelWeight.Regular;
        IndicatorSerialLabel.Location = new Point(3, 149);
        IndicatorSerialLabel.Name = "IndicatorSerialLabel";
        IndicatorSerialLabel.Size = new Size(137, 19);
        IndicatorSerialLabel.TabIndex = 4;
        IndicatorSerialLabel.Text = "Indicator Serial";
        IndicatorSerialLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // LoadCellSerialLabel
        // 
        LoadCellSerialLabel.AutoSize = true;
        LoadCellSerialLabel.Dock = DockStyle.Fill;
        LoadCellSerialLabel.FontWeight = MetroFramework.MetroLabelWeight.Regular;
        LoadCellSerialLabel.Location = new Point(146, 149);
        LoadCellSerialLabel.Name = "LoadCellSerialLabel";
        LoadCellSerialLabel.Size = new Size(101, 19);
        LoadCellSerialLabel.TabIndex = 5;
        LoadCellSerialLabel.Text = "Load Cell Serial";
        LoadCellSerialLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // LoadDirectionButton
        // 
        TablePanelReadBox.SetColumnSpan(LoadDirectionButton, 2);
        LoadDirectionButton.FontSize = MetroFramework.MetroButtonSize.Tall;
        LoadDirectionButton.Location = new Point(356, 79);
        LoadDirectionButton.Margin = new Padding(10, 5, 5, 5);
        LoadDirectionButton.Name = "LoadDirectionButton";
        TablePanelReadBox.SetRowSpan(LoadDirectionButton, 2);
        LoadDirectionButton.Size = new Size(139, 35);
        LoadDirectionButton.TabIndex = 40;
        LoadDirectionButton.Text = "Compression";
        LoadDirectionButton.UseSelectable = true;
        LoadDirectionButton.UseStyleColors = true;
        LoadDirectionButton.Click += new EventHandler(LoadDirectionButton_Click);
        // 
        // ReadingToggleButton
        // 
        ReadingToggleButton.Dock = DockStyle.Fill;
        ReadingToggleButton.FontSize = MetroFramework.MetroButtonSize.Medium;
        ReadingToggleButton.Location = new Point(356, 10);
        ReadingToggleButton.Margin = new Padding(10);
        ReadingToggleButton.Name = "ReadingToggleButton";
        ReadingToggleButton.Size = new Size(98, 25);
        ReadingToggleButton.TabIndex = 42;
        ReadingToggleButton.Text = "Load";
        ReadingToggleButton.UseSelectable = true;
        ReadingToggleButton.UseStyleColors = true;
        ReadingToggleButton.Click += new EventHandler(ReadingToggleButton_Click);
        // 
        // TareButton
        // 
        TareButton.BackColor = SystemColors.Window;
        TablePanelReadBox.SetColumnSpan(TareButton, 2);
        TareButton.FontSize = MetroFramework.MetroButtonSize.Tall;
        TareButton.Highlight = true;
        TareButton.Location = new Point(356, 124);
        TareButton.Margin = new Padding(10, 5, 5, 5);
        TareButton.Name = "TareButton";
        TablePanelReadBox.SetRowSpan(TareButton, 2);
        TareButton.Size = new Size(139, 35);
        TareButton.TabIndex = 39;
        TareButton.Text = "Tare";
        TareButton.UseSelectable = true;
        TareButton.UseStyleColors = true;
        TareButton.Click += new EventHandler(TareButton_Click);
        // 
        // PanelPeakReading
        // 
        PanelPeakReading.BackColor = Color.White;
        PanelPeakReading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        TablePanelReadBox.SetColumnSpan(PanelPeakReading, 3);
        PanelPeakReading.Controls.Add(ReadingTextBox);
        PanelPeakReading.Dock = DockStyle.Fill;
        PanelPeakReading.Location = new Point(53, 3);
        PanelPeakReading.Name = "PanelPeakReading";
        PanelPeakReading.Padding = new Padding(0, 3, 0, 0);
        PanelPeakReading.Size = new Size(290, 39);
        PanelPeakReading.TabIndex = 8;
        // 
        // TablePanelReadBox
        // 
        TablePanelReadBox.ColumnCount = 6;
        TablePanelReadBox.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
        TablePanelReadBox.ColumnStyles.Add(new ColumnStyle());
        TablePanelReadBox.ColumnStyles.Add(new ColumnStyle());
        TablePanelReadBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        TablePanelReadBox.ColumnStyles.Add(new ColumnStyle());
        TablePanelReadBox.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
        TablePanelReadBox.Controls.Add(AddToSumCheckBox, 4, 1);
        TablePanelReadBox.Controls.Add(PanelPeakReading, 1, 0);
        TablePanelReadBox.Controls.Add(LoadCellPictureBox, 2, 1);
        TablePanelReadBox.Controls.Add(CloseButton, 5, 0);
        TablePanelReadBox.Controls.Add(SumPercentLabel, 0, 0);
        TablePanelReadBox.Controls.Add(IndicatorSerialLabel, 0, 5);
        TablePanelReadBox.Controls.Add(LoadCellSerialLabel, 2, 5);
        TablePanelReadBox.Controls.Add(ReadingToggleButton, 4, 0);
        TablePanelReadBox.Controls.Add(LoadDirectionButton, 4, 2);
        TablePanelReadBox.Controls.Add(TareButton, 4, 4);
        TablePanelReadBox.Controls.Add(IndicatorPictureBox, 0, 1);
        TablePanelReadBox.Dock = DockStyle.Fill;
        TablePanelReadBox.Location = new Point(0, 0);
        TablePanelReadBox.Name = "TablePanelReadBox";
        TablePanelReadBox.RowCount = 6;
        TablePanelReadBox.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
        TablePanelReadBox.RowStyles.Add(new RowStyle());
        TablePanelReadBox.RowStyles.Add(new RowStyle());
        TablePanelReadBox.RowStyles.Add(new RowStyle());
        TablePanelReadBox.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        TablePanelReadBox.RowStyles.Add(new RowStyle());
        TablePanelReadBox.Size = new Size(500, 168);
        TablePanelReadBox.TabIndex = 8;
        // 
        // AddToSumCheckBox
        // 
        AddToSumCheckBox.Checked = true;
        AddToSumCheckBox.CheckState = CheckState.Checked;
        TablePanelReadBox.SetColumnSpan(AddToSumCheckBox, 2);
        AddToSumCheckBox.Dock = DockStyle.Top;
        AddToSumCheckBox.FontWeight = MetroFramework.MetroCheckBoxWeight.Bold;
        AddToSumCheckBox.Location = new Point(356, 50);
        AddToSumCheckBox.Margin = new Padding(10, 5, 3, 5);
        AddToSumCheckBox.Name = "AddToSumCheckBox";
        AddToSumCheckBox.Size = new Size(141, 19);
        AddToSumCheckBox.TabIndex = 43;
        AddToSumCheckBox.Text = "Add to Force Sum";
        AddToSumCheckBox.TextAlign = ContentAlignment.MiddleCenter;
        AddToSumCheckBox.UseSelectable = true;
        AddToSumCheckBox.UseStyleColors = true;
        AddToSumCheckBox.CheckedChanged += new EventHandler(AddToSumCheckBox_CheckedChanged);
        // 
        // IndicatorReadBox
        // 
        MetroStyleExtender.SetApplyMetroTheme(this, true);
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        Controls.Add(TablePanelReadBox);
        Name = "IndicatorReadBox";
        Size = new Size(500, 168);
        ((System.ComponentModel.ISupportInitialize)MetroStyleManager).EndInit();
        ((System.ComponentModel.ISupportInitialize)IndicatorPictureBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)LoadCellPictureBox).EndInit();
        PanelPeakReading.ResumeLayout(false);
        PanelPeakReading.PerformLayout();
        TablePanelReadBox.ResumeLayout(false);
        TablePanelReadBox.PerformLayout();
        ResumeLayout(false);
    }
}
