/*
 * Fixed-size, always-on-top report window holding a read-only, full-row-select grid between two
 * labels. When it closes, it tells its controller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ResultsForm : Form
{
	private ImportController controller;

	private IContainer components = null;

	public Label HeaderLabel;

	public DataGridView ResultsGrid;

	public Label FooterNote;

	public ResultsForm(ImportController owner)
	{
		InitializeComponent();
		controller = owner;
	}

	private void ResultsForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// FormClosing fires on every way of closing, so the controller hears of each close.
		controller.CloseResultsForm();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsForm));
		this.HeaderLabel = new System.Windows.Forms.Label();
		this.ResultsGrid = new System.Windows.Forms.DataGridView();
		this.FooterNote = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.ResultsGrid)).BeginInit();
		this.SuspendLayout();
		// 
		// HeaderLabel
		// 
		this.HeaderLabel.AutoSize = true;
		this.HeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.HeaderLabel.Location = new System.Drawing.Point(2, 18);
		this.HeaderLabel.Name = "statusLabel";
		this.HeaderLabel.Size = new System.Drawing.Size(163, 13);
		this.HeaderLabel.TabIndex = 0;
		this.HeaderLabel.Text = "Wacht op gereedmelding . . .";
		// 
		// ResultsGrid
		// 
		this.ResultsGrid.AllowUserToAddRows = false;
		this.ResultsGrid.AllowUserToDeleteRows = false;
		this.ResultsGrid.AllowUserToResizeRows = false;
		this.ResultsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		this.ResultsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
		this.ResultsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.ResultsGrid.Location = new System.Drawing.Point(5, 34);
		this.ResultsGrid.Name = "reportListView";
		this.ResultsGrid.ReadOnly = true;
		this.ResultsGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		this.ResultsGrid.RowHeadersVisible = false;
		this.ResultsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.ResultsGrid.Size = new System.Drawing.Size(521, 255);
		this.ResultsGrid.TabIndex = 1;
		// 
		// FooterNote
		// 
		this.FooterNote.AutoSize = true;
		this.FooterNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FooterNote.Location = new System.Drawing.Point(171, 18);
		this.FooterNote.Name = "label1";
		this.FooterNote.Size = new System.Drawing.Size(0, 13);
		this.FooterNote.TabIndex = 2;
		// 
		// ResultsForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Window;
		this.ClientSize = new System.Drawing.Size(531, 292);
		this.Controls.Add(this.FooterNote);
		this.Controls.Add(this.ResultsGrid);
		this.Controls.Add(this.HeaderLabel);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "reportWindow";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Rapportage";
		this.TopMost = true;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ResultsForm_FormClosing);
		((System.ComponentModel.ISupportInitialize)(this.ResultsGrid)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
