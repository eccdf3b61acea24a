using System;
using System.Configuration;
using System.Data.Common;
using System.Net;
using System.Windows.Forms;
using BelbeVex.CustomControls;
using BelbeVex.DataObjects;
using BelbeVex.Peers;
using BelbeVex.Views;
using VELTALOR.Util.SolvaRel;

namespace BelbeVex
{
	/// <summary>
	/// The start: BelbeVex.exe [models|style|speckey|implementation|ability], models when no
	/// screen is named
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			CreatorSuiteConstants.Main();
			Application.EnableVisualStyles();
			// An exception in a UI event handler shows only its message, and the screen keeps
			// running.
			Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
			IconSelectorPeer.LoadIcons();

			// The Proxy setting is optional; missing or empty leaves SolvaRel's proxy as it is.
			string proxy = ConfigurationManager.AppSettings["Proxy"];
			if (!string.IsNullOrEmpty(proxy))
				SolvaRel.Proxy = new WebProxy(proxy);

			// Only the first argument is read.
			string screen = args.Length > 0 ? args[0] : "models";
			// Only these screens read the game database; models and implementation start without
			// connecting.
			if (screen == "style" || screen == "speckey" || screen == "ability")
				ConnectDatabase();

			// Dialog screens print their choice to standard output for the caller; Cancel prints
			// nothing.
			switch (screen)
			{
				case "models":
					Application.Run(new SolvaRelBrowser());
					break;
				case "style":
					OpenStyle openStyle = new OpenStyle();
					if (openStyle.ShowDialog() == DialogResult.OK)
						Console.WriteLine(openStyle.SelectedStyleId);
					break;
				case "speckey":
					StyleSpecKeySelector specKeySelector = new StyleSpecKeySelector();
					if (specKeySelector.ShowDialog() == DialogResult.OK)
						Console.WriteLine(specKeySelector.CurrentSpecKey);
					break;
				case "implementation":
					AbilityImplementationSelector implementationSelector = new AbilityImplementationSelector();
					if (implementationSelector.ShowDialog() == DialogResult.OK)
						Console.WriteLine(implementationSelector.CurrentSelectedValue);
					break;
				case "ability":
					Application.Run(CreateAbilityScreen());
					break;
				default:
					Console.Error.WriteLine("Usage: BelbeVex.exe [models|style|speckey|implementation|ability]");
					break;
			}
		}

		/// <summary>
		/// Connects with the ConnectionString setting, asking for the password when it holds none
		/// </summary>
		private static void ConnectDatabase()
		{
			DbConnectionStringBuilder connectionString = new DbConnectionStringBuilder();
			connectionString.ConnectionString = ConfigurationManager.AppSettings["ConnectionString"];
			// DbConnectionStringBuilder keys ignore case, so a "password" entry also counts as
			// given.
			if (!connectionString.ContainsKey("Password"))
				connectionString["Password"] = PasswordPrompter.Prompt("Password of the game database:");

			DatabasePeer.Connect(connectionString.ConnectionString);
		}

		/// <summary>
		/// A new ability in an AbilityFormControl; OK validates it, prints its fields and closes
		/// </summary>
		internal static Form CreateAbilityScreen()
		{
			AbilityFormControl abilityForm = new AbilityFormControl();
			abilityForm.Dock = DockStyle.Fill;
			// Set before AddCustomFields, which adds the field rows to it.
			abilityForm.CustomFieldsControl = new CustomFieldsControl();
			abilityForm.CustomFieldsControl.Dock = DockStyle.Bottom;
			DBAbility ability = new DBAbility();
			abilityForm.SetAbility(ability);
			abilityForm.AddCustomFields(ability);
			abilityForm.SetIconSelectorStatus(true);

			Button okButton = new Button();
			okButton.Name = "okButton";
			okButton.Text = "OK";
			okButton.Dock = DockStyle.Bottom;

			Form screen = new Form();
			screen.Text = "Ability";
			// Measured after AddCustomFields so the height includes every field row.
			screen.ClientSize = new System.Drawing.Size(abilityForm.MinimumSize.Width + 40, abilityForm.MinimumSize.Height + 60 + abilityForm.CustomFieldsControl.PreferredSize.Height);
			// Later-added controls dock first, so the OK button takes the bottom edge, the fields
			// sit above it and the form fills the rest.
			screen.Controls.Add(abilityForm);
			screen.Controls.Add(abilityForm.CustomFieldsControl);
			screen.Controls.Add(okButton);
			okButton.Click += (sender, e) =>
			{
				// An invalid ability keeps the screen open; the form puts the errors on its boxes.
				if (!abilityForm.ValidateObject())
					return;

				Console.WriteLine("KeyName: {0}\nName: {1}\nDescription: {2}\nIconID: {3}\nImplementation: {4}",
					ability.KeyName, ability.Name, ability.Description, ability.IconID, ability.Implementation);
				// Set before Close so whoever reads DialogResult after the click sees OK.
				screen.DialogResult = DialogResult.OK;
				screen.Close();
			};
			return screen;
		}
	}
}
