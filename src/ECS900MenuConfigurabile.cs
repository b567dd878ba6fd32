/*
 * Shows a borderless, movable menu form of icon buttons laid out in a flow panel, each button
 * carrying a command to run. After it is built with a parent form, Load links most buttons to that
 * parent and reorders them, and releasing one of those buttons hides the menu. The three
 * lathe-editor buttons instead set FlagCamtorni, which tmrAggiornamento polls, clears and answers
 * by hiding the form. Clicks on the empty panel are re-raised as the public
 * ECS900MenuConfigurabile_Click event, and two methods let the owner show or hide groups of
 * buttons.
 */
namespace QuabeLix
{
    ////////////////////////////////////// ASSEMBLIES DA INCLUDERE /////////////////////////////////////


    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    ////////////////////////////////////////////////////////////////////////////////////////////////////


    public partial class ECS900MenuConfigurabile : ECS900Form
    {
        //-------------------------------------------- Dichiarazioni dei controlli del form -------------------
        private ECS900Pulsante btnVariabiliCnc;
        /// <summary>
        /// Holds every button, and its collection order sets the on-screen flow order, which Load
        /// rewrites.
        /// </summary>
        private FlowLayoutPanel flpMenuContainer;
        private ECS900Pulsante btnLogicaPlc;
        private ECS900Pulsante btnInfoAlarmCode;
        private ECS900Pulsante btnOscilloscopio;
        private ECS900Pulsante btnTestAssi;
        private ECS900Pulsante btnAxCorr;
        private ECS900Pulsante btnInfoProgram;
        private ECS900Pulsante btnLoganal;
        private ECS900Pulsante btnInfogen;
        private ECS900Pulsante btnViewPartProgram;
        private ECS900Pulsante btnAutoApprendimento;
        private ECS900Pulsante btnInfoContouring;
        private ECS900Pulsante btnInfoForflaFormatWrite;
        private ECS900Pulsante btnInfoSovrametallo;
        private ECS900Pulsante btnInfoRPT;
        /// <summary>
        /// Enabled from InitializeComponent onward; each tick checks FlagCamtorni.
        /// </summary>
        private System.Windows.Forms.Timer tmrAggiornamento;
        private ECS900Pulsante btnInfoMacroTornio;
        private ECS900Pulsante btnInfoKeyCnc;
        private ECS900Pulsante btnEditorMdiCT;
        private ECS900Pulsante btnEditorBlocchiCT;
        private ECS900Pulsante btnSimulazioneCT;
        private ECS900Pulsante btnTempiExecPP;
        private System.ComponentModel.IContainer components;
        //-------------------------------------------- Fine dichiarazioni dei controlli del form --------------
        
        public ECS900MenuConfigurabile(System.Windows.Forms.Form frmPadre, string NomeFileMenu)
        {
            InitializeComponent();
            
            // The menu file name is only stored here. The parent form is kept for Load, which
            // hands it to each linked button, so it must be set before the form first loads.
            m_sNomeDelFileMenu = NomeFileMenu;
            m_fFormPadre = frmPadre;
            FlagCamtorni = 0;
        }
        public ECS900MenuConfigurabile()
        {
            // This call is needed by the Windows.Forms Designer.
            InitializeComponent();

            // No parent is set on this path, so m_fFormPadre keeps its default null and Load
            // passes null to the buttons.
            m_sNomeDelFileMenu = "";
            FlagCamtorni = 0;
        }
     



