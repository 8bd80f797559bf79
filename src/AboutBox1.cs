using System.Reflection;
using System.Windows.Forms;

namespace Athena
{
  partial class AboutBox1 : Form
  {
    public AboutBox1()
    {
      InitializeComponent();
      Assembly asm = Assembly.GetExecutingAssembly();
      string title = ((AssemblyTitleAttribute)asm.GetCustomAttribute(typeof(AssemblyTitleAttribute))).Title;
      this.Text = "About " + title;
      this.labelProductName.Text = title;
      this.labelVersion.Text = "Version " + asm.GetName().Version.ToString();
      this.labelCopyright.Text = ((AssemblyCopyrightAttribute)asm.GetCustomAttribute(typeof(AssemblyCopyrightAttribute))).Copyright;
      this.textBoxDescription.Text = ((AssemblyDescriptionAttribute)asm.GetCustomAttribute(typeof(AssemblyDescriptionAttribute))).Description;
    }
  }
}
