/*
 * Shows text in a resizable dialog whose rich text box fills the form above the OK button. Callers
 * fill it from a file path through OutputTextFile or from a list of lines through SetText.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;

using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Services;
using System.Runtime.InteropServices;
using System.Drawing.Printing;

namespace EvsaTo.JaldeNo {
public partial class TRichTextDialog : TGraniteDialog
{
    private Container Components;
    private RichTextBox rtbOutput;

    void  InitializeComponent()
    {
            this.rtbOutput = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(232, 328);
            this.btnOK.Name = "btnOK";
            // 
            // rtbOutput
            // 
            this.rtbOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbOutput.Location = new System.Drawing.Point(0, 0);
            this.rtbOutput.Name = "rtbOutput";
            this.rtbOutput.Size = new System.Drawing.Size(528, 314);
            this.rtbOutput.TabIndex = 1;
            this.rtbOutput.Text = "";
            // 
            // TRichTextDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(532, 366);
            this.Controls.Add(this.rtbOutput);
            this.Name = "TRichTextDialog";
            this.Controls.SetChildIndex(this.rtbOutput, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.ResumeLayout(false);

    }
	
	protected override void  Dispose(bool Disposing)
	{
		if (Disposing && Components != null)
		{
			Components.Dispose();
		}
		base.Dispose(Disposing);
	}
	
	public TRichTextDialog()
	{
		InitializeComponent();
	}
    
    internal void  SetOutputText(string OutputFileName)
    {
        // Loads the file as plain text and replaces whatever the box held.
        rtbOutput.LoadFile(OutputFileName, RichTextBoxStreamType.PlainText);
    }
    
    public void SetRichTextLines([In] ArrayList Value)
    {
        // Every element must be a string, or CopyTo throws while filling the string array; an
        // empty list clears the box.
        string[] tmpLines = new string[Value.Count];
        
        Value.CopyTo(tmpLines);
        rtbOutput.Lines = tmpLines;
    }
    [Browsable(false)]public string OutputTextFile {set{SetOutputText(value);} }
    [Browsable(false)]public ArrayList SetText {[param: In] set{SetRichTextLines(value);} }
}
}
