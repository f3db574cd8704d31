using System;
using System.Windows.Forms;
using WindowsFormsApp1;
using System.Collections.Generic;

namespace WindowsFormsApp1
{
    internal class EvaluarOperaciones
    {
        /// <summary>
        /// Evaluates a flat expression in two passes: *, /, %, ^ and √ first, left to right, then +
        /// and -. An empty input leaves no tokens, so reading the first one throws.
        /// </summary>
        public double EvaluarExpresion(string expresion)
        {
            // Eliminar los espacios en blanco de la expresión
            expresion = expresion.Replace(" ", "");

            // Lista para almacenar los operandos y operadores
            List<string> operandos = new List<string>();

            // Variables temporales
            string operando = "";
            double resultado = 0;

            // Recorrer los caracteres de la expresión
            for (int i = 0; i < expresion.Length; i++)
            {
                char caracter = expresion[i];

                // A '-' at the start or after + - * / joins the number, so "2*-3" yields the
                // tokens 2, *, -3.
                if (char.IsDigit(caracter) || caracter == '.')
                {
                    // Agregar dígitos y puntos a la variable operando
                    operando += caracter;
                }
                else if (caracter == '-' && (i == 0 || expresion[i - 1] == '+' || expresion[i - 1] == '-' || expresion[i - 1] == '*' || expresion[i - 1] == '/'))
                {
                    // Signo negativo al principio del operando o después de un operador
                    operando += caracter;
                }
                else if (caracter == '(' && i > 0 && expresion[i - 1] == '√')
                {
                    // La raíz cuadrada "√(" es un solo operador: se une al "√" ya agregado
                    operandos[operandos.Count - 1] += caracter;
                }
                else
                {
                    // Agregar el operando y el operador a la lista
                    if (!string.IsNullOrEmpty(operando))
                    {
                        operandos.Add(operando);
                        operando = "";
                    }
                    operandos.Add(caracter.ToString());
                }
            }

            // Agregar el último operando a la lista
            if (!string.IsNullOrEmpty(operando))
            {
                operandos.Add(operando);
            }

            // Evaluar la expresión de izquierda a derecha
            for (int i = 0; i < operandos.Count; i++)
            {
                if (operandos[i] == "*" || operandos[i] == "/")
                {
                    // Operador de multiplicación o división
                    double operando1 = Convert.ToDouble(operandos[i - 1]);
                    double operando2 = Convert.ToDouble(operandos[i + 1]);
                    double result = operandos[i] == "*" ? operando1 * operando2 : operando1 / operando2;

                    // Reemplazar los tres elementos del operador y sus operandos con el resultado
                    operandos[i - 1] = result.ToString();
                    operandos.RemoveAt(i);
                    // The list shifted left after the first removal, so the same index now holds
                    // the right operand; "2*3+1" becomes 6, +, 1.
                    operandos.RemoveAt(i);
                    // Stepping back makes the loop recheck this index, which now holds the next
                    // operator, so "2*3*4" chains to 24.
                    i--;
                }
                else if (operandos[i] == "%")
                {
                    // Operador de porcentaje
                    double operando1 = Convert.ToDouble(operandos[i - 1]);
                    // Postfix: "50%" becomes 0.5.
                    double result = operando1 / 100;
                    operandos[i - 1] = result.ToString();
                    operandos.RemoveAt(i);
                    i--;
                }
                else if (operandos[i] == "^")
                {
                    // Operador de cuadrado
                    double operando1 = Convert.ToDouble(operandos[i - 1]);
                    // Postfix square with no exponent read: "3^" gives 9.
                    double result = operando1 * operando1;
                    operandos[i - 1] = result.ToString();
                    operandos.RemoveAt(i);
                    i--;
                }
                else if (operandos[i] == "√(")
                {
                    // Operador de raíz cuadrada
                    double operando1 = Convert.ToDouble(operandos[i + 1]);
                    double result = Math.Sqrt(operando1);
                    // The result takes the "√(" slot; no step back is needed because the next
                    // token has not been visited yet.
                    operandos[i] = result.ToString();
                    operandos.RemoveAt(i + 1);
                    if (i + 1 < operandos.Count && operandos[i + 1] == ")")
                        operandos.RemoveAt(i + 1);
                }
            }

            // Evaluar las sumas y restas
            resultado = Convert.ToDouble(operandos[0]);
            // Tokens are read as operator-value pairs; an operator with nothing after it is
            // skipped, so "2+" gives 2.
            for (int i = 1; i + 1 < operandos.Count; i += 2)
            {
                string operador = operandos[i];
                double valor = Convert.ToDouble(operandos[i + 1]);
                if (operador == "+")
                    resultado += valor;
                else if (operador == "-")
                    resultado -= valor;
            }

            return resultado;
        }
    }
}
