/*
 * A TextBox that acts as its own placeholder. In label mode it shows the Label text in the label
 * font and colour. On focus it clears that text and switches to the regular font and colour. On
 * losing focus it goes back to label mode only if the box was left empty. Each style setter
 * reapplies the current mode at once, but setting Label alone does not refresh the displayed text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
 
using System.Windows.Forms;

namespace PostinoWM
{
	public class PostinoTextBox : TextBox
	{
		public string Label { 
			get { return label; } 
			set { label = value; }
		}
		public Font LabelFont { 
			get { return labelFont; } 
			set { labelFont = value; SetTextBoxStyle(); }
		}
		public Color LabelColor { 
			get { return labelColor; } 
			set { labelColor = value; SetTextBoxStyle(); }
		}
		public Font RegularFont { 
			get { return regularFont; } 
			set { regularFont = value; SetTextBoxStyle(); }
		}
		public Color RegularColor { 
			get { return regularColor; } 
			set { regularColor = value; SetTextBoxStyle(); }
		}
		public bool LabelMode { get { return labelMode;} }
			
			
		private string label;
	 	private Font labelFont;
	 	private Color labelColor; 
	 	private Font regularFont;
	 	private Color regularColor = SystemColors.WindowText;
		
		/// <summary>
		/// Starts true, yet nothing is drawn in label style until a style property is set or
		/// SetTextBoxStyle is called.
		/// </summary>
		protected bool labelMode = true;
		
		public PostinoTextBox ()
		{
			InitializeComponent();
		}

		public void SetTextBoxStyle() {
			if (labelMode)
				SetLabelStyle();
			else
				SetRegularStyle();
		}

		public void SetLabelStyle() {
 			this.Font = this.LabelFont;
 			this.ForeColor=this.LabelColor;
 			this.Text=Label;
		}

		public void SetRegularStyle() {
 			this.Font = this.RegularFont;
 			this.ForeColor=this.RegularColor;
		}

		//we need to switch from regular to label mode if the 
		//content of this is empty when focus is moved away
		public void UpdateStyle() {
 			labelMode = String.IsNullOrEmpty(this.Text);
 			SetTextBoxStyle();
		}

		private System.ComponentModel.IContainer components;

		protected void PostinoTextBox_GotFocus(object sender, EventArgs e)
		{
            // Only the placeholder is cleared; text the user typed earlier stays when focus
            // returns.
            if (labelMode) {
				this.Text = "";
			}
			SetRegularStyle();
 			labelMode=false; 
		}

		protected void PostinoTextBox_LostFocus(object sender, EventArgs e)
		{
            UpdateStyle();
		}
		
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PostinoTextBox
			// 
			
			this.GotFocus += PostinoTextBox_GotFocus;
			this.LostFocus += PostinoTextBox_LostFocus;
			this.ResumeLayout(false);
		}

	}
}
