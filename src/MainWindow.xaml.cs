/*
 * Builds a random eight-row plan for three factors when the button is clicked, and writes it to
 * the log box. Button_Click reads four integer coefficients and draws the factor values. It
 * computes y as a linear function of them. It then uses Max_arr and Min_arr to find each factor's
 * centre and half-range and normalizes the values. Finally it reports the plan, the centres and
 * the row with the smallest y.
 */
using System;
using System.Windows;
using System.Windows.Controls;



namespace MOPE
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Finds the largest element by a linear scan. It starts from arr[0], so an empty array
        /// throws IndexOutOfRangeException.
        /// </summary>
        int Max_arr(int[] arr)
        {
            int max = arr[0];
            for (int i = 1; i < arr.Length; i++) max = Math.Max(max, arr[i]);
            return max;
    }

        /// <summary>
        /// Works like Max_arr but uses Math.Min, so an empty array throws here as well.
        /// </summary>
        int Min_arr(int[] arr)
        {
            int min = arr[0];
            for (int i = 1; i < arr.Length; i++) min = Math.Min(min, arr[i]);
            return min;
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Empty, non-numeric or out-of-range text leaves a message in the log instead of a plan.
            int a0, a1, a2, a3;
            if (!int.TryParse(this.a0.Text, out a0) || !int.TryParse(this.a1.Text, out a1) ||
                !int.TryParse(this.a2.Text, out a2) || !int.TryParse(this.a3.Text, out a3))
            {
                log.Text = "Коефіцієнти a0, a1, a2, a3 мають бути цілими числами";
                return;
            }
            // генерація ПФЕ(повний факторний експеримент)
            Random rnd = new Random();
            int[] x1 = new int[8];
            int[] x2 = new int[8];
            int[] x3 = new int[8];
            double[] xn1 = new double[8];
            double[] xn2 = new double[8];
            double[] xn3 = new double[8];
            int[] y = new int[8];
            double middle_x1, middle_x2, middle_x3, dx1, dx2, dx3, middle_y;
            int minI;

            for (int j = 0; j < 8; j++)
            {
                // Next(1, 20) excludes its upper bound, so each factor value lies in 1..19.
                x1[j] = rnd.Next(1, 20);
                x2[j] = rnd.Next(1, 20);
                x3[j] = rnd.Next(1, 20);
            }
            for (int j = 0; j < 8; j++)
            {
                y[j] = a0 + a1 * x1[j] + a2 * x2[j] + a3 * x3[j];
            }
            // The centre is the midpoint of the range and dx is the half-range. For min 3 and max
            // 17, middle is 10 and dx is 7.
            middle_x1 = (Max_arr(x1) + Min_arr(x1)) / 2.0;
            middle_x2 = (Max_arr(x2) + Min_arr(x2)) / 2.0;
            middle_x3 = (Max_arr(x3) + Min_arr(x3)) / 2.0;
            dx1 = middle_x1 - Min_arr(x1);
            dx2 = middle_x2 - Min_arr(x2);
            dx3 = middle_x3 - Min_arr(x3);
            for (int j = 0; j < 8; j++)
            {
                // Maps each value onto [-1, 1]. With centre 10 and dx 7, 3 gives -1, 17 gives 1
                // and 12 gives 0.286. If all eight values are equal, dx is 0 and every result is
                // NaN.
                xn1[j] = Math.Round((x1[j] - middle_x1) / dx1, 3);
                xn2[j] = Math.Round((x2[j] - middle_x2) / dx2, 3);
                xn3[j] = Math.Round((x3[j] - middle_x3) / dx3, 3);
            }
            //еталонний
            middle_y = Math.Round(a0 + a1 * middle_x1 + a2 * middle_x2 + a3 * middle_x3, 3);
            //Вивід на форму
            log.Text = "№\tX1\tX2\tX3\tY\t\tXn1\tXn2\tXn3\n";
            // виведення плану
            for (int j = 0; j < 8; j++) log.Text += string.Format("{0}" + "\t" + "{1}" + "\t" + "{2}" + "\t" + "{3}" +
            "\t" + "{4}" + "\t\t" + "{5}" + "\t" + "{6}" + "\t" + "{7}" + "\n", j + 1, x1[j], x2[j], x3[j], y[j], xn1[j], xn2[j], xn3[j]);
            //Знаходження скінченої точки що задовольняє критерію
            minI = Array.IndexOf(y, Min_arr(y));
            log.Text += string.Format("\ndx1 = {0}   dx2 = {1}   dx3 = {2}\nX01 = {3}   X02 = {4}   X03 = {5}", dx1, dx2, dx3, middle_x1, middle_x2, middle_x3);
            // Виведення  результатів
            log.Text += string.Format("\nY (еталонний) = {0}", middle_y);
            // minI comes from Array.IndexOf, so when several rows share the smallest y, the first
            // of them is reported.
            log.Text += string.Format("\nТочка плану що задовільняє критерію вибору оптимальності [{0}, {1}, {2}]", x1[minI], x2[minI], x3[minI]);
        }
    }
}
