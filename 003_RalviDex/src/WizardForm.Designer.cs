using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal class WizardForm : BaseWizardForm {
	private IContainer components;

	public WizardForm() {
		InitializeComponent();
	}

	protected override void Dispose(bool disposing) {
		if(disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.paFooter.SuspendLayout();
		tpWelcome.SuspendLayout();
		((ISupportInitialize)pbLogo).BeginInit();
		paMain.SuspendLayout();
		((ISupportInitialize)tcWizard).BeginInit();
		tcWizard.SuspendLayout();
		SuspendLayout();
		//
		//laWelcome
		//
		laWelcome.Appearance.Font = new Font("Tahoma", 10.0F);
		laWelcome.AutoSizeMode = LabelAutoSizeMode.Default;
		laWelcome.Margin = new Padding(4, 4, 4, 4);
		laWelcome.Size = new Size(154, 16);
		laWelcome.Text = "Welcome to the % Wizard!";
		//
		//bFinish
		//
		bFinish.Appearance.Font = new Font("Tahoma", 10.0F);
		bFinish.Appearance.Options.UseFont = true;
		//
		//bHelp
		//
		bHelp.Appearance.Font = new Font("Tahoma", 10.0F);
		bHelp.Appearance.Options.UseFont = true;
		//
		//bNext
		//
		bNext.Appearance.Font = new Font("Tahoma", 10.0F);
		bNext.Appearance.Options.UseFont = true;
		//
		//bCancel
		//
		bCancel.Appearance.Font = new Font("Tahoma", 10.0F);
		bCancel.Appearance.Options.UseFont = true;
		//
		//paFooter
		//
		paFooter.Location = new Point(0, 407);
		paFooter.Margin = new Padding(4, 4, 4, 4);
		paFooter.Size = new Size(665, 50);
		//
		//tpWelcome
		//
		tpWelcome.Margin = new Padding(4, 4, 4, 4);
		tpWelcome.Size = new Size(487, 362);
		//
		//pbLogo
		//
		pbLogo.Margin = new Padding(4, 4, 4, 4);
		pbLogo.Size = new Size(178, 362);
		pbLogo.SizeMode = PictureBoxSizeMode.Normal;
		//
		//paMain
		//
		paMain.Margin = new Padding(4, 4, 4, 4);
		paMain.Size = new Size(665, 362);
		//
		//tcWizard
		//
		tcWizard.Location = new Point(178, 0);
		tcWizard.LookAndFeel.UseDefaultLookAndFeel = false;
		tcWizard.LookAndFeel.UseWindowsXPTheme = true;
		tcWizard.Margin = new Padding(4, 4, 4, 4);
		tcWizard.Size = new Size(487, 362);
		//
		//tpFinish
		//
		tpFinish.Margin = new Padding(4, 4, 4, 4);
		tpFinish.Size = new Size(437, 364);
		//
		//bBack
		//
		bBack.Appearance.Font = new Font("Tahoma", 10.0F);
		bBack.Appearance.Options.UseFont = true;
		//
		//laStepDescription
		//
		laStepDescription.Appearance.Font = new Font("Tahoma", 10.0F);
		laStepDescription.Margin = new Padding(4, 4, 4, 4);
		laStepDescription.Padding = new Padding(20, 18, 20, 18);
		laStepDescription.Size = new Size(591, 45);
		//
		//laStepCounter
		//
		laStepCounter.Appearance.Font = new Font("Tahoma", 10.0F);
		laStepCounter.Appearance.ForeColor = Color.Black;
		laStepCounter.Location = new Point(591, 0);
		laStepCounter.Margin = new Padding(4, 4, 4, 4);
		AutoScaleDimensions = new SizeF(8.0F, 16.0F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(665, 457);
		Margin = new Padding(4, 4, 4, 4);
		Name = "WizardForm";
		this.paFooter.ResumeLayout(false);
		tpWelcome.ResumeLayout(false);
		tpWelcome.PerformLayout();
		((ISupportInitialize)pbLogo).EndInit();
		paMain.ResumeLayout(false);
		((ISupportInitialize)tcWizard).EndInit();
		tcWizard.ResumeLayout(false);
		ResumeLayout(false);
	}
}
