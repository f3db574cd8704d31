using System;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    static class Program
    {
        // Punto de entrada: abre la ventana principal de la calculadora
        [STAThread]
        static void Main()
        {
            // This blocks until the window is closed, and returning from Main ends the process.
            Application.Run(new Form1());
        }
    }
}
