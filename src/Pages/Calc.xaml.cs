/*
 * Four-function calculator driven by touch handlers: textBlock2 holds the number being typed,
 * textBlock1 shows the expression and result, and text blocks 3 to 8 act as operator, equals and
 * backspace keys. An operator key parses the entry into temp, records the operator in str and
 * clears the entry; equals parses the second operand, applies str, writes the result back into the
 * entry and sets IsComplete. Digit keys check IsComplete so the first digit after a result
 * replaces it instead of appending. Parse failures are caught and ignored, leaving state
 * unchanged.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;

namespace Calceng.Pages
{
    public partial class Calc : PhoneApplicationPage
    {
        /// <summary>
        /// True while textBlock2 shows a finished result; digit and point keys reset it once they
        /// write the entry.
        /// </summary>
        bool IsComplete;
        /// <summary>
        /// temp is the left operand saved by the last operator key; res is the last computed
        /// result.
        /// </summary>
        double temp, res;
        /// <summary>
        /// str holds the pending operator; null until one is pressed and again after each result,
        /// so "=" matches no case and does nothing.
        /// </summary>
        string str, previousText;

        public Calc()
        {
            InitializeComponent();

            
        }

        private void textBlock3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Bold while pressed is the key's press feedback; the mouse-up handler restores the
            // weight and does the work.
            textBlock3.FontWeight = FontWeights.Black;           
        }

        private void textBlock3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            textBlock3.FontWeight = FontWeights.Normal;
            
            try
            {

            // double.Parse throws on an empty or non-numeric entry, so pressing + before typing a
            // number leaves temp, str and both displays unchanged.
            temp = double.Parse(textBlock2.Text);
            str = "+";
            // Rewriting textBlock1 from temp replaces any earlier expression, so after "2+3 = 5",
            // pressing + shows "5+".
            textBlock1.Text = temp.ToString();
            textBlock1.Text += '+';
            textBlock2.Text = string.Empty;
            }
            catch (Exception)
            {
 	
            }

        }

        private void textBlock6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            textBlock6.FontWeight = FontWeights.Black;
        }

        private void textBlock6_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            textBlock6.FontWeight = FontWeights.Normal;
            try
            {
            temp = double.Parse(textBlock2.Text);
            str = "/";
            textBlock1.Text = temp.ToString();
            // The display shows ÷ while str keeps "/", which is what the equals switch matches.
            textBlock1.Text += '÷';
            textBlock2.Text = string.Empty;
            }
            catch (Exception)
            {
 	
            }

        }

        private void textBlock5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            textBlock5.FontWeight = FontWeights.Black;
        }

        private void textBlock5_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            textBlock5.FontWeight = FontWeights.Normal;
            try
            {
                temp = double.Parse(textBlock2.Text);
                str = "*";
                textBlock1.Text = temp.ToString();
                textBlock1.Text += '×';
                textBlock2.Text = string.Empty;
               
            }
            catch (Exception)
            {

            }
        }

        private void textBlock4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            textBlock4.FontWeight = FontWeights.Black;
        }

        private void textBlock4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            textBlock4.FontWeight = FontWeights.Normal;
            try
            {
                temp = double.Parse(textBlock2.Text);
                str = "-";
                textBlock1.Text = temp.ToString();
                textBlock1.Text += '-';
                textBlock2.Text = string.Empty;
            }

            catch (Exception) 
            {

            }
        }

        private void textBlock7_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            textBlock7.FontWeight=FontWeights.Black;
        }

        private void textBlock7_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            textBlock7.FontWeight = FontWeights.Normal;
            try
            {
                // Parsed before the switch, so equals on an empty entry throws and leaves str
                // pending for another try.
                double operand = double.Parse(textBlock2.Text);

                switch (str)
                {
                    case "+":
                       res=temp+operand;
                       // For + the operand follows the symbol directly: temp 12 and entry 3 give
                       // "12+3 = 15"; the other cases insert a space, as in "12- 3 = 9".
                       textBlock1.Text = textBlock1.Text + operand+" = "+res.ToString();
                       textBlock2.Text = res.ToString();
                       IsComplete = true;
                        break;
                    case "-":
                        res = temp - operand;
                        textBlock1.Text = textBlock1.Text +" "+operand+" = "+res.ToString();
                        textBlock2.Text = res.ToString();
                        IsComplete = true;
                        break;
                    case "*":
                        res = temp * operand;
                        textBlock1.Text = textBlock1.Text+" "+ operand+" = "+res.ToString();
                        textBlock2.Text = res.ToString();
                        IsComplete = true;
                        break;
                    case "/":
                        if(operand==0)
                        {
                            // Returning here skips the str reset below, so the division stays
                            // pending and another divisor can be entered before pressing equals
                            // again.
                            MessageBox.Show(" devid by zero ?");
                            return;
                        }
                        res = temp / operand;
                        textBlock1.Text = textBlock1.Text + " "+operand+" = "+res.ToString();
                        textBlock2.Text = res.ToString();
                        IsComplete = true;
                        break;
                   

                }
                str = null;

            }
            catch (Exception)
            {

            }

        }

        private void button12_Click(object sender, RoutedEventArgs e)
        {
            // Only one point per entry; a result such as 2.5 also blocks the key, so that result
            // is kept and IsComplete stays true.
            if (textBlock2.Text.Contains('.'))
            {
                return;
            }

            textBlock2.Text = IsComplete ? "." : textBlock2.Text + ".";
            IsComplete = false;
        }

        private void button10_Click(object sender, RoutedEventArgs e)
        {
            // Only the displays are cleared; temp, str and IsComplete keep their values, so a
            // pending operator still applies at the next equals.
            textBlock1.Text=string.Empty;
            textBlock2.Text=string.Empty;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // After a result the digit starts a new entry; otherwise it is appended, so 12 then 3
            // gives 123.
            textBlock2.Text = IsComplete ? "1" : textBlock2.Text + "1";
            IsComplete = false;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            textBlock2.Text = IsComplete ? "2" : textBlock2.Text + "2";
            IsComplete = false;
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            textBlock2.Text = IsComplete ? "3" : textBlock2.Text + "3";
            IsComplete = false;
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            textBlock2.Text = IsComplete ? "4" : textBlock2.Text + "4";
            IsComplete = false;
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            textBlock2.Text = IsComplete ? "5" : textBlock2.Text + "5";
            IsComplete = false;
        }

        private void button6_Click(object sender, RoutedEventArgs e)
        {
            textBlock2.Text = IsComplete ? "6" : textBlock2.Text + "6";
            IsComplete = false;
        }

        private void button7_Click(object sender, RoutedEventArgs e)
        {
            textBlock2.Text = IsComplete ? "7" : textBlock2.Text + "7";
            IsComplete = false;
        }

        private void button8_Click(object sender, RoutedEventArgs e)
        {
            textBlock2.Text = IsComplete ? "8" : textBlock2.Text + "8";
            IsComplete = false;
        }

        private void button9_Click(object sender, RoutedEventArgs e)
        {
            textBlock2.Text = IsComplete ? "9" : textBlock2.Text + "9";
            IsComplete = false;
        }

        private void button11_Click(object sender, RoutedEventArgs e)
        {
            // Zero is ignored on an empty entry, so this key cannot start an entry; 0.5 is typed
            // as point then 5. After a result the entry is not empty, so zero replaces it.
            if(textBlock2.Text.Length==0)
            {
                textBlock2.Text = string.Empty;
                return;
            }
            textBlock2.Text = IsComplete ? "0" : textBlock2.Text + "0";
            IsComplete = false;
        }

        private void textBlock8_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Enlarging the text while pressed is the backspace key's feedback; mouse-up restores
            // size 35.
            textBlock8.FontSize = 42;
        }

        private void textBlock8_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            textBlock8.FontSize = 35;

         try
         {
        // The entry is rebuilt without its last character, so "123" becomes "12"; for an empty
        // entry Length-1 is -1 and the loop never runs. IsComplete is untouched, so a trimmed
        // result is still replaced by the next digit.
        previousText = textBlock2.Text;
        textBlock2.Text=string.Empty;
            for (int i = 0; i < previousText.Length-1; i++)
            {

               textBlock2.Text += (previousText[i]);
            }

         }
         catch (Exception)
         {
  
         }
        }
    }
}
