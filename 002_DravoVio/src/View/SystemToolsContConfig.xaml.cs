using DravoVio.OnlineServices.Configuration;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SystemToolsContConfig : ContentPage
	{
		#region Variables
		private ViewModel.ControllerConfigurationViewModel viewModel;
		#endregion

		#region Default Constructor
		public SystemToolsContConfig()
		{
			InitializeComponent();
			// viewModel is always null here because the constructor is the first code to touch it,
			// so a new view model is created for every page.
			if (viewModel == null)
			{
				viewModel = new ViewModel.ControllerConfigurationViewModel(new Helpers.MessageBoxService());
			}

			BindingContext = viewModel;
		}
		#endregion

		#region "Events"
		private void OnSelected(object sender, SelectedItemChangedEventArgs e)
		{
		}

		private void comboBox_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
		{

		}

		private void Picker_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The flag is raised only in Picker_Focused, so a selection change that fires
				// before the picker gets focus is ignored.
				if (viewModel.SelectableVariableDropDwonOpen)
				{
					viewModel.OnSelectableVariableChanged(null);
					if (sender is UserControls.CustomPicker)
					{
						UserControls.CustomPicker cp = (UserControls.CustomPicker)sender;
						cp.RePaint();
						DataPlugin.ConfigOption con = (DataPlugin.ConfigOption)(cp).BindingContext;
						// SelectedIndex indexes Settings directly; an index of -1 or one past the
						// end throws, and the empty catch swallows it.
						con.OptionValueCode = con.Settings[cp.SelectedIndex].SettingCode;
						//Sets the display text from the selected setting
						con.DisplayText = con.Settings[cp.SelectedIndex].SettingDesc;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Tap gesture recognizer tapped event handler, event performs the required functionality when com model names are tapped
		/// </summary>
		/// <param name="sender">Model name label object</param>
		/// <param name="e">EventArgs argument</param>
		private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			try
			{
				var row = ((Label)sender).BindingContext as ControllerConfigurationModel;
				if (row != null)
				{
					viewModel.ShowBusyIndicator = true;
					// If the call throws, the catch below hides the busy indicator.
					await viewModel
						.ConfigModelDoubleTapped(row);
					viewModel.ShowBusyIndicator = false;
				}
			}
			catch (Exception ex)
			{
				viewModel.ShowBusyIndicator = false;
				LogHelper.WriteLog(LogType.Crash, ex.ToString());
			}
		}

		//Sets the boolean flag to true when the dropdown is open
		private void Picker_Focused(object sender, FocusEventArgs e)
		{
			viewModel.SelectableVariableDropDwonOpen = true;
		}

		public void ScrollToSelected()
		{
			try
			{
				if (lsvModelNumbers.SelectedItem != null)
				{
					// Model names other than "CUSTOM" are re-selected by pointing SelectedItem at
					// the first model and back again, so the list registers a change even though
					// the same item ends up selected.
					if (((ControllerConfigurationModel)lsvModelNumbers.SelectedItem).ModelName.ToUpper() != "CUSTOM")
					{
						var i = lsvModelNumbers.SelectedItem;
						lsvModelNumbers.SelectedItem = viewModel.ControllerConfigurationModels[0];
						lsvModelNumbers.SelectedItem = i;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(LogType.Crash, ex.ToString());
			}
		}
		#endregion

	}
}
