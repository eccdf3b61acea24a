/*
 * Checks that PasswordPrompter.Prompt masks input with '*' and returns the typed text when OK is
 * clicked, but an empty string when Cancel is clicked. Each dialog is driven through a timer that
 * is armed before the call.
 */
using System.Windows.Forms;
using BelbeVex;
using Xunit;

public class PasswordPrompterTests
{
	public PasswordPrompterTests()
	{
		TestEnvironment.UseFormsThread();
	}

	[Fact]
	public void PromptReturnsTheTypedTextOnOkAndAnEmptyStringOnCancel()
	{
		// Armed before Prompt is called, since Prompt returns only once the button click has
		// closed the dialog.
		TestEnvironment.WhenShown("PasswordPrompter", form =>
		{
			Assert.Equal('*', TestEnvironment.Find<TextBox>(form, "password_textbox").PasswordChar);
			TestEnvironment.Find<TextBox>(form, "password_textbox").Text = "secret";
			TestEnvironment.Find<Button>(form, "accept_button").PerformClick();
		});
		Assert.Equal("secret", PasswordPrompter.Prompt("Password:"));

		TestEnvironment.WhenShown("PasswordPrompter", form =>
		{
			TestEnvironment.Find<TextBox>(form, "password_textbox").Text = "typed";
			TestEnvironment.Find<Button>(form, "cancel_button").PerformClick();
		});
		Assert.Equal(string.Empty, PasswordPrompter.Prompt("Password:"));
	}
}
