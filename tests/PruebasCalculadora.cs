/*
 * Tests the real form through Pulsar. Each call creates a window, seeds the display, clicks
 * buttons found by label and returns the final display text. The expected strings fix the
 * evaluator's rules and each function key's output as seen on screen, including the decimal point.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApp1;
using Xunit;

public class PruebasCalculadora
{
    // Abre la ventana, escribe el texto en la pantalla, pulsa los botones y devuelve la pantalla
    static string Pulsar(string escrito, params string[] botones)
    {
        using (Form1 ventana = new Form1())
        {
            // PerformClick only raises Click on a button that can be selected, so the form must be
            // shown.
            ventana.Show();
            TextBox pantalla = ventana.Controls.OfType<TextBox>().Single();
            pantalla.Text = escrito;
            foreach (string boton in botones)
                ventana.Controls.OfType<Button>().Single(b => b.Text == boton).PerformClick();
            return pantalla.Text;
        }
    }

    [Fact]
    public void Aritmetica()
    {
        // Expects 14, with multiplication before addition, rather than 20.
        Assert.Equal("14", Pulsar("", "2", "+", "3", "*", "4", "="));
    }

    [Fact]
    public void ReglasDelEvaluador()
    {
        Assert.Equal("0.5", Pulsar("50%", "="));
        Assert.Equal("10", Pulsar("3^+1", "="));
        // Expects 200.1, so the "10%" here adds 0.1 rather than 10% of 200.
        Assert.Equal("200.1", Pulsar("200+10%", "="));
        Assert.Equal("7", Pulsar("-2*-3+1", "="));
        // Expects a trailing operator to be ignored.
        Assert.Equal("5", Pulsar("5+", "="));
    }

    [Fact]
    public void TrigonometriaEnGrados()
    {
        Assert.Equal("0.5", Pulsar("", "sin(", "3", "0", ")", "="));
        Assert.Equal("0.5", Pulsar("", "cos(", "6", "0", ")", "="));
        Assert.Equal("1", Pulsar("", "tan(", "4", "5", ")", "="));
        // Expects that without ")" the display is left unevaluated.
        Assert.Equal("sin(30", Pulsar("", "sin(", "3", "0", "="));
    }

    [Fact]
    public void Potencias()
    {
        Assert.Equal("9", Pulsar("3", "x²"));
        Assert.Equal("8", Pulsar("2", "x³"));
        Assert.Equal("1024", Pulsar("2", "x^y", "1", "0", "="));
        // "C" drops the pending x^y, so "=" evaluates "5" alone.
        Assert.Equal("5", Pulsar("2", "x^y", "C", "5", "="));
    }

    [Fact]
    public void Raices()
    {
        Assert.Equal("4", Pulsar("", "√(", "1", "6", "="));
        Assert.Equal("3", Pulsar("", "√(", "9", ")", "="));
        Assert.Equal("5", Pulsar("2+√(9)+0", "="));
        // With 3 as the index and 27 as the radicand, the expected result is 3.
        Assert.Equal("3", Pulsar("3", "x√y", "2", "7", "="));
    }

    [Fact]
    public void Logaritmos()
    {
        Assert.Equal("3", Pulsar("1000", "log"));
        Assert.Equal("4", Pulsar("2", "xlogy", "1", "0", "0", "="));
    }

    [Fact]
    public void PuntoDecimalEnCualquierCultura()
    {
        // The form's constructor replaces this culture with the invariant one, so "2.5" is still
        // expected to parse with a point.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        Assert.Equal("5", Pulsar("2.5*2", "="));
        Assert.Equal("6.25", Pulsar("2.5", "x²"));
    }

    [Fact]
    public void Exp()
    {
        // Expects 2.5 × 10³ = 2500.
        Assert.Equal("2500", Pulsar("2.5", "EXP", "3", "="));
    }

    [Fact]
    public void Porcentaje()
    {
        Assert.Equal("0.5", Pulsar("", "5", "0", "%"));
    }
}
