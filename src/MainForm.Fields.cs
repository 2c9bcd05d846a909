using System.Windows.Forms;

namespace Lab02
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// All face geometry is drawn relative to this head box.
        /// </summary>
        int mW = 160;          // Գլխի լայնությունը
        int mH = 160;          // Գլխի բարձրությունը
        int mouseX;      // Մկնիկի կուրսորի X դիրքը
        int mouseY;      // Մկնիկի կուրսորի Y դիրքը

        // Օգտագործողը աջ/ձախ կոճակին սեղմած թե չէ
        bool bLeftEyeClosed = false;
        bool bRightEyeClosed = false;
    }
}
