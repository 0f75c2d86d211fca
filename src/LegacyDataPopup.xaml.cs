using System;
using System.Windows;
using System.Windows.Controls;

namespace ThermoFisher.CommonApp.CommonApplication
{
   /// <summary>
   /// Interaction logic for LegacyDataPopup.xaml
   /// </summary>
   public partial class LegacyDataPopup : Window
   {
      public LegacyDataPopup()
      {
         this.InitializeComponent();
      }

      #region Properties ...
      /// <summary>
      /// Gets or sets a boolean indicating whether the Application
      /// should try to find legacy data on statup.
      /// </summary>
      public bool FindLegacyDataOnStartUp { get; set; }
      #endregion

      #region Event Handlers 
      private void YesButtonClick(object sender, RoutedEventArgs e)
      {
         DialogResult = true;
      }

      private void NoButtonClick(object sender, RoutedEventArgs e)
      {
         DialogResult = false;
      }

      /// <summary>
      /// Closed runs after Yes, No and a title-bar close alike, so the choice is recorded on every
      /// path.
      /// </summary>
      private void WindowClosed(object sender, EventArgs e)
      {
         // Searching continues unless the box is ticked. An indeterminate (null) state counts as
         // not ticked.
         this.FindLegacyDataOnStartUp = lookAgainCheckBox.IsChecked == null || !(bool)lookAgainCheckBox.IsChecked;
      }
      #endregion
   }
}
