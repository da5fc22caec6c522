/*
 * Lets the user build a custom mix of toners and weigh each one on a serial scale. OnShown starts
 * a background thread that opens the scale driver chosen by ScaleModel and then polls the weight
 * in a loop. The UI thread talks to that loop through shared bool flags, spinning in WaitOnBool
 * until the loop clears the flag it set. New readings reach the UI through LastWeight and a
 * synchronous Invoke of UpdateWeight, which fills TintedWeight. Ending a tint adds that weight to
 * the selected toner's Grams, and closing hides the scale display and then asks the loop to close
 * the scale.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Scale;
using Internationalization;
using DRANEBEX;
using MVC;
using Equin.ApplicationFramework;

namespace CustomMixing
{
	/// <summary>
	/// Summary description for CustomMix.
	/// </summary>
	public class CustomMix : BaseScreen
	{
		/// <summary>
		/// Read by OnShown and ScaleThread: ScaleModel picks the driver (compared upper-cased),
		/// COMPort goes to its constructor, and "Network" makes OnShown close the form with exit
		/// code -1.
		/// </summary>
		public static string ScaleModel = string.Empty;
		public static string COMPort = string.Empty;
		public static string ScaleCommunications = string.Empty;

		Toner SelectedToner;
		decimal TintedWeight;
		decimal m_TargetWeight;
		/// <summary>
		/// Each of these four flags is a request from the UI thread; the scale loop acts on it when
		/// it sees true and then sets it back to false.
		/// </summary>
		bool ShowScaleMessage;
		/// <summary>
		/// Start handshake: OnShown sets it true, and the scale thread waits for that, then sets it
		/// false once it knows whether the scale connected.
		/// </summary>
		bool ScaleStartNotProcessed;
		bool DoTareWeight;
		bool ShutdownScale;
		string m_LastWeight;
		decimal CanWeight;
		bool HideDisplay;
		bool ShowDisplay;
		string ScaleMessage = string.Empty;
		bool ScaleIsShutdown = true;     // allows us to determine that the scale connection failed
		/// <summary>
		/// The last reading string that parsed, so UpdateWeight skips readings that have not
		/// changed.
		/// </summary>
		string LastWeightDisplayed = string.Empty;

		private Thread thScaleThread;
		private Scale.IScale sc;
		private bool Tinting;
		private System.ComponentModel.IContainer components;
		private DRANEBEX.DataGridView dgvToners;
		private System.Windows.Forms.DataGridViewTextBoxColumn colProduct;
		private System.Windows.Forms.DataGridViewTextBoxColumn colGrans;
		private DRANEBEX.Button btnFinish;
		private DRANEBEX.Button btnAddToner;
		private DRANEBEX.Button btnTint;
		private System.Windows.Forms.Label lblWeight;
		private DRANEBEX.Button btnEndTint;
		private System.Windows.Forms.Label lblTonerDescription;

		private delegate void delNoParams();

		public CustomMix()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Starts the toner selection process.
		/// </summary>
		private void btnAddToner_Click(object sender, EventArgs e)
		{
			// The dialog's selection handler stores the pick in SelectedToner, which is cleared
			// first so that a cancelled dialog adds nothing.
			AddToner AT = new AddToner();
			AT.BindingSource1.DataSource = Program.Toners;
			AT.BindingSource1.DataMember = "BindingListItems";
			AT.OnSelectionChanged += new SelectionChangedEventHandler(AT_OnSelectionChanged);
			bool NewToner = false;
			SelectedToner = null;

			if (AT.ShowDialog(this) == DialogResult.OK)
			{
				if (SelectedToner != null)
				{
					// The mix entry copies only the descriptions and starts at 0 grams;
					// btnEndTint_Click adds the weighed amount later.
					Program.MixToners.Items.Add(new Toner
					{
						Grams = 0.0M,
						ProductDescription = SelectedToner.ProductDescription,
						ProductNumber = SelectedToner.ProductNumber,
						CombinedDescription = SelectedToner.CombinedDescription
					});

					Program.MixToners.BindingListItems.Refresh();
					BindingSource1.DataSource = Program.MixToners;
					BindingSource1.DataMember = "BindingListItems";
					NewToner = true;
				}
			}
			ShowView();

			dgvToners.ClearSelection();
			// The last row is the toner just appended, so a new toner goes straight into tinting.
			if (dgvToners.Rows.Count > 0)
			{
				dgvToners.Rows[dgvToners.Rows.Count - 1].Selected = true;
				if (NewToner)
				{
					btnTint.PerformClick();
				}
			}
		}

		private void AT_OnSelectionChanged(IView ViewSource, object DataSource, string DataMember, object SelectedItem)
		{
			// When the reported item is the whole toner list rather than a row view, it is ignored
			// so the cast below never sees it.
			if (Program.Toners == SelectedItem)
			{
				return;
			}
			ObjectView<Toner> view = (ObjectView<Toner>)SelectedItem;
			this.SelectedToner = view.Object;
		}

		/// <summary>
		/// Allows the taring of the scale and the start of the weighing of the product. It is
		/// then weighed and added to the total weight for the product.
		/// </summary>
		private void btnTint_Click(object sender, EventArgs e)
		{
			// Only End Tint stays usable during a tint, and OnClosing refuses to close while it is
			// enabled.
			if (dgvToners.SelectedRows.Count > 0)
			{
				btnTint.Enabled = false;
				btnFinish.Enabled = false;
				btnAddToner.Enabled = false;
				dgvToners.Enabled = false;
				btnEndTint.Enabled = true;

				SelectedToner = ((ObjectView<Toner>)dgvToners.SelectedRows[0].DataBoundItem).Object;
				lblTonerDescription.Text = SelectedToner.CombinedDescription;

				// Tares before Tinting is set, then sends the product number to the scale display.
				StartWeighing();
				Tinting = true;
				ScaleMessage = SelectedToner.ProductNumber;
				WaitOnBool(ref ShowScaleMessage);
			}
		}

		/// <summary>
		/// Sent to the scale as a one-decimal string when the loop services DoTareWeight.
		/// </summary>
		private decimal TargetWeight
		{
			get { return this.m_TargetWeight; }
			set { this.m_TargetWeight = value; }
		}

		private string LastWeight
		{
			get { return this.m_LastWeight; }
			set
			{
				// Shares the form lock with UpdateWeight, so a reading is never swapped
				// mid-display.
				lock (this)
				{
					this.m_LastWeight = value;
				}
			}
		}

		/// <summary>
		/// General purpose wait method that puts a thread to sleep for
		/// 500 msecs.
		/// </summary>
		private void WaitOnBool(ref bool b)
		{
			// Pause before checking the thread. If it is alive, the flag is raised and messages
			// are pumped until the loop clears it or the scale stops. DoEvents is what lets the
			// loop's Invoke(UpdateWeight) run meanwhile, without it the loop would block and never
			// clear the flag.
			Thread.Sleep(500);
			System.Threading.ThreadState Status = thScaleThread.ThreadState;
			if (!ScaleIsShutdown && thScaleThread != null && (Status == ThreadState.Running || Status == ThreadState.WaitSleepJoin ||
				Status == ThreadState.Unstarted || Status == ThreadState.Suspended))
			{
				b = true;
				while (b)
				{
					Application.DoEvents();
					if (ScaleIsShutdown || thScaleThread == null || (thScaleThread != null && thScaleThread.ThreadState == ThreadState.Stopped))
					{
						b = false;
						return;
					}
				}
			}
			else
			{
				// can't communicate with the scale, so we exit
				Environment.ExitCode = -2;
				ShowMessage_OK_Warning("Scale Not Responding", "The scale is not responding.");
				this.Close();
			}
		}

		private void StartWeighing()
		{
			TargetWeight = 0;
			WaitOnBool(ref DoTareWeight);
		}

		private void UpdateWeight()
		{
			lock (this)
			{
				// An unparsable reading shows 0.0 but leaves TintedWeight and LastWeightDisplayed
				// as they were. For "12.34", TintedWeight becomes 12.34 and the label shows
				// "12.3".
				if (LastWeight != null)
				{
					if (string.Compare(LastWeight, LastWeightDisplayed) != 0)
					{
						decimal x = 0.0M;
						using (SoftwareCulture SC = new SoftwareCulture())
						{
							// shows the weight
							if (decimal.TryParse(LastWeight, out x))
							{
								LastWeightDisplayed = LastWeight;
								TintedWeight = x;
							}
						}
						lblWeight.Text = x.ToString("F1");
					}
				}
			}
		}

		/// <summary>
		/// Checks the scale status before closing.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			// Closing is cancelled outright while a tint is in progress.
			if (btnEndTint.Enabled)
			{
				e.Cancel = true;
				return;
			}

			if (!ScaleIsShutdown && thScaleThread != null && (thScaleThread.ThreadState == ThreadState.Running || thScaleThread.ThreadState == ThreadState.WaitSleepJoin))
			{
				WaitOnBool(ref HideDisplay);
			}

			// Keeps requesting shutdown until the loop has closed the scale or the thread is no
			// longer running or sleeping.
			while (!ScaleIsShutdown && thScaleThread != null && (thScaleThread.ThreadState == ThreadState.Running || thScaleThread.ThreadState == ThreadState.WaitSleepJoin))
			{
				WaitOnBool(ref ShutdownScale);
			}

			base.OnClosing(e);
		}

		/// <summary>
		/// Determines whether the scale is connected and functioning. 
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// Network communication gets a warning and exit code -1, and no scale thread is
			// started.
			if (ScaleCommunications.Equals("Network", StringComparison.CurrentCultureIgnoreCase))
			{
				ShowMessage_OK_Warning("New Scale", "This is the new scale.");
				Environment.ExitCode = -1;
				Close();
				return;
			}

			thScaleThread = new Thread(new ThreadStart(ScaleThread));
			thScaleThread.Name = "Scale Loop";
			thScaleThread.Start();

			Application.DoEvents();

			// Setting this releases the scale thread's wait; pumping messages keeps the form
			// responsive until the thread reports the connection result.
			ScaleStartNotProcessed = true;
			while (ScaleStartNotProcessed)
			{
				Application.DoEvents();
			}

			if (!ScaleIsShutdown)
			{
				StartWeighing();
			}
			else
			{
				// can't communicate with the scale, so we exit
				Environment.ExitCode = -2;
				ShowMessage_OK_Warning("Scale Not Responding", "The scale is not responding.");
			}
		}

		/// <summary>
		/// Establishes control of the scale.
		/// </summary>
		private void ScaleThread()
		{
			// initializes the scale
			using (SoftwareCulture SC = new SoftwareCulture())
			{
				// Waiting here keeps the thread from clearing the flag before OnShown sets it,
				// which would leave OnShown spinning forever.
				while (!ScaleStartNotProcessed)
				{
					Thread.Sleep(100);
				}

				// An unrecognised model, or a network PMA, leaves sc null and is handled below as
				// a failed connection.
				switch (ScaleModel.ToUpper())
				{
					case "PMA":
						if (ScaleCommunications.Equals("Network", StringComparison.CurrentCultureIgnoreCase))
						{
							// this will be a new drive in the next version, no implementation
							// will be required in this release
						}
						else
						{
							this.sc = new PMA7500(COMPort);
						}
						break;
					case "PANDA":
						this.sc = new Mettler(COMPort);
						break;
					case "GIBERTINI":
						this.sc = new Gibertini(COMPort);
						break;
				}

				if (this.sc == null || !this.sc.IsConnected())
				{
					ScaleIsShutdown = true;
					ScaleStartNotProcessed = false;
					return;
				}

				ScaleIsShutdown = false;
				ScaleStartNotProcessed = false;

				// had to add a delay since every other attempt to communicate would fail the first time
				System.Diagnostics.Stopwatch CSW = new System.Diagnostics.Stopwatch();
				try
				{
					CSW.Reset();
					CSW.Start();
					do
					{
						Thread.Sleep(0);
					} while (CSW.ElapsedMilliseconds < 250);
					CSW.Stop();

					// If this first read fails, the loop is skipped and the finally block marks
					// the scale shut down.
					if (this.sc.ReadWeight())
					{
						this.CanWeight = this.sc.LastWeightRead;

						// Each pass checks shutdown first, then reads the weight, then handles
						// tare, display and message requests in that order.
						while (true)
						{
							if (ShutdownScale == true)
							{
								this.sc.DoClose();
								ScaleIsShutdown = true;
								ShutdownScale = false;
								break;
							}

							if (this.sc.ReadWeight())
							{
								// A changed reading is pushed synchronously to the UI. If the form
								// has no handle, the scale is closed and the loop ends.
								if (LastWeight == null || string.Compare(LastWeight, this.sc.LastWeightRead.ToString(), true) != 0)
								{
									this.LastWeight = this.sc.LastWeightRead.ToString();
									if (this.IsHandleCreated)
									{
										// This call waits control to properly execute until the called delegate if finished. 
										// In this instance the display is showing the change in weight.
										Invoke(new delNoParams(UpdateWeight));
									}
									else
									{
										this.sc.DoClose();
										ScaleIsShutdown = true;
										break;
									}
								}

								// A tare request is honoured only on a pass whose weight read
								// succeeded.
								if (DoTareWeight == true)
								{
									sc.SetTargetWeight(TargetWeight.ToString("F1"), string.Empty);
									DoTareWeight = false;
								}
							}

							if (HideDisplay == true)
							{
								this.sc.HideDisplay();
								HideDisplay = false;
							}

							if (ShowDisplay == true)
							{
								this.sc.ShowDisplay();
								ShowDisplay = false;
							}

							if (ShowScaleMessage == true)
							{
								sc.ShowMessage(ScaleMessage);
								ShowScaleMessage = false;
							}

							// BeginInvoke posts the End Tint click without blocking the loop on
							// the UI thread.
							if (sc.UserPressedNext == true)
							{
								if (Tinting)
								{
									BeginInvoke(new delNoParams(this.btnEndTint.PerformClick));
								}
							}
						}
					}
				}
				catch (ThreadAbortException)
				{
					// On abort the driver is still closed; finally always marks shutdown so
					// UI-side waits end.
					sc.DoClose();
				}
				finally
				{
					ScaleIsShutdown = true;
				}
			}
		}

		/// <summary>
		/// This simply enables/disables buttons indicating that the Tinting is completed, then
		/// set the tint amount on the toner and clears the weight used  to weigh the Toner.
		/// </summary>
		private void btnEndTint_Click(object sender, EventArgs e)
		{
			Tinting = false;

			btnTint.Enabled = true;
			btnEndTint.Enabled = false;
			btnFinish.Enabled = true;
			btnAddToner.Enabled = true;
			dgvToners.Enabled = true;

			lblTonerDescription.Text = string.Empty;

			// Weights accumulate, so tinting the same toner twice at 12.3 g each leaves 24.6 g.
			SelectedToner.Grams += TintedWeight;
			Program.MixToners.BindingListItems.Refresh();

			dgvToners.ClearSelection();
			if (dgvToners.Rows.Count > 0)
			{
				dgvToners.Rows[dgvToners.Rows.Count - 1].Selected = true;
				// Selects the last row, then the first row still at zero grams (cell 1 is Grams)
				// replaces it, since the grid allows one selection.
				for (int i = 0; i < dgvToners.Rows.Count; i++)
				{
					if ((decimal)dgvToners.Rows[i].Cells[1].Value == 0.0M)
					{
						dgvToners.Rows[i].Selected = true;
						break;
					}
				}
			}

			ScaleMessage = " ";  // simply clears the scale status "Place the container on the scale"
			// WaitOnBool sets this flag again and waits for the loop to clear it after showing the
			// message.
			ShowScaleMessage = true;
			WaitOnBool(ref ShowScaleMessage);
		}

		/// <summary>
		/// Closes out the form.
		/// </summary>
		private void btnFinish_Click(object sender, EventArgs e)
		{
			// Goes through OnClosing, which shuts down the scale thread.
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer components only on an explicit dispose, not from a finalizer.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvToners = new DRANEBEX.DataGridView();
			this.colProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colGrans = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnFinish = new DRANEBEX.Button();
			this.btnAddToner = new DRANEBEX.Button();
			this.btnTint = new DRANEBEX.Button();
			this.lblWeight = new System.Windows.Forms.Label();
			this.btnEndTint = new DRANEBEX.Button();
			this.lblTonerDescription = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.WorkPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvToners)).BeginInit();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnEndTint);
			this.ButtonPanel.Controls.Add(this.btnTint);
			this.ButtonPanel.Controls.Add(this.btnAddToner);
			this.ButtonPanel.Controls.Add(this.btnFinish);
			this.ButtonPanel.Location = new System.Drawing.Point(5, 401);
			this.ButtonPanel.Size = new System.Drawing.Size(609, 60);
			this.ButtonPanel.TabIndex = 0;
			this.ButtonPanel.Controls.SetChildIndex(this.btnFinish, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnAddToner, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnTint, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnEndTint, 0);
			// 
			// WorkPanel
			// 
			this.WorkPanel.Controls.Add(this.dgvToners);
			this.WorkPanel.Controls.Add(this.lblWeight);
			this.WorkPanel.Controls.Add(this.lblTonerDescription);
			this.WorkPanel.Size = new System.Drawing.Size(609, 321);
			this.WorkPanel.TabIndex = 1;
			// 
			// TheHomeButton
			// 
			this.TheHomeButton.Location = new System.Drawing.Point(374, 466);
			this.TheHomeButton.Visible = false;
			// 
			// TheBackButton
			// 
			this.TheBackButton.Location = new System.Drawing.Point(124, 466);
			this.TheBackButton.Visible = false;
			// 
			// TheSaveOrSelectButton
			// 
			this.TheSaveOrSelectButton.Location = new System.Drawing.Point(249, 466);
			// 
			// dgvToners
			// 
			this.dgvToners.AllowUserToAddRows = false;
			this.dgvToners.AllowUserToDeleteRows = false;
			this.dgvToners.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvToners.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvToners.AutoGenerateColumns = false;
			this.dgvToners.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvToners.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvToners.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvToners.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProduct,
            this.colGrans});
			this.dgvToners.CommitOnContentSingleClick = false;
			this.dgvToners.CommitOnDoubleClick = true;
			this.dgvToners.DataSource = this.ModelBindingSource1;
			this.dgvToners.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvToners.IsEditGrid = false;
			this.dgvToners.Location = new System.Drawing.Point(0, 129);
			this.dgvToners.MultiSelect = false;
			this.dgvToners.Name = "dgvToners";
			this.dgvToners.ReadOnly = true;
			this.dgvToners.RowHeadersVisible = false;
			this.dgvToners.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvToners.SingleColumnStyle = false;
			this.dgvToners.Size = new System.Drawing.Size(609, 192);
			this.dgvToners.StandardTab = true;
			this.dgvToners.TabIndex = 0;
			// 
			// colProduct
			// 
			this.colProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colProduct.DataPropertyName = "CombinedDescription";
			this.colProduct.HeaderText = "Product";
			this.colProduct.Name = "colProduct";
			this.colProduct.ReadOnly = true;
			this.colProduct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colGrans
			// 
			this.colGrans.DataPropertyName = "Grams";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "N1";
			this.colGrans.DefaultCellStyle = dataGridViewCellStyle2;
			this.colGrans.HeaderText = "Grams";
			this.colGrans.Name = "colGrans";
			this.colGrans.ReadOnly = true;
			this.colGrans.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnFinish.DoubleHeight = false;
			this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFinish.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnFinish.ForeColor = System.Drawing.Color.Black;
			this.btnFinish.Location = new System.Drawing.Point(454, 15);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(141, 30);
			this.btnFinish.TabIndex = 2;
			this.btnFinish.Text = "Save";
			this.btnFinish.UseStandardStyle = false;
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// btnAddToner
			// 
			this.btnAddToner.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddToner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnAddToner.DoubleHeight = false;
			this.btnAddToner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddToner.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnAddToner.ForeColor = System.Drawing.Color.Black;
			this.btnAddToner.Location = new System.Drawing.Point(13, 15);
			this.btnAddToner.Name = "btnAddToner";
			this.btnAddToner.Size = new System.Drawing.Size(141, 30);
			this.btnAddToner.TabIndex = 0;
			this.btnAddToner.Text = "Add Toner";
			this.btnAddToner.UseStandardStyle = false;
			this.btnAddToner.UseVisualStyleBackColor = false;
			this.btnAddToner.Click += new System.EventHandler(this.btnAddToner_Click);
			// 
			// btnTint
			// 
			this.btnTint.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnTint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnTint.DoubleHeight = false;
			this.btnTint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTint.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnTint.ForeColor = System.Drawing.Color.Black;
			this.btnTint.Location = new System.Drawing.Point(160, 15);
			this.btnTint.Name = "btnTint";
			this.btnTint.Size = new System.Drawing.Size(141, 30);
			this.btnTint.TabIndex = 1;
			this.btnTint.Text = "Start Tint";
			this.btnTint.UseStandardStyle = false;
			this.btnTint.UseVisualStyleBackColor = false;
			this.btnTint.Click += new System.EventHandler(this.btnTint_Click);
			// 
			// lblWeight
			// 
			this.lblWeight.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblWeight.Font = new System.Drawing.Font("Segoe UI", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWeight.Location = new System.Drawing.Point(0, 27);
			this.lblWeight.Name = "lblWeight";
			this.lblWeight.Size = new System.Drawing.Size(609, 102);
			this.lblWeight.TabIndex = 1;
			this.lblWeight.Text = "--";
			this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnEndTint
			// 
			this.btnEndTint.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnEndTint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnEndTint.DoubleHeight = false;
			this.btnEndTint.Enabled = false;
			this.btnEndTint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEndTint.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnEndTint.ForeColor = System.Drawing.Color.Black;
			this.btnEndTint.Location = new System.Drawing.Point(307, 15);
			this.btnEndTint.Name = "btnEndTint";
			this.btnEndTint.Size = new System.Drawing.Size(141, 30);
			this.btnEndTint.TabIndex = 3;
			this.btnEndTint.Text = "End Tint";
			this.btnEndTint.UseStandardStyle = false;
			this.btnEndTint.UseVisualStyleBackColor = false;
			this.btnEndTint.Click += new System.EventHandler(this.btnEndTint_Click);
			// 
			// lblTonerDescription
			// 
			this.lblTonerDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTonerDescription.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTonerDescription.Location = new System.Drawing.Point(0, 0);
			this.lblTonerDescription.Name = "lblTonerDescription";
			this.lblTonerDescription.Size = new System.Drawing.Size(609, 27);
			this.lblTonerDescription.TabIndex = 2;
			this.lblTonerDescription.Text = "-";
			this.lblTonerDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CustomMix
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(619, 501);
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.Name = "CustomMix";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Designs by SelreVex";
			this.ButtonPanel.ResumeLayout(false);
			this.WorkPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvToners)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
