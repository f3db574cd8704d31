/*
 * Builds a calculator window: a text box used as the display and a 5×6 grid of 30 buttons that all
 * share one click handler, which dispatches on the button's text. Digit, point, bracket and
 * arithmetic keys append to the display. Single-operand keys replace the display at once with a
 * result from `operaciones`. Two-operand keys park the display text and the key in fields until
 * "=". `Calcular` then tries the function prefixes first, then the parked operation, and finally
 * hands the text to `evaluador`.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public class Form1 : Form
    {
        /// <summary>
        /// Only used as the fallback in Calcular, when the text has no function prefix and no
        /// two-operand key is waiting.
        /// </summary>
        EvaluarOperaciones evaluador = new EvaluarOperaciones();
        /// <summary>
        /// Takes display strings and returns display strings for every function key.
        /// </summary>
        sin_operacion operaciones = new sin_operacion();

        // Pantalla de la calculadora; el usuario también puede escribir en ella
        TextBox pantalla = new TextBox();

        // Primer operando y operación de dos operandos que esperan al "="
        string primerOperando = "";
        /// <summary>
        /// Empty means nothing is waiting. It is cleared by "C" and by every call to Calcular, so
        /// each pending key is used once.
        /// </summary>
        string operacionPendiente = "";

        public Form1()
        {
            // Los números se leen y se escriben con punto decimal, como los pone el botón "."
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Text = "Calculadora científica";
            ClientSize = new Size(260, 245);
            pantalla.SetBounds(5, 5, 250, 20);
            Controls.Add(pantalla);

            string[] etiquetas =
            {
                "7", "8", "9", "/", "C",
                "4", "5", "6", "*", ")",
                "1", "2", "3", "-", "=",
                "0", ".", "%", "+", "√(",
                "sin(", "cos(", "tan(", "log", "xlogy",
                "x²", "x³", "x^y", "x√y", "EXP"
            };
            for (int i = 0; i < etiquetas.Length; i++)
            {
                Button boton = new Button();
                boton.Text = etiquetas[i];
                // Integer division picks the row and the remainder picks the column. For i = 7
                // ("6"): x = 5 + 2·50 = 105 and y = 30 + 1·35 = 65. The last row starts at y = 205
                // and ends at 240, inside the client height of 245.
                boton.SetBounds(5 + i % 5 * 50, 30 + i / 5 * 35, 50, 35);
                // Dispatch goes by label text, so each label must be unique and must match a case
                // string below.
                boton.Click += Boton_Click;
                Controls.Add(boton);
            }
        }

        void Boton_Click(object sender, EventArgs e)
        {
            string etiqueta = ((Button)sender).Text;
            string texto = pantalla.Text;
            switch (etiqueta)
            {
                case "C":
                    // primerOperando is left as it is. Nothing reads it until the next two-operand
                    // key overwrites it.
                    pantalla.Text = "";
                    operacionPendiente = "";
                    break;
                case "sin(":
                case "cos(":
                case "tan(":
                case "√(":
                    // Empieza una entrada nueva con el prefijo que quitan las funciones
                    pantalla.Text = etiqueta;
                    break;
                case "x²":
                    // These keys act immediately without "=" and leave operacionPendiente
                    // untouched.
                    pantalla.Text = operaciones.calcularElevadaXa2(texto);
                    break;
                case "x³":
                    pantalla.Text = operaciones.calcularElevadaXa3(texto);
                    break;
                case "log":
                    pantalla.Text = operaciones.calcularLog1(texto);
                    break;
                case "%":
                    pantalla.Text = operaciones.calculaPorcentaje(texto);
                    break;
                case "x^y":
                case "x√y":
                case "EXP":
                case "xlogy":
                    // Guarda el primer operando y espera el segundo
                    primerOperando = texto;
                    operacionPendiente = etiqueta;
                    pantalla.Text = "";
                    break;
                case "=":
                    pantalla.Text = Calcular(texto);
                    break;
                default:
                    pantalla.Text += etiqueta;
                    break;
            }
        }

        string Calcular(string texto)
        {
            // Clearing happens before any branch returns, so the prefix branches also drop a
            // waiting operation.
            string pendiente = operacionPendiente;
            operacionPendiente = "";
            // A prefix wins over a pending key. For example, "2", "x^y", "sin(", "3", "0", ")" and
            // "=" run calcularSeno, and x^y is discarded.
            if (texto.StartsWith("sin("))
                return operaciones.calcularSeno(texto);
            if (texto.StartsWith("cos("))
                return operaciones.calcularCoseno(texto);
            if (texto.StartsWith("tan("))
                return operaciones.calcularTan(texto);
            if (texto.StartsWith("√("))
                return operaciones.calculaRaiz(texto);
            switch (pendiente)
            {
                case "x^y":
                    return operaciones.calcularElevadaXaY(primerOperando, texto);
                case "x√y":
                    // El primer operando es el índice de la raíz y el segundo el radicando
                    return operaciones.calcularRaizdeY(primerOperando, texto);
                case "EXP":
                    return operaciones.calcularExp(primerOperando, texto);
                case "xlogy":
                    return operaciones.calcularLogX(primerOperando, texto);
            }
            return evaluador.EvaluarExpresion(texto).ToString();
        }
    }
}
