namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public partial class SystemSettingsOutput
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		/// <remarks>
		/// One column per output (panelOut0 to panelOut7, each holding a group box), the rows
		/// headed by the shared labelSys labels on the left; the Open and Closed buttons of an
		/// output share that output's group box, so they form one radio group.
		/// </remarks>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelBack = new System.Windows.Forms.Panel();
			this.labelSysOutput = new System.Windows.Forms.Label();
			this.labelSysResForExtIllu = new System.Windows.Forms.Label();
			this.labelSysEvents = new System.Windows.Forms.Label();
			this.labelSysRead = new System.Windows.Forms.Label();
			this.labelSysNoRead = new System.Windows.Forms.Label();
			this.labelSysValidationFailure = new System.Windows.Forms.Label();
			this.labelSysTriggerOverrun = new System.Windows.Forms.Label();
			this.labelSysBufferOverflow = new System.Windows.Forms.Label();
			this.labelSysVerificationFailure = new System.Windows.Forms.Label();
			this.labelSysAction = new System.Windows.Forms.Label();
			this.labelSysOpen = new System.Windows.Forms.Label();
			this.labelSysClosed = new System.Windows.Forms.Label();
			this.labelSysPulseWidth = new System.Windows.Forms.Label();
			this.panelOut0 = new System.Windows.Forms.Panel();
			this.groupBoxOut0 = new System.Windows.Forms.GroupBox();
			this.labelOut0 = new System.Windows.Forms.Label();
			this.checkBoxOut0_ResForExtIllu = new System.Windows.Forms.CheckBox();
			this.checkBoxOut0_Read = new System.Windows.Forms.CheckBox();
			this.checkBoxOut0_NoRead = new System.Windows.Forms.CheckBox();
			this.checkBoxOut0_ValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxOut0_TriggerOverrun = new System.Windows.Forms.CheckBox();
			this.checkBoxOut0_BufferOverflow = new System.Windows.Forms.CheckBox();
			this.checkBoxOut0_VerificationFailure = new System.Windows.Forms.CheckBox();
			this.radioButtonOut0_Open = new System.Windows.Forms.RadioButton();
			this.radioButtonOut0_Closed = new System.Windows.Forms.RadioButton();
			this.textBoxOut0_PulseWidth = new System.Windows.Forms.TextBox();
			this.panelOut1 = new System.Windows.Forms.Panel();
			this.groupBoxOut1 = new System.Windows.Forms.GroupBox();
			this.labelOut1 = new System.Windows.Forms.Label();
			this.checkBoxOut1_ResForExtIllu = new System.Windows.Forms.CheckBox();
			this.checkBoxOut1_Read = new System.Windows.Forms.CheckBox();
			this.checkBoxOut1_NoRead = new System.Windows.Forms.CheckBox();
			this.checkBoxOut1_ValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxOut1_TriggerOverrun = new System.Windows.Forms.CheckBox();
			this.checkBoxOut1_BufferOverflow = new System.Windows.Forms.CheckBox();
			this.checkBoxOut1_VerificationFailure = new System.Windows.Forms.CheckBox();
			this.radioButtonOut1_Open = new System.Windows.Forms.RadioButton();
			this.radioButtonOut1_Closed = new System.Windows.Forms.RadioButton();
			this.textBoxOut1_PulseWidth = new System.Windows.Forms.TextBox();
			this.panelOut2 = new System.Windows.Forms.Panel();
			this.groupBoxOut2 = new System.Windows.Forms.GroupBox();
			this.labelOut2 = new System.Windows.Forms.Label();
			this.checkBoxOut2_ResForExtIllu = new System.Windows.Forms.CheckBox();
			this.checkBoxOut2_Read = new System.Windows.Forms.CheckBox();
			this.checkBoxOut2_NoRead = new System.Windows.Forms.CheckBox();
			this.checkBoxOut2_ValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxOut2_TriggerOverrun = new System.Windows.Forms.CheckBox();
			this.checkBoxOut2_BufferOverflow = new System.Windows.Forms.CheckBox();
			this.checkBoxOut2_VerificationFailure = new System.Windows.Forms.CheckBox();
			this.radioButtonOut2_Open = new System.Windows.Forms.RadioButton();
			this.radioButtonOut2_Closed = new System.Windows.Forms.RadioButton();
			this.textBoxOut2_PulseWidth = new System.Windows.Forms.TextBox();
			this.panelOut3 = new System.Windows.Forms.Panel();
			this.groupBoxOut3 = new System.Windows.Forms.GroupBox();
			this.labelOut3 = new System.Windows.Forms.Label();
			this.checkBoxOut3_ResForExtIllu = new System.Windows.Forms.CheckBox();
			this.checkBoxOut3_Read = new System.Windows.Forms.CheckBox();
			this.checkBoxOut3_NoRead = new System.Windows.Forms.CheckBox();
			this.checkBoxOut3_ValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxOut3_TriggerOverrun = new System.Windows.Forms.CheckBox();
			this.checkBoxOut3_BufferOverflow = new System.Windows.Forms.CheckBox();
			this.checkBoxOut3_VerificationFailure = new System.Windows.Forms.CheckBox();
			this.radioButtonOut3_Open = new System.Windows.Forms.RadioButton();
			this.radioButtonOut3_Closed = new System.Windows.Forms.RadioButton();
			this.textBoxOut3_PulseWidth = new System.Windows.Forms.TextBox();
			this.panelOut4 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelOut4 = new System.Windows.Forms.Label();
			this.checkBoxOut4_ResForExtIllu = new System.Windows.Forms.CheckBox();
			this.checkBoxOut4_Read = new System.Windows.Forms.CheckBox();
			this.checkBoxOut4_NoRead = new System.Windows.Forms.CheckBox();
			this.checkBoxOut4_ValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxOut4_TriggerOverrun = new System.Windows.Forms.CheckBox();
			this.checkBoxOut4_BufferOverflow = new System.Windows.Forms.CheckBox();
			this.checkBoxOut4_VerificationFailure = new System.Windows.Forms.CheckBox();
			this.radioButtonOut4_Open = new System.Windows.Forms.RadioButton();
			this.radioButtonOut4_Closed = new System.Windows.Forms.RadioButton();
			this.textBoxOut4_PulseWidth = new System.Windows.Forms.TextBox();
			this.panelOut5 = new System.Windows.Forms.Panel();
			this.groupBoxOut5 = new System.Windows.Forms.GroupBox();
			this.labelOut5 = new System.Windows.Forms.Label();
			this.checkBoxOut5_ResForExtIllu = new System.Windows.Forms.CheckBox();
			this.checkBoxOut5_Read = new System.Windows.Forms.CheckBox();
			this.checkBoxOut5_NoRead = new System.Windows.Forms.CheckBox();
			this.checkBoxOut5_ValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxOut5_TriggerOverrun = new System.Windows.Forms.CheckBox();
			this.checkBoxOut5_BufferOverflow = new System.Windows.Forms.CheckBox();
			this.checkBoxOut5_VerificationFailure = new System.Windows.Forms.CheckBox();
			this.radioButtonOut5_Open = new System.Windows.Forms.RadioButton();
			this.radioButtonOut5_Closed = new System.Windows.Forms.RadioButton();
			this.textBoxOut5_PulseWidth = new System.Windows.Forms.TextBox();
			this.panelOut6 = new System.Windows.Forms.Panel();
			this.groupBoxOut6 = new System.Windows.Forms.GroupBox();
			this.labelOut6 = new System.Windows.Forms.Label();
			this.checkBoxOut6_ResForExtIllu = new System.Windows.Forms.CheckBox();
			this.checkBoxOut6_Read = new System.Windows.Forms.CheckBox();
			this.checkBoxOut6_NoRead = new System.Windows.Forms.CheckBox();
			this.checkBoxOut6_ValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxOut6_TriggerOverrun = new System.Windows.Forms.CheckBox();
			this.checkBoxOut6_BufferOverflow = new System.Windows.Forms.CheckBox();
			this.checkBoxOut6_VerificationFailure = new System.Windows.Forms.CheckBox();
			this.radioButtonOut6_Open = new System.Windows.Forms.RadioButton();
			this.radioButtonOut6_Closed = new System.Windows.Forms.RadioButton();
			this.textBoxOut6_PulseWidth = new System.Windows.Forms.TextBox();
			this.panelOut7 = new System.Windows.Forms.Panel();
			this.groupBoxOut7 = new System.Windows.Forms.GroupBox();
			this.labelOut7 = new System.Windows.Forms.Label();
			this.checkBoxOut7_ResForExtIllu = new System.Windows.Forms.CheckBox();
			this.checkBoxOut7_Read = new System.Windows.Forms.CheckBox();
			this.checkBoxOut7_NoRead = new System.Windows.Forms.CheckBox();
			this.checkBoxOut7_ValidationFailure = new System.Windows.Forms.CheckBox();
			this.checkBoxOut7_TriggerOverrun = new System.Windows.Forms.CheckBox();
			this.checkBoxOut7_BufferOverflow = new System.Windows.Forms.CheckBox();
			this.checkBoxOut7_VerificationFailure = new System.Windows.Forms.CheckBox();
			this.radioButtonOut7_Open = new System.Windows.Forms.RadioButton();
			this.radioButtonOut7_Closed = new System.Windows.Forms.RadioButton();
			this.textBoxOut7_PulseWidth = new System.Windows.Forms.TextBox();
			this.checkBoxEnableBeeper = new System.Windows.Forms.CheckBox();
			this.labelOutputString = new System.Windows.Forms.Label();
			this.textBoxOutputString = new System.Windows.Forms.TextBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuNone = new System.Windows.Forms.ContextMenu();
			this.groupBoxBack = new System.Windows.Forms.GroupBox();
			this.panelBack.SuspendLayout();
			this.panelOut0.SuspendLayout();
			this.groupBoxOut0.SuspendLayout();
			this.panelOut1.SuspendLayout();
			this.groupBoxOut1.SuspendLayout();
			this.panelOut2.SuspendLayout();
			this.groupBoxOut2.SuspendLayout();
			this.panelOut3.SuspendLayout();
			this.groupBoxOut3.SuspendLayout();
			this.panelOut4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelOut5.SuspendLayout();
			this.groupBoxOut5.SuspendLayout();
			this.panelOut6.SuspendLayout();
			this.groupBoxOut6.SuspendLayout();
			this.panelOut7.SuspendLayout();
			this.groupBoxOut7.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.labelSysOutput);
			this.panelBack.Controls.Add(this.labelSysResForExtIllu);
			this.panelBack.Controls.Add(this.labelSysEvents);
			this.panelBack.Controls.Add(this.labelSysRead);
			this.panelBack.Controls.Add(this.labelSysNoRead);
			this.panelBack.Controls.Add(this.labelSysValidationFailure);
			this.panelBack.Controls.Add(this.labelSysTriggerOverrun);
			this.panelBack.Controls.Add(this.labelSysBufferOverflow);
			this.panelBack.Controls.Add(this.labelSysVerificationFailure);
			this.panelBack.Controls.Add(this.labelSysAction);
			this.panelBack.Controls.Add(this.labelSysOpen);
			this.panelBack.Controls.Add(this.labelSysClosed);
			this.panelBack.Controls.Add(this.labelSysPulseWidth);
			this.panelBack.Controls.Add(this.panelOut0);
			this.panelBack.Controls.Add(this.panelOut1);
			this.panelBack.Controls.Add(this.panelOut2);
			this.panelBack.Controls.Add(this.panelOut3);
			this.panelBack.Controls.Add(this.panelOut4);
			this.panelBack.Controls.Add(this.panelOut5);
			this.panelBack.Controls.Add(this.panelOut6);
			this.panelBack.Controls.Add(this.panelOut7);
			this.panelBack.Controls.Add(this.checkBoxEnableBeeper);
			this.panelBack.Controls.Add(this.labelOutputString);
			this.panelBack.Controls.Add(this.textBoxOutputString);
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(456, 408);
			this.panelBack.TabIndex = 0;
			// 
			// labelSysOutput
			// 
			this.labelSysOutput.Location = new System.Drawing.Point(4, 8);
			this.labelSysOutput.Name = "labelSysOutput";
			this.labelSysOutput.Size = new System.Drawing.Size(192, 24);
			this.labelSysOutput.TabIndex = 0;
			this.labelSysOutput.Text = "Output";
			this.labelSysOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysResForExtIllu
			// 
			this.labelSysResForExtIllu.Location = new System.Drawing.Point(4, 32);
			this.labelSysResForExtIllu.Name = "labelSysResForExtIllu";
			this.labelSysResForExtIllu.Size = new System.Drawing.Size(192, 24);
			this.labelSysResForExtIllu.TabIndex = 1;
			this.labelSysResForExtIllu.Text = "Reserved for external illumination";
			this.labelSysResForExtIllu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysEvents
			// 
			this.labelSysEvents.Location = new System.Drawing.Point(4, 56);
			this.labelSysEvents.Name = "labelSysEvents";
			this.labelSysEvents.Size = new System.Drawing.Size(192, 24);
			this.labelSysEvents.TabIndex = 2;
			this.labelSysEvents.Text = "Events";
			this.labelSysEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysRead
			// 
			this.labelSysRead.Location = new System.Drawing.Point(4, 80);
			this.labelSysRead.Name = "labelSysRead";
			this.labelSysRead.Size = new System.Drawing.Size(192, 24);
			this.labelSysRead.TabIndex = 3;
			this.labelSysRead.Text = "Read";
			this.labelSysRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysNoRead
			// 
			this.labelSysNoRead.Location = new System.Drawing.Point(4, 104);
			this.labelSysNoRead.Name = "labelSysNoRead";
			this.labelSysNoRead.Size = new System.Drawing.Size(192, 24);
			this.labelSysNoRead.TabIndex = 4;
			this.labelSysNoRead.Text = "No read";
			this.labelSysNoRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysValidationFailure
			// 
			this.labelSysValidationFailure.Location = new System.Drawing.Point(4, 128);
			this.labelSysValidationFailure.Name = "labelSysValidationFailure";
			this.labelSysValidationFailure.Size = new System.Drawing.Size(192, 24);
			this.labelSysValidationFailure.TabIndex = 5;
			this.labelSysValidationFailure.Text = "Validation failure";
			this.labelSysValidationFailure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysTriggerOverrun
			// 
			this.labelSysTriggerOverrun.Location = new System.Drawing.Point(4, 152);
			this.labelSysTriggerOverrun.Name = "labelSysTriggerOverrun";
			this.labelSysTriggerOverrun.Size = new System.Drawing.Size(192, 24);
			this.labelSysTriggerOverrun.TabIndex = 6;
			this.labelSysTriggerOverrun.Text = "Trigger overrun";
			this.labelSysTriggerOverrun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysBufferOverflow
			// 
			this.labelSysBufferOverflow.Location = new System.Drawing.Point(4, 176);
			this.labelSysBufferOverflow.Name = "labelSysBufferOverflow";
			this.labelSysBufferOverflow.Size = new System.Drawing.Size(192, 24);
			this.labelSysBufferOverflow.TabIndex = 7;
			this.labelSysBufferOverflow.Text = "Buffer overflow";
			this.labelSysBufferOverflow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysVerificationFailure
			// 
			this.labelSysVerificationFailure.Location = new System.Drawing.Point(4, 200);
			this.labelSysVerificationFailure.Name = "labelSysVerificationFailure";
			this.labelSysVerificationFailure.Size = new System.Drawing.Size(192, 24);
			this.labelSysVerificationFailure.TabIndex = 8;
			this.labelSysVerificationFailure.Text = "Verification failure";
			this.labelSysVerificationFailure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysAction
			// 
			this.labelSysAction.Location = new System.Drawing.Point(4, 224);
			this.labelSysAction.Name = "labelSysAction";
			this.labelSysAction.Size = new System.Drawing.Size(192, 24);
			this.labelSysAction.TabIndex = 9;
			this.labelSysAction.Text = "Action";
			this.labelSysAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysOpen
			// 
			this.labelSysOpen.Location = new System.Drawing.Point(4, 248);
			this.labelSysOpen.Name = "labelSysOpen";
			this.labelSysOpen.Size = new System.Drawing.Size(192, 24);
			this.labelSysOpen.TabIndex = 10;
			this.labelSysOpen.Text = "Open";
			this.labelSysOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysClosed
			// 
			this.labelSysClosed.Location = new System.Drawing.Point(4, 272);
			this.labelSysClosed.Name = "labelSysClosed";
			this.labelSysClosed.Size = new System.Drawing.Size(192, 24);
			this.labelSysClosed.TabIndex = 11;
			this.labelSysClosed.Text = "Closed";
			this.labelSysClosed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSysPulseWidth
			// 
			this.labelSysPulseWidth.Location = new System.Drawing.Point(4, 296);
			this.labelSysPulseWidth.Name = "labelSysPulseWidth";
			this.labelSysPulseWidth.Size = new System.Drawing.Size(192, 24);
			this.labelSysPulseWidth.TabIndex = 12;
			this.labelSysPulseWidth.Text = "Pulse width";
			this.labelSysPulseWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelOut0
			// 
			this.panelOut0.Controls.Add(this.groupBoxOut0);
			this.panelOut0.Location = new System.Drawing.Point(200, 0);
			this.panelOut0.Name = "panelOut0";
			this.panelOut0.Size = new System.Drawing.Size(32, 324);
			this.panelOut0.TabIndex = 13;
			// 
			// groupBoxOut0
			// 
			this.groupBoxOut0.Controls.Add(this.labelOut0);
			this.groupBoxOut0.Controls.Add(this.checkBoxOut0_ResForExtIllu);
			this.groupBoxOut0.Controls.Add(this.checkBoxOut0_Read);
			this.groupBoxOut0.Controls.Add(this.checkBoxOut0_NoRead);
			this.groupBoxOut0.Controls.Add(this.checkBoxOut0_ValidationFailure);
			this.groupBoxOut0.Controls.Add(this.checkBoxOut0_TriggerOverrun);
			this.groupBoxOut0.Controls.Add(this.checkBoxOut0_BufferOverflow);
			this.groupBoxOut0.Controls.Add(this.checkBoxOut0_VerificationFailure);
			this.groupBoxOut0.Controls.Add(this.radioButtonOut0_Open);
			this.groupBoxOut0.Controls.Add(this.radioButtonOut0_Closed);
			this.groupBoxOut0.Controls.Add(this.textBoxOut0_PulseWidth);
			this.groupBoxOut0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxOut0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOut0.Location = new System.Drawing.Point(0, 0);
			this.groupBoxOut0.Name = "groupBoxOut0";
			this.groupBoxOut0.Size = new System.Drawing.Size(32, 324);
			this.groupBoxOut0.TabIndex = 0;
			this.groupBoxOut0.TabStop = false;
			// 
			// labelOut0
			// 
			this.labelOut0.Location = new System.Drawing.Point(2, 8);
			this.labelOut0.Name = "labelOut0";
			this.labelOut0.Size = new System.Drawing.Size(28, 24);
			this.labelOut0.TabIndex = 0;
			this.labelOut0.Text = "0";
			this.labelOut0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBoxOut0_ResForExtIllu
			// 
			this.checkBoxOut0_ResForExtIllu.Location = new System.Drawing.Point(8, 32);
			this.checkBoxOut0_ResForExtIllu.Name = "checkBoxOut0_ResForExtIllu";
			this.checkBoxOut0_ResForExtIllu.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut0_ResForExtIllu.TabIndex = 1;
			this.checkBoxOut0_ResForExtIllu.CheckedChanged += new System.EventHandler(this.checkBoxOut0_ResForExtIllu_CheckedChanged);
			// 
			// checkBoxOut0_Read
			// 
			this.checkBoxOut0_Read.Location = new System.Drawing.Point(8, 80);
			this.checkBoxOut0_Read.Name = "checkBoxOut0_Read";
			this.checkBoxOut0_Read.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut0_Read.TabIndex = 2;
			this.checkBoxOut0_Read.CheckedChanged += new System.EventHandler(this.checkBoxOut0_Read_CheckedChanged);
			// 
			// checkBoxOut0_NoRead
			// 
			this.checkBoxOut0_NoRead.Location = new System.Drawing.Point(8, 104);
			this.checkBoxOut0_NoRead.Name = "checkBoxOut0_NoRead";
			this.checkBoxOut0_NoRead.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut0_NoRead.TabIndex = 3;
			this.checkBoxOut0_NoRead.CheckedChanged += new System.EventHandler(this.checkBoxOut0_NoRead_CheckedChanged);
			// 
			// checkBoxOut0_ValidationFailure
			// 
			this.checkBoxOut0_ValidationFailure.Location = new System.Drawing.Point(8, 128);
			this.checkBoxOut0_ValidationFailure.Name = "checkBoxOut0_ValidationFailure";
			this.checkBoxOut0_ValidationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut0_ValidationFailure.TabIndex = 4;
			this.checkBoxOut0_ValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut0_ValidationFailure_CheckedChanged);
			// 
			// checkBoxOut0_TriggerOverrun
			// 
			this.checkBoxOut0_TriggerOverrun.Location = new System.Drawing.Point(8, 152);
			this.checkBoxOut0_TriggerOverrun.Name = "checkBoxOut0_TriggerOverrun";
			this.checkBoxOut0_TriggerOverrun.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut0_TriggerOverrun.TabIndex = 5;
			this.checkBoxOut0_TriggerOverrun.CheckedChanged += new System.EventHandler(this.checkBoxOut0_TriggerOverrun_CheckedChanged);
			// 
			// checkBoxOut0_BufferOverflow
			// 
			this.checkBoxOut0_BufferOverflow.Location = new System.Drawing.Point(8, 176);
			this.checkBoxOut0_BufferOverflow.Name = "checkBoxOut0_BufferOverflow";
			this.checkBoxOut0_BufferOverflow.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut0_BufferOverflow.TabIndex = 6;
			this.checkBoxOut0_BufferOverflow.CheckedChanged += new System.EventHandler(this.checkBoxOut0_BufferOverflow_CheckedChanged);
			// 
			// checkBoxOut0_VerificationFailure
			// 
			this.checkBoxOut0_VerificationFailure.Location = new System.Drawing.Point(8, 200);
			this.checkBoxOut0_VerificationFailure.Name = "checkBoxOut0_VerificationFailure";
			this.checkBoxOut0_VerificationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut0_VerificationFailure.TabIndex = 7;
			this.checkBoxOut0_VerificationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut0_VerificationFailure_CheckedChanged);
			// 
			// radioButtonOut0_Open
			// 
			this.radioButtonOut0_Open.Location = new System.Drawing.Point(8, 248);
			this.radioButtonOut0_Open.Name = "radioButtonOut0_Open";
			this.radioButtonOut0_Open.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut0_Open.TabIndex = 8;
			this.radioButtonOut0_Open.CheckedChanged += new System.EventHandler(this.radioButtonOut0_Open_CheckedChanged);
			// 
			// radioButtonOut0_Closed
			// 
			this.radioButtonOut0_Closed.Location = new System.Drawing.Point(8, 272);
			this.radioButtonOut0_Closed.Name = "radioButtonOut0_Closed";
			this.radioButtonOut0_Closed.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut0_Closed.TabIndex = 9;
			// 
			// textBoxOut0_PulseWidth
			// 
			this.textBoxOut0_PulseWidth.Location = new System.Drawing.Point(2, 298);
			this.textBoxOut0_PulseWidth.Name = "textBoxOut0_PulseWidth";
			this.textBoxOut0_PulseWidth.Size = new System.Drawing.Size(28, 20);
			this.textBoxOut0_PulseWidth.TabIndex = 10;
			this.textBoxOut0_PulseWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOut0_PulseWidth_KeyDown);
			this.textBoxOut0_PulseWidth.Leave += new System.EventHandler(this.textBoxOut0_PulseWidth_Leave);
			// 
			// panelOut1
			// 
			this.panelOut1.Controls.Add(this.groupBoxOut1);
			this.panelOut1.Location = new System.Drawing.Point(232, 0);
			this.panelOut1.Name = "panelOut1";
			this.panelOut1.Size = new System.Drawing.Size(32, 324);
			this.panelOut1.TabIndex = 14;
			// 
			// groupBoxOut1
			// 
			this.groupBoxOut1.Controls.Add(this.labelOut1);
			this.groupBoxOut1.Controls.Add(this.checkBoxOut1_ResForExtIllu);
			this.groupBoxOut1.Controls.Add(this.checkBoxOut1_Read);
			this.groupBoxOut1.Controls.Add(this.checkBoxOut1_NoRead);
			this.groupBoxOut1.Controls.Add(this.checkBoxOut1_ValidationFailure);
			this.groupBoxOut1.Controls.Add(this.checkBoxOut1_TriggerOverrun);
			this.groupBoxOut1.Controls.Add(this.checkBoxOut1_BufferOverflow);
			this.groupBoxOut1.Controls.Add(this.checkBoxOut1_VerificationFailure);
			this.groupBoxOut1.Controls.Add(this.radioButtonOut1_Open);
			this.groupBoxOut1.Controls.Add(this.radioButtonOut1_Closed);
			this.groupBoxOut1.Controls.Add(this.textBoxOut1_PulseWidth);
			this.groupBoxOut1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxOut1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOut1.Location = new System.Drawing.Point(0, 0);
			this.groupBoxOut1.Name = "groupBoxOut1";
			this.groupBoxOut1.Size = new System.Drawing.Size(32, 324);
			this.groupBoxOut1.TabIndex = 0;
			this.groupBoxOut1.TabStop = false;
			// 
			// labelOut1
			// 
			this.labelOut1.Location = new System.Drawing.Point(2, 8);
			this.labelOut1.Name = "labelOut1";
			this.labelOut1.Size = new System.Drawing.Size(28, 24);
			this.labelOut1.TabIndex = 0;
			this.labelOut1.Text = "1";
			this.labelOut1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBoxOut1_ResForExtIllu
			// 
			this.checkBoxOut1_ResForExtIllu.Location = new System.Drawing.Point(8, 32);
			this.checkBoxOut1_ResForExtIllu.Name = "checkBoxOut1_ResForExtIllu";
			this.checkBoxOut1_ResForExtIllu.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut1_ResForExtIllu.TabIndex = 1;
			this.checkBoxOut1_ResForExtIllu.CheckedChanged += new System.EventHandler(this.checkBoxOut1_ResForExtIllu_CheckedChanged);
			// 
			// checkBoxOut1_Read
			// 
			this.checkBoxOut1_Read.Location = new System.Drawing.Point(8, 80);
			this.checkBoxOut1_Read.Name = "checkBoxOut1_Read";
			this.checkBoxOut1_Read.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut1_Read.TabIndex = 2;
			this.checkBoxOut1_Read.CheckedChanged += new System.EventHandler(this.checkBoxOut1_Read_CheckedChanged);
			// 
			// checkBoxOut1_NoRead
			// 
			this.checkBoxOut1_NoRead.Location = new System.Drawing.Point(8, 104);
			this.checkBoxOut1_NoRead.Name = "checkBoxOut1_NoRead";
			this.checkBoxOut1_NoRead.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut1_NoRead.TabIndex = 3;
			this.checkBoxOut1_NoRead.CheckedChanged += new System.EventHandler(this.checkBoxOut1_NoRead_CheckedChanged);
			// 
			// checkBoxOut1_ValidationFailure
			// 
			this.checkBoxOut1_ValidationFailure.Location = new System.Drawing.Point(8, 128);
			this.checkBoxOut1_ValidationFailure.Name = "checkBoxOut1_ValidationFailure";
			this.checkBoxOut1_ValidationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut1_ValidationFailure.TabIndex = 4;
			this.checkBoxOut1_ValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut1_ValidationFailure_CheckedChanged);
			// 
			// checkBoxOut1_TriggerOverrun
			// 
			this.checkBoxOut1_TriggerOverrun.Location = new System.Drawing.Point(8, 152);
			this.checkBoxOut1_TriggerOverrun.Name = "checkBoxOut1_TriggerOverrun";
			this.checkBoxOut1_TriggerOverrun.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut1_TriggerOverrun.TabIndex = 5;
			this.checkBoxOut1_TriggerOverrun.CheckedChanged += new System.EventHandler(this.checkBoxOut1_TriggerOverrun_CheckedChanged);
			// 
			// checkBoxOut1_BufferOverflow
			// 
			this.checkBoxOut1_BufferOverflow.Location = new System.Drawing.Point(8, 176);
			this.checkBoxOut1_BufferOverflow.Name = "checkBoxOut1_BufferOverflow";
			this.checkBoxOut1_BufferOverflow.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut1_BufferOverflow.TabIndex = 6;
			this.checkBoxOut1_BufferOverflow.CheckedChanged += new System.EventHandler(this.checkBoxOut1_BufferOverflow_CheckedChanged);
			// 
			// checkBoxOut1_VerificationFailure
			// 
			this.checkBoxOut1_VerificationFailure.Location = new System.Drawing.Point(8, 200);
			this.checkBoxOut1_VerificationFailure.Name = "checkBoxOut1_VerificationFailure";
			this.checkBoxOut1_VerificationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut1_VerificationFailure.TabIndex = 7;
			this.checkBoxOut1_VerificationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut1_VerificationFailure_CheckedChanged);
			// 
			// radioButtonOut1_Open
			// 
			this.radioButtonOut1_Open.Location = new System.Drawing.Point(8, 248);
			this.radioButtonOut1_Open.Name = "radioButtonOut1_Open";
			this.radioButtonOut1_Open.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut1_Open.TabIndex = 8;
			this.radioButtonOut1_Open.CheckedChanged += new System.EventHandler(this.radioButtonOut1_Open_CheckedChanged);
			// 
			// radioButtonOut1_Closed
			// 
			this.radioButtonOut1_Closed.Location = new System.Drawing.Point(8, 272);
			this.radioButtonOut1_Closed.Name = "radioButtonOut1_Closed";
			this.radioButtonOut1_Closed.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut1_Closed.TabIndex = 9;
			// 
			// textBoxOut1_PulseWidth
			// 
			this.textBoxOut1_PulseWidth.Location = new System.Drawing.Point(2, 298);
			this.textBoxOut1_PulseWidth.Name = "textBoxOut1_PulseWidth";
			this.textBoxOut1_PulseWidth.Size = new System.Drawing.Size(28, 20);
			this.textBoxOut1_PulseWidth.TabIndex = 10;
			this.textBoxOut1_PulseWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOut1_PulseWidth_KeyDown);
			this.textBoxOut1_PulseWidth.Leave += new System.EventHandler(this.textBoxOut1_PulseWidth_Leave);
			// 
			// panelOut2
			// 
			this.panelOut2.Controls.Add(this.groupBoxOut2);
			this.panelOut2.Location = new System.Drawing.Point(264, 0);
			this.panelOut2.Name = "panelOut2";
			this.panelOut2.Size = new System.Drawing.Size(32, 324);
			this.panelOut2.TabIndex = 15;
			// 
			// groupBoxOut2
			// 
			this.groupBoxOut2.Controls.Add(this.labelOut2);
			this.groupBoxOut2.Controls.Add(this.checkBoxOut2_ResForExtIllu);
			this.groupBoxOut2.Controls.Add(this.checkBoxOut2_Read);
			this.groupBoxOut2.Controls.Add(this.checkBoxOut2_NoRead);
			this.groupBoxOut2.Controls.Add(this.checkBoxOut2_ValidationFailure);
			this.groupBoxOut2.Controls.Add(this.checkBoxOut2_TriggerOverrun);
			this.groupBoxOut2.Controls.Add(this.checkBoxOut2_BufferOverflow);
			this.groupBoxOut2.Controls.Add(this.checkBoxOut2_VerificationFailure);
			this.groupBoxOut2.Controls.Add(this.radioButtonOut2_Open);
			this.groupBoxOut2.Controls.Add(this.radioButtonOut2_Closed);
			this.groupBoxOut2.Controls.Add(this.textBoxOut2_PulseWidth);
			this.groupBoxOut2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxOut2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOut2.Location = new System.Drawing.Point(0, 0);
			this.groupBoxOut2.Name = "groupBoxOut2";
			this.groupBoxOut2.Size = new System.Drawing.Size(32, 324);
			this.groupBoxOut2.TabIndex = 0;
			this.groupBoxOut2.TabStop = false;
			// 
			// labelOut2
			// 
			this.labelOut2.Location = new System.Drawing.Point(2, 8);
			this.labelOut2.Name = "labelOut2";
			this.labelOut2.Size = new System.Drawing.Size(28, 24);
			this.labelOut2.TabIndex = 0;
			this.labelOut2.Text = "2";
			this.labelOut2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBoxOut2_ResForExtIllu
			// 
			this.checkBoxOut2_ResForExtIllu.Location = new System.Drawing.Point(8, 32);
			this.checkBoxOut2_ResForExtIllu.Name = "checkBoxOut2_ResForExtIllu";
			this.checkBoxOut2_ResForExtIllu.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut2_ResForExtIllu.TabIndex = 1;
			this.checkBoxOut2_ResForExtIllu.CheckedChanged += new System.EventHandler(this.checkBoxOut2_ResForExtIllu_CheckedChanged);
			// 
			// checkBoxOut2_Read
			// 
			this.checkBoxOut2_Read.Location = new System.Drawing.Point(8, 80);
			this.checkBoxOut2_Read.Name = "checkBoxOut2_Read";
			this.checkBoxOut2_Read.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut2_Read.TabIndex = 2;
			this.checkBoxOut2_Read.CheckedChanged += new System.EventHandler(this.checkBoxOut2_Read_CheckedChanged);
			// 
			// checkBoxOut2_NoRead
			// 
			this.checkBoxOut2_NoRead.Location = new System.Drawing.Point(8, 104);
			this.checkBoxOut2_NoRead.Name = "checkBoxOut2_NoRead";
			this.checkBoxOut2_NoRead.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut2_NoRead.TabIndex = 3;
			this.checkBoxOut2_NoRead.CheckedChanged += new System.EventHandler(this.checkBoxOut2_NoRead_CheckedChanged);
			// 
			// checkBoxOut2_ValidationFailure
			// 
			this.checkBoxOut2_ValidationFailure.Location = new System.Drawing.Point(8, 128);
			this.checkBoxOut2_ValidationFailure.Name = "checkBoxOut2_ValidationFailure";
			this.checkBoxOut2_ValidationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut2_ValidationFailure.TabIndex = 4;
			this.checkBoxOut2_ValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut2_ValidationFailure_CheckedChanged);
			// 
			// checkBoxOut2_TriggerOverrun
			// 
			this.checkBoxOut2_TriggerOverrun.Location = new System.Drawing.Point(8, 152);
			this.checkBoxOut2_TriggerOverrun.Name = "checkBoxOut2_TriggerOverrun";
			this.checkBoxOut2_TriggerOverrun.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut2_TriggerOverrun.TabIndex = 5;
			this.checkBoxOut2_TriggerOverrun.CheckedChanged += new System.EventHandler(this.checkBoxOut2_TriggerOverrun_CheckedChanged);
			// 
			// checkBoxOut2_BufferOverflow
			// 
			this.checkBoxOut2_BufferOverflow.Location = new System.Drawing.Point(8, 176);
			this.checkBoxOut2_BufferOverflow.Name = "checkBoxOut2_BufferOverflow";
			this.checkBoxOut2_BufferOverflow.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut2_BufferOverflow.TabIndex = 6;
			this.checkBoxOut2_BufferOverflow.CheckedChanged += new System.EventHandler(this.checkBoxOut2_BufferOverflow_CheckedChanged);
			// 
			// checkBoxOut2_VerificationFailure
			// 
			this.checkBoxOut2_VerificationFailure.Location = new System.Drawing.Point(8, 200);
			this.checkBoxOut2_VerificationFailure.Name = "checkBoxOut2_VerificationFailure";
			this.checkBoxOut2_VerificationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut2_VerificationFailure.TabIndex = 7;
			this.checkBoxOut2_VerificationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut2_VerificationFailure_CheckedChanged);
			// 
			// radioButtonOut2_Open
			// 
			this.radioButtonOut2_Open.Location = new System.Drawing.Point(8, 248);
			this.radioButtonOut2_Open.Name = "radioButtonOut2_Open";
			this.radioButtonOut2_Open.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut2_Open.TabIndex = 8;
			this.radioButtonOut2_Open.CheckedChanged += new System.EventHandler(this.radioButtonOut2_Open_CheckedChanged);
			// 
			// radioButtonOut2_Closed
			// 
			this.radioButtonOut2_Closed.Location = new System.Drawing.Point(8, 272);
			this.radioButtonOut2_Closed.Name = "radioButtonOut2_Closed";
			this.radioButtonOut2_Closed.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut2_Closed.TabIndex = 9;
			// 
			// textBoxOut2_PulseWidth
			// 
			this.textBoxOut2_PulseWidth.Location = new System.Drawing.Point(2, 298);
			this.textBoxOut2_PulseWidth.Name = "textBoxOut2_PulseWidth";
			this.textBoxOut2_PulseWidth.Size = new System.Drawing.Size(28, 20);
			this.textBoxOut2_PulseWidth.TabIndex = 10;
			this.textBoxOut2_PulseWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOut2_PulseWidth_KeyDown);
			this.textBoxOut2_PulseWidth.Leave += new System.EventHandler(this.textBoxOut2_PulseWidth_Leave);
			// 
			// panelOut3
			// 
			this.panelOut3.Controls.Add(this.groupBoxOut3);
			this.panelOut3.Location = new System.Drawing.Point(296, 0);
			this.panelOut3.Name = "panelOut3";
			this.panelOut3.Size = new System.Drawing.Size(32, 324);
			this.panelOut3.TabIndex = 16;
			// 
			// groupBoxOut3
			// 
			this.groupBoxOut3.Controls.Add(this.labelOut3);
			this.groupBoxOut3.Controls.Add(this.checkBoxOut3_ResForExtIllu);
			this.groupBoxOut3.Controls.Add(this.checkBoxOut3_Read);
			this.groupBoxOut3.Controls.Add(this.checkBoxOut3_NoRead);
			this.groupBoxOut3.Controls.Add(this.checkBoxOut3_ValidationFailure);
			this.groupBoxOut3.Controls.Add(this.checkBoxOut3_TriggerOverrun);
			this.groupBoxOut3.Controls.Add(this.checkBoxOut3_BufferOverflow);
			this.groupBoxOut3.Controls.Add(this.checkBoxOut3_VerificationFailure);
			this.groupBoxOut3.Controls.Add(this.radioButtonOut3_Open);
			this.groupBoxOut3.Controls.Add(this.radioButtonOut3_Closed);
			this.groupBoxOut3.Controls.Add(this.textBoxOut3_PulseWidth);
			this.groupBoxOut3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxOut3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOut3.Location = new System.Drawing.Point(0, 0);
			this.groupBoxOut3.Name = "groupBoxOut3";
			this.groupBoxOut3.Size = new System.Drawing.Size(32, 324);
			this.groupBoxOut3.TabIndex = 0;
			this.groupBoxOut3.TabStop = false;
			// 
			// labelOut3
			// 
			this.labelOut3.Location = new System.Drawing.Point(2, 8);
			this.labelOut3.Name = "labelOut3";
			this.labelOut3.Size = new System.Drawing.Size(28, 24);
			this.labelOut3.TabIndex = 0;
			this.labelOut3.Text = "3";
			this.labelOut3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBoxOut3_ResForExtIllu
			// 
			this.checkBoxOut3_ResForExtIllu.Location = new System.Drawing.Point(8, 32);
			this.checkBoxOut3_ResForExtIllu.Name = "checkBoxOut3_ResForExtIllu";
			this.checkBoxOut3_ResForExtIllu.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut3_ResForExtIllu.TabIndex = 1;
			this.checkBoxOut3_ResForExtIllu.CheckedChanged += new System.EventHandler(this.checkBoxOut3_ResForExtIllu_CheckedChanged);
			// 
			// checkBoxOut3_Read
			// 
			this.checkBoxOut3_Read.Location = new System.Drawing.Point(8, 80);
			this.checkBoxOut3_Read.Name = "checkBoxOut3_Read";
			this.checkBoxOut3_Read.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut3_Read.TabIndex = 2;
			this.checkBoxOut3_Read.CheckedChanged += new System.EventHandler(this.checkBoxOut3_Read_CheckedChanged);
			// 
			// checkBoxOut3_NoRead
			// 
			this.checkBoxOut3_NoRead.Location = new System.Drawing.Point(8, 104);
			this.checkBoxOut3_NoRead.Name = "checkBoxOut3_NoRead";
			this.checkBoxOut3_NoRead.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut3_NoRead.TabIndex = 3;
			this.checkBoxOut3_NoRead.CheckedChanged += new System.EventHandler(this.checkBoxOut3_NoRead_CheckedChanged);
			// 
			// checkBoxOut3_ValidationFailure
			// 
			this.checkBoxOut3_ValidationFailure.Location = new System.Drawing.Point(8, 128);
			this.checkBoxOut3_ValidationFailure.Name = "checkBoxOut3_ValidationFailure";
			this.checkBoxOut3_ValidationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut3_ValidationFailure.TabIndex = 4;
			this.checkBoxOut3_ValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut3_ValidationFailure_CheckedChanged);
			// 
			// checkBoxOut3_TriggerOverrun
			// 
			this.checkBoxOut3_TriggerOverrun.Location = new System.Drawing.Point(8, 152);
			this.checkBoxOut3_TriggerOverrun.Name = "checkBoxOut3_TriggerOverrun";
			this.checkBoxOut3_TriggerOverrun.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut3_TriggerOverrun.TabIndex = 5;
			this.checkBoxOut3_TriggerOverrun.CheckedChanged += new System.EventHandler(this.checkBoxOut3_TriggerOverrun_CheckedChanged);
			// 
			// checkBoxOut3_BufferOverflow
			// 
			this.checkBoxOut3_BufferOverflow.Location = new System.Drawing.Point(8, 176);
			this.checkBoxOut3_BufferOverflow.Name = "checkBoxOut3_BufferOverflow";
			this.checkBoxOut3_BufferOverflow.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut3_BufferOverflow.TabIndex = 6;
			this.checkBoxOut3_BufferOverflow.CheckedChanged += new System.EventHandler(this.checkBoxOut3_BufferOverflow_CheckedChanged);
			// 
			// checkBoxOut3_VerificationFailure
			// 
			this.checkBoxOut3_VerificationFailure.Location = new System.Drawing.Point(8, 200);
			this.checkBoxOut3_VerificationFailure.Name = "checkBoxOut3_VerificationFailure";
			this.checkBoxOut3_VerificationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut3_VerificationFailure.TabIndex = 7;
			this.checkBoxOut3_VerificationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut3_VerificationFailure_CheckedChanged);
			// 
			// radioButtonOut3_Open
			// 
			this.radioButtonOut3_Open.Location = new System.Drawing.Point(8, 248);
			this.radioButtonOut3_Open.Name = "radioButtonOut3_Open";
			this.radioButtonOut3_Open.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut3_Open.TabIndex = 8;
			this.radioButtonOut3_Open.CheckedChanged += new System.EventHandler(this.radioButtonOut3_Open_CheckedChanged);
			// 
			// radioButtonOut3_Closed
			// 
			this.radioButtonOut3_Closed.Location = new System.Drawing.Point(8, 272);
			this.radioButtonOut3_Closed.Name = "radioButtonOut3_Closed";
			this.radioButtonOut3_Closed.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut3_Closed.TabIndex = 9;
			// 
			// textBoxOut3_PulseWidth
			// 
			this.textBoxOut3_PulseWidth.Location = new System.Drawing.Point(2, 298);
			this.textBoxOut3_PulseWidth.Name = "textBoxOut3_PulseWidth";
			this.textBoxOut3_PulseWidth.Size = new System.Drawing.Size(28, 20);
			this.textBoxOut3_PulseWidth.TabIndex = 10;
			this.textBoxOut3_PulseWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOut3_PulseWidth_KeyDown);
			this.textBoxOut3_PulseWidth.Leave += new System.EventHandler(this.textBoxOut3_PulseWidth_Leave);
			// 
			// panelOut4
			// 
			this.panelOut4.Controls.Add(this.groupBox1);
			this.panelOut4.Location = new System.Drawing.Point(328, 0);
			this.panelOut4.Name = "panelOut4";
			this.panelOut4.Size = new System.Drawing.Size(32, 324);
			this.panelOut4.TabIndex = 17;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelOut4);
			this.groupBox1.Controls.Add(this.checkBoxOut4_ResForExtIllu);
			this.groupBox1.Controls.Add(this.checkBoxOut4_Read);
			this.groupBox1.Controls.Add(this.checkBoxOut4_NoRead);
			this.groupBox1.Controls.Add(this.checkBoxOut4_ValidationFailure);
			this.groupBox1.Controls.Add(this.checkBoxOut4_TriggerOverrun);
			this.groupBox1.Controls.Add(this.checkBoxOut4_BufferOverflow);
			this.groupBox1.Controls.Add(this.checkBoxOut4_VerificationFailure);
			this.groupBox1.Controls.Add(this.radioButtonOut4_Open);
			this.groupBox1.Controls.Add(this.radioButtonOut4_Closed);
			this.groupBox1.Controls.Add(this.textBoxOut4_PulseWidth);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(32, 324);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// labelOut4
			// 
			this.labelOut4.Location = new System.Drawing.Point(2, 8);
			this.labelOut4.Name = "labelOut4";
			this.labelOut4.Size = new System.Drawing.Size(28, 24);
			this.labelOut4.TabIndex = 0;
			this.labelOut4.Text = "4";
			this.labelOut4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBoxOut4_ResForExtIllu
			// 
			this.checkBoxOut4_ResForExtIllu.Location = new System.Drawing.Point(8, 32);
			this.checkBoxOut4_ResForExtIllu.Name = "checkBoxOut4_ResForExtIllu";
			this.checkBoxOut4_ResForExtIllu.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut4_ResForExtIllu.TabIndex = 1;
			this.checkBoxOut4_ResForExtIllu.CheckedChanged += new System.EventHandler(this.checkBoxOut4_ResForExtIllu_CheckedChanged);
			// 
			// checkBoxOut4_Read
			// 
			this.checkBoxOut4_Read.Location = new System.Drawing.Point(8, 80);
			this.checkBoxOut4_Read.Name = "checkBoxOut4_Read";
			this.checkBoxOut4_Read.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut4_Read.TabIndex = 2;
			this.checkBoxOut4_Read.CheckedChanged += new System.EventHandler(this.checkBoxOut4_Read_CheckedChanged);
			// 
			// checkBoxOut4_NoRead
			// 
			this.checkBoxOut4_NoRead.Location = new System.Drawing.Point(8, 104);
			this.checkBoxOut4_NoRead.Name = "checkBoxOut4_NoRead";
			this.checkBoxOut4_NoRead.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut4_NoRead.TabIndex = 3;
			this.checkBoxOut4_NoRead.CheckedChanged += new System.EventHandler(this.checkBoxOut4_NoRead_CheckedChanged);
			// 
			// checkBoxOut4_ValidationFailure
			// 
			this.checkBoxOut4_ValidationFailure.Location = new System.Drawing.Point(8, 128);
			this.checkBoxOut4_ValidationFailure.Name = "checkBoxOut4_ValidationFailure";
			this.checkBoxOut4_ValidationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut4_ValidationFailure.TabIndex = 4;
			this.checkBoxOut4_ValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut4_ValidationFailure_CheckedChanged);
			// 
			// checkBoxOut4_TriggerOverrun
			// 
			this.checkBoxOut4_TriggerOverrun.Location = new System.Drawing.Point(8, 152);
			this.checkBoxOut4_TriggerOverrun.Name = "checkBoxOut4_TriggerOverrun";
			this.checkBoxOut4_TriggerOverrun.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut4_TriggerOverrun.TabIndex = 5;
			this.checkBoxOut4_TriggerOverrun.CheckedChanged += new System.EventHandler(this.checkBoxOut4_TriggerOverrun_CheckedChanged);
			// 
			// checkBoxOut4_BufferOverflow
			// 
			this.checkBoxOut4_BufferOverflow.Location = new System.Drawing.Point(8, 176);
			this.checkBoxOut4_BufferOverflow.Name = "checkBoxOut4_BufferOverflow";
			this.checkBoxOut4_BufferOverflow.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut4_BufferOverflow.TabIndex = 6;
			this.checkBoxOut4_BufferOverflow.CheckedChanged += new System.EventHandler(this.checkBoxOut4_BufferOverflow_CheckedChanged);
			// 
			// checkBoxOut4_VerificationFailure
			// 
			this.checkBoxOut4_VerificationFailure.Location = new System.Drawing.Point(8, 200);
			this.checkBoxOut4_VerificationFailure.Name = "checkBoxOut4_VerificationFailure";
			this.checkBoxOut4_VerificationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut4_VerificationFailure.TabIndex = 7;
			this.checkBoxOut4_VerificationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut4_VerificationFailure_CheckedChanged);
			// 
			// radioButtonOut4_Open
			// 
			this.radioButtonOut4_Open.Location = new System.Drawing.Point(8, 248);
			this.radioButtonOut4_Open.Name = "radioButtonOut4_Open";
			this.radioButtonOut4_Open.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut4_Open.TabIndex = 8;
			this.radioButtonOut4_Open.CheckedChanged += new System.EventHandler(this.radioButtonOut4_Open_CheckedChanged);
			// 
			// radioButtonOut4_Closed
			// 
			this.radioButtonOut4_Closed.Location = new System.Drawing.Point(8, 272);
			this.radioButtonOut4_Closed.Name = "radioButtonOut4_Closed";
			this.radioButtonOut4_Closed.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut4_Closed.TabIndex = 9;
			// 
			// textBoxOut4_PulseWidth
			// 
			this.textBoxOut4_PulseWidth.Location = new System.Drawing.Point(2, 298);
			this.textBoxOut4_PulseWidth.Name = "textBoxOut4_PulseWidth";
			this.textBoxOut4_PulseWidth.Size = new System.Drawing.Size(28, 20);
			this.textBoxOut4_PulseWidth.TabIndex = 10;
			this.textBoxOut4_PulseWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOut4_PulseWidth_KeyDown);
			this.textBoxOut4_PulseWidth.Leave += new System.EventHandler(this.textBoxOut4_PulseWidth_Leave);
			// 
			// panelOut5
			// 
			this.panelOut5.Controls.Add(this.groupBoxOut5);
			this.panelOut5.Location = new System.Drawing.Point(360, 0);
			this.panelOut5.Name = "panelOut5";
			this.panelOut5.Size = new System.Drawing.Size(32, 324);
			this.panelOut5.TabIndex = 18;
			// 
			// groupBoxOut5
			// 
			this.groupBoxOut5.Controls.Add(this.labelOut5);
			this.groupBoxOut5.Controls.Add(this.checkBoxOut5_ResForExtIllu);
			this.groupBoxOut5.Controls.Add(this.checkBoxOut5_Read);
			this.groupBoxOut5.Controls.Add(this.checkBoxOut5_NoRead);
			this.groupBoxOut5.Controls.Add(this.checkBoxOut5_ValidationFailure);
			this.groupBoxOut5.Controls.Add(this.checkBoxOut5_TriggerOverrun);
			this.groupBoxOut5.Controls.Add(this.checkBoxOut5_BufferOverflow);
			this.groupBoxOut5.Controls.Add(this.checkBoxOut5_VerificationFailure);
			this.groupBoxOut5.Controls.Add(this.radioButtonOut5_Open);
			this.groupBoxOut5.Controls.Add(this.radioButtonOut5_Closed);
			this.groupBoxOut5.Controls.Add(this.textBoxOut5_PulseWidth);
			this.groupBoxOut5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxOut5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOut5.Location = new System.Drawing.Point(0, 0);
			this.groupBoxOut5.Name = "groupBoxOut5";
			this.groupBoxOut5.Size = new System.Drawing.Size(32, 324);
			this.groupBoxOut5.TabIndex = 0;
			this.groupBoxOut5.TabStop = false;
			// 
			// labelOut5
			// 
			this.labelOut5.Location = new System.Drawing.Point(2, 8);
			this.labelOut5.Name = "labelOut5";
			this.labelOut5.Size = new System.Drawing.Size(28, 24);
			this.labelOut5.TabIndex = 0;
			this.labelOut5.Text = "5";
			this.labelOut5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBoxOut5_ResForExtIllu
			// 
			this.checkBoxOut5_ResForExtIllu.Location = new System.Drawing.Point(8, 32);
			this.checkBoxOut5_ResForExtIllu.Name = "checkBoxOut5_ResForExtIllu";
			this.checkBoxOut5_ResForExtIllu.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut5_ResForExtIllu.TabIndex = 1;
			this.checkBoxOut5_ResForExtIllu.CheckedChanged += new System.EventHandler(this.checkBoxOut5_ResForExtIllu_CheckedChanged);
			// 
			// checkBoxOut5_Read
			// 
			this.checkBoxOut5_Read.Location = new System.Drawing.Point(8, 80);
			this.checkBoxOut5_Read.Name = "checkBoxOut5_Read";
			this.checkBoxOut5_Read.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut5_Read.TabIndex = 2;
			this.checkBoxOut5_Read.CheckedChanged += new System.EventHandler(this.checkBoxOut5_Read_CheckedChanged);
			// 
			// checkBoxOut5_NoRead
			// 
			this.checkBoxOut5_NoRead.Location = new System.Drawing.Point(8, 104);
			this.checkBoxOut5_NoRead.Name = "checkBoxOut5_NoRead";
			this.checkBoxOut5_NoRead.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut5_NoRead.TabIndex = 3;
			this.checkBoxOut5_NoRead.CheckedChanged += new System.EventHandler(this.checkBoxOut5_NoRead_CheckedChanged);
			// 
			// checkBoxOut5_ValidationFailure
			// 
			this.checkBoxOut5_ValidationFailure.Location = new System.Drawing.Point(8, 128);
			this.checkBoxOut5_ValidationFailure.Name = "checkBoxOut5_ValidationFailure";
			this.checkBoxOut5_ValidationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut5_ValidationFailure.TabIndex = 4;
			this.checkBoxOut5_ValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut5_ValidationFailure_CheckedChanged);
			// 
			// checkBoxOut5_TriggerOverrun
			// 
			this.checkBoxOut5_TriggerOverrun.Location = new System.Drawing.Point(8, 152);
			this.checkBoxOut5_TriggerOverrun.Name = "checkBoxOut5_TriggerOverrun";
			this.checkBoxOut5_TriggerOverrun.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut5_TriggerOverrun.TabIndex = 5;
			this.checkBoxOut5_TriggerOverrun.CheckedChanged += new System.EventHandler(this.checkBoxOut5_TriggerOverrun_CheckedChanged);
			// 
			// checkBoxOut5_BufferOverflow
			// 
			this.checkBoxOut5_BufferOverflow.Location = new System.Drawing.Point(8, 176);
			this.checkBoxOut5_BufferOverflow.Name = "checkBoxOut5_BufferOverflow";
			this.checkBoxOut5_BufferOverflow.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut5_BufferOverflow.TabIndex = 6;
			this.checkBoxOut5_BufferOverflow.CheckedChanged += new System.EventHandler(this.checkBoxOut5_BufferOverflow_CheckedChanged);
			// 
			// checkBoxOut5_VerificationFailure
			// 
			this.checkBoxOut5_VerificationFailure.Location = new System.Drawing.Point(8, 200);
			this.checkBoxOut5_VerificationFailure.Name = "checkBoxOut5_VerificationFailure";
			this.checkBoxOut5_VerificationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut5_VerificationFailure.TabIndex = 7;
			this.checkBoxOut5_VerificationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut5_VerificationFailure_CheckedChanged);
			// 
			// radioButtonOut5_Open
			// 
			this.radioButtonOut5_Open.Location = new System.Drawing.Point(8, 248);
			this.radioButtonOut5_Open.Name = "radioButtonOut5_Open";
			this.radioButtonOut5_Open.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut5_Open.TabIndex = 8;
			this.radioButtonOut5_Open.CheckedChanged += new System.EventHandler(this.radioButtonOut5_Open_CheckedChanged);
			// 
			// radioButtonOut5_Closed
			// 
			this.radioButtonOut5_Closed.Location = new System.Drawing.Point(8, 272);
			this.radioButtonOut5_Closed.Name = "radioButtonOut5_Closed";
			this.radioButtonOut5_Closed.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut5_Closed.TabIndex = 9;
			// 
			// textBoxOut5_PulseWidth
			// 
			this.textBoxOut5_PulseWidth.Location = new System.Drawing.Point(2, 298);
			this.textBoxOut5_PulseWidth.Name = "textBoxOut5_PulseWidth";
			this.textBoxOut5_PulseWidth.Size = new System.Drawing.Size(28, 20);
			this.textBoxOut5_PulseWidth.TabIndex = 10;
			this.textBoxOut5_PulseWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOut5_PulseWidth_KeyDown);
			this.textBoxOut5_PulseWidth.Leave += new System.EventHandler(this.textBoxOut5_PulseWidth_Leave);
			// 
			// panelOut6
			// 
			this.panelOut6.Controls.Add(this.groupBoxOut6);
			this.panelOut6.Location = new System.Drawing.Point(392, 0);
			this.panelOut6.Name = "panelOut6";
			this.panelOut6.Size = new System.Drawing.Size(32, 324);
			this.panelOut6.TabIndex = 19;
			// 
			// groupBoxOut6
			// 
			this.groupBoxOut6.Controls.Add(this.labelOut6);
			this.groupBoxOut6.Controls.Add(this.checkBoxOut6_ResForExtIllu);
			this.groupBoxOut6.Controls.Add(this.checkBoxOut6_Read);
			this.groupBoxOut6.Controls.Add(this.checkBoxOut6_NoRead);
			this.groupBoxOut6.Controls.Add(this.checkBoxOut6_ValidationFailure);
			this.groupBoxOut6.Controls.Add(this.checkBoxOut6_TriggerOverrun);
			this.groupBoxOut6.Controls.Add(this.checkBoxOut6_BufferOverflow);
			this.groupBoxOut6.Controls.Add(this.checkBoxOut6_VerificationFailure);
			this.groupBoxOut6.Controls.Add(this.radioButtonOut6_Open);
			this.groupBoxOut6.Controls.Add(this.radioButtonOut6_Closed);
			this.groupBoxOut6.Controls.Add(this.textBoxOut6_PulseWidth);
			this.groupBoxOut6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxOut6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOut6.Location = new System.Drawing.Point(0, 0);
			this.groupBoxOut6.Name = "groupBoxOut6";
			this.groupBoxOut6.Size = new System.Drawing.Size(32, 324);
			this.groupBoxOut6.TabIndex = 0;
			this.groupBoxOut6.TabStop = false;
			// 
			// labelOut6
			// 
			this.labelOut6.Location = new System.Drawing.Point(2, 8);
			this.labelOut6.Name = "labelOut6";
			this.labelOut6.Size = new System.Drawing.Size(28, 24);
			this.labelOut6.TabIndex = 0;
			this.labelOut6.Text = "6";
			this.labelOut6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBoxOut6_ResForExtIllu
			// 
			this.checkBoxOut6_ResForExtIllu.Location = new System.Drawing.Point(8, 32);
			this.checkBoxOut6_ResForExtIllu.Name = "checkBoxOut6_ResForExtIllu";
			this.checkBoxOut6_ResForExtIllu.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut6_ResForExtIllu.TabIndex = 1;
			this.checkBoxOut6_ResForExtIllu.CheckedChanged += new System.EventHandler(this.checkBoxOut6_ResForExtIllu_CheckedChanged);
			// 
			// checkBoxOut6_Read
			// 
			this.checkBoxOut6_Read.Location = new System.Drawing.Point(8, 80);
			this.checkBoxOut6_Read.Name = "checkBoxOut6_Read";
			this.checkBoxOut6_Read.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut6_Read.TabIndex = 2;
			this.checkBoxOut6_Read.CheckedChanged += new System.EventHandler(this.checkBoxOut6_Read_CheckedChanged);
			// 
			// checkBoxOut6_NoRead
			// 
			this.checkBoxOut6_NoRead.Location = new System.Drawing.Point(8, 104);
			this.checkBoxOut6_NoRead.Name = "checkBoxOut6_NoRead";
			this.checkBoxOut6_NoRead.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut6_NoRead.TabIndex = 3;
			this.checkBoxOut6_NoRead.CheckedChanged += new System.EventHandler(this.checkBoxOut6_NoRead_CheckedChanged);
			// 
			// checkBoxOut6_ValidationFailure
			// 
			this.checkBoxOut6_ValidationFailure.Location = new System.Drawing.Point(8, 128);
			this.checkBoxOut6_ValidationFailure.Name = "checkBoxOut6_ValidationFailure";
			this.checkBoxOut6_ValidationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut6_ValidationFailure.TabIndex = 4;
			this.checkBoxOut6_ValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut6_ValidationFailure_CheckedChanged);
			// 
			// checkBoxOut6_TriggerOverrun
			// 
			this.checkBoxOut6_TriggerOverrun.Location = new System.Drawing.Point(8, 152);
			this.checkBoxOut6_TriggerOverrun.Name = "checkBoxOut6_TriggerOverrun";
			this.checkBoxOut6_TriggerOverrun.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut6_TriggerOverrun.TabIndex = 5;
			this.checkBoxOut6_TriggerOverrun.CheckedChanged += new System.EventHandler(this.checkBoxOut6_TriggerOverrun_CheckedChanged);
			// 
			// checkBoxOut6_BufferOverflow
			// 
			this.checkBoxOut6_BufferOverflow.Location = new System.Drawing.Point(8, 176);
			this.checkBoxOut6_BufferOverflow.Name = "checkBoxOut6_BufferOverflow";
			this.checkBoxOut6_BufferOverflow.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut6_BufferOverflow.TabIndex = 6;
			this.checkBoxOut6_BufferOverflow.CheckedChanged += new System.EventHandler(this.checkBoxOut6_BufferOverflow_CheckedChanged);
			// 
			// checkBoxOut6_VerificationFailure
			// 
			this.checkBoxOut6_VerificationFailure.Location = new System.Drawing.Point(8, 200);
			this.checkBoxOut6_VerificationFailure.Name = "checkBoxOut6_VerificationFailure";
			this.checkBoxOut6_VerificationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut6_VerificationFailure.TabIndex = 7;
			this.checkBoxOut6_VerificationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut6_VerificationFailure_CheckedChanged);
			// 
			// radioButtonOut6_Open
			// 
			this.radioButtonOut6_Open.Location = new System.Drawing.Point(8, 248);
			this.radioButtonOut6_Open.Name = "radioButtonOut6_Open";
			this.radioButtonOut6_Open.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut6_Open.TabIndex = 8;
			this.radioButtonOut6_Open.CheckedChanged += new System.EventHandler(this.radioButtonOut6_Open_CheckedChanged);
			// 
			// radioButtonOut6_Closed
			// 
			this.radioButtonOut6_Closed.Location = new System.Drawing.Point(8, 272);
			this.radioButtonOut6_Closed.Name = "radioButtonOut6_Closed";
			this.radioButtonOut6_Closed.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut6_Closed.TabIndex = 9;
			// 
			// textBoxOut6_PulseWidth
			// 
			this.textBoxOut6_PulseWidth.Location = new System.Drawing.Point(2, 298);
			this.textBoxOut6_PulseWidth.Name = "textBoxOut6_PulseWidth";
			this.textBoxOut6_PulseWidth.Size = new System.Drawing.Size(28, 20);
			this.textBoxOut6_PulseWidth.TabIndex = 10;
			this.textBoxOut6_PulseWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOut6_PulseWidth_KeyDown);
			this.textBoxOut6_PulseWidth.Leave += new System.EventHandler(this.textBoxOut6_PulseWidth_Leave);
			// 
			// panelOut7
			// 
			this.panelOut7.Controls.Add(this.groupBoxOut7);
			this.panelOut7.Location = new System.Drawing.Point(424, 0);
			this.panelOut7.Name = "panelOut7";
			this.panelOut7.Size = new System.Drawing.Size(32, 324);
			this.panelOut7.TabIndex = 20;
			// 
			// groupBoxOut7
			// 
			this.groupBoxOut7.Controls.Add(this.labelOut7);
			this.groupBoxOut7.Controls.Add(this.checkBoxOut7_ResForExtIllu);
			this.groupBoxOut7.Controls.Add(this.checkBoxOut7_Read);
			this.groupBoxOut7.Controls.Add(this.checkBoxOut7_NoRead);
			this.groupBoxOut7.Controls.Add(this.checkBoxOut7_ValidationFailure);
			this.groupBoxOut7.Controls.Add(this.checkBoxOut7_TriggerOverrun);
			this.groupBoxOut7.Controls.Add(this.checkBoxOut7_BufferOverflow);
			this.groupBoxOut7.Controls.Add(this.checkBoxOut7_VerificationFailure);
			this.groupBoxOut7.Controls.Add(this.radioButtonOut7_Open);
			this.groupBoxOut7.Controls.Add(this.radioButtonOut7_Closed);
			this.groupBoxOut7.Controls.Add(this.textBoxOut7_PulseWidth);
			this.groupBoxOut7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxOut7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOut7.Location = new System.Drawing.Point(0, 0);
			this.groupBoxOut7.Name = "groupBoxOut7";
			this.groupBoxOut7.Size = new System.Drawing.Size(32, 324);
			this.groupBoxOut7.TabIndex = 0;
			this.groupBoxOut7.TabStop = false;
			// 
			// labelOut7
			// 
			this.labelOut7.Location = new System.Drawing.Point(2, 8);
			this.labelOut7.Name = "labelOut7";
			this.labelOut7.Size = new System.Drawing.Size(28, 24);
			this.labelOut7.TabIndex = 0;
			this.labelOut7.Text = "7";
			this.labelOut7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBoxOut7_ResForExtIllu
			// 
			this.checkBoxOut7_ResForExtIllu.Location = new System.Drawing.Point(8, 32);
			this.checkBoxOut7_ResForExtIllu.Name = "checkBoxOut7_ResForExtIllu";
			this.checkBoxOut7_ResForExtIllu.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut7_ResForExtIllu.TabIndex = 1;
			this.checkBoxOut7_ResForExtIllu.CheckedChanged += new System.EventHandler(this.checkBoxOut7_ResForExtIllu_CheckedChanged);
			// 
			// checkBoxOut7_Read
			// 
			this.checkBoxOut7_Read.Location = new System.Drawing.Point(8, 80);
			this.checkBoxOut7_Read.Name = "checkBoxOut7_Read";
			this.checkBoxOut7_Read.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut7_Read.TabIndex = 2;
			this.checkBoxOut7_Read.CheckedChanged += new System.EventHandler(this.checkBoxOut7_Read_CheckedChanged);
			// 
			// checkBoxOut7_NoRead
			// 
			this.checkBoxOut7_NoRead.Location = new System.Drawing.Point(8, 104);
			this.checkBoxOut7_NoRead.Name = "checkBoxOut7_NoRead";
			this.checkBoxOut7_NoRead.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut7_NoRead.TabIndex = 3;
			this.checkBoxOut7_NoRead.CheckedChanged += new System.EventHandler(this.checkBoxOut7_NoRead_CheckedChanged);
			// 
			// checkBoxOut7_ValidationFailure
			// 
			this.checkBoxOut7_ValidationFailure.Location = new System.Drawing.Point(8, 128);
			this.checkBoxOut7_ValidationFailure.Name = "checkBoxOut7_ValidationFailure";
			this.checkBoxOut7_ValidationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut7_ValidationFailure.TabIndex = 4;
			this.checkBoxOut7_ValidationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut7_ValidationFailure_CheckedChanged);
			// 
			// checkBoxOut7_TriggerOverrun
			// 
			this.checkBoxOut7_TriggerOverrun.Location = new System.Drawing.Point(8, 152);
			this.checkBoxOut7_TriggerOverrun.Name = "checkBoxOut7_TriggerOverrun";
			this.checkBoxOut7_TriggerOverrun.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut7_TriggerOverrun.TabIndex = 5;
			this.checkBoxOut7_TriggerOverrun.CheckedChanged += new System.EventHandler(this.checkBoxOut7_TriggerOverrun_CheckedChanged);
			// 
			// checkBoxOut7_BufferOverflow
			// 
			this.checkBoxOut7_BufferOverflow.Location = new System.Drawing.Point(8, 176);
			this.checkBoxOut7_BufferOverflow.Name = "checkBoxOut7_BufferOverflow";
			this.checkBoxOut7_BufferOverflow.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut7_BufferOverflow.TabIndex = 6;
			this.checkBoxOut7_BufferOverflow.CheckedChanged += new System.EventHandler(this.checkBoxOut7_BufferOverflow_CheckedChanged);
			// 
			// checkBoxOut7_VerificationFailure
			// 
			this.checkBoxOut7_VerificationFailure.Location = new System.Drawing.Point(8, 200);
			this.checkBoxOut7_VerificationFailure.Name = "checkBoxOut7_VerificationFailure";
			this.checkBoxOut7_VerificationFailure.Size = new System.Drawing.Size(16, 24);
			this.checkBoxOut7_VerificationFailure.TabIndex = 7;
			this.checkBoxOut7_VerificationFailure.CheckedChanged += new System.EventHandler(this.checkBoxOut7_VerificationFailure_CheckedChanged);
			// 
			// radioButtonOut7_Open
			// 
			this.radioButtonOut7_Open.Location = new System.Drawing.Point(8, 248);
			this.radioButtonOut7_Open.Name = "radioButtonOut7_Open";
			this.radioButtonOut7_Open.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut7_Open.TabIndex = 8;
			this.radioButtonOut7_Open.CheckedChanged += new System.EventHandler(this.radioButtonOut7_Open_CheckedChanged);
			// 
			// radioButtonOut7_Closed
			// 
			this.radioButtonOut7_Closed.Location = new System.Drawing.Point(8, 272);
			this.radioButtonOut7_Closed.Name = "radioButtonOut7_Closed";
			this.radioButtonOut7_Closed.Size = new System.Drawing.Size(16, 24);
			this.radioButtonOut7_Closed.TabIndex = 9;
			// 
			// textBoxOut7_PulseWidth
			// 
			this.textBoxOut7_PulseWidth.Location = new System.Drawing.Point(2, 298);
			this.textBoxOut7_PulseWidth.Name = "textBoxOut7_PulseWidth";
			this.textBoxOut7_PulseWidth.Size = new System.Drawing.Size(28, 20);
			this.textBoxOut7_PulseWidth.TabIndex = 10;
			this.textBoxOut7_PulseWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOut7_PulseWidth_KeyDown);
			this.textBoxOut7_PulseWidth.Leave += new System.EventHandler(this.textBoxOut7_PulseWidth_Leave);
			// 
			// checkBoxEnableBeeper
			// 
			this.checkBoxEnableBeeper.Location = new System.Drawing.Point(4, 336);
			this.checkBoxEnableBeeper.Name = "checkBoxEnableBeeper";
			this.checkBoxEnableBeeper.Size = new System.Drawing.Size(300, 24);
			this.checkBoxEnableBeeper.TabIndex = 21;
			this.checkBoxEnableBeeper.Text = "Beep on good reads";
			this.checkBoxEnableBeeper.CheckedChanged += new System.EventHandler(this.checkBoxEnableBeeper_CheckedChanged);
			// 
			// labelOutputString
			// 
			this.labelOutputString.Location = new System.Drawing.Point(4, 372);
			this.labelOutputString.Name = "labelOutputString";
			this.labelOutputString.Size = new System.Drawing.Size(192, 24);
			this.labelOutputString.TabIndex = 22;
			this.labelOutputString.Text = "Output string";
			this.labelOutputString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxOutputString
			// 
			this.textBoxOutputString.Location = new System.Drawing.Point(200, 374);
			this.textBoxOutputString.Name = "textBoxOutputString";
			this.textBoxOutputString.Size = new System.Drawing.Size(248, 20);
			this.textBoxOutputString.TabIndex = 23;
			this.textBoxOutputString.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOutputString_KeyDown);
			this.textBoxOutputString.Leave += new System.EventHandler(this.textBoxOutputString_Leave);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// groupBoxBack
			// 
			this.groupBoxBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxBack.Location = new System.Drawing.Point(104, 32);
			this.groupBoxBack.Name = "groupBoxBack";
			this.groupBoxBack.Size = new System.Drawing.Size(200, 100);
			this.groupBoxBack.TabIndex = 0;
			this.groupBoxBack.TabStop = false;
			// 
			// SystemSettingsOutput
			// 
			this.Controls.Add(this.panelBack);
			this.Name = "SystemSettingsOutput";
			this.Size = new System.Drawing.Size(456, 408);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SetupStandard_Layout);
			this.groupBoxOut0.ResumeLayout(false);
			this.groupBoxOut0.PerformLayout();
			this.panelOut0.ResumeLayout(false);
			this.groupBoxOut1.ResumeLayout(false);
			this.groupBoxOut1.PerformLayout();
			this.panelOut1.ResumeLayout(false);
			this.groupBoxOut2.ResumeLayout(false);
			this.groupBoxOut2.PerformLayout();
			this.panelOut2.ResumeLayout(false);
			this.groupBoxOut3.ResumeLayout(false);
			this.groupBoxOut3.PerformLayout();
			this.panelOut3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panelOut4.ResumeLayout(false);
			this.groupBoxOut5.ResumeLayout(false);
			this.groupBoxOut5.PerformLayout();
			this.panelOut5.ResumeLayout(false);
			this.groupBoxOut6.ResumeLayout(false);
			this.groupBoxOut6.PerformLayout();
			this.panelOut6.ResumeLayout(false);
			this.groupBoxOut7.ResumeLayout(false);
			this.groupBoxOut7.PerformLayout();
			this.panelOut7.ResumeLayout(false);
			this.panelBack.ResumeLayout(false);
			this.panelBack.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
