/*
 * Angle tools page: one button prints the sine, cosine, tangent and their hyperbolic forms for an
 * entered value, and two others convert between degrees and radians written as multiples of π.
 * Each handler clears its outputs, parses a text box and swallows parse errors, so bad input
 * leaves the outputs blank.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;

namespace Calceng.Pages
{
    public partial class Other : PhoneApplicationPage
    {
        /// <summary>
        /// Scratch value shared by the two conversion handlers; nothing depends on it between
        /// clicks.
        /// </summary>
        double angle;
        public Other()
        {
            InitializeComponent();
        }

        private void textBox1_TextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
          
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            textBlock3.Text = String.Empty;
            textBlock4.Text = String.Empty;
            textBlock5.Text = String.Empty;
            textBlock6.Text = String.Empty;
            textBlock7.Text = String.Empty;
            textBlock8.Text = String.Empty;
            
            try
            {

           // Math.Sin and its siblings take radians, so 3.14159 gives a sine near 0; if parsing
           // fails here, all six lines stay blank.
           textBlock3.Text = "Sin: " + Convert.ToString(Math.Sin(Convert.ToDouble(textBox1.Text)));
                textBlock4.Text = "Cos: " + Convert.ToString(Math.Cos(Convert.ToDouble(textBox1.Text)));
                textBlock5.Text = "Tan: " + Convert.ToString(Math.Tan(Convert.ToDouble(textBox1.Text)));
                textBlock6.Text = "Sinh: " + Convert.ToString(Math.Sinh(Convert.ToDouble(textBox1.Text)));
              textBlock7.Text = "Cosh: " + Convert.ToString(Math.Cosh(Convert.ToDouble(textBox1.Text)));
                textBlock8.Text = "Tanh: " + Convert.ToString(Math.Tanh(Convert.ToDouble(textBox1.Text)));
           }
            catch (Exception)
                {
                }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                textBlock11.Text = String.Empty;
                angle = Convert.ToDouble(textBox2.Text);
                // Dividing by 180 gives radians as a multiple of π: 90 shows "Radians: 0.5π".
                textBlock11.Text = "Radians: " + Convert.ToString(angle / 180)+"π";
            }
            catch (Exception)
            {

            }
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                textBlock14.Text = String.Empty;
                angle = Convert.ToDouble(textBox3.Text);
                // The input is read as a multiple of π, so 0.5 shows "Degrees: 90".
                textBlock14.Text = "Degrees: " + Convert.ToString(angle*180 );
            }
            catch (Exception)
            {

            }
        }
    }
}
