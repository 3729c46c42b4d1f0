/*
 * Script editor control that loads its function and table icon list from resources, then calls
 * method_134 with const_7 on the object returned by method_9; disposal releases the container that
 * owns that list.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class JavaScriptEditorControl : ScriptEditorControlBase
{
   private IContainer components;
   private ImageList ilAutocomplete;

   public JavaScriptEditorControl()
   {
      this.InitializeComponent();
      this.method_9().method_134(HighlightMode.const_7);
   }

   protected override void Dispose(bool disposing)
   {
      if (disposing && this.components != null)
      {
         this.components.Dispose();
      }
      base.Dispose(disposing);
   }

   private void InitializeComponent()
   {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(JavaScriptEditorControl));
      this.ilAutocomplete = new ImageList(this.components);
      this.SuspendLayout();
      // 
      // ilAutocomplete
      // 
      this.ilAutocomplete.ImageStream = (ImageListStreamer)resources.GetObject("ilAutocomplete.ImageStream");
      this.ilAutocomplete.TransparentColor = Color.Transparent;
      this.ilAutocomplete.Images.SetKeyName(0, "function.png");
      this.ilAutocomplete.Images.SetKeyName(1, "table.png");
      // 
      // JavaScriptEditorControl
      // 
      this.AutoScaleDimensions = new SizeF(8F, 16F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Name = "JavaScriptEditorControl";
      this.ResumeLayout(false);
   }
}
