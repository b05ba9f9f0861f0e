namespace ObneNix
{
	partial class InstrumentForm
	{
		private System.ComponentModel.IContainer components;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstrumentForm));
			this.InstrumentNameTextBox = new MetroFramework.Controls.MetroTextBox();
			this.InstrumentNameLabel = new MetroFramework.Controls.MetroLabel();
			this.TableLayoutInstrumentName = new System.Windows.Forms.TableLayoutPanel();
			this.TableLayoutInstruments = new System.Windows.Forms.TableLayoutPanel();
			this.TableLayoutInstrumentNames = new System.Windows.Forms.TableLayoutPanel();
			this.LoadCellListView = new System.Windows.Forms.ListBox();
			this.AddButton = new MetroFramework.Controls.MetroButton();
			this.DeleteButton = new MetroFramework.Controls.MetroButton();
			this.TableLayoutDragDropCoefficients = new System.Windows.Forms.TableLayoutPanel();
			this.TableLayoutInstrumentDetails = new System.Windows.Forms.TableLayoutPanel();
			this.TableLayoutInstrumentSerial = new System.Windows.Forms.TableLayoutPanel();
			this.InstrumentSerialTextBox = new MetroFramework.Controls.MetroTextBox();
			this.InstrumentSerialLabel = new MetroFramework.Controls.MetroLabel();
			this.TensionB5TextBox = new MetroFramework.Controls.MetroTextBox();
			this.TensionB4TextBox = new MetroFramework.Controls.MetroTextBox();
			this.CompressionB5TextBox = new MetroFramework.Controls.MetroTextBox();
			this.TensionB3TextBox = new MetroFramework.Controls.MetroTextBox();
			this.CompressionB4TextBox = new MetroFramework.Controls.MetroTextBox();
			this.CompressionB3TextBox = new MetroFramework.Controls.MetroTextBox();
			this.CompressionB5Label = new MetroFramework.Controls.MetroLabel();
			this.CompressionB4Label = new MetroFramework.Controls.MetroLabel();
			this.TensionB5Label = new MetroFramework.Controls.MetroLabel();
			this.CompressionB3Label = new MetroFramework.Controls.MetroLabel();
			this.CompressionB2Label = new MetroFramework.Controls.MetroLabel();
			this.CompressionB1Label = new MetroFramework.Controls.MetroLabel();
			this.TensionB4Label = new MetroFramework.Controls.MetroLabel();
			this.TensionB2TextBox = new MetroFramework.Controls.MetroTextBox();
			this.TensionB3Label = new MetroFramework.Controls.MetroLabel();
			this.CompressionB0Label = new MetroFramework.Controls.MetroLabel();
			this.CompressionB2TextBox = new MetroFramework.Controls.MetroTextBox();
			this.CompressionUnitsLabel = new MetroFramework.Controls.MetroLabel();
			this.TensionB1TextBox = new MetroFramework.Controls.MetroTextBox();
			this.TensionB2Label = new MetroFramework.Controls.MetroLabel();
			this.TensionLabel = new MetroFramework.Controls.MetroLabel();
			this.CompressionB1TextBox = new MetroFramework.Controls.MetroTextBox();
			this.CompressionLabel = new MetroFramework.Controls.MetroLabel();
			this.TensionUnitsLabel = new MetroFramework.Controls.MetroLabel();
			this.CompressionUnitsComboBox = new MetroFramework.Controls.MetroComboBox();
			this.TensionB1Label = new MetroFramework.Controls.MetroLabel();
			this.TensionUnitsComboBox = new MetroFramework.Controls.MetroComboBox();
			this.TensionB0Label = new MetroFramework.Controls.MetroLabel();
			this.CompressionB0TextBox = new MetroFramework.Controls.MetroTextBox();
			this.TensionB0TextBox = new MetroFramework.Controls.MetroTextBox();
			this.TableLayoutDragAndDrop = new System.Windows.Forms.TableLayoutPanel();
			this.DragDropLabel = new MetroFramework.Controls.MetroLabel();
			this.PDFImportProgressBar = new MetroFramework.Controls.MetroProgressBar();
			this.MetroStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
			this.MetroStyleExtender = new MetroFramework.Components.MetroStyleExtender(this.components);
			this.LoadCellInstructionsLabel = new MetroFramework.Controls.MetroLabel();
			this.ProceedButton = new MetroFramework.Controls.MetroButton();
			this.InstrumentToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.InstrumentErrorProvider = new SyreviaErrorProvider(this.components);
			this.TableLayoutInstrumentName.SuspendLayout();
			this.TableLayoutInstruments.SuspendLayout();
			this.TableLayoutInstrumentNames.SuspendLayout();
			this.TableLayoutDragDropCoefficients.SuspendLayout();
			this.TableLayoutInstrumentDetails.SuspendLayout();
			this.TableLayoutInstrumentSerial.SuspendLayout();
			this.TableLayoutDragAndDrop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MetroStyleManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InstrumentErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// InstrumentNameTextBox
			// 
			this.InstrumentNameTextBox.CustomButton.Image = null;
			this.InstrumentNameTextBox.CustomButton.Location = new System.Drawing.Point(239, 2);
			this.InstrumentNameTextBox.CustomButton.Name = "";
			this.InstrumentNameTextBox.CustomButton.Size = new System.Drawing.Size(29, 29);
			this.InstrumentNameTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.InstrumentNameTextBox.CustomButton.TabIndex = 1;
			this.InstrumentNameTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.InstrumentNameTextBox.CustomButton.UseSelectable = true;
			this.InstrumentNameTextBox.CustomButton.Visible = false;
			this.InstrumentNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InstrumentNameTextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.InstrumentNameTextBox, -24);
			this.InstrumentNameTextBox.Lines = new string[0];
			this.InstrumentNameTextBox.Location = new System.Drawing.Point(179, 2);
			this.InstrumentNameTextBox.Margin = new System.Windows.Forms.Padding(2);
			this.InstrumentNameTextBox.MaxLength = 32767;
			this.InstrumentNameTextBox.Name = "InstrumentNameTextBox";
			this.InstrumentNameTextBox.PasswordChar = '\0';
			this.InstrumentNameTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.InstrumentNameTextBox.SelectedText = "";
			this.InstrumentNameTextBox.SelectionLength = 0;
			this.InstrumentNameTextBox.SelectionStart = 0;
			this.InstrumentNameTextBox.ShortcutsEnabled = true;
			this.InstrumentNameTextBox.Size = new System.Drawing.Size(271, 34);
			this.InstrumentNameTextBox.TabIndex = 18;
			this.InstrumentToolTip.SetToolTip(this.InstrumentNameTextBox, "Enter a unique, non-empty name.");
			this.InstrumentNameTextBox.UseSelectable = true;
			this.InstrumentNameTextBox.UseStyleColors = true;
			this.InstrumentNameTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.InstrumentNameTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.InstrumentNameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.InstrumentNameTextBox_Validating);
			this.InstrumentNameTextBox.Validated += new System.EventHandler(this.InstrumentNameTextBox_Validated);
			// 
			// InstrumentNameLabel
			// 
			this.InstrumentNameLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.InstrumentNameLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.InstrumentNameLabel.Location = new System.Drawing.Point(3, 0);
			this.InstrumentNameLabel.Name = "InstrumentNameLabel";
			this.InstrumentNameLabel.Size = new System.Drawing.Size(171, 33);
			this.InstrumentNameLabel.TabIndex = 19;
			this.InstrumentNameLabel.Text = "Instrument Name";
			this.InstrumentNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.InstrumentNameLabel.UseStyleColors = true;
			// 
			// TableLayoutInstrumentName
			// 
			this.TableLayoutInstrumentName.ColumnCount = 2;
			this.TableLayoutInstrumentDetails.SetColumnSpan(this.TableLayoutInstrumentName, 4);
			this.TableLayoutInstrumentName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutInstrumentName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutInstrumentName.Controls.Add(this.InstrumentNameTextBox, 1, 0);
			this.TableLayoutInstrumentName.Controls.Add(this.InstrumentNameLabel, 0, 0);
			this.TableLayoutInstrumentName.Location = new System.Drawing.Point(3, 3);
			this.TableLayoutInstrumentName.Name = "TableLayoutInstrumentName";
			this.TableLayoutInstrumentName.RowCount = 1;
			this.TableLayoutInstrumentName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutInstrumentName.Size = new System.Drawing.Size(452, 38);
			this.TableLayoutInstrumentName.TabIndex = 20;
			// 
			// TableLayoutInstruments
			// 
			this.TableLayoutInstruments.ColumnCount = 2;
			this.TableLayoutInstruments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.TableLayoutInstruments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutInstruments.Controls.Add(this.TableLayoutInstrumentNames, 0, 0);
			this.TableLayoutInstruments.Controls.Add(this.TableLayoutDragDropCoefficients, 1, 0);
			this.TableLayoutInstruments.Location = new System.Drawing.Point(23, 97);
			this.TableLayoutInstruments.Name = "TableLayoutInstruments";
			this.TableLayoutInstruments.RowCount = 1;
			this.TableLayoutInstruments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutInstruments.Size = new System.Drawing.Size(670, 439);
			this.TableLayoutInstruments.TabIndex = 7;
			// 
			// TableLayoutInstrumentNames
			// 
			this.TableLayoutInstrumentNames.ColumnCount = 2;
			this.TableLayoutInstrumentNames.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TableLayoutInstrumentNames.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TableLayoutInstrumentNames.Controls.Add(this.LoadCellListView, 0, 0);
			this.TableLayoutInstrumentNames.Controls.Add(this.AddButton, 0, 1);
			this.TableLayoutInstrumentNames.Controls.Add(this.DeleteButton, 1, 1);
			this.TableLayoutInstrumentNames.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutInstrumentNames.Location = new System.Drawing.Point(3, 3);
			this.TableLayoutInstrumentNames.Name = "TableLayoutInstrumentNames";
			this.TableLayoutInstrumentNames.RowCount = 2;
			this.TableLayoutInstrumentNames.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutInstrumentNames.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentNames.Size = new System.Drawing.Size(194, 433);
			this.TableLayoutInstrumentNames.TabIndex = 8;
			// 
			// LoadCellListView
			// 
			this.MetroStyleExtender.SetApplyMetroTheme(this.LoadCellListView, true);
			this.TableLayoutInstrumentNames.SetColumnSpan(this.LoadCellListView, 2);
			this.LoadCellListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LoadCellListView.Font = new System.Drawing.Font("Franklin Gothic Medium", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LoadCellListView.FormattingEnabled = true;
			this.LoadCellListView.ItemHeight = 21;
			this.LoadCellListView.Location = new System.Drawing.Point(3, 3);
			this.LoadCellListView.Name = "LoadCellListView";
			this.LoadCellListView.Size = new System.Drawing.Size(188, 388);
			this.LoadCellListView.TabIndex = 0;
			this.LoadCellListView.SelectedIndexChanged += new System.EventHandler(this.LoadCellListView_SelectedIndexChanged);
			// 
			// AddButton
			// 
			this.AddButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AddButton.Highlight = true;
			this.AddButton.Location = new System.Drawing.Point(3, 387);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(91, 33);
			this.AddButton.TabIndex = 1;
			this.AddButton.Text = "Add";
			this.AddButton.UseSelectable = true;
			this.AddButton.UseStyleColors = true;
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// DeleteButton
			// 
			this.DeleteButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DeleteButton.Highlight = true;
			this.DeleteButton.Location = new System.Drawing.Point(100, 387);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(91, 33);
			this.DeleteButton.TabIndex = 2;
			this.DeleteButton.Text = "Delete";
			this.DeleteButton.UseSelectable = true;
			this.DeleteButton.UseStyleColors = true;
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// TableLayoutDragDropCoefficients
			// 
			this.TableLayoutDragDropCoefficients.ColumnCount = 1;
			this.TableLayoutDragDropCoefficients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutDragDropCoefficients.Controls.Add(this.TableLayoutInstrumentDetails, 0, 0);
			this.TableLayoutDragDropCoefficients.Controls.Add(this.TableLayoutDragAndDrop, 0, 1);
			this.TableLayoutDragDropCoefficients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutDragDropCoefficients.Location = new System.Drawing.Point(203, 3);
			this.TableLayoutDragDropCoefficients.Name = "TableLayoutDragDropCoefficients";
			this.TableLayoutDragDropCoefficients.RowCount = 2;
			this.TableLayoutDragDropCoefficients.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutDragDropCoefficients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutDragDropCoefficients.Size = new System.Drawing.Size(464, 433);
			this.TableLayoutDragDropCoefficients.TabIndex = 3;
			// 
			// TableLayoutInstrumentDetails
			// 
			this.TableLayoutInstrumentDetails.ColumnCount = 4;
			this.TableLayoutInstrumentDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutInstrumentDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TableLayoutInstrumentDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutInstrumentDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TableLayoutInstrumentDetails.Controls.Add(this.TableLayoutInstrumentSerial, 0, 1);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB5TextBox, 3, 9);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB4TextBox, 3, 8);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB5TextBox, 1, 9);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB3TextBox, 3, 7);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB4TextBox, 1, 8);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB3TextBox, 1, 7);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB5Label, 0, 9);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB4Label, 0, 8);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB5Label, 2, 9);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB3Label, 0, 7);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB2Label, 0, 6);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB1Label, 0, 5);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB4Label, 2, 8);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB2TextBox, 3, 6);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB3Label, 2, 7);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB0Label, 0, 4);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB2TextBox, 1, 6);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionUnitsLabel, 0, 3);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB1TextBox, 3, 5);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB2Label, 2, 6);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionLabel, 2, 2);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB1TextBox, 1, 5);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionLabel, 0, 2);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionUnitsLabel, 2, 3);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionUnitsComboBox, 1, 3);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB1Label, 2, 5);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionUnitsComboBox, 3, 3);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB0Label, 2, 4);
			this.TableLayoutInstrumentDetails.Controls.Add(this.CompressionB0TextBox, 1, 4);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TensionB0TextBox, 3, 4);
			this.TableLayoutInstrumentDetails.Controls.Add(this.TableLayoutInstrumentName, 0, 0);
			this.TableLayoutInstrumentDetails.Location = new System.Drawing.Point(3, 3);
			this.TableLayoutInstrumentDetails.Name = "TableLayoutInstrumentDetails";
			this.TableLayoutInstrumentDetails.RowCount = 10;
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutInstrumentDetails.Size = new System.Drawing.Size(458, 348);
			this.TableLayoutInstrumentDetails.TabIndex = 5;
			// 
			// TableLayoutInstrumentSerial
			// 
			this.TableLayoutInstrumentSerial.ColumnCount = 2;
			this.TableLayoutInstrumentDetails.SetColumnSpan(this.TableLayoutInstrumentSerial, 4);
			this.TableLayoutInstrumentSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutInstrumentSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutInstrumentSerial.Controls.Add(this.InstrumentSerialTextBox, 1, 0);
			this.TableLayoutInstrumentSerial.Controls.Add(this.InstrumentSerialLabel, 0, 0);
			this.TableLayoutInstrumentSerial.Location = new System.Drawing.Point(3, 47);
			this.TableLayoutInstrumentSerial.Name = "TableLayoutInstrumentSerial";
			this.TableLayoutInstrumentSerial.RowCount = 1;
			this.TableLayoutInstrumentSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutInstrumentSerial.Size = new System.Drawing.Size(452, 34);
			this.TableLayoutInstrumentSerial.TabIndex = 21;
			// 
			// InstrumentSerialTextBox
			// 
			this.InstrumentSerialTextBox.CustomButton.Image = null;
			this.InstrumentSerialTextBox.CustomButton.Location = new System.Drawing.Point(245, 2);
			this.InstrumentSerialTextBox.CustomButton.Name = "";
			this.InstrumentSerialTextBox.CustomButton.Size = new System.Drawing.Size(23, 23);
			this.InstrumentSerialTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.InstrumentSerialTextBox.CustomButton.TabIndex = 1;
			this.InstrumentSerialTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.InstrumentSerialTextBox.CustomButton.UseSelectable = true;
			this.InstrumentSerialTextBox.CustomButton.Visible = false;
			this.InstrumentSerialTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.InstrumentSerialTextBox.FontSize = MetroFramework.MetroTextBoxSize.Medium;
			this.InstrumentErrorProvider.SetIconPadding(this.InstrumentSerialTextBox, -24);
			this.InstrumentSerialTextBox.Lines = new string[0];
			this.InstrumentSerialTextBox.Location = new System.Drawing.Point(179, 2);
			this.InstrumentSerialTextBox.Margin = new System.Windows.Forms.Padding(2);
			this.InstrumentSerialTextBox.MaxLength = 32767;
			this.InstrumentSerialTextBox.Name = "InstrumentSerialTextBox";
			this.InstrumentSerialTextBox.PasswordChar = '\0';
			this.InstrumentSerialTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.InstrumentSerialTextBox.SelectedText = "";
			this.InstrumentSerialTextBox.SelectionLength = 0;
			this.InstrumentSerialTextBox.SelectionStart = 0;
			this.InstrumentSerialTextBox.ShortcutsEnabled = true;
			this.InstrumentSerialTextBox.Size = new System.Drawing.Size(271, 28);
			this.InstrumentSerialTextBox.TabIndex = 18;
			this.InstrumentToolTip.SetToolTip(this.InstrumentSerialTextBox, "Enter a unique, non-empty name.");
			this.InstrumentSerialTextBox.UseSelectable = true;
			this.InstrumentSerialTextBox.UseStyleColors = true;
			this.InstrumentSerialTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.InstrumentSerialTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.InstrumentSerialTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.InstrumentSerialTextBox_Validating);
			this.InstrumentSerialTextBox.Validated += new System.EventHandler(this.InstrumentSerialTextBox_Validated);
			// 
			// InstrumentSerialLabel
			// 
			this.InstrumentSerialLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InstrumentSerialLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.InstrumentSerialLabel.Location = new System.Drawing.Point(3, 0);
			this.InstrumentSerialLabel.Name = "InstrumentSerialLabel";
			this.InstrumentSerialLabel.Size = new System.Drawing.Size(171, 34);
			this.InstrumentSerialLabel.TabIndex = 19;
			this.InstrumentSerialLabel.Text = "Serial Number";
			this.InstrumentSerialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.InstrumentSerialLabel.UseStyleColors = true;
			// 
			// TensionB5TextBox
			// 
			this.TensionB5TextBox.CustomButton.Image = null;
			this.TensionB5TextBox.CustomButton.Location = new System.Drawing.Point(127, 1);
			this.TensionB5TextBox.CustomButton.Name = "";
			this.TensionB5TextBox.CustomButton.Size = new System.Drawing.Size(29, 29);
			this.TensionB5TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.TensionB5TextBox.CustomButton.TabIndex = 1;
			this.TensionB5TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.TensionB5TextBox.CustomButton.UseSelectable = true;
			this.TensionB5TextBox.CustomButton.Visible = false;
			this.TensionB5TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB5TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.TensionB5TextBox, -24);
			this.TensionB5TextBox.Lines = new string[0];
			this.TensionB5TextBox.Location = new System.Drawing.Point(299, 315);
			this.TensionB5TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.TensionB5TextBox.MaxLength = 32767;
			this.TensionB5TextBox.Name = "TensionB5TextBox";
			this.TensionB5TextBox.PasswordChar = '\0';
			this.TensionB5TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.TensionB5TextBox.SelectedText = "";
			this.TensionB5TextBox.SelectionLength = 0;
			this.TensionB5TextBox.SelectionStart = 0;
			this.TensionB5TextBox.ShortcutsEnabled = true;
			this.TensionB5TextBox.Size = new System.Drawing.Size(157, 31);
			this.TensionB5TextBox.TabIndex = 16;
			this.TensionB5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TensionB5TextBox.UseSelectable = true;
			this.TensionB5TextBox.UseStyleColors = true;
			this.TensionB5TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.TensionB5TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.TensionB5TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.TensionB5TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// TensionB4TextBox
			// 
			this.TensionB4TextBox.CustomButton.Image = null;
			this.TensionB4TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.TensionB4TextBox.CustomButton.Name = "";
			this.TensionB4TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.TensionB4TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.TensionB4TextBox.CustomButton.TabIndex = 1;
			this.TensionB4TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.TensionB4TextBox.CustomButton.UseSelectable = true;
			this.TensionB4TextBox.CustomButton.Visible = false;
			this.TensionB4TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB4TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.TensionB4TextBox, -24);
			this.TensionB4TextBox.Lines = new string[0];
			this.TensionB4TextBox.Location = new System.Drawing.Point(299, 282);
			this.TensionB4TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.TensionB4TextBox.MaxLength = 32767;
			this.TensionB4TextBox.Name = "TensionB4TextBox";
			this.TensionB4TextBox.PasswordChar = '\0';
			this.TensionB4TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.TensionB4TextBox.SelectedText = "";
			this.TensionB4TextBox.SelectionLength = 0;
			this.TensionB4TextBox.SelectionStart = 0;
			this.TensionB4TextBox.ShortcutsEnabled = true;
			this.TensionB4TextBox.Size = new System.Drawing.Size(157, 29);
			this.TensionB4TextBox.TabIndex = 15;
			this.TensionB4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TensionB4TextBox.UseSelectable = true;
			this.TensionB4TextBox.UseStyleColors = true;
			this.TensionB4TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.TensionB4TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.TensionB4TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.TensionB4TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// CompressionB5TextBox
			// 
			this.CompressionB5TextBox.CustomButton.Image = null;
			this.CompressionB5TextBox.CustomButton.Location = new System.Drawing.Point(127, 1);
			this.CompressionB5TextBox.CustomButton.Name = "";
			this.CompressionB5TextBox.CustomButton.Size = new System.Drawing.Size(29, 29);
			this.CompressionB5TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.CompressionB5TextBox.CustomButton.TabIndex = 1;
			this.CompressionB5TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.CompressionB5TextBox.CustomButton.UseSelectable = true;
			this.CompressionB5TextBox.CustomButton.Visible = false;
			this.CompressionB5TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB5TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.CompressionB5TextBox, -24);
			this.CompressionB5TextBox.Lines = new string[0];
			this.CompressionB5TextBox.Location = new System.Drawing.Point(70, 315);
			this.CompressionB5TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.CompressionB5TextBox.MaxLength = 32767;
			this.CompressionB5TextBox.Name = "CompressionB5TextBox";
			this.CompressionB5TextBox.PasswordChar = '\0';
			this.CompressionB5TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.CompressionB5TextBox.SelectedText = "";
			this.CompressionB5TextBox.SelectionLength = 0;
			this.CompressionB5TextBox.SelectionStart = 0;
			this.CompressionB5TextBox.ShortcutsEnabled = true;
			this.CompressionB5TextBox.Size = new System.Drawing.Size(157, 31);
			this.CompressionB5TextBox.TabIndex = 9;
			this.CompressionB5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CompressionB5TextBox.UseSelectable = true;
			this.CompressionB5TextBox.UseStyleColors = true;
			this.CompressionB5TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.CompressionB5TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.CompressionB5TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.CompressionB5TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// TensionB3TextBox
			// 
			this.TensionB3TextBox.CustomButton.Image = null;
			this.TensionB3TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.TensionB3TextBox.CustomButton.Name = "";
			this.TensionB3TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.TensionB3TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.TensionB3TextBox.CustomButton.TabIndex = 1;
			this.TensionB3TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.TensionB3TextBox.CustomButton.UseSelectable = true;
			this.TensionB3TextBox.CustomButton.Visible = false;
			this.TensionB3TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB3TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.TensionB3TextBox, -24);
			this.TensionB3TextBox.Lines = new string[0];
			this.TensionB3TextBox.Location = new System.Drawing.Point(299, 249);
			this.TensionB3TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.TensionB3TextBox.MaxLength = 32767;
			this.TensionB3TextBox.Name = "TensionB3TextBox";
			this.TensionB3TextBox.PasswordChar = '\0';
			this.TensionB3TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.TensionB3TextBox.SelectedText = "";
			this.TensionB3TextBox.SelectionLength = 0;
			this.TensionB3TextBox.SelectionStart = 0;
			this.TensionB3TextBox.ShortcutsEnabled = true;
			this.TensionB3TextBox.Size = new System.Drawing.Size(157, 29);
			this.TensionB3TextBox.TabIndex = 14;
			this.TensionB3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TensionB3TextBox.UseSelectable = true;
			this.TensionB3TextBox.UseStyleColors = true;
			this.TensionB3TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.TensionB3TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.TensionB3TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.TensionB3TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// CompressionB4TextBox
			// 
			this.CompressionB4TextBox.CustomButton.Image = null;
			this.CompressionB4TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.CompressionB4TextBox.CustomButton.Name = "";
			this.CompressionB4TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.CompressionB4TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.CompressionB4TextBox.CustomButton.TabIndex = 1;
			this.CompressionB4TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.CompressionB4TextBox.CustomButton.UseSelectable = true;
			this.CompressionB4TextBox.CustomButton.Visible = false;
			this.CompressionB4TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB4TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.CompressionB4TextBox, -24);
			this.CompressionB4TextBox.Lines = new string[0];
			this.CompressionB4TextBox.Location = new System.Drawing.Point(70, 282);
			this.CompressionB4TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.CompressionB4TextBox.MaxLength = 32767;
			this.CompressionB4TextBox.Name = "CompressionB4TextBox";
			this.CompressionB4TextBox.PasswordChar = '\0';
			this.CompressionB4TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.CompressionB4TextBox.SelectedText = "";
			this.CompressionB4TextBox.SelectionLength = 0;
			this.CompressionB4TextBox.SelectionStart = 0;
			this.CompressionB4TextBox.ShortcutsEnabled = true;
			this.CompressionB4TextBox.Size = new System.Drawing.Size(157, 29);
			this.CompressionB4TextBox.TabIndex = 8;
			this.CompressionB4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CompressionB4TextBox.UseSelectable = true;
			this.CompressionB4TextBox.UseStyleColors = true;
			this.CompressionB4TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.CompressionB4TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.CompressionB4TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.CompressionB4TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// CompressionB3TextBox
			// 
			this.CompressionB3TextBox.CustomButton.Image = null;
			this.CompressionB3TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.CompressionB3TextBox.CustomButton.Name = "";
			this.CompressionB3TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.CompressionB3TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.CompressionB3TextBox.CustomButton.TabIndex = 1;
			this.CompressionB3TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.CompressionB3TextBox.CustomButton.UseSelectable = true;
			this.CompressionB3TextBox.CustomButton.Visible = false;
			this.CompressionB3TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB3TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.CompressionB3TextBox, -24);
			this.CompressionB3TextBox.Lines = new string[0];
			this.CompressionB3TextBox.Location = new System.Drawing.Point(70, 249);
			this.CompressionB3TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.CompressionB3TextBox.MaxLength = 32767;
			this.CompressionB3TextBox.Name = "CompressionB3TextBox";
			this.CompressionB3TextBox.PasswordChar = '\0';
			this.CompressionB3TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.CompressionB3TextBox.SelectedText = "";
			this.CompressionB3TextBox.SelectionLength = 0;
			this.CompressionB3TextBox.SelectionStart = 0;
			this.CompressionB3TextBox.ShortcutsEnabled = true;
			this.CompressionB3TextBox.Size = new System.Drawing.Size(157, 29);
			this.CompressionB3TextBox.TabIndex = 7;
			this.CompressionB3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CompressionB3TextBox.UseSelectable = true;
			this.CompressionB3TextBox.UseStyleColors = true;
			this.CompressionB3TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.CompressionB3TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.CompressionB3TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.CompressionB3TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// CompressionB5Label
			// 
			this.CompressionB5Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB5Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.CompressionB5Label.Location = new System.Drawing.Point(3, 313);
			this.CompressionB5Label.Name = "CompressionB5Label";
			this.CompressionB5Label.Size = new System.Drawing.Size(62, 35);
			this.CompressionB5Label.TabIndex = 5;
			this.CompressionB5Label.Text = "B₅";
			this.CompressionB5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CompressionB5Label.UseStyleColors = true;
			// 
			// CompressionB4Label
			// 
			this.CompressionB4Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB4Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.CompressionB4Label.Location = new System.Drawing.Point(3, 280);
			this.CompressionB4Label.Name = "CompressionB4Label";
			this.CompressionB4Label.Size = new System.Drawing.Size(62, 33);
			this.CompressionB4Label.TabIndex = 4;
			this.CompressionB4Label.Text = "B₄";
			this.CompressionB4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CompressionB4Label.UseStyleColors = true;
			// 
			// TensionB5Label
			// 
			this.TensionB5Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB5Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.TensionB5Label.Location = new System.Drawing.Point(232, 313);
			this.TensionB5Label.Name = "TensionB5Label";
			this.TensionB5Label.Size = new System.Drawing.Size(62, 35);
			this.TensionB5Label.TabIndex = 5;
			this.TensionB5Label.Text = "B₅";
			this.TensionB5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TensionB5Label.UseStyleColors = true;
			// 
			// CompressionB3Label
			// 
			this.CompressionB3Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB3Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.CompressionB3Label.Location = new System.Drawing.Point(3, 247);
			this.CompressionB3Label.Name = "CompressionB3Label";
			this.CompressionB3Label.Size = new System.Drawing.Size(62, 33);
			this.CompressionB3Label.TabIndex = 3;
			this.CompressionB3Label.Text = "B₃";
			this.CompressionB3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CompressionB3Label.UseStyleColors = true;
			// 
			// CompressionB2Label
			// 
			this.CompressionB2Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB2Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.CompressionB2Label.Location = new System.Drawing.Point(3, 214);
			this.CompressionB2Label.Name = "CompressionB2Label";
			this.CompressionB2Label.Size = new System.Drawing.Size(62, 33);
			this.CompressionB2Label.TabIndex = 2;
			this.CompressionB2Label.Text = "B₂";
			this.CompressionB2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CompressionB2Label.UseStyleColors = true;
			// 
			// CompressionB1Label
			// 
			this.CompressionB1Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB1Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.CompressionB1Label.Location = new System.Drawing.Point(3, 181);
			this.CompressionB1Label.Name = "CompressionB1Label";
			this.CompressionB1Label.Size = new System.Drawing.Size(62, 33);
			this.CompressionB1Label.TabIndex = 1;
			this.CompressionB1Label.Text = "B₁";
			this.CompressionB1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CompressionB1Label.UseStyleColors = true;
			// 
			// TensionB4Label
			// 
			this.TensionB4Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB4Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.TensionB4Label.Location = new System.Drawing.Point(232, 280);
			this.TensionB4Label.Name = "TensionB4Label";
			this.TensionB4Label.Size = new System.Drawing.Size(62, 33);
			this.TensionB4Label.TabIndex = 4;
			this.TensionB4Label.Text = "B₄";
			this.TensionB4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TensionB4Label.UseStyleColors = true;
			// 
			// TensionB2TextBox
			// 
			this.TensionB2TextBox.CustomButton.Image = null;
			this.TensionB2TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.TensionB2TextBox.CustomButton.Name = "";
			this.TensionB2TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.TensionB2TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.TensionB2TextBox.CustomButton.TabIndex = 1;
			this.TensionB2TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.TensionB2TextBox.CustomButton.UseSelectable = true;
			this.TensionB2TextBox.CustomButton.Visible = false;
			this.TensionB2TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB2TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.TensionB2TextBox, -24);
			this.TensionB2TextBox.Lines = new string[0];
			this.TensionB2TextBox.Location = new System.Drawing.Point(299, 216);
			this.TensionB2TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.TensionB2TextBox.MaxLength = 32767;
			this.TensionB2TextBox.Name = "TensionB2TextBox";
			this.TensionB2TextBox.PasswordChar = '\0';
			this.TensionB2TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.TensionB2TextBox.SelectedText = "";
			this.TensionB2TextBox.SelectionLength = 0;
			this.TensionB2TextBox.SelectionStart = 0;
			this.TensionB2TextBox.ShortcutsEnabled = true;
			this.TensionB2TextBox.Size = new System.Drawing.Size(157, 29);
			this.TensionB2TextBox.TabIndex = 13;
			this.TensionB2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TensionB2TextBox.UseSelectable = true;
			this.TensionB2TextBox.UseStyleColors = true;
			this.TensionB2TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.TensionB2TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.TensionB2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.TensionB2TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// TensionB3Label
			// 
			this.TensionB3Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB3Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.TensionB3Label.Location = new System.Drawing.Point(232, 247);
			this.TensionB3Label.Name = "TensionB3Label";
			this.TensionB3Label.Size = new System.Drawing.Size(62, 33);
			this.TensionB3Label.TabIndex = 3;
			this.TensionB3Label.Text = "B₃";
			this.TensionB3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TensionB3Label.UseStyleColors = true;
			// 
			// CompressionB0Label
			// 
			this.CompressionB0Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB0Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.CompressionB0Label.Location = new System.Drawing.Point(3, 148);
			this.CompressionB0Label.Name = "CompressionB0Label";
			this.CompressionB0Label.Size = new System.Drawing.Size(62, 33);
			this.CompressionB0Label.TabIndex = 0;
			this.CompressionB0Label.Text = "B₀";
			this.CompressionB0Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CompressionB0Label.UseStyleColors = true;
			// 
			// CompressionB2TextBox
			// 
			this.CompressionB2TextBox.CustomButton.Image = null;
			this.CompressionB2TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.CompressionB2TextBox.CustomButton.Name = "";
			this.CompressionB2TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.CompressionB2TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.CompressionB2TextBox.CustomButton.TabIndex = 1;
			this.CompressionB2TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.CompressionB2TextBox.CustomButton.UseSelectable = true;
			this.CompressionB2TextBox.CustomButton.Visible = false;
			this.CompressionB2TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB2TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.CompressionB2TextBox, -24);
			this.CompressionB2TextBox.Lines = new string[0];
			this.CompressionB2TextBox.Location = new System.Drawing.Point(70, 216);
			this.CompressionB2TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.CompressionB2TextBox.MaxLength = 32767;
			this.CompressionB2TextBox.Name = "CompressionB2TextBox";
			this.CompressionB2TextBox.PasswordChar = '\0';
			this.CompressionB2TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.CompressionB2TextBox.SelectedText = "";
			this.CompressionB2TextBox.SelectionLength = 0;
			this.CompressionB2TextBox.SelectionStart = 0;
			this.CompressionB2TextBox.ShortcutsEnabled = true;
			this.CompressionB2TextBox.Size = new System.Drawing.Size(157, 29);
			this.CompressionB2TextBox.TabIndex = 6;
			this.CompressionB2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CompressionB2TextBox.UseSelectable = true;
			this.CompressionB2TextBox.UseStyleColors = true;
			this.CompressionB2TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.CompressionB2TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.CompressionB2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.CompressionB2TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// CompressionUnitsLabel
			// 
			this.CompressionUnitsLabel.AutoSize = true;
			this.CompressionUnitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionUnitsLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.CompressionUnitsLabel.Location = new System.Drawing.Point(3, 115);
			this.CompressionUnitsLabel.Name = "CompressionUnitsLabel";
			this.CompressionUnitsLabel.Size = new System.Drawing.Size(62, 33);
			this.CompressionUnitsLabel.TabIndex = 13;
			this.CompressionUnitsLabel.Text = "Units";
			this.CompressionUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CompressionUnitsLabel.UseStyleColors = true;
			// 
			// TensionB1TextBox
			// 
			this.TensionB1TextBox.CustomButton.Image = null;
			this.TensionB1TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.TensionB1TextBox.CustomButton.Name = "";
			this.TensionB1TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.TensionB1TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.TensionB1TextBox.CustomButton.TabIndex = 1;
			this.TensionB1TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.TensionB1TextBox.CustomButton.UseSelectable = true;
			this.TensionB1TextBox.CustomButton.Visible = false;
			this.TensionB1TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB1TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.TensionB1TextBox, -24);
			this.TensionB1TextBox.Lines = new string[0];
			this.TensionB1TextBox.Location = new System.Drawing.Point(299, 183);
			this.TensionB1TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.TensionB1TextBox.MaxLength = 32767;
			this.TensionB1TextBox.Name = "TensionB1TextBox";
			this.TensionB1TextBox.PasswordChar = '\0';
			this.TensionB1TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.TensionB1TextBox.SelectedText = "";
			this.TensionB1TextBox.SelectionLength = 0;
			this.TensionB1TextBox.SelectionStart = 0;
			this.TensionB1TextBox.ShortcutsEnabled = true;
			this.TensionB1TextBox.Size = new System.Drawing.Size(157, 29);
			this.TensionB1TextBox.TabIndex = 12;
			this.TensionB1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TensionB1TextBox.UseSelectable = true;
			this.TensionB1TextBox.UseStyleColors = true;
			this.TensionB1TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.TensionB1TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.TensionB1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.TensionB1TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// TensionB2Label
			// 
			this.TensionB2Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB2Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.TensionB2Label.Location = new System.Drawing.Point(232, 214);
			this.TensionB2Label.Name = "TensionB2Label";
			this.TensionB2Label.Size = new System.Drawing.Size(62, 33);
			this.TensionB2Label.TabIndex = 2;
			this.TensionB2Label.Text = "B₂";
			this.TensionB2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TensionB2Label.UseStyleColors = true;
			// 
			// TensionLabel
			// 
			this.TableLayoutInstrumentDetails.SetColumnSpan(this.TensionLabel, 2);
			this.TensionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.TensionLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.TensionLabel.Location = new System.Drawing.Point(232, 82);
			this.TensionLabel.Name = "TensionLabel";
			this.TensionLabel.Size = new System.Drawing.Size(223, 33);
			this.TensionLabel.TabIndex = 15;
			this.TensionLabel.Text = "Tension";
			this.TensionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TensionLabel.UseStyleColors = true;
			// 
			// CompressionB1TextBox
			// 
			this.CompressionB1TextBox.CustomButton.Image = null;
			this.CompressionB1TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.CompressionB1TextBox.CustomButton.Name = "";
			this.CompressionB1TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.CompressionB1TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.CompressionB1TextBox.CustomButton.TabIndex = 1;
			this.CompressionB1TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.CompressionB1TextBox.CustomButton.UseSelectable = true;
			this.CompressionB1TextBox.CustomButton.Visible = false;
			this.CompressionB1TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB1TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.CompressionB1TextBox, -24);
			this.CompressionB1TextBox.Lines = new string[0];
			this.CompressionB1TextBox.Location = new System.Drawing.Point(70, 182);
			this.CompressionB1TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.CompressionB1TextBox.MaxLength = 32767;
			this.CompressionB1TextBox.Name = "CompressionB1TextBox";
			this.CompressionB1TextBox.PasswordChar = '\0';
			this.CompressionB1TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.CompressionB1TextBox.SelectedText = "";
			this.CompressionB1TextBox.SelectionLength = 0;
			this.CompressionB1TextBox.SelectionStart = 0;
			this.CompressionB1TextBox.ShortcutsEnabled = true;
			this.CompressionB1TextBox.Size = new System.Drawing.Size(157, 29);
			this.CompressionB1TextBox.TabIndex = 5;
			this.CompressionB1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CompressionB1TextBox.UseSelectable = true;
			this.CompressionB1TextBox.UseStyleColors = true;
			this.CompressionB1TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.CompressionB1TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.CompressionB1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.CompressionB1TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// CompressionLabel
			// 
			this.TableLayoutInstrumentDetails.SetColumnSpan(this.CompressionLabel, 2);
			this.CompressionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.CompressionLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.CompressionLabel.Location = new System.Drawing.Point(3, 82);
			this.CompressionLabel.Name = "CompressionLabel";
			this.CompressionLabel.Size = new System.Drawing.Size(223, 33);
			this.CompressionLabel.TabIndex = 3;
			this.CompressionLabel.Text = "Compression";
			this.CompressionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CompressionLabel.UseStyleColors = true;
			// 
			// TensionUnitsLabel
			// 
			this.TensionUnitsLabel.AutoSize = true;
			this.TensionUnitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionUnitsLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.TensionUnitsLabel.Location = new System.Drawing.Point(232, 115);
			this.TensionUnitsLabel.Name = "TensionUnitsLabel";
			this.TensionUnitsLabel.Size = new System.Drawing.Size(62, 33);
			this.TensionUnitsLabel.TabIndex = 13;
			this.TensionUnitsLabel.Text = "Units";
			this.TensionUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TensionUnitsLabel.UseStyleColors = true;
			// 
			// CompressionUnitsComboBox
			// 
			this.CompressionUnitsComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionUnitsComboBox.FormattingEnabled = true;
			this.InstrumentErrorProvider.SetIconPadding(this.CompressionUnitsComboBox, -40);
			this.CompressionUnitsComboBox.ItemHeight = 23;
			this.CompressionUnitsComboBox.Location = new System.Drawing.Point(70, 117);
			this.CompressionUnitsComboBox.Margin = new System.Windows.Forms.Padding(2);
			this.CompressionUnitsComboBox.Name = "CompressionUnitsComboBox";
			this.CompressionUnitsComboBox.Size = new System.Drawing.Size(157, 29);
			this.CompressionUnitsComboBox.TabIndex = 3;
			this.InstrumentToolTip.SetToolTip(this.CompressionUnitsComboBox, "The units of the instrument.");
			this.CompressionUnitsComboBox.UseSelectable = true;
			this.CompressionUnitsComboBox.UseStyleColors = true;
			this.CompressionUnitsComboBox.SelectionChangeCommitted += new System.EventHandler(this.UnitsComboBox_SelectionChangeCommitted);
			// 
			// TensionB1Label
			// 
			this.TensionB1Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB1Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.TensionB1Label.Location = new System.Drawing.Point(232, 181);
			this.TensionB1Label.Name = "TensionB1Label";
			this.TensionB1Label.Size = new System.Drawing.Size(62, 33);
			this.TensionB1Label.TabIndex = 1;
			this.TensionB1Label.Text = "B₁";
			this.TensionB1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TensionB1Label.UseStyleColors = true;
			// 
			// TensionUnitsComboBox
			// 
			this.TensionUnitsComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionUnitsComboBox.FormattingEnabled = true;
			this.InstrumentErrorProvider.SetIconPadding(this.TensionUnitsComboBox, -40);
			this.TensionUnitsComboBox.ItemHeight = 23;
			this.TensionUnitsComboBox.Location = new System.Drawing.Point(299, 117);
			this.TensionUnitsComboBox.Margin = new System.Windows.Forms.Padding(2);
			this.TensionUnitsComboBox.Name = "TensionUnitsComboBox";
			this.TensionUnitsComboBox.Size = new System.Drawing.Size(157, 29);
			this.TensionUnitsComboBox.TabIndex = 10;
			this.InstrumentToolTip.SetToolTip(this.TensionUnitsComboBox, "The units of the instrument.");
			this.TensionUnitsComboBox.UseSelectable = true;
			this.TensionUnitsComboBox.UseStyleColors = true;
			this.TensionUnitsComboBox.SelectionChangeCommitted += new System.EventHandler(this.UnitsComboBox_SelectionChangeCommitted);
			// 
			// TensionB0Label
			// 
			this.TensionB0Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB0Label.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.TensionB0Label.Location = new System.Drawing.Point(232, 148);
			this.TensionB0Label.Name = "TensionB0Label";
			this.TensionB0Label.Size = new System.Drawing.Size(62, 33);
			this.TensionB0Label.TabIndex = 0;
			this.TensionB0Label.Text = "B₀";
			this.TensionB0Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TensionB0Label.UseStyleColors = true;
			// 
			// CompressionB0TextBox
			// 
			this.CompressionB0TextBox.CustomButton.Image = null;
			this.CompressionB0TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.CompressionB0TextBox.CustomButton.Name = "";
			this.CompressionB0TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.CompressionB0TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.CompressionB0TextBox.CustomButton.TabIndex = 1;
			this.CompressionB0TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.CompressionB0TextBox.CustomButton.UseSelectable = true;
			this.CompressionB0TextBox.CustomButton.Visible = false;
			this.CompressionB0TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompressionB0TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.CompressionB0TextBox, -24);
			this.CompressionB0TextBox.Lines = new string[0];
			this.CompressionB0TextBox.Location = new System.Drawing.Point(70, 150);
			this.CompressionB0TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.CompressionB0TextBox.MaxLength = 32767;
			this.CompressionB0TextBox.Name = "CompressionB0TextBox";
			this.CompressionB0TextBox.PasswordChar = '\0';
			this.CompressionB0TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.CompressionB0TextBox.SelectedText = "";
			this.CompressionB0TextBox.SelectionLength = 0;
			this.CompressionB0TextBox.SelectionStart = 0;
			this.CompressionB0TextBox.ShortcutsEnabled = true;
			this.CompressionB0TextBox.Size = new System.Drawing.Size(157, 29);
			this.CompressionB0TextBox.TabIndex = 4;
			this.CompressionB0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CompressionB0TextBox.UseSelectable = true;
			this.CompressionB0TextBox.UseStyleColors = true;
			this.CompressionB0TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.CompressionB0TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.CompressionB0TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.CompressionB0TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// TensionB0TextBox
			// 
			this.TensionB0TextBox.CustomButton.Image = null;
			this.TensionB0TextBox.CustomButton.Location = new System.Drawing.Point(129, 1);
			this.TensionB0TextBox.CustomButton.Name = "";
			this.TensionB0TextBox.CustomButton.Size = new System.Drawing.Size(27, 27);
			this.TensionB0TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Green;
			this.TensionB0TextBox.CustomButton.TabIndex = 1;
			this.TensionB0TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.TensionB0TextBox.CustomButton.UseSelectable = true;
			this.TensionB0TextBox.CustomButton.Visible = false;
			this.TensionB0TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TensionB0TextBox.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.InstrumentErrorProvider.SetIconPadding(this.TensionB0TextBox, -24);
			this.TensionB0TextBox.Lines = new string[0];
			this.TensionB0TextBox.Location = new System.Drawing.Point(299, 150);
			this.TensionB0TextBox.Margin = new System.Windows.Forms.Padding(2);
			this.TensionB0TextBox.MaxLength = 32767;
			this.TensionB0TextBox.Name = "TensionB0TextBox";
			this.TensionB0TextBox.PasswordChar = '\0';
			this.TensionB0TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.TensionB0TextBox.SelectedText = "";
			this.TensionB0TextBox.SelectionLength = 0;
			this.TensionB0TextBox.SelectionStart = 0;
			this.TensionB0TextBox.ShortcutsEnabled = true;
			this.TensionB0TextBox.Size = new System.Drawing.Size(157, 29);
			this.TensionB0TextBox.TabIndex = 11;
			this.TensionB0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TensionB0TextBox.UseSelectable = true;
			this.TensionB0TextBox.UseStyleColors = true;
			this.TensionB0TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.TensionB0TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.TensionB0TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Coefficient_Validating);
			this.TensionB0TextBox.Validated += new System.EventHandler(this.Coefficient_Validated);
			// 
			// TableLayoutDragAndDrop
			// 
			this.TableLayoutDragAndDrop.ColumnCount = 1;
			this.TableLayoutDragAndDrop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutDragAndDrop.Controls.Add(this.DragDropLabel, 0, 1);
			this.TableLayoutDragAndDrop.Controls.Add(this.PDFImportProgressBar, 0, 0);
			this.TableLayoutDragAndDrop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutDragAndDrop.Location = new System.Drawing.Point(3, 357);
			this.TableLayoutDragAndDrop.Name = "TableLayoutDragAndDrop";
			this.TableLayoutDragAndDrop.RowCount = 2;
			this.TableLayoutDragAndDrop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TableLayoutDragAndDrop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
			this.TableLayoutDragAndDrop.Size = new System.Drawing.Size(458, 73);
			this.TableLayoutDragAndDrop.TabIndex = 6;
			// 
			// DragDropLabel
			// 
			this.DragDropLabel.AutoSize = true;
			this.DragDropLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DragDropLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.DragDropLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.DragDropLabel.Location = new System.Drawing.Point(3, 24);
			this.DragDropLabel.Name = "DragDropLabel";
			this.DragDropLabel.Size = new System.Drawing.Size(452, 49);
			this.DragDropLabel.TabIndex = 4;
			this.DragDropLabel.Text = "DRAG && DROP CERTIFICATES TO IMPORT THE COEFFICIENTS.";
			this.DragDropLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.InstrumentToolTip.SetToolTip(this.DragDropLabel, "Accepts Syrevia Calibration Certificates for ASTM E74 or Single Run.");
			this.DragDropLabel.UseStyleColors = true;
			this.DragDropLabel.WrapToLine = true;
			// 
			// PDFImportProgressBar
			// 
			this.PDFImportProgressBar.Location = new System.Drawing.Point(3, 3);
			this.PDFImportProgressBar.Name = "PDFImportProgressBar";
			this.PDFImportProgressBar.Size = new System.Drawing.Size(452, 18);
			this.PDFImportProgressBar.TabIndex = 5;
			this.PDFImportProgressBar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PDFImportProgressBar.Visible = false;
			// 
			// MetroStyleManager
			// 
			this.MetroStyleManager.Owner = this;
			this.MetroStyleManager.Style = MetroFramework.MetroColorStyle.Green;
			// 
			// LoadCellInstructionsLabel
			// 
			this.LoadCellInstructionsLabel.FontSize = MetroFramework.MetroLabelSize.Small;
			this.LoadCellInstructionsLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.LoadCellInstructionsLabel.Location = new System.Drawing.Point(20, 59);
			this.LoadCellInstructionsLabel.Name = "LoadCellInstructionsLabel";
			this.LoadCellInstructionsLabel.Size = new System.Drawing.Size(396, 32);
			this.LoadCellInstructionsLabel.TabIndex = 4;
			this.LoadCellInstructionsLabel.Text = "Manage your instrument coefficients by selecting from the box below,\nor add a new instrument if empty.";
			this.LoadCellInstructionsLabel.UseStyleColors = true;
			// 
			// ProceedButton
			// 
			this.ProceedButton.Highlight = true;
			this.ProceedButton.Location = new System.Drawing.Point(623, 58);
			this.ProceedButton.Name = "ProceedButton";
			this.ProceedButton.Size = new System.Drawing.Size(70, 33);
			this.ProceedButton.TabIndex = 17;
			this.ProceedButton.Text = "Proceed";
			this.ProceedButton.UseSelectable = true;
			this.ProceedButton.UseStyleColors = true;
			this.ProceedButton.Click += new System.EventHandler(this.ProceedButton_Click);
			// 
			// InstrumentToolTip
			// 
			this.InstrumentToolTip.ToolTipTitle = "Instrument Help.";
			// 
			// InstrumentErrorProvider
			// 
			this.InstrumentErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.InstrumentErrorProvider.ContainerControl = this;
			// 
			// InstrumentForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackImagePadding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.BackLocation = MetroFramework.Forms.BackLocation.TopRight;
			this.BackMaxSize = 160;
			this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
			this.ClientSize = new System.Drawing.Size(716, 559);
			this.Controls.Add(this.TableLayoutInstruments);
			this.Controls.Add(this.ProceedButton);
			this.Controls.Add(this.LoadCellInstructionsLabel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InstrumentForm";
			this.Resizable = false;
			this.ShadowType = MetroFramework.Forms.MetroFormShadowType.AeroShadow;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Style = MetroFramework.MetroColorStyle.Green;
			this.StyleManager = this.MetroStyleManager;
			this.Text = "Instruments";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InstrumentForm_FormClosing);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Certificate_DragDrop);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.Certificate_DragOver);
			this.TableLayoutInstrumentName.ResumeLayout(false);
			this.TableLayoutInstruments.ResumeLayout(false);
			this.TableLayoutInstrumentNames.ResumeLayout(false);
			this.TableLayoutDragDropCoefficients.ResumeLayout(false);
			this.TableLayoutInstrumentDetails.ResumeLayout(false);
			this.TableLayoutInstrumentDetails.PerformLayout();
			this.TableLayoutInstrumentSerial.ResumeLayout(false);
			this.TableLayoutDragAndDrop.ResumeLayout(false);
			this.TableLayoutDragAndDrop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MetroStyleManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InstrumentErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel TableLayoutInstruments;
		private System.Windows.Forms.TableLayoutPanel TableLayoutInstrumentDetails;
		private MetroFramework.Controls.MetroButton AddButton;
		private MetroFramework.Controls.MetroButton DeleteButton;
		private MetroFramework.Components.MetroStyleManager MetroStyleManager;
		private MetroFramework.Components.MetroStyleExtender MetroStyleExtender;
		private System.Windows.Forms.TableLayoutPanel TableLayoutDragDropCoefficients;
		private MetroFramework.Controls.MetroTextBox TensionB5TextBox;
		private MetroFramework.Controls.MetroTextBox TensionB4TextBox;
		private MetroFramework.Controls.MetroTextBox TensionB3TextBox;
		private MetroFramework.Controls.MetroTextBox TensionB2TextBox;
		private MetroFramework.Controls.MetroTextBox TensionB1TextBox;
		private MetroFramework.Controls.MetroLabel TensionB5Label;
		private MetroFramework.Controls.MetroLabel TensionB4Label;
		private MetroFramework.Controls.MetroLabel TensionB0Label;
		private MetroFramework.Controls.MetroLabel TensionB1Label;
		private MetroFramework.Controls.MetroLabel TensionB2Label;
		private MetroFramework.Controls.MetroLabel TensionB3Label;
		private MetroFramework.Controls.MetroTextBox TensionB0TextBox;
		private MetroFramework.Controls.MetroLabel TensionUnitsLabel;
		private MetroFramework.Controls.MetroLabel LoadCellInstructionsLabel;
		private MetroFramework.Controls.MetroComboBox TensionUnitsComboBox;
		private MetroFramework.Controls.MetroButton ProceedButton;
		private MetroFramework.Controls.MetroLabel TensionLabel;
		private MetroFramework.Controls.MetroLabel CompressionUnitsLabel;
		private MetroFramework.Controls.MetroLabel CompressionB0Label;
		private MetroFramework.Controls.MetroLabel CompressionB1Label;
		private MetroFramework.Controls.MetroLabel CompressionB2Label;
		private MetroFramework.Controls.MetroLabel CompressionB3Label;
		private MetroFramework.Controls.MetroLabel CompressionB4Label;
		private MetroFramework.Controls.MetroLabel CompressionB5Label;
		private MetroFramework.Controls.MetroLabel CompressionLabel;
		private MetroFramework.Controls.MetroComboBox CompressionUnitsComboBox;
		private MetroFramework.Controls.MetroTextBox CompressionB0TextBox;
		private MetroFramework.Controls.MetroTextBox CompressionB1TextBox;
		private MetroFramework.Controls.MetroTextBox CompressionB2TextBox;
		private MetroFramework.Controls.MetroTextBox CompressionB3TextBox;
		private MetroFramework.Controls.MetroTextBox CompressionB4TextBox;
		private MetroFramework.Controls.MetroTextBox CompressionB5TextBox;
		private System.Windows.Forms.ListBox LoadCellListView;
		private System.Windows.Forms.ToolTip InstrumentToolTip;
		private SyreviaErrorProvider InstrumentErrorProvider;
		private MetroFramework.Controls.MetroLabel DragDropLabel;
		private System.Windows.Forms.TableLayoutPanel TableLayoutDragAndDrop;
		private System.Windows.Forms.TableLayoutPanel TableLayoutInstrumentNames;
		private System.Windows.Forms.TableLayoutPanel TableLayoutInstrumentName;
		private MetroFramework.Controls.MetroTextBox InstrumentNameTextBox;
		private MetroFramework.Controls.MetroLabel InstrumentNameLabel;
		private MetroFramework.Controls.MetroProgressBar PDFImportProgressBar;
		private System.Windows.Forms.TableLayoutPanel TableLayoutInstrumentSerial;
		private MetroFramework.Controls.MetroTextBox InstrumentSerialTextBox;
		private MetroFramework.Controls.MetroLabel InstrumentSerialLabel;
	}
}
