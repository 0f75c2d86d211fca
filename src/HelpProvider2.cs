/*
 * A Windows Forms window shows HTML help pages in an embedded web browser and remembers where the
 * user left it. Callers set HelpPath before HelpTopic, because setting HelpTopic builds a file URL
 * from the stored path and navigates to it at once. On load, the form reloads the user settings,
 * restores the saved bounds and builds the toolbar. The toolbar buttons for back, forward, home,
 * search and print each call the browser directly or go back through HelpTopic. On closing, the
 * form writes its bounds back to the same settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.IO;
using ThermoFisher.CommonApp.CommonApplication.Properties;
using ThermoFisher.CommonApp.CoreData.Configuration;

namespace ThermoFisher.CommonApp.CommonApplication
{
   /// <summary>
   /// Summary description for HelpProvider.
   /// </summary>
   public class HelpProvider2 : System.Windows.Forms.Form
	{
      #region private variables
      private string _helpPath = string.Empty;                // Path to the Help System.
      private string _helpPage = string.Empty;                 // Path requested.
      private string _topicName = string.Empty;               // Help Topic requested.   
      #endregion

      #region Properties ...
      /// <summary>
      /// Write-only, and it sets the form's own icon.
      /// </summary>
      public Icon FormIcon
      {
         set { Icon = value;}
      }

      /// <summary>
      /// Path to the help system
      /// </summary>
      /// <value>Help System Path.</value>
      public string HelpPath
      {
         set{_helpPath = value;}
      }

      /// <summary>
      /// Sets the Application name to display in the title bar.
      /// </summary>
      /// <value>Application Name.</value>
      public string ApplicationName
      {
         // The title is the given name, a space, then the help text resource, so "Viewer" gives
         // "Viewer " followed by that text.
         set{this.Text = value + " " + Resources.HelpText;}
      }

      /// <summary>
      /// Topic to display.
      /// </summary>
      public string HelpTopic 
      {
         // Every topic opens through the help system's index.htm, with the topic passed as a page
         // query. For example, with HelpPath "C:\Help" and topic "intro.htm", the URL is
         // "file:C:\Help\index.htm?page=intro.htm". An empty topic opens index.htm alone. The
         // value must not be null, since its Length is read.
         set 
         {
            _helpPage = "file:" + _helpPath + "\\index.htm";
            _topicName = value;

            if( value.Length > 0 )
            {
               _helpPage = _helpPage + "?page=" + _topicName;
            }

            // Navigation happens inside the setter, so the browser created in InitializeComponent
            // must already exist.
            helpBrowser.Navigate(_helpPage);
         }

         get 
         { 
            return _topicName;
         }
      }
      #endregion

      #region Native Methods
      [DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
      public static extern void BringWindowToTop(int hWnd);
      #endregion

      #region Constructor
		public HelpProvider2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
      #endregion

      #region Private helper methods
      /// <summary>
      /// Called only from FormClosing, and it persists the bounds through ApplicationSettings
      /// rather than through the settings object's own save.
      /// </summary>
      private void SavePosition()
      {
         // Set the new position, size
         Settings.Default.HelpWindowTop = this.Top;
         Settings.Default.HelpWindowLeft = this.Left;
         Settings.Default.HelpWindowWidth = this.Width;
         Settings.Default.HelpWindowHeight = this.Height;
         // Setting this flag is what lets PositionWindow apply the stored bounds on the next open.
         Settings.Default.HelpSystemShownBefore = true;

         // Save the new values
         ApplicationSettings.SaveSettings( Settings.Default );
      }

      /// <summary>
      /// On the first open the flag is still false, so the stored values, which default to 0, are
      /// ignored and the form keeps its designer bounds.
      /// </summary>
      private void PositionWindow()
      {
         // Application Settings
         ApplicationSettings.LoadSettings( Settings.Default );

         int top = Settings.Default.HelpWindowTop;
         int left = Settings.Default.HelpWindowLeft;
         int width = Settings.Default.HelpWindowWidth;
         int height = Settings.Default.HelpWindowHeight;
         bool loadFromSettings = Settings.Default.HelpSystemShownBefore;

         if(loadFromSettings)
         {
            this.Top = top;
            this.Width = width;
            this.Height = height;
            this.Left = left;
         }
      }

      /// <summary>
      /// The bitmap is a horizontal strip cut into 24x24 images. Only indices 0, 1, 4, 5 and 7 are
      /// used, so the strip must hold at least eight images.
      /// </summary>
      private void LoadToolBar()
      {
         Bitmap helpBitmap = Resources.HelpProviderToolBar;

         ImageList helpImages = new ImageList();
         helpImages.ColorDepth = ColorDepth.Depth32Bit;
         helpImages.ImageSize = new Size(24,24);        
         // The top-left pixel of the strip sets the color treated as transparent.
         helpImages.TransparentColor = helpBitmap.GetPixel(0,0);
         helpImages.Images.AddStrip(helpBitmap);

         helpProviderToolBar.Cursor = System.Windows.Forms.Cursors.Hand;
         ToolStripButton toolStripButton = null; 

         toolStripButton = new ToolStripButton(helpImages.Images[0]);
         toolStripButton.ToolTipText = Resources.BackText;
         toolStripButton.Click += new EventHandler(NavigateBack);                  
         helpProviderToolBar.Items.Add(toolStripButton);

         toolStripButton = new ToolStripButton(helpImages.Images[1]);
         toolStripButton.ToolTipText = Resources.ForwardText;
         toolStripButton.Click += new EventHandler(NavigateForward);  
         helpProviderToolBar.Items.Add(toolStripButton);

         ToolStripSeparator tseparator = new ToolStripSeparator();
         helpProviderToolBar.Items.Add(tseparator);

         toolStripButton = new ToolStripButton(helpImages.Images[4]);
         toolStripButton.ToolTipText = Resources.HomeText;
         toolStripButton.Click  +=new EventHandler(NavigateHome);
         helpProviderToolBar.Items.Add(toolStripButton);

         toolStripButton = new ToolStripButton(helpImages.Images[5]);
         toolStripButton.ToolTipText = Resources.SearchText;
         toolStripButton.Click  +=new EventHandler(ShowSearchPage);
         helpProviderToolBar.Items.Add(toolStripButton);

         tseparator = new ToolStripSeparator();
         helpProviderToolBar.Items.Add(tseparator);

         toolStripButton = new ToolStripButton(helpImages.Images[7]);
         toolStripButton.ToolTipText = Resources.PrintText;
         toolStripButton.Click  +=new EventHandler(PrintPage);
         helpProviderToolBar.Items.Add(toolStripButton);

         this.Refresh();
      }

      #endregion

      #region Toolbar Event Handlers
      private void PrintPage(object sender, EventArgs e)
      {
         helpBrowser.Print();
      }

      private void ShowSearchPage(object sender, EventArgs e)
      {
         // Because this goes through HelpTopic, the URL becomes index.htm?page=search.htm.
         HelpTopic = "search.htm";
      }

      private void NavigateHome(object sender, EventArgs e)
      {
         // An empty topic skips the page query, so the browser returns to the plain index.htm.
         HelpTopic = "";
      }

      private void NavigateForward(object sender, EventArgs e)
      {
         helpBrowser.GoForward(); 
      }

      private void NavigateBack(object sender, EventArgs e)
      {
         helpBrowser.GoBack();   
      }
      #endregion

      #region Event Handlers
      private void HelpProvider_Load(object sender, EventArgs e)
      {
         // Reload throws away any unsaved in-memory values before PositionWindow loads the stored
         // ones.
         Settings.Default.Reload();
         PositionWindow();
         LoadToolBar();    
      }

      private void HelpProvider_FormClosing(object sender, FormClosingEventArgs e)
      {
         // The bounds of a minimized window are not saved, so the previously stored position stays
         // in place for the next open.
         if(this.WindowState != FormWindowState.Minimized)
         {
            SavePosition();
         }
      }

      #endregion

      private System.Windows.Forms.ToolStrip helpProviderToolBar;
      private System.Windows.Forms.WebBrowser helpBrowser;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(HelpProvider2));
            this.helpProviderToolBar = new System.Windows.Forms.ToolStrip();
            this.helpBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // helpProviderToolBar
            // 
            resources.ApplyResources(this.helpProviderToolBar, "helpProviderToolBar");
            this.helpProviderToolBar.Name = "helpProviderToolBar";
            // 
            // helpBrowser
            // 
            resources.ApplyResources(this.helpBrowser, "helpBrowser");
            this.helpBrowser.IsWebBrowserContextMenuEnabled = false;
            this.helpBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.helpBrowser.Name = "helpBrowser";
            this.helpBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.helpBrowser);
            this.Controls.Add(this.helpProviderToolBar);
            this.Name = "HelpProvider2";
            this.Load += new System.EventHandler(this.HelpProvider_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HelpProvider_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
   }
}
