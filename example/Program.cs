/*
 * Shows one window that renders a formula, taken from the first command-line argument or a
 * default, as an image. The form hosts the editor control beside a picture box that fills the
 * form. On Load it gives the editor a navy-on-white color pair and the form's font, then puts the
 * image returned for the formula into the picture box.
 */
namespace Example
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using AxMathematicalEquationEditor;
    
    public class EquationForm : Form
    {
        private AxMEE editor = new AxMEE();
        
        private PictureBox picture = new PictureBox();
        
        private string formula;
        
        public EquationForm(string formula)
        {
            this.formula = formula;
            this.picture.Dock = DockStyle.Fill;
            this.Controls.Add(this.picture);
            this.Controls.Add(this.editor);
            // The editor's calls throw InvalidActiveXStateException until its ActiveX part exists,
            // so they run on Load rather than here.
            this.Load += new EventHandler(this.EquationForm_Load);
        }
        
        private void EquationForm_Load(object sender, EventArgs e)
        {
            // The editor takes colors as OLE color integers passed by reference.
            int color = ColorTranslator.ToOle(Color.Navy);
            int backColor = ColorTranslator.ToOle(Color.White);
            Font font = this.Font;
            float visualCode = 0;
            this.editor.SetMathColor(ref color);
            this.editor.SetMathBackColor(ref backColor);
            this.editor.SetMathFont(ref font);
            this.picture.Image = this.editor.SetFormula(ref this.formula, ref visualCode);
        }
        
        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new EquationForm((args.Length > 0) ? args[0] : "x^2+y^2=r^2"));
        }
    }
}
