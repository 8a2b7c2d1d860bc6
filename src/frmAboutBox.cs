using System;
using System.Reflection;
using System.Windows.Forms;

namespace MRC
{
    public partial class frmAboutBox : Form
    {
        public frmAboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Each attribute read here must be present on the assembly, because GetCustomAttribute
            // returns null when it is absent and the member access would then throw.
            string title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute))).Title;
            this.Text = "About " + title;
            this.lblTitle.Text = title;
            this.lblVersion.Text = "Version " + assembly.GetName().Version.ToString();
            this.lblCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            this.txtDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }
    }
}
