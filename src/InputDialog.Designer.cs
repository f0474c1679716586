public sealed partial class InputDialog
{
	/// <summary>
	/// Designer-generated layout: a prompt for the message-class filter of the results window.
	/// OK closes the dialog with DialogResult.OK; the text box keeps what the caller prefilled.
	/// </summary>
	private void InitializeComponent()
	{
		this.MessageLabel = new System.Windows.Forms.Label();
		this.InputGroup = new System.Windows.Forms.GroupBox();
		this.PromptLabel = new System.Windows.Forms.Label();
		this.InputTextBox = new System.Windows.Forms.TextBox();
		this.FooterLabel = new System.Windows.Forms.Label();
		this.OkButton = new System.Windows.Forms.Button();
		this.InputGroup.SuspendLayout();
		this.SuspendLayout();
		// 
		// MessageLabel
		// 
		this.MessageLabel.AutoSize = true;
		this.MessageLabel.Location = new System.Drawing.Point(12, 9);
		this.MessageLabel.Name = "MessageLabel";
		this.MessageLabel.Size = new System.Drawing.Size(300, 13);
		this.MessageLabel.TabIndex = 0;
		this.MessageLabel.Text = "Show the folder's items whose message class begins with:";
		// 
		// InputGroup
		// 
		this.InputGroup.Controls.Add(this.PromptLabel);
		this.InputGroup.Controls.Add(this.InputTextBox);
		this.InputGroup.Location = new System.Drawing.Point(12, 28);
		this.InputGroup.Name = "InputGroup";
		this.InputGroup.Size = new System.Drawing.Size(320, 50);
		this.InputGroup.TabIndex = 1;
		this.InputGroup.TabStop = false;
		// 
		// PromptLabel
		// 
		this.PromptLabel.AutoSize = true;
		this.PromptLabel.Location = new System.Drawing.Point(8, 22);
		this.PromptLabel.Name = "PromptLabel";
		this.PromptLabel.Size = new System.Drawing.Size(80, 13);
		this.PromptLabel.TabIndex = 0;
		this.PromptLabel.Text = "Message class:";
		// 
		// InputTextBox
		// 
		this.InputTextBox.Location = new System.Drawing.Point(100, 19);
		this.InputTextBox.Name = "InputTextBox";
		this.InputTextBox.Size = new System.Drawing.Size(210, 20);
		this.InputTextBox.TabIndex = 1;
		// 
		// FooterLabel
		// 
		this.FooterLabel.AutoSize = true;
		this.FooterLabel.Location = new System.Drawing.Point(12, 90);
		this.FooterLabel.Name = "FooterLabel";
		this.FooterLabel.Size = new System.Drawing.Size(200, 13);
		this.FooterLabel.TabIndex = 2;
		this.FooterLabel.Text = "IPM. or IPM.* shows every item.";
		// 
		// OkButton
		// 
		this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.OkButton.Location = new System.Drawing.Point(257, 85);
		this.OkButton.Name = "OkButton";
		this.OkButton.Size = new System.Drawing.Size(75, 23);
		this.OkButton.TabIndex = 3;
		this.OkButton.Text = "OK";
		this.OkButton.UseVisualStyleBackColor = true;
		// 
		// InputDialog
		// 
		this.AcceptButton = this.OkButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(344, 117);
		this.Controls.Add(this.OkButton);
		this.Controls.Add(this.FooterLabel);
		this.Controls.Add(this.InputGroup);
		this.Controls.Add(this.MessageLabel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "InputDialog";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Message class filter";
		this.InputGroup.ResumeLayout(false);
		this.InputGroup.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
