using System;
using System.Windows;
using Microsoft.Phone.Controls;

namespace Calceng.Pages
{
    public partial class PanoramaPage2 : PhoneApplicationPage
    {
        public PanoramaPage2()
        {
            InitializeComponent();
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            
                // Both results are cleared first, so an unparseable entry, which throws, leaves them blank.
                try
                {
                    textBlock2.Text = String.Empty;
                    textBlock11.Text = String.Empty;
                    double celsius=Convert.ToDouble(textBox1.Text);
                 
                // 100 °C gives 212 °F and 373.15 K.
                textBlock2.Text ="To Fahrenheit: "+ (celsius * 1.8 + 32).ToString();
                textBlock11.Text="To Kelvin: "+ (celsius+273.15).ToString();

                }
                catch (Exception)
                {

 	
                }
           
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Outputs are cleared before parsing so a rejected entry leaves them blank rather
                // than stale.
                textBlock5.Text = String.Empty;
                textBlock4.Text = String.Empty;
                double fahrenheit=Convert.ToDouble(textBox2.Text);
                // 5.0 / 9 keeps the factor in floating point, since 5 / 9 in integers is 0; 212 °F
                // gives 100 °C and 373.15 K.
                textBlock5.Text="To Celsius: "+ ((fahrenheit - 32) * (5.0 / 9));
                textBlock4.Text="To Kelvin: "+ ((fahrenheit - 32) * (5.0 / 9) + 273.15);

            }
            catch (Exception)
            {

 	
            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                textBlock8.Text = String.Empty;
                textBlock7.Text = String.Empty;
                double kelvin=Convert.ToDouble(textBox3.Text);
                // 0 K gives -273.15 °C and -459.67 °F.
                textBlock8.Text="To Celsius: "+(kelvin - 273.15);
                textBlock7.Text="To Fahrenheit: "+((kelvin-273.15)*1.8+32);
            }
            catch (Exception)
            {

 	
            }
        }
    }
}
