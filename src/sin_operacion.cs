/*
 * Turns calculator display text into results by parsing the arguments as doubles with the current
 * culture, applying a Math function and returning the result as a string. The sine, cosine and
 * tangent methods and calculaRaiz take a whole call-like expression and strip its fixed-length
 * prefix and closing parenthesis before parsing, while the other methods take bare numbers. No
 * state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    class sin_operacion
    {
        public string calcularSeno(string textoActual)
        {
            // Text without a closing parenthesis is returned unchanged, so an unfinished
            // expression stays on the display.
            if (textoActual.Contains(")") == true)
            {
                // Drops a four-character prefix and then the last character, so "sin(30)" becomes
                // "30" before parsing.
                textoActual = textoActual.Remove(0, 4);
                textoActual = textoActual.Remove(textoActual.Length - 1, 1);
                double grados = double.Parse(textoActual);
                // The input is in degrees, so it is scaled by π/180: 30 becomes about 0.5236
                // radians, and the sine is about 0.5.
                double res = Math.Sin(grados * (Math.PI / 180));
                textoActual = res.ToString();
            }
            return textoActual;
        }

        public string calcularCoseno(string textoActual)
        {
            if (textoActual.Contains(")") == true) 
            {
                textoActual = textoActual.Remove(0, 4);
                textoActual = textoActual.Remove(textoActual.Length - 1, 1);
                double grados = double.Parse(textoActual);
                double res = Math.Cos(grados * (Math.PI / 180));
                textoActual = res.ToString();
            }
            return textoActual;
        }

        public string calcularTan(string textoActual)
        {
            if (textoActual.Contains(")") == true)
            {
                textoActual = textoActual.Remove(0, 4);
                textoActual = textoActual.Remove(textoActual.Length - 1, 1);
                double grados = double.Parse(textoActual);
                double res = Math.Tan(grados * (Math.PI / 180));
                textoActual = res.ToString();
            }
            return textoActual;
        }

        public string calcularElevadaXaY(string num1,string num2)
        {
            double n1 = double.Parse(num1);
            double n2 = double.Parse(num2);
            double res = Math.Pow(n1, n2);
            string resM = res.ToString();
            return resM;
        }

        public string calcularElevadaXa3(string num)
        {
            double n = double.Parse(num);
            double res = Math.Pow(n, 3);
            string resM = res.ToString();
            return resM;
        }

        public string calcularElevadaXa2(string num)
        {
            double n = double.Parse(num);
            double res = Math.Pow(n, 2);
            string resM = res.ToString();
            return resM;
        }

        public string calcularRaizdeY(string num1,string num2)
        {
            double n1 = double.Parse(num1);
            double n2 = double.Parse(num2);
            // The first argument is the root index and the second is the radicand: ("3", "8")
            // gives 8^(1/3) = 2.
            double res = Math.Pow(n2, 1.0 / n1);
            string resM = res.ToString();
            return resM;
        }

        public string calcularExp(string num1,string num2)
        {
            double n1 = double.Parse(num1);
            double n2 = double.Parse(num2);
            // Scientific notation: ("2", "3") gives 2 × 10³ = 2000.
            double res = n1 * Math.Pow(10, n2);
            string resM = res.ToString();
            return resM;
        }

        public string calcularLog1(string num1)
        {
            double n1 = double.Parse(num1);
            double res = Math.Log10(n1);
            string resM = res.ToString();
            return resM;
        }

        public string calcularLogX(string num1, string num2)
        {
            double n1 = double.Parse(num1);
            double n2 = double.Parse(num2);
            // Multiplies rather than changes the base: ("2", "100") gives 2 × log10(100) = 4.
            double res = n1 * Math.Log10(n2);
            string resM = res.ToString();
            return resM;
        }

        public string calculaRaiz(string raiz)
        {
            // Skips the first two characters and removes all trailing ')' characters, so "√(16)"
            // parses as 16 and returns 4.
            raiz = raiz.Substring(2).TrimEnd(')');
            double n = double.Parse(raiz);
            double res = Math.Sqrt(n);
            string resM = res.ToString();
            return resM;
        }

        public string calculaPorcentaje(string num)
        {
            double n = double.Parse(num);
            // "25" becomes 0.25.
            double res = n / 100;
            string resM= res.ToString();
            return resM;
        }
    }
}
