using System.Reflection;

namespace Global
{
    /// <summary>
    /// Curve fitting for the standard curve of the protein assays and the kinetics vectors.
    /// Every caller reads the result as the line y = intercept + slope * x.
    /// </summary>
    public class Fitting
    {
        /// <summary>
        /// Least squares over the first n points of x and y. Returns the number of points used and
        /// writes the intercept, slope and R-squared; with fewer than 2 points all three are 0.
        /// Only FIT_LINEAR is used by the screens.
        /// </summary>
        public int Fitting_Contents(int fit, int n, double[] x, double[] y, ref double intercept, ref double slope, ref double coefficient)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            intercept = 0;
            slope = 0;
            coefficient = 0;
            if (n < 2)
            {
                return n;
            }

            double sumX = 0, sumY = 0, sumXX = 0, sumXY = 0, sumYY = 0;
            for (int i = 0; i < n; i++)
            {
                sumX += x[i];
                sumY += y[i];
                sumXX += x[i] * x[i];
                sumXY += x[i] * y[i];
                sumYY += y[i] * y[i];
            }

            double sxx = sumXX - sumX * sumX / n;
            double sxy = sumXY - sumX * sumY / n;
            double syy = sumYY - sumY * sumY / n;
            if (sxx == 0)
            {
                return n;
            }

            slope = sxy / sxx;
            intercept = (sumY - slope * sumX) / n;
            coefficient = (syy == 0) ? 1 : (sxy * sxy) / (sxx * syy);
            return n;
        }
    }
}
