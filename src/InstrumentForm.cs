/*
 * Edits a list of instruments, each with a name, a serial, and compression and tension units with
 * up to six coefficients, held in a BindingList built from Program.Instruments and shown in a
 * ListBox. Picking an entry sets SelectedLoadCell, whose setter runs SetControlValues to fill and
 * enable the controls. Validating handlers set or clear errors on InstrumentErrorProvider, and
 * Validated handlers write accepted text back into the selected instrument. Dropped certificate
 * files are parsed by PDFExtractor.ParsePDF into new or updated instruments, with a token source
 * and completion source tracking the running import. When the user closes the form, indicators
 * tied to removed instruments are detached and Program.Instruments is replaced by the edited list.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using ObneNix.Data;
using static ObneNix.Data.Enums;
using ObneNix.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ObneNix
{
	public partial class InstrumentForm : MetroForm
	{
		/// <summary>
		/// Custom format with one integer digit, six fixed and four optional decimals, and a signed
		/// exponent of at least two digits: 1234.5 shows as "1.234500E+03" and 0.00012 as
		/// "1.200000E-04".
		/// </summary>
		private const string COEFFICIENT_FORMAT_STRING = "0.000000####E+00";

		private readonly BindingList<MHInstrument> LoadCellList;
		/// <summary>
		/// Starts as a placeholder that is not in LoadCellList, so the first real assignment
		/// differs from it and runs SetControlValues, even when that assignment is null for an
		/// empty list.
		/// </summary>
		private MHInstrument _SelectedLoadCell = new MHInstrument();

		/// <summary>
		/// A new token source and completion source replace these at the start of each drop in
		/// HandleFileDrops; closing and later drops test the completion source to see whether an
		/// import is still running.
		/// </summary>
		private CancellationTokenSource PDFImportCancelTokenSource = new CancellationTokenSource();
		private TaskCompletionSource<object> PDFImportCompletionSource = new TaskCompletionSource<object>();

		private MHInstrument SelectedLoadCell
		{
			get
			{
				return _SelectedLoadCell;
			}

			// Assigning the instrument already selected does nothing; any other value, null
			// included, reloads every control from the new selection.
			set
			{
				if (_SelectedLoadCell == value)
				{
					return;
				}
				_SelectedLoadCell = value;

				SetControlValues();
			}
		}

		public InstrumentForm(bool useDarkMode)
		{
			InitializeComponent();

			CompressionUnitsComboBox.BindToForceUnits();
			TensionUnitsComboBox.BindToForceUnits();

			MetroStyleManager.Theme = useDarkMode
				? MetroFramework.MetroThemeStyle.Dark
				: MetroFramework.MetroThemeStyle.Light;

			// ListChanged is hooked before the ListBox is bound, so additions and removals made
			// through the list drive the selection from the start.
			LoadCellList = new BindingList<MHInstrument>(Program.Instruments);
			LoadCellList.ListChanged += LoadCellList_ListChanged;

			LoadCellListView.BeginUpdate();
			LoadCellListView.DataSource = LoadCellList;
			LoadCellListView.DisplayMember = "Name";
			LoadCellListView.EndUpdate();

			// With no instruments the selection becomes null, which leaves the editors blank and
			// disabled and turns the Delete button off.
			if (!LoadCellList.Any())
			{
				SelectedLoadCell = null;
			}

			// No import has started yet, so the source is completed at once; otherwise the first
			// close or drop would ask to abandon an import that does not exist.
			PDFImportCompletionSource.TrySetResult(null);
		}

		/// <summary>
		/// The handler is async, so e.Cancel only counts if it is set before the first await. The
		/// close is cancelled up front, the running import is cancelled and awaited, and Close()
		/// then re-enters this handler with a completed task. Closes not started by the user return
		/// at once and skip the write-back.
		/// </summary>
		private async void InstrumentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason != CloseReason.UserClosing)
			{
				return;
			}

			if (!PDFImportCompletionSource.Task.IsCompleted)
			{
				e.Cancel = true;
				// If the user declines to abandon the import, the close stays cancelled and the
				// import continues.
				if (!AbandonImporting())
				{
					return;
				}

				PDFImportCancelTokenSource.Cancel();

				await PDFImportCompletionSource.Task;

				Close();
				return;
			}

			if (InstrumentErrorProvider.HasError())
			{
				// Keeping the errors cancels the close; discarding them lets the close go ahead
				// without the bad edits being stored.
				if (!DiscardErrors())
				{
					e.Cancel = true;
					return;
				}
			}

			// Indicators whose instrument was deleted in this form have their instrument set to
			// null.
			foreach (var indicator in Program.Indicators.Where(indicator => !LoadCellList.Contains(indicator.Instrument)))
			{
				indicator.Instrument = null;
			}

			Program.Instruments = new List<MHInstrument>(LoadCellList);
		}

		private void ProceedButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Only one unnamed instrument can exist at a time, because a new one is always created
		/// with an empty name.
		/// </summary>
		private void AddButton_Click(object sender, EventArgs e)
		{
			if (LoadCellList.Any(instrument => string.IsNullOrWhiteSpace(instrument.Name)))
			{
				MetroMessageBox.Show(
				this,
					"Cannot create a new load cell until all other load cells have unique, non-blank names.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Question);
				return;
			}

			if (InstrumentErrorProvider.HasError())
			{
				if (!DiscardErrors())
				{
					return;
				}
			}

			// An empty report number gives an empty serial, so the new entry is inserted before
			// the first instrument with a non-empty serial. Once selected, SetControlValues flags
			// its blank name and serial.
			var instrument = CreateNewLoadCell(string.Empty, Units.None, new List<decimal>(), Units.None, new List<decimal>());
			// Setting the index goes through LoadCellListView_SelectedIndexChanged, which moves
			// the editor to the new entry.
			LoadCellListView.SelectedIndex = LoadCellList.IndexOf(instrument);
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			if (InstrumentErrorProvider.HasError())
			{
				if (!DiscardErrors())
				{
					return;
				}
			}

			// DeleteInstrument ignores a null selection, and the ItemDeleted branch of
			// LoadCellList_ListChanged chooses the next selection.
			DeleteInstrument(SelectedLoadCell);
		}

		private void Coefficient_Validating(object sender, CancelEventArgs e)
		{
			var control = (MetroTextBox)sender;

			// A blank box counts as valid and later stores zero. Parsing uses the current culture
			// and allows exponents, thousands separators and a trailing sign, so in en-US
			// "1,234.5E-3" and "5-" both parse. The event is never cancelled, so focus can still
			// leave while the error icon is shown.
			if (string.IsNullOrWhiteSpace(control.Text) || decimal.TryParse(control.Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out _))
			{
				InstrumentErrorProvider.ClearError(control);
			}
			else
			{
				InstrumentErrorProvider.SetError(control, $"Unable to parse coefficient.");
			}
		}

		private void Coefficient_Validated(object sender, EventArgs e)
		{
			if (SelectedLoadCell == null || !(sender is MetroTextBox control) || InstrumentErrorProvider.HasError(control))
			{
				return;
			}

			// The parse result is not checked because Validating has already accepted the text;
			// blank text leaves value at zero.
			decimal.TryParse(control.Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out var value);

			var isBlank = string.IsNullOrWhiteSpace(control.Text);

			// Compression boxes map to NegativeCoefficients and tension boxes to
			// PositiveCoefficients, with the digit in the name as the index. Any other sender
			// throws, so only these twelve text boxes may use this handler.
			var (useNegativeCoefficients, index) = control.Name switch
			{
				"CompressionB0TextBox" => (true, 0),
				"CompressionB1TextBox" => (true, 1),
				"CompressionB2TextBox" => (true, 2),
				"CompressionB3TextBox" => (true, 3),
				"CompressionB4TextBox" => (true, 4),
				"CompressionB5TextBox" => (true, 5),
				"TensionB0TextBox" => (false, 0),
				"TensionB1TextBox" => (false, 1),
				"TensionB2TextBox" => (false, 2),
				"TensionB3TextBox" => (false, 3),
				"TensionB4TextBox" => (false, 4),
				"TensionB5TextBox" => (false, 5),
				_ => throw new NotImplementedException(),
			};

			var coefficients = useNegativeCoefficients ? SelectedLoadCell.NegativeCoefficients : SelectedLoadCell.PositiveCoefficients;

			var setValue = isBlank ? decimal.Zero : value;
			SetAndResizeCoefficients(coefficients, setValue, index);

			// SetControlValues clears every control's error, so reformatting is held back while
			// any error is showing, to avoid wiping out another box's pending error.
			if (!InstrumentErrorProvider.HasError())
			{
				SetControlValues();
			}
			
			// ResetItem makes the ListBox redraw the entry after its data has changed.
			LoadCellList.ResetItem(LoadCellList.IndexOf(SelectedLoadCell));
		}

		private void InstrumentNameTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (!(sender is MetroTextBox control))
			{
				return;
			}

			// The duplicate check only counts when the text differs from the selected instrument's
			// current name, so an unchanged name does not clash with itself.
			var nameChanged = SelectedLoadCell?.Name != control.Text;
			var nullOrWhitespace = string.IsNullOrWhiteSpace(control.Text);
			var displayDuplicateNameError = LoadCellList.Any(i => i.Name == control.Text);

			if (nullOrWhitespace || (nameChanged && displayDuplicateNameError))
			{
				InstrumentErrorProvider.SetError(control, "The instrument name must be unique and not empty.");
			}
			else
			{
				InstrumentErrorProvider.ClearError(control);
			}
		}

		private void InstrumentNameTextBox_Validated(object sender, EventArgs e)
		{
			if (SelectedLoadCell == null || !(sender is MetroTextBox control) || InstrumentErrorProvider.HasError(control))
			{
				return;
			}

			var newName = control.Text;
			if (SelectedLoadCell.Name == newName)
			{
				return;
			}

			SelectedLoadCell.Name = newName;

			LoadCellListView.BeginUpdate();

			// The instrument is cached because removing it fires ItemDeleted, which moves
			// SelectedLoadCell to a neighbour.
			var cachedInstrument = SelectedLoadCell;

			DeleteInstrument(SelectedLoadCell);

			// The entry is reinserted before the first name that sorts after it under the current
			// culture. For example, with A, C, D and D renamed to B, removal leaves A, C, the loop
			// stops at index 1, and the list becomes A, B, C.
			var newIndex = 0;
			for (; newIndex < LoadCellList.Count; newIndex++)
			{
				var instrument = LoadCellList[newIndex];
				if (string.Compare(instrument.Name, newName) > 0)
				{
					break;
				}
			}

			LoadCellList.Insert(newIndex, cachedInstrument);
			// Reselects the moved entry, undoing the neighbour selection made when it was removed.
			LoadCellListView.SelectedIndex = newIndex;
			LoadCellListView.EndUpdate();
		}

		private void InstrumentSerialTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (!(sender is MetroTextBox control))
			{
				return;
			}

			var serialChanged = SelectedLoadCell?.Serial != control.Text;
			var nullOrWhitespace = string.IsNullOrWhiteSpace(control.Text);
			var displayDuplicateSerialError = LoadCellList.Any(i => i.Serial == control.Text);

			if (nullOrWhitespace || (serialChanged && displayDuplicateSerialError))
			{
				InstrumentErrorProvider.SetError(control, "The serial number must be unique and not empty.");
			}
			else
			{
				InstrumentErrorProvider.ClearError(control);
			}
		}

		/// <summary>
		/// The serial is stored in place; unlike a name change, it does not reorder the list.
		/// </summary>
		private void InstrumentSerialTextBox_Validated(object sender, EventArgs e)
		{
			if (SelectedLoadCell == null || !(sender is MetroTextBox control) || InstrumentErrorProvider.HasError(control))
			{
				return;
			}

			SelectedLoadCell.Serial = control.Text;
		}

		/// <summary>
		/// SelectionChangeCommitted fires only for user choices, so values set by SetControl do not
		/// reach this handler.
		/// </summary>
		private void UnitsComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (SelectedLoadCell == null || !(sender is MetroComboBox control))
			{
				return;
			}

			var unitSelection = (Units)control.SelectedValue;
			var isCompression = sender == CompressionUnitsComboBox;
			var coefficients = isCompression ? SelectedLoadCell.NegativeCoefficients : SelectedLoadCell.PositiveCoefficients;

			if (isCompression)
			{
				SelectedLoadCell.NegativeUnits = unitSelection;
			}
			else
			{
				SelectedLoadCell.PositiveUnits = unitSelection;
			}
			
			// Choosing None is an error only when that side already has coefficients. A real unit
			// clears the error.
			if (unitSelection != Units.None)
			{
				InstrumentErrorProvider.ClearError(control);
			}
			else if (coefficients.Any())
			{
				InstrumentErrorProvider.SetError(control, "Must select a unit");
			}
			LoadCellList.ResetItem(LoadCellList.IndexOf(SelectedLoadCell));
		}

		/// <summary>
		/// Any file drop is offered as a copy; whether each file is a usable certificate is decided
		/// later, when it is parsed.
		/// </summary>
		private void Certificate_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private async void Certificate_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetData(DataFormats.FileDrop) is string[] filePaths)
			{
				await HandleFileDrops(filePaths);
			}
		}

		private void LoadCellListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A null selection counts as index -1. Setting the index back at 1536 raises this
			// event again, but it then matches oldIndex and returns.
			var oldIndex = SelectedLoadCell != null ? LoadCellList.IndexOf(SelectedLoadCell) : -1;
			if (oldIndex == LoadCellListView.SelectedIndex)
			{
				return;
			}

			// Pending errors must be discarded before the selection can change; otherwise the
			// ListBox is put back on the old entry.
			if (!InstrumentErrorProvider.HasError() || DiscardErrors())
			{
				SelectedLoadCell = (MHInstrument)LoadCellListView.SelectedItem;
			}
			else
			{
				LoadCellListView.SelectedIndex = oldIndex;
			}
		}

		private async Task HandleFileDrops(IEnumerable<string> filePaths)
		{
			// A new drop during an import asks first, then cancels the old import and waits for it
			// to finish before replacing the shared sources.
			if (!PDFImportCompletionSource.Task.IsCompleted)
			{
				if (!AbandonImporting())
				{
					return;
				}

				PDFImportCancelTokenSource.Cancel();

				await PDFImportCompletionSource.Task;
			}

			PDFImportCancelTokenSource = new CancellationTokenSource();
			PDFImportCompletionSource = new TaskCompletionSource<object>();

			try
			{
				// A single file may prompt to choose which instrument to create or update. Several
				// files are matched or created without prompts and show progress.
				if (filePaths.Count() == 1)
				{
					await HandleSingleFileDrop(filePaths.First(), PDFImportCancelTokenSource.Token);
				}
				else
				{
					await HandleMultipleFileDrops(filePaths, PDFImportCancelTokenSource.Token);
				}
			}
			catch (Exception e)
			{
				// This is a rough estimate of how to display the full message of the exception.
				// With standard dialog rules per line, 70 is the minimum height of the dialog, we need
				// to adjust the height based on the number of lines in the dialog.
				var lines = e.Message.Split('\n').Length + 1;
				// For example, a three-line message gives lines = 4 and a height of 70 + 84.8,
				// truncated to 154.
				var height = (int)(70 + (21.2 * lines));
				// This token belongs to the import started at 1554, so failures caused by
				// cancelling this import are not reported.
				if (!PDFImportCancelTokenSource.Token.IsCancellationRequested)
				{
					MetroMessageBox.Show(this, e.Message, "PDF Import Failed", MessageBoxButtons.OK, MessageBoxIcon.Question, height);
				}
			}

			// Marks the import finished so that closing and later drops no longer prompt. Every
			// failure is caught above, a certificate matching two instruments included.
			PDFImportCompletionSource.TrySetResult(null);
		}

		private async Task HandleSingleFileDrop(string filePath, CancellationToken cancelToken)
		{
			var (reportNumber, negativeUnits, negativeCoefficients, positiveUnits, positiveCoefficients) = await PDFExtractor.ParsePDF(filePath, cancelToken);

			// The last five characters are dropped to get the serial, so "ABC123-01-2" gives
			// "ABC123". A report number shorter than five characters makes Substring throw, and
			// the exception is reported by HandleFileDrops.
			var serialNumber = reportNumber.Substring(0, reportNumber.Length - 5);
			// Matches on either the full report number or the stripped serial, against either
			// field. If more than one instrument matches, SingleOrDefault throws instead of
			// picking one.
			var instrument = LoadCellList.SingleOrDefault(i =>
				i.Serial == reportNumber
				|| i.Name == reportNumber
				|| i.Serial == serialNumber
				|| i.Name == serialNumber);

			void CreateCoefficients()
			{
				CreateNewLoadCell(reportNumber, negativeUnits, negativeCoefficients, positiveUnits, positiveCoefficients);
			}

			void UpdateInstrumentCoefficients(MHInstrument instrumentToUpdate)
			{
				UpdateCoefficients(instrumentToUpdate, negativeUnits, negativeCoefficients, positiveUnits, positiveCoefficients);
			}

			// With no match and nothing selected, a new instrument is created without asking. In
			// the prompts below, Cancel changes nothing.
			if (instrument == null && SelectedLoadCell == null)
			{
				CreateCoefficients();
			}
			else if (instrument == null && SelectedLoadCell != null) // No existing calibration but we have an instrument selected.
			{
				var result = MetroMessageBox.Show(
					this,
					$"The currently selected instrument doesn't match the one contained in the certificate. Would you like to create a new calibration for {reportNumber}?\r\n\r\n" +
					"If you choose No, the currently selected instrument will be updated instead.\r\n\r\n" +
					"Press Cancel to abort updating.",
					"Create New Instrument?",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question);

				if (result == DialogResult.Yes)
				{
					CreateCoefficients();
				}
				else if (result == DialogResult.No)
				{
					UpdateInstrumentCoefficients(SelectedLoadCell);
				}
			}
			else if (instrument != null && SelectedLoadCell != null && instrument != SelectedLoadCell) // Existing instrument but the wrong one is selected.
			{
				var result = MetroMessageBox.Show(
					this,
					$"The currently selected instrument doesn't match the one contained in the certificate. Would you like to update the calibration for {instrument.Serial}?\r\n\r\n" +
					"If you choose No, the currently selected instrument will be updated instead.\r\n\r\n" +
					"Press Cancel to abort updating.",
					"Update Existing Instrument?",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question);

				if (result == DialogResult.Yes)
				{
					UpdateInstrumentCoefficients(instrument);
				}
				else if (result == DialogResult.No)
				{
					UpdateInstrumentCoefficients(SelectedLoadCell);
				}
			}
			else if (instrument != null) // Default case, update the coefficients in the found instrument.
			{
				UpdateInstrumentCoefficients(instrument);
			}
		}

		private async Task HandleMultipleFileDrops(IEnumerable<string> filePaths, CancellationToken cancelToken)
		{
			var unrecognizedFiles = new List<string>();
			// Each progress-bar change goes through Invoke. Maximum is the number of files, and
			// Value advances once per file whether or not it was parsed.
			PDFImportProgressBar.Invoke(new Func<bool>(() => PDFImportProgressBar.Visible = true));
			PDFImportProgressBar.Invoke(new Func<int>(() => PDFImportProgressBar.Value = 0));
			PDFImportProgressBar.Invoke(new Func<int>(() => PDFImportProgressBar.Minimum = 0));
			PDFImportProgressBar.Invoke(new Func<int>(() => PDFImportProgressBar.Maximum = filePaths.Count()));
			PDFImportProgressBar.Invoke(new Func<bool>(() => PDFImportProgressBar.HideProgressText = false));
			foreach (var filePath in filePaths)
			{
				try
				{
					var (reportNumber, negativeUnits, negativeCoefficients, positiveUnits, positiveCoefficients) = await PDFExtractor.ParsePDF(filePath, cancelToken);

					var serialNumber = reportNumber.Substring(0, reportNumber.Length - 5);
					var instrument = LoadCellList.SingleOrDefault(i =>
						i.Serial == reportNumber
						|| i.Name == reportNumber
						|| i.Serial == serialNumber
						|| i.Name == serialNumber);

					if (instrument == null)
					{
						CreateNewLoadCell(reportNumber, negativeUnits, negativeCoefficients, positiveUnits, positiveCoefficients);
					}
					else
					{
						UpdateCoefficients(instrument, negativeUnits, negativeCoefficients, positiveUnits, positiveCoefficients);
					}
				}
				catch (PDFExtractionException)
				{
					unrecognizedFiles.Add(System.IO.Path.GetFileName(filePath));
				}

				PDFImportProgressBar.Invoke(new Func<int>(() => PDFImportProgressBar.Value++));
			}
			PDFImportProgressBar.Invoke(new Func<bool>(() => PDFImportProgressBar.Visible = false));

			// All unrecognised files are reported together in one exception, names sorted; two
			// failures give "2 files were not recognized".
			if (unrecognizedFiles.Any())
			{
				throw new PDFExtractionException(
					$"{unrecognizedFiles.Count} file{(unrecognizedFiles.Count > 1 ? "s" : string.Empty)} were not recognized. Currently, only Syrevia ASTM E74 and single run calibration certificates are supported.\r\n" +
					$"\r\nThe following files were not recognized:" +
					$"\r\n\r\n{string.Join("\r\n", unrecognizedFiles.OrderBy(file => file))}");
			}
		}

		private MHInstrument CreateNewLoadCell(string reportNumber, Units negativeUnits, List<decimal> negativeCoefficients, Units positiveUnits, List<decimal> positiveCoefficients)
		{
			var serialNumber = !string.IsNullOrWhiteSpace(reportNumber)
							? reportNumber.Substring(0, reportNumber.Length - 5) // Need to remove "-XX-X" for serial number. 
							: string.Empty;
			var instrument = new MHInstrument
			{
				Name = reportNumber,
				Serial = serialNumber,
				NegativeUnits = negativeUnits,
				NegativeCoefficients = negativeCoefficients,
				PositiveUnits = positiveUnits,
				PositiveCoefficients = positiveCoefficients
			};

			// Inserts by serial under culture comparison, before the first serial that sorts after
			// it: with serials A1 and C3, a new B2 goes to index 1, and an equal serial goes after
			// the existing one.
			var index = 0;
			for (; index < LoadCellList.Count; index++)
			{
				var currentInstrument = LoadCellList[index];
				if (string.Compare(currentInstrument.Serial, serialNumber) > 0)
				{
					break;
				}
			}

			// Insert raises ItemAdded, which selects the new instrument only if nothing was
			// selected.
			LoadCellList.Insert(index, instrument);

			return instrument;
		}

		/// <summary>
		/// Replaces both sides' units and coefficients outright; name and serial stay as they are.
		/// </summary>
		private void UpdateCoefficients(MHInstrument instrument, Units negativeUnits, List<decimal> negativeCoefficients, Units positiveUnits, List<decimal> positiveCoefficients)
		{
			instrument.NegativeUnits = negativeUnits;
			instrument.NegativeCoefficients = negativeCoefficients;
			instrument.PositiveUnits = positiveUnits;
			instrument.PositiveCoefficients = positiveCoefficients;
			LoadCellList.ResetItem(LoadCellList.IndexOf(instrument));

			// Controls are refreshed only for the selected instrument, since SetControlValues
			// reloads the editors from SelectedLoadCell.
			if (SelectedLoadCell == instrument)
			{
				SetControlValues();
			}
		}

		private void LoadCellList_ListChanged(object sender, ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					if (SelectedLoadCell == null)
					{
						SelectedLoadCell = LoadCellList[e.NewIndex];
					}
					break;
				case ListChangedType.ItemDeleted:
					// Clamps the ListBox index into the remaining range: with two items left and
					// an index of 2, newIndex is 1. With an empty list, ElementAtOrDefault(0)
					// returns null and the editors are disabled.
					var newIndex = Math.Max(0, Math.Min(LoadCellList.Count - 1, LoadCellListView.SelectedIndex));
					SelectedLoadCell = LoadCellList.ElementAtOrDefault(newIndex);
					break;
				default:
					break;
			}
		}

		private void DeleteInstrument(MHInstrument instrument)
		{
			if (instrument == null)
			{
				return;
			}

			LoadCellList.Remove(instrument);
		}

		private bool AbandonImporting()
		{
			var closeAnswer = MetroMessageBox.Show(
				this,
				"PDFs are still importing. Do you want to abandon the rest of them?",
				"PDFs Importing",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);

			return closeAnswer == DialogResult.Yes;
		}

		/// <summary>
		/// Only asks the question; it does not clear anything from InstrumentErrorProvider itself.
		/// </summary>
		private bool DiscardErrors()
		{
			var discardErrors = MetroMessageBox.Show(
				this,
				"There are errors associated with the selected instrument. Do you want to discard these changes?",
				"Discard Changes?",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);

			return discardErrors == DialogResult.Yes;
		}

		private void SetControlValues()
		{
			// Each SetControl clears its control's error, so the checks that follow add back only
			// the errors that the stored data itself causes.
			SetControl(InstrumentNameTextBox, SelectedLoadCell?.Name ?? string.Empty);
			SetControl(InstrumentSerialTextBox, SelectedLoadCell?.Serial ?? string.Empty);

			if (SelectedLoadCell != null && string.IsNullOrWhiteSpace(InstrumentNameTextBox.Text))
			{
				InstrumentErrorProvider.SetError(InstrumentNameTextBox, "The instrument name must be unique and not empty.");
			}
			if (SelectedLoadCell != null && string.IsNullOrWhiteSpace(InstrumentSerialTextBox.Text))
			{
				InstrumentErrorProvider.SetError(InstrumentSerialTextBox, "The serial number must be unique and not empty.");
			}

			var coefficientsCompression = SelectedLoadCell?.NegativeCoefficients ?? new List<decimal>();
			SetControl(CompressionUnitsComboBox, SelectedLoadCell?.NegativeUnits ?? Units.None);
			// The units combo is set first so its SelectedValue can be checked; coefficients with
			// no unit, or with None, are flagged.
			if (coefficientsCompression.Any() && !(CompressionUnitsComboBox.SelectedValue is Units cUnit && cUnit != Units.None))
			{
				InstrumentErrorProvider.SetError(CompressionUnitsComboBox, "Must select a unit");
			}
			// Only the first six coefficients are shown. For [0.5, 1234.5], B0 shows
			// "5.000000E-01", B1 shows "1.234500E+03", and B2 to B5 are blank.
			SetControl(CompressionB0TextBox, coefficientsCompression.Count > 0 ? coefficientsCompression[0].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(CompressionB1TextBox, coefficientsCompression.Count > 1 ? coefficientsCompression[1].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(CompressionB2TextBox, coefficientsCompression.Count > 2 ? coefficientsCompression[2].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(CompressionB3TextBox, coefficientsCompression.Count > 3 ? coefficientsCompression[3].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(CompressionB4TextBox, coefficientsCompression.Count > 4 ? coefficientsCompression[4].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(CompressionB5TextBox, coefficientsCompression.Count > 5 ? coefficientsCompression[5].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);

			var coefficientsTension = SelectedLoadCell?.PositiveCoefficients ?? new List<decimal>();
			SetControl(TensionUnitsComboBox, SelectedLoadCell?.PositiveUnits ?? Units.None);
			if (coefficientsTension.Any() && !(TensionUnitsComboBox.SelectedValue is Units tUnit && tUnit != Units.None))
			{
				InstrumentErrorProvider.SetError(TensionUnitsComboBox, "Must select a unit");
			}
			SetControl(TensionB0TextBox, coefficientsTension.Count > 0 ? coefficientsTension[0].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(TensionB1TextBox, coefficientsTension.Count > 1 ? coefficientsTension[1].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(TensionB2TextBox, coefficientsTension.Count > 2 ? coefficientsTension[2].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(TensionB3TextBox, coefficientsTension.Count > 3 ? coefficientsTension[3].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(TensionB4TextBox, coefficientsTension.Count > 4 ? coefficientsTension[4].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);
			SetControl(TensionB5TextBox, coefficientsTension.Count > 5 ? coefficientsTension[5].ToString(COEFFICIENT_FORMAT_STRING) : string.Empty);

			DeleteButton.Enabled = SelectedLoadCell != null;
		}

		private void SetControl(Control control, object value)
		{
			// Combo boxes accept any value, text boxes only strings, and any other pairing returns
			// before enabling the control or clearing its error.
			if (control is MetroComboBox combo)
			{
				combo.SelectedValue = value;
			}
			else if (control is MetroTextBox text && value is string stringValue)
			{
				text.Text = stringValue;
			}
			else
			{
				return;
			}

			control.Enabled = SelectedLoadCell != null;
			InstrumentErrorProvider.ClearError(control);
		}

		/// <summary>
		/// Pads with zeros up to the index, writes the value, then trims trailing zeros. Setting
		/// index 4 to 3 in [1, 2] gives [1, 2, 0, 0, 3]; setting it back to 0 trims the list to [1,
		/// 2]. All zeros leave an empty list, so a missing unit is then no longer flagged.
		/// </summary>
		private static void SetAndResizeCoefficients(List<decimal> coefficients, decimal value, int index)
		{
			while (index >= coefficients.Count)
			{
				coefficients.Add(decimal.Zero);
			}
			coefficients[index] = value;

			for (var i = coefficients.Count - 1; i >= 0; i--)
			{
				if (coefficients[i] != decimal.Zero)
				{
					break;
				}
				coefficients.RemoveAt(i);
			}
		}
	}
}
