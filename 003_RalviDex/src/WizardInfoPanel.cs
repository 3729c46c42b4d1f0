/*
 * A wizard header panel showing a bold caption and a comment line. The comment is taken from a
 * list of strings, at the selected page index. Setting the list or the index refreshes the
 * comment. SetComment overrides the comment directly until the next refresh.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Панель для вывода информации о Wizard
/// </summary>
[ToolboxItem(true)]
internal partial class WizardInfoPanel : BaseUserControl
{
    private StringCollection fCommentText;
    private int fPageIndex;

    public WizardInfoPanel() {
      InitializeComponent();

      fCommentText = new StringCollection();
    }

    private void UpdateText() {
    // An index outside the list, for example 3 when there are two strings, leaves the current
    // comment unchanged.
    if((fPageIndex >= 0) && (fPageIndex < fCommentText.Count))
      laComment.Text = fCommentText[fPageIndex];
    }

    //************************************************************************
    public string GetWizardCaption() {
      return laWizardCaption.Text;
    }

    public void SetWizardCaption(string value) {
      laWizardCaption.Text = value;
    }

    public StringCollection GetItems() {
      return fCommentText;
    }

    public void SetItems(StringCollection value) {
      // Stores the caller's collection itself. Later edits to it show only after SetItems or
      // SetSelectedIndex is called again, and null makes UpdateText throw.
      fCommentText = value;
      UpdateText();
    }

    public int GetSelectedIndex() {
      return fPageIndex;
    }

    public void SetSelectedIndex(int value) {
      fPageIndex = value;
      UpdateText();
    }

    public string GetComment() {
      return laComment.Text;
    }

    public void SetComment(string value) {
      laComment.Text = value;
    }

    public Font GetCaptionFont() {
      return laWizardCaption.Font;
    }

    public void SetCaptionFont(Font value) {
      laWizardCaption.Font = value;
    }

    public Font GetCommentFont() {
      return laComment.Font;
    }

    public void SetCommentFont(Font value) {
      laComment.Font = value;
    }
}
