namespace UMLight
{
    partial class mainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainWindow));
            this.bottomLogo = new System.Windows.Forms.PictureBox();
            this.UMLToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBackButtons = new System.Windows.Forms.Panel();
            this.prgphVersion = new UMLight.GraphicInterface.Text.Paragraph();
            this.menuUsers = new UMLight.GraphicInterface.Menu.FullMenu();
            this.btnNewUser = new UMLight.GraphicInterface.Button.ClassicButton();
            this.scrollContainerUsers = new UMLight.GraphicInterface.ScrollBar.ScrollBarContainer();
            this.pnlUserAllList = new System.Windows.Forms.Panel();
            this.titlePrghUserAll = new UMLight.GraphicInterface.Text.TitleParagraph();
            this.scrollContentUsers = new UMLight.GraphicInterface.ScrollBar.ScrollBarContent();
            this.pnlUsersInProjectList = new System.Windows.Forms.Panel();
            this.titlePrghUserInProject = new UMLight.GraphicInterface.Text.TitleParagraph();
            this.separator6 = new UMLight.GraphicInterface.Text.Separator();
            this.separator3 = new UMLight.GraphicInterface.Text.Separator();
            this.titleUsers = new UMLight.GraphicInterface.Text.TitleMenu();
            this.btnBack = new UMLight.GraphicInterface.Button.ClassicButton();
            this.menuProjectLoad = new UMLight.GraphicInterface.Menu.FullMenu();
            this.UMLBoard = new UMLight.GraphicInterface.Drawable.WhiteBoard();
            this.scrollbarContainerProjectDetailed = new UMLight.GraphicInterface.ScrollBar.ScrollBarContainer();
            this.scrollbarContentProjectDetailed = new UMLight.GraphicInterface.ScrollBar.ScrollBarContent();
            this.scrollBarContainerUMLBoard = new UMLight.GraphicInterface.ScrollBar.ScrollBarContainer();
            this.btnExportProject = new UMLight.GraphicInterface.Button.ClassicButton();
            this.UMLToolBar = new UMLight.GraphicInterface.Drawable.ToolClasses.ToolBar();
            this.UMLToolRelationship = new UMLight.GraphicInterface.Drawable.ToolClasses.Tool();
            this.lblUMLToolRelationship = new System.Windows.Forms.Label();
            this.UMLToolClass = new UMLight.GraphicInterface.Drawable.ToolClasses.Tool();
            this.lblUMLToolClass = new System.Windows.Forms.Label();
            this.UMLToolSelect = new UMLight.GraphicInterface.Drawable.ToolClasses.Tool();
            this.lblUMLToolSelect = new System.Windows.Forms.Label();
            this.verticalSeparator1 = new UMLight.GraphicInterface.Text.VerticalSeparator();
            this.separator5 = new UMLight.GraphicInterface.Text.Separator();
            this.separator4 = new UMLight.GraphicInterface.Text.Separator();
            this.titleProjectLoader = new UMLight.GraphicInterface.Text.TitleMenu();
            this.menuButtonProjectLoad = new UMLight.GraphicInterface.Button.MenuButton();
            this.menuProjectList = new UMLight.GraphicInterface.Menu.FullMenu();
            this.btnNewProject = new UMLight.GraphicInterface.Button.ClassicButton();
            this.scrollContainerProjectList = new UMLight.GraphicInterface.ScrollBar.ScrollBarContainer();
            this.scrollContentProjectList = new UMLight.GraphicInterface.ScrollBar.ScrollBarContent();
            this.separator2 = new UMLight.GraphicInterface.Text.Separator();
            this.titleProjectList = new UMLight.GraphicInterface.Text.TitleMenu();
            this.menuButtonSettings = new UMLight.GraphicInterface.Button.MenuButton();
            this.menuSettings = new UMLight.GraphicInterface.Menu.FullMenu();
            this.pnlSettingsInputs = new System.Windows.Forms.Panel();
            this.inputSettingsDatabase = new UMLight.GraphicInterface.Text.TextInput();
            this.prgphSettingsDatabase = new UMLight.GraphicInterface.Text.Paragraph();
            this.prgphSettingsError = new UMLight.GraphicInterface.Text.Paragraph();
            this.inputSettingsSGBDR = new UMLight.GraphicInterface.Text.SelectInput();
            this.prgphSettingsSGBDR = new UMLight.GraphicInterface.Text.Paragraph();
            this.prgphSettingsHost = new UMLight.GraphicInterface.Text.Paragraph();
            this.prgphSettingsUser = new UMLight.GraphicInterface.Text.Paragraph();
            this.inputSettingsPort = new UMLight.GraphicInterface.Text.TextInput();
            this.prgphSettingsPwd = new UMLight.GraphicInterface.Text.Paragraph();
            this.prgphSettingsPort = new UMLight.GraphicInterface.Text.Paragraph();
            this.inputSettingsUser = new UMLight.GraphicInterface.Text.TextInput();
            this.inputSettingsHost = new UMLight.GraphicInterface.Text.TextInput();
            this.inputSettingsPwd = new UMLight.GraphicInterface.Text.TextInput();
            this.btnSettingsValidate = new UMLight.GraphicInterface.Button.ClassicButton();
            this.pnlSettingsExplain = new System.Windows.Forms.Panel();
            this.prgphSettingsExplainEnd = new UMLight.GraphicInterface.Text.Paragraph();
            this.prgphSettingsExplainEndFirstLine = new UMLight.GraphicInterface.Text.Paragraph();
            this.prgphSettingsExplainBold = new UMLight.GraphicInterface.Text.Paragraph();
            this.prgphSettingsExplainBegin = new UMLight.GraphicInterface.Text.Paragraph();
            this.separator1 = new UMLight.GraphicInterface.Text.Separator();
            this.titleSettings = new UMLight.GraphicInterface.Text.TitleMenu();
            this.menuAuthentication = new UMLight.GraphicInterface.Menu.FullMenu();
            this.prgphAuthenticationError = new UMLight.GraphicInterface.Text.Paragraph();
            this.btnAuthentication = new UMLight.GraphicInterface.Button.ClassicButton();
            this.inputAuthenticationPwd = new UMLight.GraphicInterface.Text.TextInput();
            this.inputAuthenticationEmail = new UMLight.GraphicInterface.Text.TextInput();
            this.prgphAuthenticationPwd = new UMLight.GraphicInterface.Text.Paragraph();
            this.prgphAuthenticationEmail = new UMLight.GraphicInterface.Text.Paragraph();
            this.separatorAuthentication = new UMLight.GraphicInterface.Text.Separator();
            this.titleConnection = new UMLight.GraphicInterface.Text.TitleMenu();
            this.menuBtnProjectList = new UMLight.GraphicInterface.Button.MenuButton();
            this.menuBar = new UMLight.GraphicInterface.Menu.MenuBar();
            this.menuButtonUsers = new UMLight.GraphicInterface.Button.MenuButton();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLogo)).BeginInit();
            this.pnlBackButtons.SuspendLayout();
            this.menuUsers.SuspendLayout();
            this.scrollContainerUsers.SuspendLayout();
            this.pnlUserAllList.SuspendLayout();
            this.scrollContentUsers.SuspendLayout();
            this.pnlUsersInProjectList.SuspendLayout();
            this.menuProjectLoad.SuspendLayout();
            this.scrollbarContainerProjectDetailed.SuspendLayout();
            this.UMLToolBar.SuspendLayout();
            this.UMLToolRelationship.SuspendLayout();
            this.UMLToolClass.SuspendLayout();
            this.UMLToolSelect.SuspendLayout();
            this.menuProjectList.SuspendLayout();
            this.scrollContainerProjectList.SuspendLayout();
            this.menuSettings.SuspendLayout();
            this.pnlSettingsInputs.SuspendLayout();
            this.pnlSettingsExplain.SuspendLayout();
            this.menuAuthentication.SuspendLayout();
            this.menuBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomLogo
            // 
            this.bottomLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomLogo.ImageLocation = "images/logo64.png";
            this.bottomLogo.InitialImage = ((System.Drawing.Image)(resources.GetObject("bottomLogo.InitialImage")));
            this.bottomLogo.Location = new System.Drawing.Point(768, 433);
            this.bottomLogo.Name = "bottomLogo";
            this.bottomLogo.Size = new System.Drawing.Size(191, 64);
            this.bottomLogo.TabIndex = 1;
            this.bottomLogo.TabStop = false;
            // 
            // UMLToolTip
            // 
            this.UMLToolTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            // 
            // pnlBackButtons
            // 
            this.pnlBackButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBackButtons.Controls.Add(this.btnBack);
            this.pnlBackButtons.Location = new System.Drawing.Point(0, 434);
            this.pnlBackButtons.Name = "pnlBackButtons";
            this.pnlBackButtons.Size = new System.Drawing.Size(196, 47);
            this.pnlBackButtons.TabIndex = 17;
            // 
            // prgphVersion
            // 
            this.prgphVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prgphVersion.AutoSize = true;
            this.prgphVersion.Font = new System.Drawing.Font("Inter", 12F);
            this.prgphVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphVersion.Location = new System.Drawing.Point(12, 485);
            this.prgphVersion.Name = "prgphVersion";
            this.prgphVersion.Size = new System.Drawing.Size(114, 19);
            this.prgphVersion.TabIndex = 18;
            this.prgphVersion.Text = "Version b1.0.0";
            // 
            // menuUsers
            // 
            this.menuUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuUsers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.menuUsers.Controls.Add(this.btnNewUser);
            this.menuUsers.Controls.Add(this.scrollContainerUsers);
            this.menuUsers.Controls.Add(this.separator3);
            this.menuUsers.Controls.Add(this.titleUsers);
            this.menuUsers.Location = new System.Drawing.Point(178, 487);
            this.menuUsers.Name = "menuUsers";
            this.menuUsers.Size = new System.Drawing.Size(971, 391);
            this.menuUsers.TabIndex = 15;
            // 
            // btnNewUser
            // 
            this.btnNewUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewUser.AutoSize = true;
            this.btnNewUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(122)))), ((int)(((byte)(239)))));
            this.btnNewUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewUser.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnNewUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnNewUser.Location = new System.Drawing.Point(862, 17);
            this.btnNewUser.Name = "btnNewUser";
            this.btnNewUser.Padding = new System.Windows.Forms.Padding(3);
            this.btnNewUser.Size = new System.Drawing.Size(97, 25);
            this.btnNewUser.TabIndex = 4;
            this.btnNewUser.Text = "+ Nouveau";
            // 
            // scrollContainerUsers
            // 
            this.scrollContainerUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollContainerUsers.Controls.Add(this.pnlUserAllList);
            this.scrollContainerUsers.Controls.Add(this.scrollContentUsers);
            this.scrollContainerUsers.Location = new System.Drawing.Point(42, 58);
            this.scrollContainerUsers.Name = "scrollContainerUsers";
            this.scrollContainerUsers.Size = new System.Drawing.Size(879, 330);
            this.scrollContainerUsers.TabIndex = 2;
            this.scrollContainerUsers.Window = null;
            // 
            // pnlUserAllList
            // 
            this.pnlUserAllList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUserAllList.Controls.Add(this.titlePrghUserAll);
            this.pnlUserAllList.Location = new System.Drawing.Point(3, 48);
            this.pnlUserAllList.Name = "pnlUserAllList";
            this.pnlUserAllList.Size = new System.Drawing.Size(873, 29);
            this.pnlUserAllList.TabIndex = 3;
            // 
            // titlePrghUserAll
            // 
            this.titlePrghUserAll.AutoSize = true;
            this.titlePrghUserAll.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.titlePrghUserAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.titlePrghUserAll.Location = new System.Drawing.Point(5, 0);
            this.titlePrghUserAll.Name = "titlePrghUserAll";
            this.titlePrghUserAll.Size = new System.Drawing.Size(201, 24);
            this.titlePrghUserAll.TabIndex = 1;
            this.titlePrghUserAll.Text = "Tous les utilisateurs";
            // 
            // scrollContentUsers
            // 
            this.scrollContentUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollContentUsers.Controls.Add(this.pnlUsersInProjectList);
            this.scrollContentUsers.Location = new System.Drawing.Point(3, 3);
            this.scrollContentUsers.Name = "scrollContentUsers";
            this.scrollContentUsers.Size = new System.Drawing.Size(873, 82);
            this.scrollContentUsers.TabIndex = 0;
            // 
            // pnlUsersInProjectList
            // 
            this.pnlUsersInProjectList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUsersInProjectList.Controls.Add(this.titlePrghUserInProject);
            this.pnlUsersInProjectList.Controls.Add(this.separator6);
            this.pnlUsersInProjectList.Location = new System.Drawing.Point(0, 0);
            this.pnlUsersInProjectList.Name = "pnlUsersInProjectList";
            this.pnlUsersInProjectList.Size = new System.Drawing.Size(873, 39);
            this.pnlUsersInProjectList.TabIndex = 2;
            // 
            // titlePrghUserInProject
            // 
            this.titlePrghUserInProject.AutoSize = true;
            this.titlePrghUserInProject.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.titlePrghUserInProject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.titlePrghUserInProject.Location = new System.Drawing.Point(5, 0);
            this.titlePrghUserInProject.Name = "titlePrghUserInProject";
            this.titlePrghUserInProject.Size = new System.Drawing.Size(147, 24);
            this.titlePrghUserInProject.TabIndex = 0;
            this.titlePrghUserInProject.Text = "Dans ce projet";
            // 
            // separator6
            // 
            this.separator6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separator6.Location = new System.Drawing.Point(9, 35);
            this.separator6.Name = "separator6";
            this.separator6.Size = new System.Drawing.Size(853, 1);
            this.separator6.TabIndex = 0;
            // 
            // separator3
            // 
            this.separator3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separator3.Location = new System.Drawing.Point(19, 51);
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(941, 1);
            this.separator3.TabIndex = 1;
            // 
            // titleUsers
            // 
            this.titleUsers.AutoSize = true;
            this.titleUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.titleUsers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.titleUsers.Location = new System.Drawing.Point(12, 11);
            this.titleUsers.Name = "titleUsers";
            this.titleUsers.Size = new System.Drawing.Size(162, 31);
            this.titleUsers.TabIndex = 0;
            this.titleUsers.Text = "Utilisateurs";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.AutoSize = true;
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(122)))), ((int)(((byte)(239)))));
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Font = new System.Drawing.Font("Inter", 12F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnBack.Location = new System.Drawing.Point(32, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(8, 1, 8, 1);
            this.btnBack.Size = new System.Drawing.Size(94, 21);
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "< Retour";
            // 
            // menuProjectLoad
            // 
            this.menuProjectLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuProjectLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.menuProjectLoad.Controls.Add(this.UMLBoard);
            this.menuProjectLoad.Controls.Add(this.scrollbarContainerProjectDetailed);
            this.menuProjectLoad.Controls.Add(this.scrollBarContainerUMLBoard);
            this.menuProjectLoad.Controls.Add(this.btnExportProject);
            this.menuProjectLoad.Controls.Add(this.UMLToolBar);
            this.menuProjectLoad.Controls.Add(this.verticalSeparator1);
            this.menuProjectLoad.Controls.Add(this.separator5);
            this.menuProjectLoad.Controls.Add(this.separator4);
            this.menuProjectLoad.Controls.Add(this.titleProjectLoader);
            this.menuProjectLoad.Location = new System.Drawing.Point(142, 494);
            this.menuProjectLoad.Name = "menuProjectLoad";
            this.menuProjectLoad.Size = new System.Drawing.Size(971, 391);
            this.menuProjectLoad.TabIndex = 16;
            // 
            // UMLBoard
            // 
            this.UMLBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UMLBoard.Location = new System.Drawing.Point(39, 99);
            this.UMLBoard.Name = "UMLBoard";
            this.UMLBoard.Size = new System.Drawing.Size(200, 100);
            this.UMLBoard.TabIndex = 0;
            // 
            // scrollbarContainerProjectDetailed
            // 
            this.scrollbarContainerProjectDetailed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollbarContainerProjectDetailed.Controls.Add(this.scrollbarContentProjectDetailed);
            this.scrollbarContainerProjectDetailed.Location = new System.Drawing.Point(647, 74);
            this.scrollbarContainerProjectDetailed.Name = "scrollbarContainerProjectDetailed";
            this.scrollbarContainerProjectDetailed.Size = new System.Drawing.Size(311, 305);
            this.scrollbarContainerProjectDetailed.TabIndex = 8;
            this.scrollbarContainerProjectDetailed.Window = null;
            // 
            // scrollbarContentProjectDetailed
            // 
            this.scrollbarContentProjectDetailed.Location = new System.Drawing.Point(0, 0);
            this.scrollbarContentProjectDetailed.Name = "scrollbarContentProjectDetailed";
            this.scrollbarContentProjectDetailed.Size = new System.Drawing.Size(311, 180);
            this.scrollbarContentProjectDetailed.TabIndex = 0;
            // 
            // scrollBarContainerUMLBoard
            // 
            this.scrollBarContainerUMLBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollBarContainerUMLBoard.Location = new System.Drawing.Point(39, 99);
            this.scrollBarContainerUMLBoard.Name = "scrollBarContainerUMLBoard";
            this.scrollBarContainerUMLBoard.Size = new System.Drawing.Size(584, 280);
            this.scrollBarContainerUMLBoard.TabIndex = 7;
            this.scrollBarContainerUMLBoard.Window = null;
            // 
            // btnExportProject
            // 
            this.btnExportProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportProject.AutoSize = true;
            this.btnExportProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(122)))), ((int)(((byte)(239)))));
            this.btnExportProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportProject.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnExportProject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnExportProject.Location = new System.Drawing.Point(848, 23);
            this.btnExportProject.Name = "btnExportProject";
            this.btnExportProject.Padding = new System.Windows.Forms.Padding(18, 3, 18, 3);
            this.btnExportProject.Size = new System.Drawing.Size(111, 25);
            this.btnExportProject.TabIndex = 5;
            this.btnExportProject.Text = "Exporter";
            // 
            // UMLToolBar
            // 
            this.UMLToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UMLToolBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.UMLToolBar.Controls.Add(this.UMLToolRelationship);
            this.UMLToolBar.Controls.Add(this.UMLToolClass);
            this.UMLToolBar.Controls.Add(this.UMLToolSelect);
            this.UMLToolBar.Location = new System.Drawing.Point(46, 52);
            this.UMLToolBar.Name = "UMLToolBar";
            this.UMLToolBar.Size = new System.Drawing.Size(575, 40);
            this.UMLToolBar.TabIndex = 4;
            // 
            // UMLToolRelationship
            // 
            this.UMLToolRelationship.Controls.Add(this.lblUMLToolRelationship);
            this.UMLToolRelationship.Location = new System.Drawing.Point(92, 0);
            this.UMLToolRelationship.Name = "UMLToolRelationship";
            this.UMLToolRelationship.Size = new System.Drawing.Size(40, 40);
            this.UMLToolRelationship.TabIndex = 3;
            this.UMLToolTip.SetToolTip(this.UMLToolRelationship, "Relation");
            // 
            // lblUMLToolRelationship
            // 
            this.lblUMLToolRelationship.Image = ((System.Drawing.Image)(resources.GetObject("lblUMLToolRelationship.Image")));
            this.lblUMLToolRelationship.Location = new System.Drawing.Point(0, 4);
            this.lblUMLToolRelationship.Name = "lblUMLToolRelationship";
            this.lblUMLToolRelationship.Size = new System.Drawing.Size(40, 32);
            this.lblUMLToolRelationship.TabIndex = 1;
            this.UMLToolTip.SetToolTip(this.lblUMLToolRelationship, "Relation");
            // 
            // UMLToolClass
            // 
            this.UMLToolClass.Controls.Add(this.lblUMLToolClass);
            this.UMLToolClass.Location = new System.Drawing.Point(46, 0);
            this.UMLToolClass.Name = "UMLToolClass";
            this.UMLToolClass.Size = new System.Drawing.Size(40, 40);
            this.UMLToolClass.TabIndex = 2;
            this.UMLToolTip.SetToolTip(this.UMLToolClass, "Classe");
            // 
            // lblUMLToolClass
            // 
            this.lblUMLToolClass.Image = ((System.Drawing.Image)(resources.GetObject("lblUMLToolClass.Image")));
            this.lblUMLToolClass.Location = new System.Drawing.Point(0, 4);
            this.lblUMLToolClass.Name = "lblUMLToolClass";
            this.lblUMLToolClass.Size = new System.Drawing.Size(40, 32);
            this.lblUMLToolClass.TabIndex = 1;
            this.UMLToolTip.SetToolTip(this.lblUMLToolClass, "Classe");
            // 
            // UMLToolSelect
            // 
            this.UMLToolSelect.Controls.Add(this.lblUMLToolSelect);
            this.UMLToolSelect.Location = new System.Drawing.Point(0, 0);
            this.UMLToolSelect.Name = "UMLToolSelect";
            this.UMLToolSelect.Size = new System.Drawing.Size(40, 40);
            this.UMLToolSelect.TabIndex = 0;
            this.UMLToolTip.SetToolTip(this.UMLToolSelect, "Selection");
            // 
            // lblUMLToolSelect
            // 
            this.lblUMLToolSelect.Image = ((System.Drawing.Image)(resources.GetObject("lblUMLToolSelect.Image")));
            this.lblUMLToolSelect.Location = new System.Drawing.Point(0, 4);
            this.lblUMLToolSelect.Name = "lblUMLToolSelect";
            this.lblUMLToolSelect.Size = new System.Drawing.Size(40, 32);
            this.lblUMLToolSelect.TabIndex = 1;
            this.UMLToolTip.SetToolTip(this.lblUMLToolSelect, "Selection");
            // 
            // verticalSeparator1
            // 
            this.verticalSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalSeparator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.verticalSeparator1.Location = new System.Drawing.Point(634, 74);
            this.verticalSeparator1.Name = "verticalSeparator1";
            this.verticalSeparator1.Size = new System.Drawing.Size(1, 314);
            this.verticalSeparator1.TabIndex = 3;
            // 
            // separator5
            // 
            this.separator5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separator5.Location = new System.Drawing.Point(39, 92);
            this.separator5.Name = "separator5";
            this.separator5.Size = new System.Drawing.Size(583, 1);
            this.separator5.TabIndex = 2;
            // 
            // separator4
            // 
            this.separator4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separator4.Location = new System.Drawing.Point(19, 51);
            this.separator4.Name = "separator4";
            this.separator4.Size = new System.Drawing.Size(941, 1);
            this.separator4.TabIndex = 1;
            // 
            // titleProjectLoader
            // 
            this.titleProjectLoader.AutoSize = true;
            this.titleProjectLoader.Font = new System.Drawing.Font("Montserrat", 20F, System.Drawing.FontStyle.Bold);
            this.titleProjectLoader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.titleProjectLoader.Location = new System.Drawing.Point(12, 11);
            this.titleProjectLoader.Name = "titleProjectLoader";
            this.titleProjectLoader.Size = new System.Drawing.Size(193, 37);
            this.titleProjectLoader.TabIndex = 0;
            this.titleProjectLoader.Text = "Projet (void)";
            // 
            // menuButtonProjectLoad
            // 
            this.menuButtonProjectLoad.AutoSize = true;
            this.menuButtonProjectLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(201)))), ((int)(((byte)(216)))));
            this.menuButtonProjectLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menuButtonProjectLoad.Font = new System.Drawing.Font("Montserrat", 10F);
            this.menuButtonProjectLoad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.menuButtonProjectLoad.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonProjectLoad.Image")));
            this.menuButtonProjectLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuButtonProjectLoad.Location = new System.Drawing.Point(423, 0);
            this.menuButtonProjectLoad.Name = "menuButtonProjectLoad";
            this.menuButtonProjectLoad.Padding = new System.Windows.Forms.Padding(3, 5, 0, 5);
            this.menuButtonProjectLoad.Size = new System.Drawing.Size(119, 30);
            this.menuButtonProjectLoad.TabIndex = 4;
            this.menuButtonProjectLoad.Text = "     Projet (void)";
            this.menuButtonProjectLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuProjectList
            // 
            this.menuProjectList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuProjectList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.menuProjectList.Controls.Add(this.btnNewProject);
            this.menuProjectList.Controls.Add(this.scrollContainerProjectList);
            this.menuProjectList.Controls.Add(this.separator2);
            this.menuProjectList.Controls.Add(this.titleProjectList);
            this.menuProjectList.Location = new System.Drawing.Point(280, 446);
            this.menuProjectList.Name = "menuProjectList";
            this.menuProjectList.Size = new System.Drawing.Size(971, 391);
            this.menuProjectList.TabIndex = 14;
            // 
            // btnNewProject
            // 
            this.btnNewProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewProject.AutoSize = true;
            this.btnNewProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(122)))), ((int)(((byte)(239)))));
            this.btnNewProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewProject.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnNewProject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnNewProject.Location = new System.Drawing.Point(863, 17);
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Padding = new System.Windows.Forms.Padding(3);
            this.btnNewProject.Size = new System.Drawing.Size(97, 25);
            this.btnNewProject.TabIndex = 3;
            this.btnNewProject.Text = "+ Nouveau";
            // 
            // scrollContainerProjectList
            // 
            this.scrollContainerProjectList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollContainerProjectList.Controls.Add(this.scrollContentProjectList);
            this.scrollContainerProjectList.Location = new System.Drawing.Point(42, 58);
            this.scrollContainerProjectList.Name = "scrollContainerProjectList";
            this.scrollContainerProjectList.Size = new System.Drawing.Size(879, 330);
            this.scrollContainerProjectList.TabIndex = 2;
            this.scrollContainerProjectList.Window = null;
            // 
            // scrollContentProjectList
            // 
            this.scrollContentProjectList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollContentProjectList.Location = new System.Drawing.Point(3, 3);
            this.scrollContentProjectList.Name = "scrollContentProjectList";
            this.scrollContentProjectList.Size = new System.Drawing.Size(873, 68);
            this.scrollContentProjectList.TabIndex = 0;
            // 
            // separator2
            // 
            this.separator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separator2.Location = new System.Drawing.Point(19, 51);
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(941, 1);
            this.separator2.TabIndex = 1;
            // 
            // titleProjectList
            // 
            this.titleProjectList.AutoSize = true;
            this.titleProjectList.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.titleProjectList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.titleProjectList.Location = new System.Drawing.Point(12, 11);
            this.titleProjectList.Name = "titleProjectList";
            this.titleProjectList.Size = new System.Drawing.Size(229, 31);
            this.titleProjectList.TabIndex = 0;
            this.titleProjectList.Text = "Liste des projets";
            // 
            // menuButtonSettings
            // 
            this.menuButtonSettings.AutoSize = true;
            this.menuButtonSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(201)))), ((int)(((byte)(216)))));
            this.menuButtonSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menuButtonSettings.Font = new System.Drawing.Font("Montserrat", 10F);
            this.menuButtonSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.menuButtonSettings.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonSettings.Image")));
            this.menuButtonSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuButtonSettings.Location = new System.Drawing.Point(309, 0);
            this.menuButtonSettings.Name = "menuButtonSettings";
            this.menuButtonSettings.Padding = new System.Windows.Forms.Padding(3, 5, 0, 5);
            this.menuButtonSettings.Size = new System.Drawing.Size(108, 30);
            this.menuButtonSettings.TabIndex = 3;
            this.menuButtonSettings.Text = "     Configurer";
            this.menuButtonSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuSettings
            // 
            this.menuSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.menuSettings.Controls.Add(this.pnlSettingsInputs);
            this.menuSettings.Controls.Add(this.pnlSettingsExplain);
            this.menuSettings.Controls.Add(this.separator1);
            this.menuSettings.Controls.Add(this.titleSettings);
            this.menuSettings.Location = new System.Drawing.Point(0, 34);
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Size = new System.Drawing.Size(971, 391);
            this.menuSettings.TabIndex = 7;
            // 
            // pnlSettingsInputs
            // 
            this.pnlSettingsInputs.Controls.Add(this.inputSettingsDatabase);
            this.pnlSettingsInputs.Controls.Add(this.prgphSettingsDatabase);
            this.pnlSettingsInputs.Controls.Add(this.prgphSettingsError);
            this.pnlSettingsInputs.Controls.Add(this.inputSettingsSGBDR);
            this.pnlSettingsInputs.Controls.Add(this.prgphSettingsSGBDR);
            this.pnlSettingsInputs.Controls.Add(this.prgphSettingsHost);
            this.pnlSettingsInputs.Controls.Add(this.prgphSettingsUser);
            this.pnlSettingsInputs.Controls.Add(this.inputSettingsPort);
            this.pnlSettingsInputs.Controls.Add(this.prgphSettingsPwd);
            this.pnlSettingsInputs.Controls.Add(this.prgphSettingsPort);
            this.pnlSettingsInputs.Controls.Add(this.inputSettingsUser);
            this.pnlSettingsInputs.Controls.Add(this.inputSettingsHost);
            this.pnlSettingsInputs.Controls.Add(this.inputSettingsPwd);
            this.pnlSettingsInputs.Controls.Add(this.btnSettingsValidate);
            this.pnlSettingsInputs.Location = new System.Drawing.Point(25, 123);
            this.pnlSettingsInputs.Name = "pnlSettingsInputs";
            this.pnlSettingsInputs.Size = new System.Drawing.Size(690, 179);
            this.pnlSettingsInputs.TabIndex = 13;
            // 
            // inputSettingsDatabase
            // 
            this.inputSettingsDatabase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.inputSettingsDatabase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputSettingsDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.inputSettingsDatabase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.inputSettingsDatabase.Location = new System.Drawing.Point(452, 112);
            this.inputSettingsDatabase.Name = "inputSettingsDatabase";
            this.inputSettingsDatabase.Size = new System.Drawing.Size(170, 19);
            this.inputSettingsDatabase.TabIndex = 18;
            this.inputSettingsDatabase.Text = "umlight";
            // 
            // prgphSettingsDatabase
            // 
            this.prgphSettingsDatabase.AutoSize = true;
            this.prgphSettingsDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphSettingsDatabase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsDatabase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsDatabase.Location = new System.Drawing.Point(448, 89);
            this.prgphSettingsDatabase.Name = "prgphSettingsDatabase";
            this.prgphSettingsDatabase.Size = new System.Drawing.Size(134, 20);
            this.prgphSettingsDatabase.TabIndex = 17;
            this.prgphSettingsDatabase.Text = "Base de données";
            // 
            // prgphSettingsError
            // 
            this.prgphSettingsError.AutoSize = true;
            this.prgphSettingsError.Font = new System.Drawing.Font("Arial", 12F);
            this.prgphSettingsError.ForeColor = System.Drawing.Color.Red;
            this.prgphSettingsError.Location = new System.Drawing.Point(285, 152);
            this.prgphSettingsError.Name = "prgphSettingsError";
            this.prgphSettingsError.Size = new System.Drawing.Size(43, 18);
            this.prgphSettingsError.TabIndex = 16;
            this.prgphSettingsError.Text = "Error";
            // 
            // inputSettingsSGBDR
            // 
            this.inputSettingsSGBDR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.inputSettingsSGBDR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputSettingsSGBDR.Font = new System.Drawing.Font("Arial", 12F);
            this.inputSettingsSGBDR.FormattingEnabled = true;
            this.inputSettingsSGBDR.Items.AddRange(new object[] {
            "SQLServer",
            "Cosmos",
            "PostgreSQL",
            "MySQL"});
            this.inputSettingsSGBDR.Location = new System.Drawing.Point(530, 50);
            this.inputSettingsSGBDR.Name = "inputSettingsSGBDR";
            this.inputSettingsSGBDR.Size = new System.Drawing.Size(92, 26);
            this.inputSettingsSGBDR.TabIndex = 15;
            // 
            // prgphSettingsSGBDR
            // 
            this.prgphSettingsSGBDR.AutoSize = true;
            this.prgphSettingsSGBDR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphSettingsSGBDR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsSGBDR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsSGBDR.Location = new System.Drawing.Point(448, 52);
            this.prgphSettingsSGBDR.Name = "prgphSettingsSGBDR";
            this.prgphSettingsSGBDR.Size = new System.Drawing.Size(68, 20);
            this.prgphSettingsSGBDR.TabIndex = 14;
            this.prgphSettingsSGBDR.Text = "SGBDR";
            // 
            // prgphSettingsHost
            // 
            this.prgphSettingsHost.AutoSize = true;
            this.prgphSettingsHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphSettingsHost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsHost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsHost.Location = new System.Drawing.Point(15, 16);
            this.prgphSettingsHost.Name = "prgphSettingsHost";
            this.prgphSettingsHost.Size = new System.Drawing.Size(44, 20);
            this.prgphSettingsHost.TabIndex = 8;
            this.prgphSettingsHost.Text = "Hôte";
            // 
            // prgphSettingsUser
            // 
            this.prgphSettingsUser.AutoSize = true;
            this.prgphSettingsUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphSettingsUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsUser.Location = new System.Drawing.Point(15, 70);
            this.prgphSettingsUser.Name = "prgphSettingsUser";
            this.prgphSettingsUser.Size = new System.Drawing.Size(80, 20);
            this.prgphSettingsUser.TabIndex = 2;
            this.prgphSettingsUser.Text = "Utilisateur";
            // 
            // inputSettingsPort
            // 
            this.inputSettingsPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.inputSettingsPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputSettingsPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.inputSettingsPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.inputSettingsPort.Location = new System.Drawing.Point(530, 16);
            this.inputSettingsPort.Name = "inputSettingsPort";
            this.inputSettingsPort.Size = new System.Drawing.Size(92, 19);
            this.inputSettingsPort.TabIndex = 12;
            // 
            // prgphSettingsPwd
            // 
            this.prgphSettingsPwd.AutoSize = true;
            this.prgphSettingsPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphSettingsPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsPwd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsPwd.Location = new System.Drawing.Point(15, 111);
            this.prgphSettingsPwd.Name = "prgphSettingsPwd";
            this.prgphSettingsPwd.Size = new System.Drawing.Size(105, 20);
            this.prgphSettingsPwd.TabIndex = 3;
            this.prgphSettingsPwd.Text = "Mot de passe";
            // 
            // prgphSettingsPort
            // 
            this.prgphSettingsPort.AutoSize = true;
            this.prgphSettingsPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphSettingsPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsPort.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsPort.Location = new System.Drawing.Point(448, 16);
            this.prgphSettingsPort.Name = "prgphSettingsPort";
            this.prgphSettingsPort.Size = new System.Drawing.Size(38, 20);
            this.prgphSettingsPort.TabIndex = 10;
            this.prgphSettingsPort.Text = "Port";
            // 
            // inputSettingsUser
            // 
            this.inputSettingsUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.inputSettingsUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputSettingsUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.inputSettingsUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.inputSettingsUser.Location = new System.Drawing.Point(173, 70);
            this.inputSettingsUser.Name = "inputSettingsUser";
            this.inputSettingsUser.Size = new System.Drawing.Size(189, 19);
            this.inputSettingsUser.TabIndex = 10;
            // 
            // inputSettingsHost
            // 
            this.inputSettingsHost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.inputSettingsHost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputSettingsHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.inputSettingsHost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.inputSettingsHost.Location = new System.Drawing.Point(173, 16);
            this.inputSettingsHost.Name = "inputSettingsHost";
            this.inputSettingsHost.Size = new System.Drawing.Size(189, 19);
            this.inputSettingsHost.TabIndex = 9;
            // 
            // inputSettingsPwd
            // 
            this.inputSettingsPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.inputSettingsPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputSettingsPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.inputSettingsPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.inputSettingsPwd.Location = new System.Drawing.Point(173, 111);
            this.inputSettingsPwd.Name = "inputSettingsPwd";
            this.inputSettingsPwd.PasswordChar = '•';
            this.inputSettingsPwd.Size = new System.Drawing.Size(189, 19);
            this.inputSettingsPwd.TabIndex = 11;
            // 
            // btnSettingsValidate
            // 
            this.btnSettingsValidate.AutoSize = true;
            this.btnSettingsValidate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(122)))), ((int)(((byte)(239)))));
            this.btnSettingsValidate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettingsValidate.Font = new System.Drawing.Font("Inter", 12F, System.Drawing.FontStyle.Bold);
            this.btnSettingsValidate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnSettingsValidate.Location = new System.Drawing.Point(172, 152);
            this.btnSettingsValidate.Name = "btnSettingsValidate";
            this.btnSettingsValidate.Padding = new System.Windows.Forms.Padding(16, 1, 16, 1);
            this.btnSettingsValidate.Size = new System.Drawing.Size(96, 21);
            this.btnSettingsValidate.TabIndex = 6;
            this.btnSettingsValidate.Text = "Valider";
            // 
            // pnlSettingsExplain
            // 
            this.pnlSettingsExplain.Controls.Add(this.prgphSettingsExplainEnd);
            this.pnlSettingsExplain.Controls.Add(this.prgphSettingsExplainEndFirstLine);
            this.pnlSettingsExplain.Controls.Add(this.prgphSettingsExplainBold);
            this.pnlSettingsExplain.Controls.Add(this.prgphSettingsExplainBegin);
            this.pnlSettingsExplain.Location = new System.Drawing.Point(25, 75);
            this.pnlSettingsExplain.Name = "pnlSettingsExplain";
            this.pnlSettingsExplain.Size = new System.Drawing.Size(780, 42);
            this.pnlSettingsExplain.TabIndex = 7;
            // 
            // prgphSettingsExplainEnd
            // 
            this.prgphSettingsExplainEnd.AutoSize = true;
            this.prgphSettingsExplainEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphSettingsExplainEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsExplainEnd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsExplainEnd.Location = new System.Drawing.Point(3, 19);
            this.prgphSettingsExplainEnd.Name = "prgphSettingsExplainEnd";
            this.prgphSettingsExplainEnd.Size = new System.Drawing.Size(584, 20);
            this.prgphSettingsExplainEnd.TabIndex = 11;
            this.prgphSettingsExplainEnd.Text = "Veuillez entrer les informations nécessaires à la connexion de la base de données" +
    "";
            // 
            // prgphSettingsExplainEndFirstLine
            // 
            this.prgphSettingsExplainEndFirstLine.AutoSize = true;
            this.prgphSettingsExplainEndFirstLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphSettingsExplainEndFirstLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsExplainEndFirstLine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsExplainEndFirstLine.Location = new System.Drawing.Point(220, 0);
            this.prgphSettingsExplainEndFirstLine.Margin = new System.Windows.Forms.Padding(0);
            this.prgphSettingsExplainEndFirstLine.Name = "prgphSettingsExplainEndFirstLine";
            this.prgphSettingsExplainEndFirstLine.Size = new System.Drawing.Size(308, 20);
            this.prgphSettingsExplainEndFirstLine.TabIndex = 10;
            this.prgphSettingsExplainEndFirstLine.Text = "afin d\'assurer le fonctionnement du logiciel";
            // 
            // prgphSettingsExplainBold
            // 
            this.prgphSettingsExplainBold.AutoSize = true;
            this.prgphSettingsExplainBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.prgphSettingsExplainBold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsExplainBold.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsExplainBold.Location = new System.Drawing.Point(113, 0);
            this.prgphSettingsExplainBold.Name = "prgphSettingsExplainBold";
            this.prgphSettingsExplainBold.Size = new System.Drawing.Size(121, 20);
            this.prgphSettingsExplainBold.TabIndex = 9;
            this.prgphSettingsExplainBold.Text = "Indispensable";
            // 
            // prgphSettingsExplainBegin
            // 
            this.prgphSettingsExplainBegin.AutoSize = true;
            this.prgphSettingsExplainBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphSettingsExplainBegin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphSettingsExplainBegin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphSettingsExplainBegin.Location = new System.Drawing.Point(3, 0);
            this.prgphSettingsExplainBegin.Name = "prgphSettingsExplainBegin";
            this.prgphSettingsExplainBegin.Size = new System.Drawing.Size(119, 20);
            this.prgphSettingsExplainBegin.TabIndex = 8;
            this.prgphSettingsExplainBegin.Text = "Cette étape est";
            // 
            // separator1
            // 
            this.separator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separator1.Location = new System.Drawing.Point(19, 51);
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(941, 1);
            this.separator1.TabIndex = 1;
            // 
            // titleSettings
            // 
            this.titleSettings.AutoSize = true;
            this.titleSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.titleSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.titleSettings.Location = new System.Drawing.Point(12, 11);
            this.titleSettings.Name = "titleSettings";
            this.titleSettings.Size = new System.Drawing.Size(437, 31);
            this.titleSettings.TabIndex = 0;
            this.titleSettings.Text = "Connexion à la base de données";
            // 
            // menuAuthentication
            // 
            this.menuAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuAuthentication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.menuAuthentication.Controls.Add(this.prgphAuthenticationError);
            this.menuAuthentication.Controls.Add(this.btnAuthentication);
            this.menuAuthentication.Controls.Add(this.inputAuthenticationPwd);
            this.menuAuthentication.Controls.Add(this.inputAuthenticationEmail);
            this.menuAuthentication.Controls.Add(this.prgphAuthenticationPwd);
            this.menuAuthentication.Controls.Add(this.prgphAuthenticationEmail);
            this.menuAuthentication.Controls.Add(this.separatorAuthentication);
            this.menuAuthentication.Controls.Add(this.titleConnection);
            this.menuAuthentication.Location = new System.Drawing.Point(206, 461);
            this.menuAuthentication.Name = "menuAuthentication";
            this.menuAuthentication.Size = new System.Drawing.Size(971, 391);
            this.menuAuthentication.TabIndex = 2;
            // 
            // prgphAuthenticationError
            // 
            this.prgphAuthenticationError.AutoSize = true;
            this.prgphAuthenticationError.Font = new System.Drawing.Font("Arial", 12F);
            this.prgphAuthenticationError.ForeColor = System.Drawing.Color.Red;
            this.prgphAuthenticationError.Location = new System.Drawing.Point(453, 149);
            this.prgphAuthenticationError.Name = "prgphAuthenticationError";
            this.prgphAuthenticationError.Size = new System.Drawing.Size(225, 18);
            this.prgphAuthenticationError.TabIndex = 7;
            this.prgphAuthenticationError.Text = "Email ou mot de passe invalide";
            // 
            // btnAuthentication
            // 
            this.btnAuthentication.AutoSize = true;
            this.btnAuthentication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(122)))), ((int)(((byte)(239)))));
            this.btnAuthentication.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAuthentication.Font = new System.Drawing.Font("Inter", 12F, System.Drawing.FontStyle.Bold);
            this.btnAuthentication.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnAuthentication.Location = new System.Drawing.Point(241, 149);
            this.btnAuthentication.Name = "btnAuthentication";
            this.btnAuthentication.Padding = new System.Windows.Forms.Padding(46, 1, 46, 1);
            this.btnAuthentication.Size = new System.Drawing.Size(206, 21);
            this.btnAuthentication.TabIndex = 6;
            this.btnAuthentication.Text = "Se connecter";
            // 
            // inputAuthenticationPwd
            // 
            this.inputAuthenticationPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.inputAuthenticationPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputAuthenticationPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.inputAuthenticationPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.inputAuthenticationPwd.Location = new System.Drawing.Point(242, 108);
            this.inputAuthenticationPwd.Name = "inputAuthenticationPwd";
            this.inputAuthenticationPwd.PasswordChar = '•';
            this.inputAuthenticationPwd.Size = new System.Drawing.Size(189, 19);
            this.inputAuthenticationPwd.TabIndex = 5;
            // 
            // inputAuthenticationEmail
            // 
            this.inputAuthenticationEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.inputAuthenticationEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputAuthenticationEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.inputAuthenticationEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.inputAuthenticationEmail.Location = new System.Drawing.Point(242, 67);
            this.inputAuthenticationEmail.Name = "inputAuthenticationEmail";
            this.inputAuthenticationEmail.Size = new System.Drawing.Size(189, 19);
            this.inputAuthenticationEmail.TabIndex = 4;
            // 
            // prgphAuthenticationPwd
            // 
            this.prgphAuthenticationPwd.AutoSize = true;
            this.prgphAuthenticationPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphAuthenticationPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphAuthenticationPwd.Image = ((System.Drawing.Image)(resources.GetObject("prgphAuthenticationPwd.Image")));
            this.prgphAuthenticationPwd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphAuthenticationPwd.Location = new System.Drawing.Point(47, 111);
            this.prgphAuthenticationPwd.Name = "prgphAuthenticationPwd";
            this.prgphAuthenticationPwd.Size = new System.Drawing.Size(121, 20);
            this.prgphAuthenticationPwd.TabIndex = 3;
            this.prgphAuthenticationPwd.Text = "    Mot de passe";
            // 
            // prgphAuthenticationEmail
            // 
            this.prgphAuthenticationEmail.AutoSize = true;
            this.prgphAuthenticationEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.prgphAuthenticationEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.prgphAuthenticationEmail.Image = ((System.Drawing.Image)(resources.GetObject("prgphAuthenticationEmail.Image")));
            this.prgphAuthenticationEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prgphAuthenticationEmail.Location = new System.Drawing.Point(47, 70);
            this.prgphAuthenticationEmail.Name = "prgphAuthenticationEmail";
            this.prgphAuthenticationEmail.Size = new System.Drawing.Size(96, 20);
            this.prgphAuthenticationEmail.TabIndex = 2;
            this.prgphAuthenticationEmail.Text = "    Identifiant";
            // 
            // separatorAuthentication
            // 
            this.separatorAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorAuthentication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separatorAuthentication.Location = new System.Drawing.Point(19, 51);
            this.separatorAuthentication.Name = "separatorAuthentication";
            this.separatorAuthentication.Size = new System.Drawing.Size(941, 1);
            this.separatorAuthentication.TabIndex = 1;
            // 
            // titleConnection
            // 
            this.titleConnection.AutoSize = true;
            this.titleConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.titleConnection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.titleConnection.Location = new System.Drawing.Point(12, 11);
            this.titleConnection.Name = "titleConnection";
            this.titleConnection.Size = new System.Drawing.Size(152, 31);
            this.titleConnection.TabIndex = 0;
            this.titleConnection.Text = "Connexion";
            // 
            // menuBtnProjectList
            // 
            this.menuBtnProjectList.AutoSize = true;
            this.menuBtnProjectList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(201)))), ((int)(((byte)(216)))));
            this.menuBtnProjectList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menuBtnProjectList.Font = new System.Drawing.Font("Montserrat", 10F);
            this.menuBtnProjectList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.menuBtnProjectList.Image = ((System.Drawing.Image)(resources.GetObject("menuBtnProjectList.Image")));
            this.menuBtnProjectList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuBtnProjectList.Location = new System.Drawing.Point(12, 0);
            this.menuBtnProjectList.Name = "menuBtnProjectList";
            this.menuBtnProjectList.Padding = new System.Windows.Forms.Padding(3, 5, 0, 5);
            this.menuBtnProjectList.Size = new System.Drawing.Size(75, 30);
            this.menuBtnProjectList.TabIndex = 0;
            this.menuBtnProjectList.Text = "     Projet";
            this.menuBtnProjectList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuBar
            // 
            this.menuBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(201)))), ((int)(((byte)(216)))));
            this.menuBar.Controls.Add(this.menuButtonUsers);
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.Size = new System.Drawing.Size(971, 28);
            this.menuBar.TabIndex = 0;
            // 
            // menuButtonUsers
            // 
            this.menuButtonUsers.AutoSize = true;
            this.menuButtonUsers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(201)))), ((int)(((byte)(216)))));
            this.menuButtonUsers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menuButtonUsers.Font = new System.Drawing.Font("Montserrat", 10F);
            this.menuButtonUsers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.menuButtonUsers.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonUsers.Image")));
            this.menuButtonUsers.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuButtonUsers.Location = new System.Drawing.Point(93, 0);
            this.menuButtonUsers.Name = "menuButtonUsers";
            this.menuButtonUsers.Padding = new System.Windows.Forms.Padding(3, 5, 0, 5);
            this.menuButtonUsers.Size = new System.Drawing.Size(112, 30);
            this.menuButtonUsers.TabIndex = 1;
            this.menuButtonUsers.Text = "     Utilisateurs";
            this.menuButtonUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 509);
            this.Controls.Add(this.prgphVersion);
            this.Controls.Add(this.menuUsers);
            this.Controls.Add(this.pnlBackButtons);
            this.Controls.Add(this.menuProjectLoad);
            this.Controls.Add(this.menuButtonProjectLoad);
            this.Controls.Add(this.menuProjectList);
            this.Controls.Add(this.menuButtonSettings);
            this.Controls.Add(this.menuSettings);
            this.Controls.Add(this.menuAuthentication);
            this.Controls.Add(this.menuBtnProjectList);
            this.Controls.Add(this.bottomLogo);
            this.Controls.Add(this.menuBar);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mainWindow";
            this.Text = "UMLight";
            this.Load += new System.EventHandler(this.mainWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bottomLogo)).EndInit();
            this.pnlBackButtons.ResumeLayout(false);
            this.pnlBackButtons.PerformLayout();
            this.menuUsers.ResumeLayout(false);
            this.menuUsers.PerformLayout();
            this.scrollContainerUsers.ResumeLayout(false);
            this.pnlUserAllList.ResumeLayout(false);
            this.pnlUserAllList.PerformLayout();
            this.scrollContentUsers.ResumeLayout(false);
            this.pnlUsersInProjectList.ResumeLayout(false);
            this.pnlUsersInProjectList.PerformLayout();
            this.menuProjectLoad.ResumeLayout(false);
            this.menuProjectLoad.PerformLayout();
            this.scrollbarContainerProjectDetailed.ResumeLayout(false);
            this.UMLToolBar.ResumeLayout(false);
            this.UMLToolRelationship.ResumeLayout(false);
            this.UMLToolClass.ResumeLayout(false);
            this.UMLToolSelect.ResumeLayout(false);
            this.menuProjectList.ResumeLayout(false);
            this.menuProjectList.PerformLayout();
            this.scrollContainerProjectList.ResumeLayout(false);
            this.menuSettings.ResumeLayout(false);
            this.menuSettings.PerformLayout();
            this.pnlSettingsInputs.ResumeLayout(false);
            this.pnlSettingsInputs.PerformLayout();
            this.pnlSettingsExplain.ResumeLayout(false);
            this.pnlSettingsExplain.PerformLayout();
            this.menuAuthentication.ResumeLayout(false);
            this.menuAuthentication.PerformLayout();
            this.menuBar.ResumeLayout(false);
            this.menuBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private GraphicInterface.Menu.MenuBar menuBar;
        private GraphicInterface.Menu.FullMenu menuUsers;
        private GraphicInterface.ScrollBar.ScrollBarContent scrollContentUsers;
        private GraphicInterface.Text.Separator separator3;
        private GraphicInterface.Text.TitleMenu titleUsers;
        private System.Windows.Forms.PictureBox bottomLogo;
        private GraphicInterface.Button.ClassicButton btnNewUser;
        private GraphicInterface.Button.MenuButton menuBtnProjectList;
        private GraphicInterface.Button.MenuButton menuButtonUsers;
        private GraphicInterface.Button.MenuButton menuButtonProjectLoad;
        private GraphicInterface.Menu.FullMenu menuAuthentication;
        private GraphicInterface.Text.TitleMenu titleConnection;
        private GraphicInterface.Text.Separator separatorAuthentication;
        private GraphicInterface.Text.Paragraph prgphAuthenticationEmail;
        private GraphicInterface.Text.Paragraph prgphAuthenticationPwd;
        private GraphicInterface.Text.TextInput inputAuthenticationPwd;
        private GraphicInterface.Text.TextInput inputAuthenticationEmail;
        private GraphicInterface.Button.ClassicButton btnAuthentication;
        private GraphicInterface.Menu.FullMenu menuSettings;
        private GraphicInterface.Button.ClassicButton btnSettingsValidate;
        private GraphicInterface.Text.TextInput inputSettingsPwd;
        private GraphicInterface.Text.TextInput inputSettingsUser;
        private GraphicInterface.Text.Paragraph prgphSettingsPwd;
        private GraphicInterface.Text.Paragraph prgphSettingsUser;
        private GraphicInterface.Text.Separator separator1;
        private GraphicInterface.Text.TitleMenu titleSettings;
        private GraphicInterface.Text.TextInput inputSettingsPort;
        private GraphicInterface.Text.Paragraph prgphSettingsPort;
        private GraphicInterface.Text.TextInput inputSettingsHost;
        private GraphicInterface.Text.Paragraph prgphSettingsHost;
        private System.Windows.Forms.Panel pnlSettingsExplain;
        private GraphicInterface.Text.Paragraph prgphSettingsExplainEnd;
        private GraphicInterface.Text.Paragraph prgphSettingsExplainEndFirstLine;
        private GraphicInterface.Text.Paragraph prgphSettingsExplainBold;
        private GraphicInterface.Text.Paragraph prgphSettingsExplainBegin;
        private System.Windows.Forms.Panel pnlSettingsInputs;
        private GraphicInterface.ScrollBar.ScrollBarContainer scrollContainerUsers;
        private GraphicInterface.Button.ClassicButton btnBack;
        private GraphicInterface.Menu.FullMenu menuProjectLoad;
        private GraphicInterface.Text.Separator separator4;
        private GraphicInterface.Text.TitleMenu titleProjectLoader;
        private GraphicInterface.Text.VerticalSeparator verticalSeparator1;
        private GraphicInterface.Text.Separator separator5;
        private GraphicInterface.Drawable.ToolClasses.ToolBar UMLToolBar;
        private System.Windows.Forms.ToolTip UMLToolTip;
        private System.Windows.Forms.Panel pnlUserAllList;
        private GraphicInterface.Text.TitleParagraph titlePrghUserAll;
        private GraphicInterface.Text.Separator separator6;
        private System.Windows.Forms.Panel pnlUsersInProjectList;
        private GraphicInterface.Text.TitleParagraph titlePrghUserInProject;
        private GraphicInterface.Text.Paragraph prgphSettingsSGBDR;
        private GraphicInterface.Text.SelectInput inputSettingsSGBDR;
        private GraphicInterface.Text.Paragraph prgphSettingsError;
        private GraphicInterface.Button.MenuButton menuButtonSettings;
        private System.Windows.Forms.Panel pnlBackButtons;
        private GraphicInterface.Button.ClassicButton btnExportProject;
        private GraphicInterface.Menu.FullMenu menuProjectList;
        private GraphicInterface.Text.Separator separator2;
        private GraphicInterface.Text.TitleMenu titleProjectList;
        private GraphicInterface.ScrollBar.ScrollBarContainer scrollContainerProjectList;
        private GraphicInterface.ScrollBar.ScrollBarContent scrollContentProjectList;
        private GraphicInterface.Text.Paragraph prgphAuthenticationError;
        private GraphicInterface.Button.ClassicButton btnNewProject;
        private GraphicInterface.Text.TextInput inputSettingsDatabase;
        private GraphicInterface.Text.Paragraph prgphSettingsDatabase;
        private GraphicInterface.Drawable.ToolClasses.Tool UMLToolSelect;
        private System.Windows.Forms.Label lblUMLToolSelect;
        private GraphicInterface.Drawable.ToolClasses.Tool UMLToolClass;
        private System.Windows.Forms.Label lblUMLToolClass;
        private GraphicInterface.Drawable.ToolClasses.Tool UMLToolRelationship;
        private System.Windows.Forms.Label lblUMLToolRelationship;
        private GraphicInterface.ScrollBar.ScrollBarContainer scrollBarContainerUMLBoard;
        private GraphicInterface.ScrollBar.ScrollBarContainer scrollbarContainerProjectDetailed;
        private GraphicInterface.ScrollBar.ScrollBarContent scrollbarContentProjectDetailed;
        private GraphicInterface.Drawable.WhiteBoard UMLBoard;
        private GraphicInterface.Text.Paragraph prgphVersion;
    }
}