        //////////////////////////////////////// METODI DELLA CLASSE ///////////////////////////////////////


        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null) 
                {
                    // The container owns tmrAggiornamento, so this also stops and frees the timer.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnVariabiliCnc = new ECS900Pulsante();
            this.flpMenuContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLogicaPlc = new ECS900Pulsante();
            this.btnInfoAlarmCode = new ECS900Pulsante();
            this.btnOscilloscopio = new ECS900Pulsante();
            this.btnTestAssi = new ECS900Pulsante();
            this.btnAxCorr = new ECS900Pulsante();
            this.btnInfoProgram = new ECS900Pulsante();
            this.btnLoganal = new ECS900Pulsante();
            this.btnInfogen = new ECS900Pulsante();
            this.btnViewPartProgram = new ECS900Pulsante();
            this.btnAutoApprendimento = new ECS900Pulsante();
            this.btnInfoContouring = new ECS900Pulsante();
            this.btnInfoForflaFormatWrite = new ECS900Pulsante();
            this.btnInfoSovrametallo = new ECS900Pulsante();
            this.btnInfoRPT = new ECS900Pulsante();
            this.btnInfoMacroTornio = new ECS900Pulsante();
            this.btnInfoKeyCnc = new ECS900Pulsante();
            this.btnEditorMdiCT = new ECS900Pulsante();
            this.btnEditorBlocchiCT = new ECS900Pulsante();
            this.btnSimulazioneCT = new ECS900Pulsante();
            this.tmrAggiornamento = new System.Windows.Forms.Timer(this.components);
            this.btnTempiExecPP = new ECS900Pulsante();
            this.flpMenuContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnVariabiliCnc
            // 
            this.btnVariabiliCnc.AutoSize = true;
            this.btnVariabiliCnc.BackColor = System.Drawing.Color.Black;
            this.btnVariabiliCnc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVariabiliCnc.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.VARIABILI_CNC_ATTIVA_VISUALIZZAZIONE;
            this.btnVariabiliCnc.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnVariabiliCnc.ECS900IdentificationControlString = "";
            this.btnVariabiliCnc.ECS900Moveable = false;
            this.btnVariabiliCnc.ECS900PasswordLockable = false;
            this.btnVariabiliCnc.ECS900Resizeable = false;
            this.btnVariabiliCnc.ForeColor = System.Drawing.Color.Black;
            this.btnVariabiliCnc.Location = new System.Drawing.Point(0, 0);
            this.btnVariabiliCnc.Margin = new System.Windows.Forms.Padding(0);
            this.btnVariabiliCnc.Name = "btnVariabiliCnc";
            this.btnVariabiliCnc.Size = new System.Drawing.Size(67, 67);
            this.btnVariabiliCnc.TabIndex = 0;
            this.btnVariabiliCnc.TestoPulsante = "";
            this.btnVariabiliCnc.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // flpMenuContainer
            // 
            this.flpMenuContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpMenuContainer.BackColor = System.Drawing.Color.Black;
            this.flpMenuContainer.Controls.Add(this.btnVariabiliCnc);
            this.flpMenuContainer.Controls.Add(this.btnLogicaPlc);
            this.flpMenuContainer.Controls.Add(this.btnInfoAlarmCode);
            this.flpMenuContainer.Controls.Add(this.btnOscilloscopio);
            this.flpMenuContainer.Controls.Add(this.btnTestAssi);
            this.flpMenuContainer.Controls.Add(this.btnAxCorr);
            this.flpMenuContainer.Controls.Add(this.btnInfoProgram);
            this.flpMenuContainer.Controls.Add(this.btnLoganal);
            this.flpMenuContainer.Controls.Add(this.btnInfogen);
            this.flpMenuContainer.Controls.Add(this.btnViewPartProgram);
            this.flpMenuContainer.Controls.Add(this.btnAutoApprendimento);
            this.flpMenuContainer.Controls.Add(this.btnInfoContouring);
            this.flpMenuContainer.Controls.Add(this.btnInfoForflaFormatWrite);
            this.flpMenuContainer.Controls.Add(this.btnInfoSovrametallo);
            this.flpMenuContainer.Controls.Add(this.btnInfoRPT);
            this.flpMenuContainer.Controls.Add(this.btnInfoMacroTornio);
            this.flpMenuContainer.Controls.Add(this.btnInfoKeyCnc);
            this.flpMenuContainer.Controls.Add(this.btnEditorMdiCT);
            this.flpMenuContainer.Controls.Add(this.btnEditorBlocchiCT);
            this.flpMenuContainer.Controls.Add(this.btnSimulazioneCT);
            this.flpMenuContainer.Controls.Add(this.btnTempiExecPP);
            this.flpMenuContainer.Location = new System.Drawing.Point(1, 1);
            this.flpMenuContainer.Name = "flpMenuContainer";
            this.flpMenuContainer.Size = new System.Drawing.Size(608, 204);
            this.flpMenuContainer.TabIndex = 0;
            this.flpMenuContainer.Click += new System.EventHandler(this.flpMenuContainer_Click);
            this.flpMenuContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.flpMenuContainer_MouseDown);
            // 
            // btnLogicaPlc
            // 
            this.btnLogicaPlc.AutoSize = true;
            this.btnLogicaPlc.BackColor = System.Drawing.Color.Black;
            this.btnLogicaPlc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLogicaPlc.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PLC_LOGICA_PLC;
            this.btnLogicaPlc.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnLogicaPlc.ECS900IdentificationControlString = "DEBUG_PLC";
            this.btnLogicaPlc.ECS900Moveable = false;
            this.btnLogicaPlc.ECS900PasswordLockable = true;
            this.btnLogicaPlc.ECS900Resizeable = false;
            this.btnLogicaPlc.ForeColor = System.Drawing.Color.Black;
            this.btnLogicaPlc.Location = new System.Drawing.Point(67, 0);
            this.btnLogicaPlc.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogicaPlc.Name = "btnLogicaPlc";
            this.btnLogicaPlc.Size = new System.Drawing.Size(67, 67);
            this.btnLogicaPlc.TabIndex = 1;
            this.btnLogicaPlc.TestoPulsante = "";
            this.btnLogicaPlc.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnInfoAlarmCode
            // 
            this.btnInfoAlarmCode.AutoSize = true;
            this.btnInfoAlarmCode.BackColor = System.Drawing.Color.Black;
            this.btnInfoAlarmCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInfoAlarmCode.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.HLP_INFOALARMCODE;
            this.btnInfoAlarmCode.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnInfoAlarmCode.ECS900IdentificationControlString = "";
            this.btnInfoAlarmCode.ECS900Moveable = false;
            this.btnInfoAlarmCode.ECS900PasswordLockable = false;
            this.btnInfoAlarmCode.ECS900Resizeable = false;
            this.btnInfoAlarmCode.ForeColor = System.Drawing.Color.Black;
            this.btnInfoAlarmCode.Location = new System.Drawing.Point(134, 0);
            this.btnInfoAlarmCode.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfoAlarmCode.Name = "btnInfoAlarmCode";
            this.btnInfoAlarmCode.Size = new System.Drawing.Size(67, 67);
            this.btnInfoAlarmCode.TabIndex = 2;
            this.btnInfoAlarmCode.TestoPulsante = "";
            this.btnInfoAlarmCode.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnOscilloscopio
            // 
            this.btnOscilloscopio.AutoSize = true;
            this.btnOscilloscopio.BackColor = System.Drawing.Color.Black;
            this.btnOscilloscopio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOscilloscopio.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PLC_OSCILLOSCOPIO;
            this.btnOscilloscopio.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnOscilloscopio.ECS900IdentificationControlString = "OSCILLOSCOPE";
            this.btnOscilloscopio.ECS900Moveable = false;
            this.btnOscilloscopio.ECS900PasswordLockable = true;
            this.btnOscilloscopio.ECS900Resizeable = false;
            this.btnOscilloscopio.ForeColor = System.Drawing.Color.Black;
            this.btnOscilloscopio.Location = new System.Drawing.Point(201, 0);
            this.btnOscilloscopio.Margin = new System.Windows.Forms.Padding(0);
            this.btnOscilloscopio.Name = "btnOscilloscopio";
            this.btnOscilloscopio.Size = new System.Drawing.Size(67, 67);
            this.btnOscilloscopio.TabIndex = 3;
            this.btnOscilloscopio.TestoPulsante = "";
            this.btnOscilloscopio.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnTestAssi
            // 
            this.btnTestAssi.AutoSize = true;
            this.btnTestAssi.BackColor = System.Drawing.Color.Black;
            this.btnTestAssi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTestAssi.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.CFG_TESTASSI;
            this.btnTestAssi.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnTestAssi.ECS900IdentificationControlString = "TEST ASSI";
            this.btnTestAssi.ECS900Moveable = false;
            this.btnTestAssi.ECS900PasswordLockable = true;
            this.btnTestAssi.ECS900Resizeable = false;
            this.btnTestAssi.ForeColor = System.Drawing.Color.Black;
            this.btnTestAssi.Location = new System.Drawing.Point(201, 0);
            this.btnTestAssi.Margin = new System.Windows.Forms.Padding(0);
            this.btnTestAssi.Name = "btnTestAssi";
            this.btnTestAssi.Size = new System.Drawing.Size(67, 67);
            this.btnTestAssi.TabIndex = 3;
            this.btnTestAssi.TestoPulsante = "";
            this.btnTestAssi.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnAxCorr
            // 
            this.btnAxCorr.AutoSize = true;
            this.btnAxCorr.BackColor = System.Drawing.Color.Black;
            this.btnAxCorr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAxCorr.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.CFG_AXIS_ERROR_CORRECTION;
            this.btnAxCorr.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnAxCorr.ECS900IdentificationControlString = "AXIS ERROR CORRECTION";
            this.btnAxCorr.ECS900Moveable = false;
            this.btnAxCorr.ECS900PasswordLockable = true;
            this.btnAxCorr.ECS900Resizeable = false;
            this.btnAxCorr.ForeColor = System.Drawing.Color.Black;
            this.btnAxCorr.Location = new System.Drawing.Point(201, 0);
            this.btnAxCorr.Margin = new System.Windows.Forms.Padding(0);
            this.btnAxCorr.Name = "btnAxCorr";
            this.btnAxCorr.Size = new System.Drawing.Size(67, 67);
            this.btnAxCorr.TabIndex = 3;
            this.btnAxCorr.TestoPulsante = "";
            this.btnAxCorr.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnViewPartProgram
            // 
            this.btnViewPartProgram.AutoSize = true;
            this.btnViewPartProgram.BackColor = System.Drawing.Color.Black;
            this.btnViewPartProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnViewPartProgram.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_VIEW_PART_PROGRAM;
            this.btnViewPartProgram.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnViewPartProgram.ECS900IdentificationControlString = "";
            this.btnViewPartProgram.ECS900Moveable = false;
            this.btnViewPartProgram.ECS900PasswordLockable = false;
            this.btnViewPartProgram.ECS900Resizeable = false;
            this.btnViewPartProgram.ForeColor = System.Drawing.Color.Black;
            this.btnViewPartProgram.Location = new System.Drawing.Point(268, 0);
            this.btnViewPartProgram.Margin = new System.Windows.Forms.Padding(0);
            this.btnViewPartProgram.Name = "btnViewPartProgram";
            this.btnViewPartProgram.Size = new System.Drawing.Size(67, 67);
            this.btnViewPartProgram.TabIndex = 4;
            this.btnViewPartProgram.TestoPulsante = "";
            this.btnViewPartProgram.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnAutoApprendimento
            // 
            this.btnAutoApprendimento.AutoSize = true;
            this.btnAutoApprendimento.BackColor = System.Drawing.Color.Black;
            this.btnAutoApprendimento.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAutoApprendimento.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_AUTOAPPRENDIMENTO;
            this.btnAutoApprendimento.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnAutoApprendimento.ECS900IdentificationControlString = "SELF_LEARNING";
            this.btnAutoApprendimento.ECS900Moveable = false;
            this.btnAutoApprendimento.ECS900PasswordLockable = true;
            this.btnAutoApprendimento.ECS900Resizeable = false;
            this.btnAutoApprendimento.ForeColor = System.Drawing.Color.Black;
            this.btnAutoApprendimento.Location = new System.Drawing.Point(335, 0);
            this.btnAutoApprendimento.Margin = new System.Windows.Forms.Padding(0);
            this.btnAutoApprendimento.Name = "btnAutoApprendimento";
            this.btnAutoApprendimento.Size = new System.Drawing.Size(67, 67);
            this.btnAutoApprendimento.TabIndex = 5;
            this.btnAutoApprendimento.TestoPulsante = "";
            this.btnAutoApprendimento.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnInfoContouring
            // 
            this.btnInfoContouring.AutoSize = true;
            this.btnInfoContouring.BackColor = System.Drawing.Color.Black;
            this.btnInfoContouring.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInfoContouring.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_INFOCONTOURING;
            this.btnInfoContouring.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnInfoContouring.ECS900IdentificationControlString = "";
            this.btnInfoContouring.ECS900Moveable = false;
            this.btnInfoContouring.ECS900PasswordLockable = false;
            this.btnInfoContouring.ECS900Resizeable = false;
            this.btnInfoContouring.ForeColor = System.Drawing.Color.Black;
            this.btnInfoContouring.Location = new System.Drawing.Point(402, 0);
            this.btnInfoContouring.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfoContouring.Name = "btnInfoContouring";
            this.btnInfoContouring.Size = new System.Drawing.Size(67, 67);
            this.btnInfoContouring.TabIndex = 6;
            this.btnInfoContouring.TestoPulsante = "";
            this.btnInfoContouring.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnInfoForflaFormatWrite
            // 
            this.btnInfoForflaFormatWrite.AutoSize = true;
            this.btnInfoForflaFormatWrite.BackColor = System.Drawing.Color.Black;
            this.btnInfoForflaFormatWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInfoForflaFormatWrite.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_INFOFORFLAFORMATWRITE;
            this.btnInfoForflaFormatWrite.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnInfoForflaFormatWrite.ECS900IdentificationControlString = "";
            this.btnInfoForflaFormatWrite.ECS900Moveable = false;
            this.btnInfoForflaFormatWrite.ECS900PasswordLockable = false;
            this.btnInfoForflaFormatWrite.ECS900Resizeable = false;
            this.btnInfoForflaFormatWrite.ForeColor = System.Drawing.Color.Black;
            this.btnInfoForflaFormatWrite.Location = new System.Drawing.Point(469, 0);
            this.btnInfoForflaFormatWrite.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfoForflaFormatWrite.Name = "btnInfoForflaFormatWrite";
            this.btnInfoForflaFormatWrite.Size = new System.Drawing.Size(67, 67);
            this.btnInfoForflaFormatWrite.TabIndex = 7;
            this.btnInfoForflaFormatWrite.TestoPulsante = "";
            this.btnInfoForflaFormatWrite.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnInfoSovrametallo
            // 
            this.btnInfoSovrametallo.AutoSize = true;
            this.btnInfoSovrametallo.BackColor = System.Drawing.Color.Black;
            this.btnInfoSovrametallo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInfoSovrametallo.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_INFOSOVRAMETALLO;
            this.btnInfoSovrametallo.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnInfoSovrametallo.ECS900IdentificationControlString = "";
            this.btnInfoSovrametallo.ECS900Moveable = false;
            this.btnInfoSovrametallo.ECS900PasswordLockable = false;
            this.btnInfoSovrametallo.ECS900Resizeable = false;
            this.btnInfoSovrametallo.ForeColor = System.Drawing.Color.Black;
            this.btnInfoSovrametallo.Location = new System.Drawing.Point(536, 0);
            this.btnInfoSovrametallo.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfoSovrametallo.Name = "btnInfoSovrametallo";
            this.btnInfoSovrametallo.Size = new System.Drawing.Size(67, 67);
            this.btnInfoSovrametallo.TabIndex = 8;
            this.btnInfoSovrametallo.TestoPulsante = "";
            this.btnInfoSovrametallo.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnInfoProgram
            // 
            this.btnInfoProgram.AutoSize = true;
            this.btnInfoProgram.BackColor = System.Drawing.Color.Black;
            this.btnInfoProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInfoProgram.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_INFOPROGRAM;
            this.btnInfoProgram.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnInfoProgram.ECS900IdentificationControlString = "";
            this.btnInfoProgram.ECS900Moveable = false;
            this.btnInfoProgram.ECS900PasswordLockable = false;
            this.btnInfoProgram.ECS900Resizeable = false;
            this.btnInfoProgram.ForeColor = System.Drawing.Color.Black;
            this.btnInfoProgram.Location = new System.Drawing.Point(0, 67);
            this.btnInfoProgram.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfoProgram.Name = "btnInfoProgram";
            this.btnInfoProgram.Size = new System.Drawing.Size(67, 67);
            this.btnInfoProgram.TabIndex = 9;
            this.btnInfoProgram.TestoPulsante = "";
            this.btnInfoProgram.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnLoganal
            // 
            this.btnLoganal.AutoSize = true;
            this.btnLoganal.BackColor = System.Drawing.Color.Black;
            this.btnLoganal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLoganal.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.CFG_LOGANAL;
            this.btnLoganal.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnLoganal.ECS900IdentificationControlString = "";
            this.btnLoganal.ECS900Moveable = false;
            this.btnLoganal.ECS900PasswordLockable = false;
            this.btnLoganal.ECS900Resizeable = false;
            this.btnLoganal.ForeColor = System.Drawing.Color.Black;
            this.btnLoganal.Location = new System.Drawing.Point(0, 67);
            this.btnLoganal.Margin = new System.Windows.Forms.Padding(0);
            this.btnLoganal.Name = "btnLoganal";
            this.btnLoganal.Size = new System.Drawing.Size(67, 67);
            this.btnLoganal.TabIndex = 9;
            this.btnLoganal.TestoPulsante = "";
            this.btnLoganal.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnInfogen
            // 
            this.btnInfogen.AutoSize = true;
            this.btnInfogen.BackColor = System.Drawing.Color.Black;
            this.btnInfogen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInfogen.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.CFG_INFOGEN;
            this.btnInfogen.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnInfogen.ECS900IdentificationControlString = "";
            this.btnInfogen.ECS900Moveable = false;
            this.btnInfogen.ECS900PasswordLockable = false;
            this.btnInfogen.ECS900Resizeable = false;
            this.btnInfogen.ForeColor = System.Drawing.Color.Black;
            this.btnInfogen.Location = new System.Drawing.Point(0, 67);
            this.btnInfogen.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfogen.Name = "btnInfogen";
            this.btnInfogen.Size = new System.Drawing.Size(67, 67);
            this.btnInfogen.TabIndex = 9;
            this.btnInfogen.TestoPulsante = "";
            this.btnInfogen.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnInfoRPT
            // 
            this.btnInfoRPT.AutoSize = true;
            this.btnInfoRPT.BackColor = System.Drawing.Color.Black;
            this.btnInfoRPT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInfoRPT.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_INFOREPEATPP;
            this.btnInfoRPT.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnInfoRPT.ECS900IdentificationControlString = "";
            this.btnInfoRPT.ECS900Moveable = false;
            this.btnInfoRPT.ECS900PasswordLockable = false;
            this.btnInfoRPT.ECS900Resizeable = false;
            this.btnInfoRPT.ForeColor = System.Drawing.Color.Black;
            this.btnInfoRPT.Location = new System.Drawing.Point(0, 67);
            this.btnInfoRPT.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfoRPT.Name = "btnInfoRPT";
            this.btnInfoRPT.Size = new System.Drawing.Size(67, 67);
            this.btnInfoRPT.TabIndex = 9;
            this.btnInfoRPT.TestoPulsante = "";
            this.btnInfoRPT.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnInfoMacroTornio
            // 
            this.btnInfoMacroTornio.AutoSize = true;
            this.btnInfoMacroTornio.BackColor = System.Drawing.Color.Black;
            this.btnInfoMacroTornio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInfoMacroTornio.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_INFOMACROTORNIO;
            this.btnInfoMacroTornio.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnInfoMacroTornio.ECS900IdentificationControlString = "";
            this.btnInfoMacroTornio.ECS900Moveable = false;
            this.btnInfoMacroTornio.ECS900PasswordLockable = false;
            this.btnInfoMacroTornio.ECS900Resizeable = false;
            this.btnInfoMacroTornio.ForeColor = System.Drawing.Color.Black;
            this.btnInfoMacroTornio.Location = new System.Drawing.Point(67, 67);
            this.btnInfoMacroTornio.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfoMacroTornio.Name = "btnInfoMacroTornio";
            this.btnInfoMacroTornio.Size = new System.Drawing.Size(67, 67);
            this.btnInfoMacroTornio.TabIndex = 10;
            this.btnInfoMacroTornio.TestoPulsante = "";
            this.btnInfoMacroTornio.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnInfoKeyCnc
            // 
            this.btnInfoKeyCnc.AutoSize = true;
            this.btnInfoKeyCnc.BackColor = System.Drawing.Color.Black;
            this.btnInfoKeyCnc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInfoKeyCnc.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_INFOKEYCNC;
            this.btnInfoKeyCnc.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnInfoKeyCnc.ECS900IdentificationControlString = "";
            this.btnInfoKeyCnc.ECS900Moveable = false;
            this.btnInfoKeyCnc.ECS900PasswordLockable = false;
            this.btnInfoKeyCnc.ECS900Resizeable = false;
            this.btnInfoKeyCnc.ForeColor = System.Drawing.Color.Black;
            this.btnInfoKeyCnc.Location = new System.Drawing.Point(134, 67);
            this.btnInfoKeyCnc.Margin = new System.Windows.Forms.Padding(0);
            this.btnInfoKeyCnc.Name = "btnInfoKeyCnc";
            this.btnInfoKeyCnc.Size = new System.Drawing.Size(67, 67);
            this.btnInfoKeyCnc.TabIndex = 11;
            this.btnInfoKeyCnc.TestoPulsante = "";
            this.btnInfoKeyCnc.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // btnEditorMdiCT
            // 
            this.btnEditorMdiCT.AutoSize = true;
            this.btnEditorMdiCT.BackColor = System.Drawing.Color.Black;
            this.btnEditorMdiCT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditorMdiCT.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.CAMTORNI_EDITOR_MDI;
            this.btnEditorMdiCT.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnEditorMdiCT.ECS900IdentificationControlString = "";
            this.btnEditorMdiCT.ECS900Moveable = false;
            this.btnEditorMdiCT.ECS900PasswordLockable = false;
            this.btnEditorMdiCT.ECS900Resizeable = false;
            this.btnEditorMdiCT.ForeColor = System.Drawing.Color.Black;
            this.btnEditorMdiCT.Location = new System.Drawing.Point(201, 67);
            this.btnEditorMdiCT.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditorMdiCT.Name = "btnEditorMdiCT";
            this.btnEditorMdiCT.Size = new System.Drawing.Size(67, 67);
            this.btnEditorMdiCT.TabIndex = 12;
            this.btnEditorMdiCT.TestoPulsante = "";
            this.btnEditorMdiCT.ECS900Click += new System.EventHandler(this.btnEditorMdiCT_ECS900Click);
            // 
            // btnEditorBlocchiCT
            // 
            this.btnEditorBlocchiCT.AutoSize = true;
            this.btnEditorBlocchiCT.BackColor = System.Drawing.Color.Black;
            this.btnEditorBlocchiCT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditorBlocchiCT.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.CAMTORNI_EDITOR_BLOCCHI;
            this.btnEditorBlocchiCT.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnEditorBlocchiCT.ECS900IdentificationControlString = "";
            this.btnEditorBlocchiCT.ECS900Moveable = false;
            this.btnEditorBlocchiCT.ECS900PasswordLockable = false;
            this.btnEditorBlocchiCT.ECS900Resizeable = false;
            this.btnEditorBlocchiCT.ForeColor = System.Drawing.Color.Black;
            this.btnEditorBlocchiCT.Location = new System.Drawing.Point(268, 67);
            this.btnEditorBlocchiCT.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditorBlocchiCT.Name = "btnEditorBlocchiCT";
            this.btnEditorBlocchiCT.Size = new System.Drawing.Size(67, 67);
            this.btnEditorBlocchiCT.TabIndex = 13;
            this.btnEditorBlocchiCT.TestoPulsante = "";
            this.btnEditorBlocchiCT.ECS900Click += new System.EventHandler(this.btnEditorBlocchiCT_ECS900Click);
            // 
            // btnSimulazioneCT
            // 
            this.btnSimulazioneCT.AutoSize = true;
            this.btnSimulazioneCT.BackColor = System.Drawing.Color.Black;
            this.btnSimulazioneCT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSimulazioneCT.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.CAMTORNI_SIMULAZIONE;
            this.btnSimulazioneCT.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnSimulazioneCT.ECS900IdentificationControlString = "";
            this.btnSimulazioneCT.ECS900Moveable = false;
            this.btnSimulazioneCT.ECS900PasswordLockable = false;
            this.btnSimulazioneCT.ECS900Resizeable = false;
            this.btnSimulazioneCT.ForeColor = System.Drawing.Color.Black;
            this.btnSimulazioneCT.Location = new System.Drawing.Point(335, 67);
            this.btnSimulazioneCT.Margin = new System.Windows.Forms.Padding(0);
            this.btnSimulazioneCT.Name = "btnSimulazioneCT";
            this.btnSimulazioneCT.Size = new System.Drawing.Size(67, 67);
            this.btnSimulazioneCT.TabIndex = 14;
            this.btnSimulazioneCT.TestoPulsante = "";
            this.btnSimulazioneCT.ECS900Click += new System.EventHandler(this.btnSimulazioneCT_ECS900Click);
            // 
            // tmrAggiornamento
            // 
            this.tmrAggiornamento.Enabled = true;
            this.tmrAggiornamento.Tick += new System.EventHandler(this.tmrAggiornamento_Tick);
            // 
            // btnTempiExecPP
            // 
            this.btnTempiExecPP.AutoSize = true;
            this.btnTempiExecPP.BackColor = System.Drawing.Color.Black;
            this.btnTempiExecPP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTempiExecPP.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.PRG_INFOEXECUTIONTIMEPP;
            this.btnTempiExecPP.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnTempiExecPP.ECS900IdentificationControlString = "";
            this.btnTempiExecPP.ECS900Moveable = false;
            this.btnTempiExecPP.ECS900PasswordLockable = false;
            this.btnTempiExecPP.ECS900Resizeable = false;
            this.btnTempiExecPP.ForeColor = System.Drawing.Color.Black;
            this.btnTempiExecPP.Location = new System.Drawing.Point(402, 67);
            this.btnTempiExecPP.Margin = new System.Windows.Forms.Padding(0);
            this.btnTempiExecPP.Name = "btnTempiExecPP";
            this.btnTempiExecPP.Size = new System.Drawing.Size(67, 67);
            this.btnTempiExecPP.TabIndex = 15;
            this.btnTempiExecPP.TestoPulsante = "";
            this.btnTempiExecPP.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_ECS900MouseUp);
            // 
            // ECS900MenuConfigurabile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkOrange;
            this.ClientSize = new System.Drawing.Size(610, 206);
            this.Controls.Add(this.flpMenuContainer);
            this.ECS900IdentificationControlString = "MENU_CONFIGURABLE";
            this.ECS900Moveable = true;
            this.ECS900Resizeable = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ECS900MenuConfigurabile";
            this.Load += new System.EventHandler(this.ECS900MenuConfigurabile_Load);
            this.Activated += new System.EventHandler(this.ECS900MenuConfigurabile_Activated);
            this.flpMenuContainer.ResumeLayout(false);
            this.flpMenuContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion



        
        [Category("CALMERIO")]
        public event System.EventHandler ECS900MenuConfigurabile_Click
        {
            // Synchronized locks the instance, so concurrent add and remove calls cannot lose a
            // handler while the delegate is rebuilt.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ECS900MenuConfigurabile_ClickEvent = (System.EventHandler)System.Delegate.Combine(ECS900MenuConfigurabile_ClickEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ECS900MenuConfigurabile_ClickEvent = (System.EventHandler)System.Delegate.Remove(ECS900MenuConfigurabile_ClickEvent, value);
            }
        }




        //////////////////////////////////////// METODI DELLA CLASSE ///////////////////////////////////////

        
        public void ECS900MostraControlli(bool Stato)
        {
            // Toggles these ten buttons together. The other info buttons, the lathe-editor
            // buttons, btnTempiExecPP and btnInfogen keep their current visibility.
            btnAutoApprendimento.Visible = Stato;
            btnViewPartProgram.Visible = Stato;
            btnOscilloscopio.Visible = Stato;
            btnTestAssi.Visible = Stato;
            btnAxCorr.Visible = Stato;
            btnInfoProgram.Visible = Stato;
            btnLoganal.Visible = Stato;
            btnInfoAlarmCode.Visible = Stato;
            btnLogicaPlc.Visible = Stato;
            btnVariabiliCnc.Visible = Stato;
        }
        public void ECS900MostraControlloGenerico(bool Stato)
        {
            // btnInfogen is switched on its own, apart from the group in ECS900MostraControlli.
            btnInfogen.Visible = Stato;
        }
        
        #region "EVENTI DEL FORM di Menu configurabili"

        private void ECS900MenuConfigurabile_Load(object sender, System.EventArgs e)
        {
            //
            // Porta a fronte questo form
            //
            this.BringToFront();

            //
            // Associa le pulsantiere dei sottoform di configurazione ai rispettivi pulsanti.
            //
            btnAutoApprendimento.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnInfoAlarmCode.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnInfoContouring.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnInfoKeyCnc.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnInfoMacroTornio.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnInfoRPT.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnInfoSovrametallo.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnLogicaPlc.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnInfoForflaFormatWrite.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnOscilloscopio.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnTestAssi.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnAxCorr.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnInfoProgram.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnLoganal.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnInfogen.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnVariabiliCnc.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnViewPartProgram.ECS900AltroFormAppoggioControllo(m_fFormPadre);
            btnTempiExecPP.ECS900AltroFormAppoggioControllo(m_fFormPadre);
        
            //
            // Riordina i pulsanti nel FlowLayoutPanel.
            //
            flpMenuContainer.Controls.Add(btnAutoApprendimento);
            // Adding a control that already belongs to the panel moves it to the end of its
            // collection, and the panel flows controls in collection order. After these calls the
            // buttons not re-added come first, in designer order, followed by these eleven in the
            // order written, starting with btnAutoApprendimento.
            flpMenuContainer.Controls.Add(btnViewPartProgram);
            flpMenuContainer.Controls.Add(btnInfoProgram);
            flpMenuContainer.Controls.Add(btnLoganal);
            flpMenuContainer.Controls.Add(btnInfogen);
            flpMenuContainer.Controls.Add(btnOscilloscopio);
            flpMenuContainer.Controls.Add(btnTestAssi);
            flpMenuContainer.Controls.Add(btnAxCorr);
            flpMenuContainer.Controls.Add(btnInfoAlarmCode);
            flpMenuContainer.Controls.Add(btnLogicaPlc);
            flpMenuContainer.Controls.Add(btnVariabiliCnc);
        }

        private void ECS900MenuConfigurabile_Activated(object sender, System.EventArgs e)
        {
            //
            // Il menu attivato torna davanti ai controlli del form padre.
            //
            this.BringToFront();
        }

        private void tmrAggiornamento_Tick(object sender, System.EventArgs e)
        {
            //
            // Una scelta CAMTORNI e' stata consegnata al CNC dal pulsante: si chiude la scelta e
            // si nasconde il menu, come per gli altri pulsanti.
            //
            if (FlagCamtorni != 0)
            {
                // The flag is reset before hiding, so each choice hides the menu once, and a later
                // click sets it again. With no Interval set, the timer ticks at its default 100
                // ms, so the hide follows the click within about that time.
                FlagCamtorni = 0;
                this.Hide();
            }
        }

        private void flpMenuContainer_Click(object sender, System.EventArgs e)
        {
            // The delegate is copied to a local so that a handler removed between the null check
            // and the call cannot cause a null invocation. Subscribers receive the panel as
            // sender.
            System.EventHandler handler = ECS900MenuConfigurabile_ClickEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void flpMenuContainer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The form, not the panel, is passed as sender, but e still holds coordinates relative
            // to the panel, which sits at (1, 1) in the form.
            ECS900Form_MouseDown(this, e);
        }

        #endregion 



        #region "EVENTI DEI PULSANTI di Menu configurabili"

        /// <summary>
        /// Shared by every button that InitializeComponent wires to ECS900MouseUp, which is all of
        /// them except the three lathe-editor buttons. It does not read sender and only hides the
        /// menu.
        /// </summary>
        private void btns_ECS900MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //
            // Nasconde il form corrente.
            //
            this.Hide();
        }

        #endregion


        /// <summary>
        /// The three lathe-editor buttons use ECS900Click instead of ECS900MouseUp. Using one of
        /// them records a choice in FlagCamtorni; tmrAggiornamento then hides the menu. They are also not
        /// linked to the parent form in Load.
        /// </summary>
        private void btnEditorMdiCT_ECS900Click(object sender, EventArgs e)
        {
            // 1 marks the MDI editor choice; tmrAggiornamento_Tick treats any nonzero value the
            // same.
            FlagCamtorni = 1;
        }

        private void btnEditorBlocchiCT_ECS900Click(object sender, EventArgs e)
        {
            // 2 marks the block editor choice.
            FlagCamtorni = 2;
        }

        private void btnSimulazioneCT_ECS900Click(object sender, EventArgs e)
        {
            // 3 marks the simulation choice.
            FlagCamtorni = 3;
        }




        ///////////////////////////////////// VARIABILI PRIVATE DELLA CLASSE /////////////////////////////////////


        private System.EventHandler ECS900MenuConfigurabile_ClickEvent = null;
        private string m_sNomeDelFileMenu;
        /// <summary>
        /// Parent form passed to the buttons in Load; it is set only by the two-argument
        /// constructor.
        /// </summary>
        private System.Windows.Forms.Form m_fFormPadre;

        private short Apparato;
        private short Opzioni;
        /// <summary>
        /// Zero means no pending choice. The values 1 to 3 are set by the lathe-editor handlers and
        /// cleared by tmrAggiornamento_Tick.
        /// </summary>
        private short FlagCamtorni;
    }
}


//*** Fine del file ECS900MenuConfigurabile.cs ************************************************************
