/*
 * A designer-laid-out prompt form with labels, a text box and an OK button; callers prefill and
 * read InputTextBox directly and check the dialog result.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class InputDialog : Form
{
	private IContainer components = null;

	public Label MessageLabel;

	public TextBox InputTextBox;

	public Button OkButton;

	public GroupBox InputGroup;

	public Label PromptLabel;

	public Label FooterLabel;

	public InputDialog()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
