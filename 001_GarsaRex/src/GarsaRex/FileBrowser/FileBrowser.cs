/*
 * Shows a modal dialog for browsing local folders, removable media and network shares. The user
 * picks a file of one of the caller's extensions to open, save or select, and can also create
 * folders and copy, paste, delete or rename items. The caller must call Init before the form
 * loads, because OnLoad and every refresh read the config, access mode and file types that Init
 * stores. The top of m_DirStack is the folder on screen. RefreshList fills m_BrowserItems from it
 * through FindFiles or FindNetNodes, and UpdateList mirrors those items into listFiles row for
 * row, so a selected row index is used directly as an item index. The chosen path is left in the
 * public m_strFilePath, and EndDialog closes the form by setting DialogResult to OK.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.Controls;

namespace GarsaRex.FileBrowser
{
public class FileBrowser : CenteredForm
{
    //------------------------------------------------------
    //--- PRIVATE MEMBER DATA
    //------------------------------------------------------
    private object m_LastFocusControl;
    /// <summary>
    /// Maps a lower-case extension such as ".csv" to the caption shown in the file type combo.
    /// InitExtensionDictionary rebuilds it on every Init so the captions follow the current
    /// language.
    /// </summary>
    private Dictionary<string, string> ExtensionStrings = new Dictionary<string,string>();
    /// <summary>
    /// Maps an extension to an index in the listFiles image list built by InitImageList. The values
    /// are only meaningful while the order of Images.Add calls there stays unchanged.
    /// </summary>
    private Dictionary<string, int> ExtensionImages = new Dictionary<string, int>();
    /// <summary>
    /// Image index drawn on every file row. 3 is the program file icon, which is the fallback when
    /// the selected extension has no entry in ExtensionImages.
    /// </summary>
    private int m_iFileTypeImage = 3;              //--- file type image index
    /// <summary>
    /// Navigation path. The bottom entry is the media root pushed by OnChange_Media, and the top
    /// entry is the folder being listed. Activating a folder pushes, Up pops, and the root is never
    /// popped by Up.
    /// </summary>
    private Stack<BrowserItem> m_DirStack = new Stack<BrowserItem>();  //--- item directory stack
    /// <summary>
    /// Contents of the current folder, in the same order as the rows of listFiles.
    /// </summary>
    private Collection<BrowserItem> m_BrowserItems = new Collection<BrowserItem>();
    
    //--- parameters
    private BROWSER_ACCESS m_Access;               //--- local, remote, or both
    /// <summary>
    /// Open, Save or Select. Decides the captions, whether the name box is editable, and how
    /// EndDialog validates.
    /// </summary>
    private BROWSER_TYPE m_Type;                   //--- open or save
    /// <summary>
    /// Extensions offered by the file type combo, in combo order. The dialog indexes this array
    /// with comboFileType.SelectedIndex.
    /// </summary>
    private string[] m_strFileTypes;               //--- acceptable file extensions
    /// <summary>
    /// Machine configuration. It supplies the user folder, access levels, chamber model and program
    /// slots.
    /// </summary>
    private JalreRo.Config m_JalreRo;

    //--- parameters
    public string m_strFilePath = "";         //--- full path to user selected folder

    //--- copy data
    private bool m_bCopying;
    /// <summary>
    /// The item captured by Copy. Paste copies whatever is at its path at paste time. m_bCopying
    /// stays true afterwards, so the same item can be pasted repeatedly.
    /// </summary>
    private BrowserItem m_ItemToCopy;
    private System.Windows.Forms.Label lblMedia;
    private System.Windows.Forms.ComboBox comboMedia;
    private GarsaRex.Controls.PictureButton btnUp;
    private GarsaRex.Controls.PictureButton btnNewFolder;
    private GarsaRex.Controls.PictureButton btnCopy;
    private GarsaRex.Controls.PictureButton btnPaste;
    private GarsaRex.Controls.PictureButton btnDelete;
    private GarsaRex.Controls.PictureButton btnRename;
    private System.Windows.Forms.ListView listFiles;
    private System.Windows.Forms.ColumnHeader colName;
    private System.Windows.Forms.ColumnHeader colModified;
    private System.Windows.Forms.Label lblFileName;
    private System.Windows.Forms.TextBox textFileName;
    private System.Windows.Forms.Label lblFileType;
    private System.Windows.Forms.ComboBox comboFileType;
    private System.Windows.Forms.Button btnOpenSave;
    private System.Windows.Forms.Button btnCancel;
    /// <summary>
    /// InitializeComponent gives this column zero width, and UpdateList fills only one subitem per
    /// row, so the column stays empty and out of sight.
    /// </summary>
    private System.Windows.Forms.ColumnHeader colType;
    /// <summary>
    /// Designer container, disposed together with the form in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    //------------------------------------------------------
    //--- INIT / TERM
    //------------------------------------------------------
    public FileBrowser()
    {
      //-- required for Windows Form Designer support
      InitializeComponent();

      //-- init image list
      InitImageList();
    }

    /// -------------------------------------------------------
    ///	<summary>
    ///   Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit dispose, not from a finalizer.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// -------------------------------------------------------
    /// <summary>
    ///    Required method for Designer support - do not modify
    ///    the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileBrowser));
      this.lblMedia = new System.Windows.Forms.Label();
      this.comboMedia = new System.Windows.Forms.ComboBox();
      this.listFiles = new System.Windows.Forms.ListView();
      this.colName = new System.Windows.Forms.ColumnHeader();
      this.colModified = new System.Windows.Forms.ColumnHeader();
      this.colType = new System.Windows.Forms.ColumnHeader();
      this.lblFileName = new System.Windows.Forms.Label();
      this.textFileName = new System.Windows.Forms.TextBox();
      this.lblFileType = new System.Windows.Forms.Label();
      this.comboFileType = new System.Windows.Forms.ComboBox();
      this.btnOpenSave = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnRename = new GarsaRex.Controls.PictureButton();
      this.btnDelete = new GarsaRex.Controls.PictureButton();
      this.btnPaste = new GarsaRex.Controls.PictureButton();
      this.btnCopy = new GarsaRex.Controls.PictureButton();
      this.btnNewFolder = new GarsaRex.Controls.PictureButton();
      this.btnUp = new GarsaRex.Controls.PictureButton();
      this.SuspendLayout();
      // 
      // lblMedia
      // 
      this.lblMedia.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
      this.lblMedia.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.lblMedia.Location = new System.Drawing.Point(3, 9);
      this.lblMedia.Name = "lblMedia";
      this.lblMedia.Size = new System.Drawing.Size(57, 20);
      this.lblMedia.Text = "Media:";
      this.lblMedia.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // comboMedia
      // 
      this.comboMedia.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
      this.comboMedia.Location = new System.Drawing.Point(63, 2);
      this.comboMedia.Name = "comboMedia";
      this.comboMedia.Size = new System.Drawing.Size(117, 32);
      this.comboMedia.TabIndex = 1;
      this.comboMedia.SelectedIndexChanged += new System.EventHandler(this.OnChange_Media);
      // 
      // listFiles
      // 
      this.listFiles.Columns.Add(this.colName);
      this.listFiles.Columns.Add(this.colModified);
      this.listFiles.Columns.Add(this.colType);
      this.listFiles.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
      this.listFiles.FullRowSelect = true;
      this.listFiles.Location = new System.Drawing.Point(14, 38);
      this.listFiles.Name = "listFiles";
      this.listFiles.Size = new System.Drawing.Size(520, 200);
      this.listFiles.TabIndex = 9;
      this.listFiles.TabStop = false;
      this.listFiles.View = System.Windows.Forms.View.Details;
      this.listFiles.ItemActivate += new System.EventHandler(this.OnItemActivate);
      this.listFiles.SelectedIndexChanged += new System.EventHandler(this.OnSelChange_List);
      // 
      // colName
      // 
      this.colName.Text = "Name";
      this.colName.Width = 310;
      // 
      // colModified
      // 
      this.colModified.Text = "Modified";
      this.colModified.Width = 205;
      // 
      // colType
      // 
      this.colType.Text = "ColumnType";
      this.colType.Width = 0;
      // 
      // lblFileName
      // 
      this.lblFileName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
      this.lblFileName.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.lblFileName.Location = new System.Drawing.Point(3, 246);
      this.lblFileName.Name = "lblFileName";
      this.lblFileName.Size = new System.Drawing.Size(82, 20);
      this.lblFileName.Text = "File Name:";
      this.lblFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // textFileName
      // 
      this.textFileName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
      this.textFileName.Location = new System.Drawing.Point(92, 244);
      this.textFileName.Name = "textFileName";
      this.textFileName.Size = new System.Drawing.Size(208, 26);
      this.textFileName.TabIndex = 11;
      this.textFileName.GotFocus += new System.EventHandler(this.GotFocus_FileName);
      // 
      // lblFileType
      // 
      this.lblFileType.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
      this.lblFileType.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.lblFileType.Location = new System.Drawing.Point(3, 274);
      this.lblFileType.Name = "lblFileType";
      this.lblFileType.Size = new System.Drawing.Size(82, 20);
      this.lblFileType.Text = "File Type:";
      this.lblFileType.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // comboFileType
      // 
      this.comboFileType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
      this.comboFileType.Location = new System.Drawing.Point(92, 272);
      this.comboFileType.Name = "comboFileType";
      this.comboFileType.Size = new System.Drawing.Size(208, 26);
      this.comboFileType.TabIndex = 14;
      this.comboFileType.SelectedIndexChanged += new System.EventHandler(this.OnChange_FileType);
      // 
      // btnOpenSave
      // 
      this.btnOpenSave.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnOpenSave.Enabled = false;
      this.btnOpenSave.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
      this.btnOpenSave.Location = new System.Drawing.Point(326, 244);
      this.btnOpenSave.Name = "btnOpenSave";
      this.btnOpenSave.Size = new System.Drawing.Size(95, 50);
      this.btnOpenSave.TabIndex = 15;
      this.btnOpenSave.Text = "Save";
      this.btnOpenSave.Click += new System.EventHandler(this.OnClick_OK);
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
      this.btnCancel.Location = new System.Drawing.Point(439, 244);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(95, 50);
      this.btnCancel.TabIndex = 16;
      this.btnCancel.Text = "Cancel";
      // 
      // btnRename
      // 
      this.btnRename.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRename.BackgroundImage")));
      this.btnRename.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnRename.DisabledImage")));
      this.btnRename.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
      this.btnRename.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnRename.Location = new System.Drawing.Point(487, 3);
      this.btnRename.Name = "btnRename";
      this.btnRename.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnRename.PressedImage")));
      this.btnRename.Size = new System.Drawing.Size(47, 30);
      this.btnRename.TabIndex = 7;
      this.btnRename.Text = "Rename";
      this.btnRename.Click += new System.EventHandler(this.OnClick_Rename);
      // 
      // btnDelete
      // 
      this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
      this.btnDelete.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.DisabledImage")));
      this.btnDelete.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnDelete.Location = new System.Drawing.Point(434, 3);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.PressedImage")));
      this.btnDelete.Size = new System.Drawing.Size(47, 30);
      this.btnDelete.TabIndex = 6;
      this.btnDelete.Text = "Delete";
      this.btnDelete.Click += new System.EventHandler(this.OnClick_Delete);
      // 
      // btnPaste
      // 
      this.btnPaste.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPaste.BackgroundImage")));
      this.btnPaste.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnPaste.DisabledImage")));
      this.btnPaste.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnPaste.Location = new System.Drawing.Point(381, 3);
      this.btnPaste.Name = "btnPaste";
      this.btnPaste.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnPaste.PressedImage")));
      this.btnPaste.Size = new System.Drawing.Size(47, 30);
      this.btnPaste.TabIndex = 5;
      this.btnPaste.Text = "Paste";
      this.btnPaste.Click += new System.EventHandler(this.OnClick_Paste);
      // 
      // btnCopy
      // 
      this.btnCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.BackgroundImage")));
      this.btnCopy.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.DisabledImage")));
      this.btnCopy.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnCopy.Location = new System.Drawing.Point(328, 3);
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.PressedImage")));
      this.btnCopy.Size = new System.Drawing.Size(47, 30);
      this.btnCopy.TabIndex = 4;
      this.btnCopy.Text = "Copy";
      this.btnCopy.Click += new System.EventHandler(this.OnClick_Copy);
      // 
      // btnNewFolder
      // 
      this.btnNewFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.BackgroundImage")));
      this.btnNewFolder.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.DisabledImage")));
      this.btnNewFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnNewFolder.Location = new System.Drawing.Point(252, 3);
      this.btnNewFolder.Name = "btnNewFolder";
      this.btnNewFolder.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.PressedImage")));
      this.btnNewFolder.Size = new System.Drawing.Size(47, 30);
      this.btnNewFolder.TabIndex = 3;
      this.btnNewFolder.Text = "New";
      this.btnNewFolder.Click += new System.EventHandler(this.OnClick_NewFolder);
      // 
      // btnUp
      // 
      this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
      this.btnUp.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnUp.DisabledImage")));
      this.btnUp.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnUp.Location = new System.Drawing.Point(199, 3);
      this.btnUp.Name = "btnUp";
      this.btnUp.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnUp.PressedImage")));
      this.btnUp.Size = new System.Drawing.Size(47, 30);
      this.btnUp.TabIndex = 2;
      this.btnUp.Text = "Up";
      this.btnUp.Click += new System.EventHandler(this.OnClick_Up);
      // 
      // FileBrowser
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.SteelBlue;
      this.ClientSize = new System.Drawing.Size(548, 300);
      this.ControlBox = false;
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOpenSave);
      this.Controls.Add(this.comboFileType);
      this.Controls.Add(this.lblFileType);
      this.Controls.Add(this.textFileName);
      this.Controls.Add(this.lblFileName);
      this.Controls.Add(this.listFiles);
      this.Controls.Add(this.btnRename);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnPaste);
      this.Controls.Add(this.btnCopy);
      this.Controls.Add(this.btnNewFolder);
      this.Controls.Add(this.btnUp);
      this.Controls.Add(this.comboMedia);
      this.Controls.Add(this.lblMedia);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FileBrowser";
      this.Text = "FileBrowser";
      this.TopMost = true;
      this.ResumeLayout(false);

    }
    #endregion
    
    /// -------------------------------------------------------
    /// <summary>
    ///    Inits the browser dialog
    /// </summary>
    public void Init(BROWSER_TYPE type,            //--- open or save
                     BROWSER_ACCESS access,        //--- local, remote, or all
                     string[] filetypes,           //--- filetypes (if more than 1, first is default)
                     JalreRo.Config config)        //--- machine configuration
    {
        //-- parameters
        m_JalreRo = config;
        // Init resets the per-use state each time it is called: the mode, the access, the typed
        // name, the icon, the result path and copy mode.
        m_Type = type;
        m_Access = access;
        textFileName.Text = "";
        m_iFileTypeImage = 3;
        m_strFilePath = "";
        m_bCopying = false;

        //--- init the list header captions
        this.listFiles.Columns[0].Text = Lang.GetString("NAME");
        // Only the Name and Modified headers are localized here. UpdateList rewrites the second
        // header again whenever the list is redrawn.
        this.listFiles.Columns[1].Text = Lang.GetString("MODIFIED");

        //-- copy the file types
        m_strFileTypes = new string[filetypes.Length];
        // A private copy of the array is kept, so later changes to the caller's array do not
        // change the offered types.
        Array.Copy(filetypes, m_strFileTypes, filetypes.Length);
        // Selecting the first type changes the combo selection and so runs OnChange_FileType. That
        // can call ChangeAccessPermissions and RefreshList, which read m_Access, m_Type and
        // m_JalreRo, so those fields must already be set at this point.
        InitFileTypes();

        //--- set caption
        if (m_Type == BROWSER_TYPE.Open)
        {
            // Open and Select make the name box read-only, so a name can only come from clicking a
            // file. Save lets the user type a new name.
            this.btnOpenSave.Text = Lang.GetString("OPEN");
            this.Text = Lang.GetString("OPEN_FILE");
            this.textFileName.ReadOnly = true;
        }
        else if (m_Type == BROWSER_TYPE.Save)
        {
            this.btnOpenSave.Text = Lang.GetString("SAVE");
            this.Text = Lang.GetString("SAVE_FILE");
            this.textFileName.ReadOnly = false;
        }
        else if (m_Type == BROWSER_TYPE.Select)
        {
          this.btnOpenSave.Text = Lang.GetString("SELECT");
          this.Text = Lang.GetString("SELECT_FILE");
          this.textFileName.ReadOnly = true;
        }

        //--- reset initial button states
        this.btnOpenSave.Enabled = false;
        // OK stays disabled until a file is clicked or a name is entered. The toolbar is set up
        // from the empty selection and the current access level.
        UpdateButtons();
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Inits the browser image lists
    /// </summary>
    private void InitImageList()
    {
      Stream imageStream;
      // Icons are loaded from manifest resources of this assembly. Each resource name must match
      // an embedded resource name exactly.
      Assembly assembly = Assembly.GetExecutingAssembly();

      //--- icons
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.folder.ico");
      Icon folderIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.bmp.ico");
      Icon pngFileIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.csv.ico");
      Icon csvFileIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.program file.ico");
      Icon programFileIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.config file.ico");
      Icon configFileIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.backup file.ico");
      Icon backupFileIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.graph settings.ico");
      Icon graphFileIcon = new Icon(imageStream);

      //--- network icons
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.workgroup.ico");
      Icon netWorkgroupIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.net_computer.ico");
      Icon netComputerIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.net_folder.ico");
      Icon netFolderIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.net_printer.ico");
      Icon netPrinterIcon = new Icon(imageStream);
      imageStream = assembly.GetManifestResourceStream("GarsaRex.Images.net_provider.ico");
      Icon netProviderIcon = new Icon(imageStream);

      //--- create content image list
      ImageList imageList = new ImageList();
      imageList.Images.Clear();
      imageList.Images.Add(folderIcon);
      imageList.Images.Add(pngFileIcon);
      imageList.Images.Add(csvFileIcon);
      imageList.Images.Add(programFileIcon);
      imageList.Images.Add(configFileIcon);
      imageList.Images.Add(backupFileIcon);
      imageList.Images.Add(graphFileIcon);
      imageList.Images.Add(netWorkgroupIcon);
      imageList.Images.Add(netComputerIcon);
      imageList.Images.Add(netFolderIcon);
      imageList.Images.Add(netPrinterIcon);
      imageList.Images.Add(netProviderIcon);

      //--- create extension-to-image-index dictionary
      ExtensionImages.Clear();
      ExtensionImages.Add(".png", 1);
      ExtensionImages.Add(".csv", 2);
      ExtensionImages.Add(".mzp", 3);
      ExtensionImages.Add(".prm", 3);
      ExtensionImages.Add(".pck", 4);
      ExtensionImages.Add(".bak", 5);
      ExtensionImages.Add(".gvs", 6);
      ExtensionImages.Add(".txt", 3);


      //--- set image list
      this.listFiles.SmallImageList = imageList;
    }

    //------------------------------------------------------
    //--- HELPERS
    //------------------------------------------------------

    private void UpdateButtons()
    {
        // Each toolbar button is enabled by a permission gate combined with a state test. Non-CDS5
        // machines need m_AccessLevel of at least 3, and CDS5 machines need m_CDS5AccessLevel of
        // at least 2. The two branches are complementary, so exactly one runs for each button.
        ListView.SelectedIndexCollection sel = this.listFiles.SelectedIndices;

        //-- up button
        if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
        {
            // Up also needs at least two entries on the stack. For example, at level 3 while the
            // media root is shown, the stack count is 1 and Up is disabled.
            btnUp.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 3 && m_DirStack.Count > 1);
            // Invalidate makes the picture button repaint in its new enabled or disabled state.
            btnUp.Invalidate();
        }
        else if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
        {
            btnUp.Enabled = ((byte)m_JalreRo.m_CDS5AccessLevel >= 2 && m_DirStack.Count > 1);
            btnUp.Invalidate();
        }
        //-- new button
        if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
        {
            // New Folder depends only on the access level, not on the selection.
            btnNewFolder.Enabled = (byte)m_JalreRo.m_AccessLevel >= 3;
            btnNewFolder.Invalidate();
        }
        else if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
        {
            btnNewFolder.Enabled = (byte)m_JalreRo.m_CDS5AccessLevel >= 2;
            btnNewFolder.Invalidate();
        }

        //-- copy button
        if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
        {
            // Copy, Delete and Rename also need a selected row.
            btnCopy.Enabled = (byte)(m_JalreRo.m_AccessLevel) >= 3 && sel.Count > 0;
            btnCopy.Invalidate();
        }
        else if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
        {
            btnCopy.Enabled = ((byte)m_JalreRo.m_CDS5AccessLevel >= 2 && sel.Count > 0);
            btnCopy.Invalidate();
        }

        //-- paste button
        if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
        {
            // Paste also needs a prior Copy, since m_bCopying is set only in OnClick_Copy.
            btnPaste.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 3) && m_bCopying;
            btnPaste.Invalidate();
        }
        else if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
        {
            btnPaste.Enabled = ((byte)m_JalreRo.m_CDS5AccessLevel >= 2) && m_bCopying;
            btnPaste.Invalidate();
        }
        //-- delete button
        if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
        {
            btnDelete.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 3) && sel.Count > 0;
            btnDelete.Invalidate();
        }
        else if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
        {
            btnDelete.Enabled = ((byte)m_JalreRo.m_CDS5AccessLevel >= 2) && sel.Count > 0;
            btnDelete.Invalidate();
        }
        //-- rename button
        if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
        {
            btnRename.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 3) && sel.Count > 0;
            btnRename.Invalidate();
        }
        else if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
        {
            btnRename.Enabled = ((byte)m_JalreRo.m_CDS5AccessLevel >= 2) && sel.Count > 0;
            btnRename.Invalidate();
        }
    }


    /// -------------------------------------------------------
    /// <summary>
    ///    Initializes the dictionary of file extension captions.
    ///    Access here to ensure Lang table has been initialized.
    /// </summary>
    private void InitExtensionDictionary()
    {
        // Clearing lets a repeated call rebuild the captions without Add throwing on existing
        // keys. Each caption is the localized type name followed by the extension in parentheses,
        // for example the data caption plus " (.csv)".
        ExtensionStrings.Clear();
        ExtensionStrings.Add(".mzp", Lang.GetString("FILE_TYPE_PROGRAMS") + " (.mzp)");
        ExtensionStrings.Add(".csv", Lang.GetString("FILE_TYPE_DATA") + " (.csv)");
        ExtensionStrings.Add(".prm", Lang.GetString("FILE_TYPE_PARAMS") + " (.prm)");
        ExtensionStrings.Add(".bak", Lang.GetString("FILE_TYPE_BACKUP") + " (.bak)");
        ExtensionStrings.Add(".txt", Lang.GetString("FILE_TYPE_TEXT") + " (.txt)");
        ExtensionStrings.Add(".gvs", Lang.GetString("FILE_TYPE_GRAPH") + " (.gvs)");
        ExtensionStrings.Add(".png", Lang.GetString("FILE_TYPE_PNG") + " (.png)");
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Init file type combo
    /// </summary>
    private void InitFileTypes()
    {
        //--- init the extension dictionary
        InitExtensionDictionary();

        //--- build file type dropdown box
        comboFileType.Items.Clear();
        // Each extension is looked up in ExtensionStrings. An extension with no caption makes the
        // indexer throw, and the empty catch skips it. Combo indices line up with m_strFileTypes
        // only while every passed extension is known.
        for (int i = 0; i < m_strFileTypes.Length; i++)
        {
            try
            {
                comboFileType.Items.Add(ExtensionStrings[m_strFileTypes[i]]);
            }
            catch { }
        }

        //--- select first file type
        comboFileType.SelectedIndex = 0;
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    On Loaded!
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        // The media combo is filled when the form loads, which is after Init has stored the access
        // mode.
        base.OnLoad(e);
        // Filling the media combo selects an entry, which runs OnChange_Media and lists that root.
        UpdateMediaSelections();
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Updates the selections for media selection combo box.
    /// </summary>
    private void UpdateMediaSelections()
    {
        //--- initialize file drive box
        if (EnumMedia())
        {
            //--- select first item
            this.comboMedia.SelectedIndex = 0;
        }
        else
        {
            //--- no drives Available!
            this.comboMedia.SelectedIndex = 0;
            // On failure the only entry is the NO_DRIVES placeholder. OnChange_Media ignores the
            // placeholder, so the stack and list are left as they were.
            MsgBox.Show(Lang.GetString("NO_REMOTE_LOCATIONS"),
                        Lang.GetString("FILE_ERROR"),
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Hand, 
                        MessageBoxDefaultButton.Button1);
            // With no media there is nothing to save into, so typing is blocked and OK is
            // disabled.
            this.textFileName.ReadOnly = true;
            this.btnOpenSave.Enabled = false;
        }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Selection change for media selection combo box.
    /// </summary>
    private void OnChange_Media(object sender, EventArgs e)
    {
        // Turns the chosen media caption into a root BrowserItem. The caption is compared against
        // localized strings, so the combo entries must come from the same Lang table as these
        // comparisons.
        string strMedia = (string)comboMedia.SelectedItem;
        BrowserItem item = new BrowserItem();
        // Choosing the no-drives placeholder changes nothing.
        if (strMedia == Lang.GetString("NO_DRIVES"))
            return;

        if (strMedia == Lang.GetString("LOCAL"))
        {
            //--- add the local directory
            item.m_strPath = m_JalreRo.UserPath;
            item.m_NodeType = NODE_TYPE.Directory;
        }
        else if (strMedia == Lang.GetString("NETWORK"))
        {
            //--- add all the connected network drives
            item.m_strPath = WNet.NetworkRoot;
            item.m_NodeType = NODE_TYPE.Directory;
        }
        else if (strMedia == Lang.GetString("USB_DISK") || strMedia.IndexOf(":\\") != -1)
        {
            // For the localized USB caption, the caption is replaced by the device folder name
            // "Hard Disk", giving the root "Hard Disk\". A drive-letter entry such as "D:\" is
            // used as it is.
            if (strMedia.IndexOf(Lang.GetString("USB_DISK")) == 0)
            {
                strMedia = strMedia.Replace(Lang.GetString("USB_DISK"), "Hard Disk");
            }

            //--- add the drive
            item.m_strPath = strMedia;
            // A trailing backslash is needed because later code appends names straight onto the
            // root path.
            if (!item.m_strPath.EndsWith("\\"))
                item.m_strPath += "\\";
            item.m_NodeType = NODE_TYPE.Directory;
        }
        else if (strMedia == Lang.GetString("FLOPPY_DRIVE"))
        {
            //--- add the floppy drive
            item.m_strPath = "Floppy Drive\\";
            item.m_NodeType = NODE_TYPE.Directory;
        }
        else if (strMedia != "No Drives")
        {
            // The media is a network location 
            string deviceName = comboMedia.SelectedItem.ToString();
            // Any other entry is taken to be a share folder name from EnumMedia and is resolved
            // under WNet.NetworkRoot. Every root built here is typed Directory, so it is listed by
            // FindFiles.
            item.m_strPath = Path.Combine(WNet.NetworkRoot, deviceName);
            item.m_NodeType = NODE_TYPE.Directory;
        }

        //-- clear the dir stack and add this directory
        m_DirStack.Clear();
        m_DirStack.Push(item);

        //-- refresh file list
        RefreshList();
        // In Save mode the typed name is re-aimed at the new root.
        UpdateSavePath();
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Enumerates Medias
    /// </summary>
    private bool EnumMedia()
    {
        // Network drives are refreshed before the combo is rebuilt from scratch.
        GlobalMethods.RefreshNetworkDrives(m_JalreRo);

        bool bMediaFound = true;

        //--- clear the drive combo box
        this.comboMedia.Items.Clear();

        // The LOCAL entry is offered unless access is Remote only. Removable and network media are
        // offered unless access is Local only, so All shows both.
        if (m_Access != BROWSER_ACCESS.Remote)
        {
            //--- determine available local storage (this user's local directory)
            comboMedia.Items.Add(Lang.GetString("LOCAL"));
        }

        if (m_Access != BROWSER_ACCESS.Local)
        {
            // On Windows CE, media appear as root folders. The code checks "Hard Disk", then "Hard
            // Disk1" to "Hard Disk5", then "Floppy Drive", then each subfolder of "Network".
            if (GlobalMethods.IsWinCE())
            {
                //--- determine local media (compact flash, hard disks!)
                if (System.IO.Directory.Exists("Hard Disk"))
                    comboMedia.Items.Add(Lang.GetString("USB_DISK"));
                for (int i = 0; i < 5; i++)
                {
                    // For i = 0 the probe is "Hard Disk1", and the combo entry is the USB caption
                    // followed by "1".
                    string dir = string.Format("Hard Disk{0:D}", i + 1);
                    if (System.IO.Directory.Exists(dir))
                    {
                        dir = Lang.GetString("USB_DISK") + (i + 1).ToString();
                        comboMedia.Items.Add(dir);
                    }
                }
                if (System.IO.Directory.Exists("Floppy Drive"))
                    comboMedia.Items.Add(Lang.GetString("FLOPPY_DRIVE"));

                //--- determine ALL network profiles
                try
                {
                    // If the Network folder is missing or unreadable, the exception is logged and
                    // the entries found so far are kept.
                    DirectoryInfo networkDir = new DirectoryInfo("Network");
                    DirectoryInfo[] networkList = networkDir.GetDirectories();
                    if (networkList.Length > 0)
                    {
                        for (int i = 0; i < networkList.Length; i++)
                        {
                            comboMedia.Items.Add(networkList[i].Name);
                        }
                    }
                }
                catch (Exception e)
                {
                    GlobalMethods.LogException(e);
                }

            }
            else
            {
                // On other platforms, drive roots "A:\" through "Z:\" are probed and C:\ is
                // skipped. Each existing root is added as its own entry.
                for (char c = 'A'; c <= 'Z'; c++)
                {
                    string s = String.Format("{0:C}:\\", c);
                    if (s != "C:\\" && System.IO.Directory.Exists(s))
                    {
                        comboMedia.Items.Add(s);
                    }
                }

                //--- connected network shares (the device's \Network folder)
                if (System.IO.Directory.Exists(WNet.NetworkRoot))
                {
                    // Each share folder under the network root becomes an entry named after the
                    // folder.
                    foreach (DirectoryInfo share in new DirectoryInfo(WNet.NetworkRoot).GetDirectories())
                        comboMedia.Items.Add(share.Name);
                }
            }
        }

        //--- no drives found?
        if (comboMedia.Items.Count == 0)
        {
            // A placeholder keeps the combo from being empty, and false tells
            // UpdateMediaSelections to warn the user.
            comboMedia.Items.Add(Lang.GetString("NO_DRIVES"));
            bMediaFound = false;
        }

        // True means at least one real media entry was added.
        return bMediaFound;
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Refreshes the file browser list box
    /// </summary>
    private void RefreshList()
    {
        // With an empty stack, for example before any media is chosen, the list is not rebuilt but
        // the buttons are still updated.
        if (m_DirStack.Count > 0)
        {
            BrowserItem item = m_DirStack.Peek();
            // The node type of the top item decides whether it is enumerated as a network
            // container or as a file system folder.
            if (item.m_NodeType == NODE_TYPE.Network)
                FindNetNodes(item);
            else
                FindFiles(item);
            UpdateList();
        }

        //-- update enabled states
        UpdateButtons();
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Finds all the Network resource object under a folder
    /// </summary>
    private bool FindNetNodes(BrowserItem b_item)
    {
        //--- allocate enum buffer
        uint cbBuffer = 16384;
        // A 16 KB unmanaged buffer receives the enumerated entries and is freed in finally,
        // including on the early returns. cEntries = 1 asks for a single entry per call, so each
        // result is read from the start of the buffer.
        IntPtr enumBuffer = Marshal.AllocHGlobal((int)cbBuffer);
        IntPtr handle = IntPtr.Zero;

        //--- open network enum
        uint iStatus;
        uint cEntries = 1;
        ErrorCodes errorCode;
        try
        {
            // Enumerates disk resources under b_item.res across the global network.
            errorCode = WNet.OpenEnum(ResourceScope.RESOURCE_GLOBALNET,
                                      ResourceType.RESOURCETYPE_DISK,
                                      0,
                                      b_item.res,
                                      out handle);
            // When access is denied, the user is asked for credentials through ConnectNetwork and
            // the enumeration is opened again.
            if (errorCode != ErrorCodes.NO_ERROR)
            {
                //--- failed, see if we have the correct credentials
                if (errorCode == ErrorCodes.ERROR_ACCESS_DENIED)
                {
                    //--- try to connect...
                    iStatus = ConnectNetwork(b_item.res);
                    // ConnectNetwork returns 0 on success, 1 after three failed logins and 2 when
                    // the login dialog is cancelled.
                    if (iStatus == 0)
                    {
                        //--- success! try the request again...
                        errorCode = WNet.OpenEnum(ResourceScope.RESOURCE_GLOBALNET,
                                                  ResourceType.RESOURCETYPE_DISK,
                                                  0,
                                                  b_item.res,
                                                  out handle);
                        if (errorCode != ErrorCodes.NO_ERROR)
                        {
                            // When the retry fails as well, the current items are cleared and
                            // false is returned.
                            this.m_BrowserItems.Clear();
                            return false;
                        }
                    }
                    else if (iStatus == 1)
                    {
                        //-- failure
                        MsgBox.Show(Lang.GetString("INVALID_USERNAME"), Lang.GetString("NETWORK_ERROR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        // A failed login shows a message but keeps the previous items in
                        // m_BrowserItems. A cancelled login returns without any message.
                        return false;
                    }
                    else
                    {
                        //--- soft fail
                        return false;
                    }
                }
                else
                {
                    //-- error enum'ing this node
                    this.m_BrowserItems.Clear();
                    return false;
                }
            }

            //--- clear list
            this.m_BrowserItems.Clear();

            //--- enum network entries
            NETRESOURCE nr;
            // Entries are added until ERROR_NO_MORE_ITEMS. Any other error ends the loop early,
            // keeps the entries collected so far, and the method still returns true.
            do
            {
                errorCode = WNet.EnumResource(handle, ref cEntries, enumBuffer, ref cbBuffer);
                if (errorCode == ErrorCodes.NO_ERROR)
                {
                    //--- prepare network resource
                    nr = new NETRESOURCE();
                    // The NETRESOURCE is rebuilt from the start of the buffer after each
                    // single-entry call.
                    Marshal.PtrToStructure(enumBuffer, nr);

                    //--- add node
                    BrowserItem item = new BrowserItem();
                    item.res = nr;
                    item.m_strPath = nr.lpRemoteName;
                    // The display name is the text after the last backslash, so "\\SERVER\Share"
                    // shows as "Share". A name without a backslash gives index -1 and is used
                    // whole.
                    int index = nr.lpRemoteName.LastIndexOf('\\');
                    item.m_strName = nr.lpRemoteName.Substring(index + 1);
                    // Shares become Directory items with a trailing backslash so FindFiles can
                    // list them. Domains, servers and other containers become Network items and
                    // are enumerated again when they are activated.
                    if (nr.dwDisplayType == ResourceDisplayType.RESOURCEDISPLAYTYPE_SHARE)
                    {
                        item.m_NodeType = NODE_TYPE.Directory;
                        item.m_strPath += "\\";
                        // Network items are added in enumeration order and are not sorted.
                        m_BrowserItems.Add(item);
                    }
                    else
                    {
                        item.m_NodeType = NODE_TYPE.Network;
                        m_BrowserItems.Add(item);
                    }
                }
                else if (errorCode != ErrorCodes.ERROR_NO_MORE_ITEMS)
                {
                    break;
                }
            } while (errorCode != ErrorCodes.ERROR_NO_MORE_ITEMS);
        }
        catch (NotSupportedException nse)
        {
            // Only NotSupportedException is caught and shown. Other exceptions leave the method
            // once finally has run.
            MsgBox.Show(nse.Message);
        }
        finally
        {
            //--- close enum and free memory
            if (handle != IntPtr.Zero)
                WNet.CloseEnum(handle);
            // The handle is closed only if OpenEnum produced one, but the buffer is freed on every
            // path.
            Marshal.FreeHGlobal(enumBuffer);
        }

        // RefreshList ignores this result. It redraws from whatever is in m_BrowserItems.
        return true;    //--- ALL IS WELL!
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Connects to a folder on the network.
    /// </summary>
    private uint ConnectNetwork(NETRESOURCE nr)
    {
        // The result starts as 1, meaning failure. It changes to 0 on a successful connection or
        // to 2 when the dialog is cancelled.
        uint iReturn = 1;        //-- failed

        bool found = false;
        ErrorCodes errorStatus = ErrorCodes.NO_ERROR;
        int tries = 0;

        // One login dialog is reused for every attempt and disposed once the loop ends.
        NetworkLoginDlg loginDlg = new NetworkLoginDlg(nr.lpRemoteName, m_JalreRo);
        while (!found)
        {
            // The loop repeats until the connection succeeds, the user cancels, or three
            // connection attempts have failed.
            if (loginDlg.ShowDialog() == DialogResult.OK)
            {
                string strPassword = loginDlg.m_strPassword;
                string strUserName = loginDlg.m_strUserName;

                //--- apply network connection

                errorStatus = WNet.AddConnection3(this.Handle, nr, strPassword, strUserName, 0);

                if (errorStatus == ErrorCodes.NO_ERROR)
                {
                    //-- success!
                    iReturn = 0;
                    found = true;
                }
                else
                {
                    //-- failed to connect
                    if (++tries >= 3)
                        found = true;
                }
            }
            else
            {
                //-- dialog was cancelled
                iReturn = 2;    //-- dialog cancelled
                found = true;
            }
        }

        loginDlg.Dispose();

        return iReturn;
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Finds all the files under a folder
    /// </summary>
    ///
    /// <param name="b_item"> The folder to look under</param>
    private void FindFiles(BrowserItem b_item)
    {
      //-- verify the path ends with a separator
      if (!b_item.m_strPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
      {
        // The separator is appended to the stored item itself. The stack entry then keeps the
        // trailing separator that OnClick_NewFolder, OnClick_Paste and GotFocus_FileName rely on
        // when they append a name.
        b_item.m_strPath = b_item.m_strPath + Path.DirectorySeparatorChar;
      }

      //-- create directory info
      DirectoryInfo dirInfo = new DirectoryInfo(b_item.m_strPath);

      try
      {
        // A folder that does not exist leaves m_BrowserItems unchanged.
        if (dirInfo.Exists)
        {
          //--- enumerate the files
          FileSystemInfo[] list = dirInfo.GetFileSystemInfos();
          if (list != null)
          {
            //--- clear current list
            m_BrowserItems.Clear();
            for (int i = 0; i < list.Length; i++)
            {
              //--- determine its type and add it
              if (list[i] is DirectoryInfo)
              {
                DirectoryInfo subDirInfo = (DirectoryInfo)list[i];
                BrowserItem item = new BrowserItem();
                item.m_strName = subDirInfo.Name;
                item.m_strPath = subDirInfo.FullName;
                item.m_NodeType = NODE_TYPE.Directory;

                //--- add directory item in sorted order
                if ((m_Access == BROWSER_ACCESS.Remote) ||
                    (item.m_strName.ToUpper() != "FACTORY TESTS") ||
                    ((byte)m_JalreRo.m_AccessLevel >= 9 && m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5))
                {
                    InsertSorted(m_BrowserItems, item);
                }
                else if ((m_Access == BROWSER_ACCESS.Remote ) ||
                    (item.m_strName.ToUpper() != "FACTORY TESTS") ||
                    ((byte)m_JalreRo.m_CDS5AccessLevel >= 5 && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5))
                    {
                        InsertSorted(m_BrowserItems,item);
                    }
              }
              else if (list[i] is FileInfo)
              {
                FileInfo fileInfo = (FileInfo)list[i];
                // Only files matching the selected type are listed, compared in upper case, so
                // "RUN1.MZP" and "run1.mzp" both match ".mzp".
                int iFileType = comboFileType.SelectedIndex;
                string extension = Path.GetExtension(fileInfo.Name).ToUpper();
                if (extension == m_strFileTypes[iFileType].ToUpper())
                {
                  BrowserItem item = new BrowserItem();
                  item.m_strName = fileInfo.Name;
                  item.m_strPath = fileInfo.FullName;
                  item.m_NodeType = NODE_TYPE.File;
                  // The last write time is kept for the Modified column.
                  item.m_ModifiedTime = fileInfo.LastWriteTime;

                  //--- add file item in sorted order
                  InsertSorted(m_BrowserItems, item);
                }
              }
            }
          }
        }
      }
      catch (UnauthorizedAccessException)
      {
          // The message names the folder that could not be read. If this was not the root, the
          // code steps back to the parent. When the enumeration itself threw, m_BrowserItems still
          // holds the parent's items, so the next UpdateList shows the parent again.
          MsgBox.Show(String.Format(Lang.GetString("LOCATION_NOT_ACCESSIBLE"), b_item.m_strPath), Lang.GetString("UNAUTHORIZED_ACCESS"),
                      MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
          if (m_DirStack.Count > 1)
              m_DirStack.Pop();
          else
              m_BrowserItems.Clear();
      }
      catch (Exception err)
      {
          // Any other failure is logged and handled the same way, without a message.
          GlobalMethods.LogException(err);
          if (m_DirStack.Count > 1)
              m_DirStack.Pop();
          else
              m_BrowserItems.Clear();
      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Updates the list view from browser items
    /// </summary>
    private void UpdateList()
    {
      //--- initial clear the list
      this.listFiles.Items.Clear();

      // One row per item, in the same order, which keeps each row index equal to its item index.
      for (int i = 0; i < m_BrowserItems.Count; i++)
      {
        //--- add sub item
        ListViewItem subItem = new ListViewItem();
        subItem.Text = m_BrowserItems[i].m_strName;

        if (m_BrowserItems[i].m_NodeType == NODE_TYPE.File)
        {
          // The second header is rewritten for every row, so the last row drawn decides its
          // caption. Directory rows set the literal English "Modified".
          this.listFiles.Columns[1].Text = Lang.GetString("MODIFIED");
          // The time is shown as the month without padding, a two-digit day and a four-digit year,
          // followed by 24-hour time with seconds.
          subItem.SubItems.Add(m_BrowserItems[i].m_ModifiedTime.ToString("M/dd/yyyy, HH:mm:ss"));
          // Every file row uses the icon of the selected file type, since only files of that type
          // are listed.
          subItem.ImageIndex = m_iFileTypeImage;
        }
        else if (m_BrowserItems[i].m_NodeType == NODE_TYPE.Network)
        {
          this.listFiles.Columns[1].Text = Lang.GetString("COMMENT");
          subItem.SubItems.Add(m_BrowserItems[i].res.lpComment);
          // Network icons are chosen by display type: 7 for a domain, 8 for a server, 9 for a disk
          // share, 10 for a print share and 11 for a network. A share of any other resource type
          // keeps the ListViewItem default index and shows no image.
          switch (m_BrowserItems[i].res.dwDisplayType)
          {
            case ResourceDisplayType.RESOURCEDISPLAYTYPE_DOMAIN:
              subItem.ImageIndex = 7;
              break;
            case ResourceDisplayType.RESOURCEDISPLAYTYPE_SERVER:
              subItem.ImageIndex = 8;
              break;
            case ResourceDisplayType.RESOURCEDISPLAYTYPE_SHARE:
              if (m_BrowserItems[i].res.dwType == ResourceType.RESOURCETYPE_DISK)
                subItem.ImageIndex = 9;
              else if (m_BrowserItems[i].res.dwType == ResourceType.RESOURCETYPE_PRINT)
                subItem.ImageIndex = 10;
              break;
            case ResourceDisplayType.RESOURCEDISPLAYTYPE_NETWORK:
              subItem.ImageIndex = 11;
              break;
            default:
              subItem.ImageIndex = 0;
              break;
          }
        }
        else
        {
          // Directories show an empty second column and the folder icon.
          this.listFiles.Columns[1].Text = "Modified";
          subItem.SubItems.Add("");
          subItem.ImageIndex = 0;        //--- directory
        }

        //--- add item
        this.listFiles.Items.Add(subItem);
      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Inserts an item into the list in sorted order
    /// </summary>
    private void InsertSorted(Collection<BrowserItem> list, BrowserItem item)
    {
        // Inserts into a list already in order, using BrowserItem's comparison operators.
        int lo, hi;

        // Fast paths put an item at the front when the list is empty or the item is below the
        // first item, and at the end when it is above the last item.
        if (list.Count == 0 || item < list[0])
            { list.Insert(0, item); return; }
        if (item > list[list.Count - 1])
            { list.Add(item); return; }

        lo = 0;
        hi = list.Count - 1;

        // The binary search keeps list[lo] <= item <= list[hi] and stops when lo meets hi, which
        // is then the insert position. For example, for [A, C, E] and D: mid 1 gives lo 1, then lo
        // == hi - 1 gives lo 2, and D goes in before E.
        while (lo != hi)
        {
            int mid = (lo + hi) / 2;
            if (item >= list[mid])
            {
                if (lo == hi - 1)
                    lo = hi;
                else
                    lo = mid;
            }
            else
                hi = mid;
        }

        // An item equal to an existing one goes after it when it matches the first item, and
        // before it when it matches the last.
        list.Insert(lo, item);
    }

    //------------------------------------------------------
    //--- EVENTS
    //------------------------------------------------------

    /// -------------------------------------------------------
    /// <summary>
    ///    Item activated!!!!  Double clicked, entered, or selected
    /// </summary>
    private void OnItemActivate(object sender, EventArgs e)
    {
        // Activation acts only on the first selected row.
        ListView.SelectedIndexCollection sel = this.listFiles.SelectedIndices;
        if (sel.Count > 0)
        {
            int iSelItem = sel[0];
            // Folders and network containers are entered by pushing them onto the stack and
            // listing them.
            if (m_BrowserItems[iSelItem].m_NodeType == NODE_TYPE.Directory || m_BrowserItems[iSelItem].m_NodeType == NODE_TYPE.Network)
            {
                //--- DRILL DOWN!
                this.m_DirStack.Push(m_BrowserItems[iSelItem]);

                //--- set the file path
                if (m_DirStack.Peek().m_strPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    m_strFilePath = m_DirStack.Peek().m_strPath + this.textFileName.Text;
                else
                    m_strFilePath = m_DirStack.Peek().m_strPath + Path.DirectorySeparatorChar + this.textFileName.Text;
                RefreshList();
            }
            else
            {
                //--- END THE DIALOG

                EndDialog();
            }
        }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Selection change in list box!
    /// </summary>
    private void OnSelChange_List(object sender, EventArgs e)
    {
        // If the selection becomes empty, the text and path are left as they were and only the
        // buttons are updated.
        ListView.SelectedIndexCollection sel = this.listFiles.SelectedIndices;
        if (sel.Count > 0)
        {
            int iSelItem = sel[0];
            if (m_BrowserItems[iSelItem].m_NodeType == NODE_TYPE.Directory || m_BrowserItems[iSelItem].m_NodeType == NODE_TYPE.Network)
            {
                //-- directory
                if (m_Type == BROWSER_TYPE.Open || m_Type == BROWSER_TYPE.Select)
                {
                    //--- keep ok button disabled if in open mode!
                    this.textFileName.Text = "";
                    // In Open and Select mode a folder is never a valid result, so the name is
                    // cleared and OK is disabled.
                    this.btnOpenSave.Enabled = false;
                }
                else
                {
                    // In Save mode a highlighted folder keeps OK usable only when a name has been
                    // typed and the folder is not a network container. The path does not change
                    // until the folder is entered.
                    this.btnOpenSave.Enabled = (this.textFileName.Text.Length > 0 && m_BrowserItems[iSelItem].m_NodeType != NODE_TYPE.Network);
                }
            }
            else
            {
                //-- file
                this.textFileName.Text = m_BrowserItems[iSelItem].m_strName;
                // Clicking a file takes its name and full path. In Save mode this is how the user
                // picks an existing file to overwrite.
                m_strFilePath = m_BrowserItems[iSelItem].m_strPath;

                //--- enable OK button
                this.btnOpenSave.Enabled = true;
            }
        }

        //--- update enabled states of all other buttons
        UpdateButtons();
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Up button click!!!
    /// </summary>
    private void OnClick_Up(object sender, EventArgs e)
    {
      // Up pops one level but never removes the media root.
      if (m_DirStack.Count > 1)
      {
        //--- up folder
        m_DirStack.Pop();

        //--- refresh file list
        RefreshList();
        // Up keeps a typed save name aimed at the folder it moves to.
        UpdateSavePath();
      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Points the save path at the displayed folder
    /// </summary>
    private void UpdateSavePath()
    {
      // Applies only in Save mode, with a folder on the stack and a typed name.
      if (m_Type != BROWSER_TYPE.Save || m_DirStack.Count == 0 || this.textFileName.Text.Length == 0)
        return;
      string strDir = m_DirStack.Peek().m_strPath;
      if (!strDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
        strDir += Path.DirectorySeparatorChar;
      // For example, top "Hard Disk\Programs" and name "run1" give "Hard Disk\Programs\run1".
      // EndDialog adds the extension later.
      m_strFilePath = strDir + this.textFileName.Text;
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    New directory button click!!!
    /// </summary>
    private void OnClick_NewFolder(object sender, EventArgs e)
    {
      // The dialog is disposed in finally whether creation succeeds or fails.
      NewFolderDlg dlg = new NewFolderDlg();
      try
      {
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          //--- create new folder and refresh browser
          Directory.CreateDirectory(m_DirStack.Peek().m_strPath + dlg.m_strFolderName);
          RefreshList();
        }
      }
      catch (Exception err)
      {
        // Any failure, such as an invalid name or an empty stack, is logged and shown to the user.
        GlobalMethods.LogException(err);
        MsgBox.Show(err.Message);
      }
      finally
      {
        //--- dispose of the dialog
        dlg.Dispose();
      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Copy button click!!!
    /// </summary>
    private void OnClick_Copy(object sender, EventArgs e)
    {
      // Copy records the item only. Nothing is read until Paste.
      ListView.SelectedIndexCollection sel = this.listFiles.SelectedIndices;
      if (sel.Count > 0)
      {
        int iItem = sel[0];
        m_ItemToCopy = m_BrowserItems[iItem];
        m_bCopying = true;      //--- copy flag!
        UpdateButtons();
      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Paste button click!!!
    /// </summary>
    private void OnClick_Paste(object sender, EventArgs e)
    {
      bool bCondition = true;
      // The destination is the current folder plus the source name.
      string strNewPath = m_DirStack.Peek().m_strPath + m_ItemToCopy.m_strName;

      try
      {
        if (File.Exists(strNewPath))
        {
          // Pasting into the source's own folder is detected by comparing the paths with leading
          // backslashes trimmed. The copy is then given a new name instead of overwriting the
          // source.
          if (strNewPath.TrimStart(new char[] { '\\' }) == m_ItemToCopy.m_strPath.TrimStart(new char[] { '\\' }))
          {
            //--- base file copy name
            strNewPath = m_DirStack.Peek().m_strPath + "Copy of " + m_ItemToCopy.m_strName;
            int iCopyCount = 0;
            while (File.Exists(strNewPath) && iCopyCount < 99)
            {
              // Names are tried in turn: "Copy of X", then "Copy (2) of X", "Copy (3) of X" and so
              // on up to "Copy (100) of X". Once the counter reaches 99 the paste is abandoned.
              strNewPath = String.Format("{0:S}Copy ({1:D}) of {2:S}", m_DirStack.Peek().m_strPath, iCopyCount + 2, m_ItemToCopy.m_strName);
              iCopyCount++;
            }
            if (iCopyCount == 99)
            {
              bCondition = false;
            }
          }
          else
          {
              //--- determine if the user wants to overwrite the existing file.
              if (MsgBox.Show(Lang.GetString("ALREADY_EXISTS"), Lang.GetString("FILE_COPY"),
                              MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                              MessageBoxDefaultButton.Button2) == DialogResult.No)
              {
                  bCondition = false;
              }
          }
        }
        if (bCondition)
        {
          // Overwrite is allowed because any clash was either renamed away or confirmed above.
          // Errors, including a directory as the source, are logged and shown.
          File.Copy(m_ItemToCopy.m_strPath, strNewPath, true);
          RefreshList();
        }
      }
      catch (Exception err)
      {
        GlobalMethods.LogException(err);
        MsgBox.Show(err.Message, Lang.GetString("FILE_COPY"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Delete button click!!!
    /// </summary>
    private void OnClick_Delete(object sender, EventArgs e)
    {
        string message;

      ListView.SelectedIndexCollection sel = this.listFiles.SelectedIndices;
      if (sel.Count > 0)
      {
        int iItem = sel[0];
        BrowserItem itemToDelete = m_BrowserItems[iItem];
        // A folder is deleted recursively, with its contents, after confirmation. The default
        // button is No.
        if (itemToDelete.m_NodeType == NODE_TYPE.Directory)
        {
          message = String.Format(Lang.GetString("CONFIRM_DELETE"), itemToDelete.m_strPath);
          if (MsgBox.Show( message, Lang.GetString("REMOVE_FOLDER"),
                           MessageBoxButtons.YesNo, MessageBoxIcon.Hand,
                           MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            try
            {
              Directory.Delete(itemToDelete.m_strPath, true);
              RefreshList();
            }
            catch (Exception err)
            {
              // Folder delete failures are logged but not shown to the user.
              GlobalMethods.LogException(err);
            }
          }
        }
        else
        {
          message = String.Format(Lang.GetString("CONFIRM_DELETE2"), itemToDelete.m_strPath);
          if (MsgBox.Show(message, Lang.GetString("DELETE_FILE"),
                          MessageBoxButtons.YesNo, MessageBoxIcon.Hand,
                          MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            try
            {
              File.Delete(itemToDelete.m_strPath);

              //-- clear machine program name (this is a problem when files are deleted!)
              for (int p = 0; p < 10; p++)
              {
                // Any of the first ten program slots that hold exactly this path is emptied, so
                // the machine no longer points at the deleted file.
                if (itemToDelete.m_strPath == m_JalreRo.m_strProgramSlots[p])
                  m_JalreRo.m_strProgramSlots[p] = "";
              }
                            
              //-- clear "open" mode variables
              m_strFilePath = "";
              // The deleted file may have been the chosen one, so the name, the path and OK are
              // reset.
              textFileName.Text = "";
              btnOpenSave.Enabled = false;

              //-- refresh browser window
              RefreshList();
            }
            catch (Exception err)
            {
              // File delete failures are logged but not shown to the user.
              GlobalMethods.LogException(err);
            }
          }
        }

      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Rename button click!!!
    /// </summary>
    private void OnClick_Rename(object sender, EventArgs e)
    {
      ListView.SelectedIndexCollection sel = this.listFiles.SelectedIndices;
      if (sel.Count > 0)
      {
        int iItem = sel[0];
        BrowserItem itemToRename = m_BrowserItems[iItem];
        try
        {
          RenameFileDlg dlg = new RenameFileDlg();
          dlg.m_strFolderName = itemToRename.m_strName;
          if (dlg.ShowDialog() == DialogResult.OK)
          {
            // The new name is placed in the item's parent folder.
            string strDir = Path.GetDirectoryName(itemToRename.m_strPath) + Path.DirectorySeparatorChar;
            if (itemToRename.m_NodeType == NODE_TYPE.Directory)
              Directory.Move(itemToRename.m_strPath, strDir + dlg.m_strFolderName);
            else
            {
              //--- ensure the file extension is still in force
              string strExtension = m_strFileTypes[comboFileType.SelectedIndex];
              // File names keep the selected extension. "run2" becomes "run2.mzp", while
              // "RUN2.MZP" is left as it is because the test ignores case.
              if (!dlg.m_strFolderName.ToLower().EndsWith(strExtension.ToLower()))
                dlg.m_strFolderName += strExtension;
              File.Move(itemToRename.m_strPath, strDir + dlg.m_strFolderName);
            }
            RefreshList();
          }

          //-- dispose of dialog
          dlg.Dispose();
        }
        catch (Exception err)
        {
          // Rename failures, such as a name that already exists, are logged but not shown to the
          // user.
          GlobalMethods.LogException(err);
        }
      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Text box got the focus!
    /// </summary>
    private void GotFocus_FileName(object sender, EventArgs e)
    {
      try
      {
        // A read-only name box is ignored, so this only runs in Save mode.
        TextBox parent = (TextBox)sender;

        //--- if the control is read only, ignore it
        if (parent.ReadOnly)
          return;

        //--- set focus to cancel button to defeat bug where opening ungrabs focus
        if (m_LastFocusControl != sender)        //--- prevents FALSE events caused by opening/closing InputPanel
        {
          //-- set last focus control
          m_LastFocusControl = sender;

          // m_LastFocusControl is set before the text input opens. Focus events that the same box
          // raises while the input is open are then skipped instead of opening another input. It
          // is cleared afterwards so the next real focus works.
          this.btnCancel.Focus();

          // Focus moves to Cancel before the text input opens. When the input returns true with a
          // non-empty name, the path becomes the top folder plus the name, which relies on the
          // folder's trailing separator.
          if (Input.GetTextInput((Control)sender))
          {
            if (this.textFileName.Text != "")
            {
              //--- copy text to file path
              m_strFilePath = m_DirStack.Peek().m_strPath + this.textFileName.Text;
              this.btnOpenSave.Enabled = true;
            }
          }

          //-- reset last focus control
          m_LastFocusControl = null;
        }
      }
      catch
      {
        // Any exception, such as an empty stack or a sender that is not a TextBox, shows an
        // invalid-location message. The path is cleared, OK is disabled and the guard is reset.
        MsgBox.Show(Lang.GetString("FILE_LOCATION_INVALID"));
        this.btnOpenSave.Enabled = false;
        m_strFilePath = "";
        m_LastFocusControl = null;
      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    File type selection changed!!!
    /// </summary>
    private void OnChange_FileType(object sender, EventArgs e)
    {
      //--- refresh file list
      int iFile = comboFileType.SelectedIndex;
      // The combo index is used directly as an index into m_strFileTypes.
      string strFileType = m_strFileTypes[iFile];

      //--- determine image index to show new file types
      if (ExtensionImages.ContainsKey(strFileType))
          m_iFileTypeImage = ExtensionImages[strFileType];
      else
          m_iFileTypeImage = 3;

      //--- switch between local and remote access when requesting csv and png files
      if (strFileType == ".csv" || strFileType == ".png")
      {
        // CSV and PNG files are offered from removable and network media only, so the LOCAL entry
        // disappears. GVS files are offered from both. Other types leave the access mode
        // unchanged.
        ChangeAccessPermissions(BROWSER_ACCESS.Remote);
      }
      else if (strFileType == ".gvs")
      {
        ChangeAccessPermissions(BROWSER_ACCESS.All);
      }

      //--- update list
      RefreshList();
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Switches from remote to local file access
    /// </summary>
    private void ChangeAccessPermissions(BROWSER_ACCESS new_access)
    {
      // Nothing is rebuilt when the access mode is unchanged. This avoids re-enumerating media and
      // repeating any no-media warning.
      if (new_access == m_Access)
          return;

      // The current media is remembered before the combo is rebuilt.
      string strMedia = (string)comboMedia.SelectedItem;

      //--- update remote access
      m_Access = new_access;

      //--- enum remote files
      UpdateMediaSelections();

      //--- reselect the previous media if it is still available
      if (comboMedia.Items.Contains(strMedia))
      {
        // Re-selecting the previous media, when it is still offered, lists its root again. For
        // example, a USB entry survives a switch to Remote access, but LOCAL does not.
        comboMedia.SelectedItem = strMedia;
      }
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    Ends the browser dialog, accepting the selection the user made!
    /// </summary>
    private void EndDialog()
    {
      // The selected extension is appended unless the path already ends with it, ignoring case.
      // "…\run1" becomes "…\run1.mzp".
      string strExtension = m_strFileTypes[comboFileType.SelectedIndex];
      if (!m_strFilePath.ToLower().EndsWith(strExtension.ToLower()))
        m_strFilePath += strExtension;

      if (m_Type == BROWSER_TYPE.Save)
      {
        //-- verify file must be overwritten does not exist!
        if (File.Exists(m_strFilePath))
        {
          // Saving over an existing file needs a Yes, and No is the default. On No the dialog
          // stays open, and the path keeps the extension that was just appended.
          if (MsgBox.Show( Lang.GetString("ALREADY_EXISTS"), Lang.GetString("FILE_EXISTS"),
                           MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2) == DialogResult.No)
          {
            return;
          }
        }
      }
      else
      {
        //-- user didn't select any item
        if (this.textFileName.Text.Length == 0)
        {
          MsgBox.Show(Lang.GetString("NONE_SELECTED"), Lang.GetString("OPEN_FILE"),
                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
          return;
        }
      }

      // Setting DialogResult closes the modal form, and the caller reads m_strFilePath.
      DialogResult = DialogResult.OK;
    }

    /// -------------------------------------------------------
    /// <summary>
    ///    OK button selected!!!
    /// </summary>
    private void OnClick_OK(object sender, EventArgs e)
    {
      // OK applies the same checks as activating a file.
      EndDialog();
    }

  }          //--- END OF CLASS DEFINITION
}          //--- END OF NAMESPACE
